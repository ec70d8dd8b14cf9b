/*
 * Keeps employees in an XML file through XmlFileManager, using EmployeeId to number new entries
 * and to find entries to replace or remove.
 */
using TalroFen.Data;

namespace TalroFen.BLL
{
    public class EmployeesManager : XmlFileManager<Employee>
    {
        public EmployeesManager(string fileName) : base(fileName)
        {
        }

        protected override int GetId(Employee employee)
        {
            return employee.EmployeeId;
        }

        protected override void SetId(Employee employee, int id)
        {
            employee.EmployeeId = id;
        }
    }
}
