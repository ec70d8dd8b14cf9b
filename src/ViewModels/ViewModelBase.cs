/*
 * Gives view models INotifyPropertyChanged support. OnPropertyChanged raises PropertyChanged with
 * the given name and does nothing when no handler is attached.
 */
using System.ComponentModel;

namespace TalroFen.ViewModels
{
    public class ViewModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
