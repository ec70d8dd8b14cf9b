/*
 * Builds the window from its markup, then gives it a new MainWindowViewModel as data context.
 */
using System.Windows;
using TalroFen.ViewModels;

namespace TalroFen
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            DataContext = new MainWindowViewModel();
        }
    }
}
