using System;

namespace TalroFen.Data
{
    public class Employee
    {
        /// <summary>
        /// -1 until the employee is saved.
        /// </summary>
        public int EmployeeId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public DateTime Birthdate { get; set; }

        /// <summary>
        /// The Id of the employee's Department.
        /// </summary>
        public int DepartmentId { get; set; }
    }
}
