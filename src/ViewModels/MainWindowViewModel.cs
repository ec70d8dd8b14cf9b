/*
 * Declares an empty view model that holds no state and raises no notifications.
 */
namespace TalroFen.ViewModels
{
    class MainWindowViewModel
    {
        public MainWindowViewModel()
        { 
        }
    }
}
