using XamOutLookBarTest;
using Xunit;

namespace XamOutLookBarTest.Tests
{
    // What the outlook bar's selection rests on: the group's IsSelected and the bar's
    // SelectedGroupTarget bind two-way to these properties, and the trees show Department.Employees.
    public class SelectionTests
    {
        /// <summary>
        /// Fails unless setting IsSelected raises PropertyChanged with exactly that name.
        /// </summary>
        [Fact]
        public void DepartmentIsSelectedNotifiesTheGroupBinding()
        {
            var department = new Department();
            Assert.PropertyChanged(department, "IsSelected", () => department.IsSelected = true);
            Assert.True(department.IsSelected);
        }

        /// <summary>
        /// The event name must be "SelectedTarget", matching the bar's two-way binding.
        /// </summary>
        [Fact]
        public void SessionSelectedTargetNotifiesTheSelectedGroupBinding()
        {
            var department = new Department();
            var viewModel = new TempSessionViewModel();
            Assert.PropertyChanged(viewModel, "SelectedTarget", () => viewModel.SelectedTarget = department);
            Assert.Same(department, viewModel.SelectedTarget);
        }

        /// <summary>
        /// A new Department must already hold a non-null Employees list, or Add throws
        /// NullReferenceException.
        /// </summary>
        [Fact]
        public void EmployeesAddedToADepartmentStayInItsList()
        {
            var department = new Department();
            var employee = new Employee() { EmployeeName = "Emp1" };
            department.Employees.Add(employee);
            Assert.Same(employee, Assert.Single(department.Employees));
        }
    }
}
