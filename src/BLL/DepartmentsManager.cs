/*
 * Keeps departments in an XML file through XmlFileManager, using Id to number new entries and to
 * find entries to replace or remove.
 */
using TalroFen.Data;

namespace TalroFen.BLL
{
    public class DepartmentsManager : XmlFileManager<Department>
    {
        public DepartmentsManager(string fileName) : base(fileName)
        {
        }

        protected override int GetId(Department department)
        {
            return department.Id;
        }

        protected override void SetId(Department department, int id)
        {
            department.Id = id;
        }
    }
}
