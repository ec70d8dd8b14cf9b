/*
 * This code-behind builds the departments markup and gives it its own new view model, so each
 * instance reads the departments file separately.
 */
using System.Windows.Controls;

namespace TalroFen.Views
{
    /// <summary>
    /// Логика взаимодействия для DepartmentsManagementView.xaml
    /// </summary>
    public partial class DepartmentsManagementView : UserControl
    {
        public DepartmentsManagementView()
        {
            InitializeComponent();

            DataContext = new ViewModels.DepartmentsManagementViewModel();
        }
    }
}
