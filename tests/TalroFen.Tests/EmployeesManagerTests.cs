/*
 * Checks what differs for employees, each test on a fresh copy of the shipped employees.xml: the
 * shipped employees and their department links, and that every field of a new employee survives a
 * save and reload.
 */
using System;
using System.IO;
using System.Linq;
using TalroFen.BLL;
using TalroFen.Data;
using Xunit;

namespace TalroFen.Tests
{
    /// <summary>
    /// Employees are kept by the same code as departments, so only what differs is tested here.
    /// </summary>
    public class EmployeesManagerTests : ShippedFileTests
    {
        public EmployeesManagerTests() : base("employees.xml")
        {
        }

        [Fact]
        public void ShippedFileListsItsEmployeesEachInAShippedDepartment()
        {
            // Reads the shipped departments.xml from the output folder, not a copy, since it is
            // only read here.
            var departmentIds = new DepartmentsManager(Path.Combine(AppContext.BaseDirectory, "Data", "departments.xml"))
                .SelectAll().Select(d => d.Id).ToList();

            var employees = new EmployeesManager(FileName).SelectAll();

            Assert.Equal(new[] { "1 Anna Berg", "2 Peter Holm", "3 Maria Lind" },
                employees.Select(e => e.EmployeeId + " " + e.FirstName + " " + e.LastName));
            // Each employee's DepartmentId must be one of the shipped department Ids.
            Assert.All(employees, e => Assert.Contains(e.DepartmentId, departmentIds));
        }

        [Fact]
        public void NewEmployeeGetsTheNextIdAndKeepsItsFields()
        {
            new EmployeesManager(FileName).Save(new Employee
            {
                EmployeeId = -1, FirstName = "Ivan", LastName = "Sand", Birthdate = new DateTime(1980, 1, 1), DepartmentId = 4
            });

            // The shipped employees have Ids 1 to 3, so the new one is appended last with 3 + 1 =
            // 4.
            var employee = new EmployeesManager(FileName).SelectAll().Last();
            Assert.Equal(4, employee.EmployeeId);
            Assert.Equal("Ivan", employee.FirstName);
            Assert.Equal("Sand", employee.LastName);
            Assert.Equal(new DateTime(1980, 1, 1), employee.Birthdate);
            Assert.Equal(4, employee.DepartmentId);
        }
    }
}
