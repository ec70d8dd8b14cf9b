/*
 * Backs the departments screen by loading departments from an XML file through DepartmentsManager
 * into an observable collection and tracking the selected one through that collection's default
 * view. Commands let the screen add a blank department, save the current one, or delete it after a
 * yes/no prompt. Save writes through the manager, then reloads the whole list. Delete removes the
 * item from both the store and the collection. IsEditMode follows the view's current item and
 * turns on whenever something is selected.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using TalroFen.BLL;
using TalroFen.Commands;
using TalroFen.Data;

namespace TalroFen.ViewModels
{
    public class DepartmentsManagementViewModel : ViewModelBase
    {
        /// <summary>
        /// This bound list is only cleared and refilled, never replaced, so bindings and the
        /// default view stay attached to this one instance.
        /// </summary>
        private readonly ObservableCollection<Department> _departments = new ObservableCollection<Department>();

        private DepartmentsManager _departmentsManager;

        public ObservableCollection<Department> Departments
        {
            get { return _departments; }
        }

        private ICollectionView _departmentsCollectionView;

        public DepartmentsManagementViewModel()
        {
            // The default view is the one that bound list controls use unless told otherwise, so
            // its current item is the screen's selection.
            _departmentsCollectionView = CollectionViewSource.GetDefaultView(Departments);
            _departmentsCollectionView.CurrentChanged += OnDepartmentsCollectionViewCurrentChanged;

            _departmentsManager = new DepartmentsManager(@"Data/departments.xml");

            Refresh();
        }

        public Department CurrentDepartment
        {
            // The selection is read from the view instead of being stored, so it moves with the
            // view's current item and is null when nothing is current.
            get{ if (_departmentsCollectionView != null) return _departmentsCollectionView.CurrentItem as Department; return null;}
        }

        private bool _isEditMode;

        /// <summary>
        /// CurrentDepartment has no setter, so its change notice is raised here. Selecting any
        /// existing department also turns edit mode on.
        /// </summary>
        private void OnDepartmentsCollectionViewCurrentChanged(object sender, System.EventArgs e)
        {
            OnPropertyChanged("CurrentDepartment");
            IsEditMode = (_departmentsCollectionView.CurrentItem != null);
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
            // Nothing happens without a selection. The item leaves the store and then the bound
            // list only after a Yes answer.
            if (CurrentDepartment != null)
                if (MessageBox.Show("Are you sure to delete this department ?", "Question", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    _departmentsManager.Delete(CurrentDepartment);
                    Departments.Remove(CurrentDepartment);
                }
        }

        private void OnSaveCommand(object param)
        {
            // After saving, edit mode is cleared and the list is rebuilt from the manager, so the
            // screen shows what SelectAll now returns instead of the edited in-memory objects.
            _departmentsManager.Save(CurrentDepartment);
            IsEditMode = false;
            Refresh();
        }

        private void OnNewCommand(object param)
        {
            // The new item joins the bound list and becomes current at once so the screen can edit
            // it. Only Save writes it to the store.
            var newDepartment = new Department { Id = -1};

            Departments.Add(newDepartment);
            _departmentsCollectionView.MoveCurrentTo(newDepartment);
            IsEditMode = true;
        }

        /// <summary>
        /// The list is rebuilt in place instead of swapping collections because the view and the
        /// bindings hold this instance.
        /// </summary>
        private void Refresh()
        {
            Departments.Clear();
            foreach (var department in _departmentsManager.SelectAll())
                Departments.Add(department);
        }
    }
}
