/*
 * Checks how DepartmentsManager numbers, replaces and removes departments, each test on a fresh
 * copy of the shipped departments.xml. Results are compared as "Id Name" strings in file order and
 * read back by a new manager, so only what reached the file counts.
 */
using System.Linq;
using TalroFen.BLL;
using TalroFen.Data;
using Xunit;

namespace TalroFen.Tests
{
    public class DepartmentsManagerTests : ShippedFileTests
    {
        public DepartmentsManagerTests() : base("departments.xml")
        {
        }

        private string[] StoredDepartments()
        {
            return new DepartmentsManager(FileName).SelectAll().Select(d => d.Id + " " + d.Name).ToArray();
        }

        [Fact]
        public void ShippedFileListsItsDepartments()
        {
            Assert.Equal(new[] { "1 Sales", "2 Accounting", "3 Research", "4 Support" }, StoredDepartments());
        }

        [Fact]
        public void NewDepartmentGetsTheNextIdAndKeepsItsName()
        {
            // Id -1 marks a new item; the highest stored Id is 4, so Save gives it 4 + 1 = 5 and
            // appends it.
            new DepartmentsManager(FileName).Save(new Department { Id = -1, Name = "Legal" });

            Assert.Equal(new[] { "1 Sales", "2 Accounting", "3 Research", "4 Support", "5 Legal" }, StoredDepartments());
        }

        [Fact]
        public void NewDepartmentInAnEmptyFileGetsIdOne()
        {
            var manager = new DepartmentsManager(FileName);
            // Each Delete rewrites the file, but the loop runs over the list read once, so
            // removals don't disturb it.
            foreach (var department in manager.SelectAll())
                manager.Delete(department);

            // With no items left, Save gives Id 1 rather than a maximum plus one.
            manager.Save(new Department { Id = -1, Name = "Legal" });

            Assert.Equal(new[] { "1 Legal" }, StoredDepartments());
        }

        [Fact]
        public void EditedDepartmentIsStoredUnderItsOwnId()
        {
            var manager = new DepartmentsManager(FileName);
            var department = manager.SelectAll().Single(d => d.Id == 2);
            department.Name = "Finance";

            // Id 2 is not -1, so Save replaces the entry with Id 2 in its place.
            manager.Save(department);

            Assert.Equal(new[] { "1 Sales", "2 Finance", "3 Research", "4 Support" }, StoredDepartments());
        }

        [Fact]
        public void DeletedDepartmentIsGoneAndTheOthersStay()
        {
            new DepartmentsManager(FileName).Delete(new Department { Id = 3, Name = "Research" });

            Assert.Equal(new[] { "1 Sales", "2 Accounting", "4 Support" }, StoredDepartments());
        }

        [Fact]
        public void DeletingAnUnsavedDepartmentChangesNothing()
        {
            // No stored department has Id -1, so the file is rewritten unchanged; the matching
            // name plays no part.
            new DepartmentsManager(FileName).Delete(new Department { Id = -1, Name = "Sales" });

            Assert.Equal(new[] { "1 Sales", "2 Accounting", "3 Research", "4 Support" }, StoredDepartments());
        }
    }
}
