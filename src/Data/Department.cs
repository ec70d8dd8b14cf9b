namespace TalroFen.Data
{
    public class Department
    {
        /// <summary>
        /// -1 until the department is saved.
        /// </summary>
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
