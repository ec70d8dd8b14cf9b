/*
 * This code-behind builds the employees markup and attaches a new EmployeesManagementViewModel as
 * its DataContext. It reloads the department choices each time a combo box drop-down opens.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TalroFen.ViewModels;

namespace TalroFen.Views
{
    /// <summary>
    /// Interaction logic for EmployeesManagementView.xaml
    /// </summary>
    public partial class EmployeesManagementView : UserControl
    {
        public EmployeesManagementView()
        {
            InitializeComponent();

            DataContext = new EmployeesManagementViewModel();
        }

        /// <summary>
        /// The cast relies on the DataContext set in the constructor. Reloading here picks up
        /// departments saved from the departments screen after this view was created.
        /// </summary>
        private void ComboBox_DropDownOpened(object sender, EventArgs e)
        {
            ((EmployeesManagementViewModel)DataContext).RefreshDepartments();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
        }
    }
}
