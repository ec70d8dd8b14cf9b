/*
 * Backs the employees screen in the same pattern as the departments one. EmployeesManager loads
 * employees from an XML file into a bound collection, and the default view's current item is the
 * selected employee that the new, save and delete commands act on. A second collection holds
 * departments read through DepartmentsManager from the departments file. It is filled at start and
 * again whenever the view calls RefreshDepartments. Save writes the current employee and reloads
 * the list. Delete removes it from the store and the list after a yes/no prompt.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using TalroFen.BLL;
using TalroFen.Commands;
using TalroFen.Data;
using System;

namespace TalroFen.ViewModels
{
    public class EmployeesManagementViewModel : ViewModelBase
    {
        private readonly ObservableCollection<Employee> _employees = new ObservableCollection<Employee>();
        /// <summary>
        /// These are the department choices for the screen. They are kept apart from the employees
        /// and refilled in place, so changes saved to the departments file after start can appear.
        /// </summary>
        private readonly ObservableCollection<Department> _departments = new ObservableCollection<Department>();

        private EmployeesManager _employeesManager;
        private DepartmentsManager _departmentsManager;

        public ObservableCollection<Employee> Employees
        {
            get { return _employees; }
        }

        public ObservableCollection<Department> Departments
        {
            get { return _departments; }
        }

        private ICollectionView _employeesCollectionView;

        public EmployeesManagementViewModel()
        {
            _employeesManager = new EmployeesManager(@"Data/employees.xml");
            // Subscribing to the default view makes CurrentEmployee and IsEditMode follow whatever
            // item the bound controls make current.
            _employeesCollectionView = CollectionViewSource.GetDefaultView(Employees);
            _employeesCollectionView.CurrentChanged += OnEmployeesCollectionViewCurrentChanged;

            _departmentsManager = new DepartmentsManager(@"Data/departments.xml");

            Refresh();
            RefreshDepartments();
        }

        public Employee CurrentEmployee
        {
            get { if (_employeesCollectionView != null) return _employeesCollectionView.CurrentItem as Employee; return null;}
        }

        private bool _isEditMode;

        /// <summary>
        /// This is the only place in the class that sets IsEditMode. It is on exactly when an
        /// employee is current.
        /// </summary>
        private void OnEmployeesCollectionViewCurrentChanged(object sender, System.EventArgs e)
        {
            OnPropertyChanged("CurrentEmployee");
            IsEditMode = (_employeesCollectionView.CurrentItem != null);
        }

        public bool IsEditMode
        {
            get { return _isEditMode; }
            set { _isEditMode = value; OnPropertyChanged("IsEditMode"); }
        }

        private ICommand _deleteCommand;
        private ICommand _saveCommand;
        private ICommand _newCommand;

        public ICommand DeleteCommand
        {
            get
            {
                if (_deleteCommand == null)
                {
                    _deleteCommand = new RelayCommand(OnDeleteCommand);
                }
                return _deleteCommand;
            }
        }

        public ICommand SaveCommand
        {
            get
            {
                if (_saveCommand == null)
                {
                    _saveCommand = new RelayCommand(OnSaveCommand);
                }
                return _saveCommand;
            }
        }

        public ICommand NewCommand
        {
            get
            {
                if (_newCommand == null)
                {
                    _newCommand = new RelayCommand(OnNewCommand);
                }
                return _newCommand;
            }
        }

        private void OnDeleteCommand(object param)
        {
            // Nothing happens without a selection. The employee is removed from the store and then
            // from the bound list only after a Yes answer.
            if (CurrentEmployee != null)
                if (MessageBox.Show("Are you sure to delete this employee ?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    _employeesManager.Delete(CurrentEmployee);
                    Employees.Remove(CurrentEmployee);
                }
        }

        private void OnSaveCommand(object param)
        {
            // Unlike the departments screen, this does not clear IsEditMode itself. The flag
            // follows whatever the reload leaves current, through the change handler.
            _employeesManager.Save(CurrentEmployee);
            Refresh();
        }

        private void OnNewCommand(object param)
        {
            // The new employee starts with a preset birthdate so that field has a value.
            // MoveCurrentTo then raises the change handler, which turns edit mode on.
            var newEmployee = new Employee { EmployeeId = -1, Birthdate = new DateTime(1980, 1, 1)};

            Employees.Add(newEmployee);
            _employeesCollectionView.MoveCurrentTo(newEmployee);
        }

        /// <summary>
        /// The list is cleared and refilled rather than replaced because the default view was taken
        /// from this instance in the constructor.
        /// </summary>
        private void Refresh()
        {
            Employees.Clear();
            foreach (var employee in _employeesManager.SelectAll())
                Employees.Add(employee);
        }

        /// <summary>
        /// This is public so the view can reload the choices on demand. Afterwards the items are
        /// the objects SelectAll returned on this call.
        /// </summary>
        public void RefreshDepartments()
        {
            Departments.Clear();
            foreach (var department in _departmentsManager.SelectAll())
                Departments.Add(department);
        }
    }
}
