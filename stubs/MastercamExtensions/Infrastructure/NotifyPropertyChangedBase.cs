// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.ComponentModel;

namespace MastercamExtensions.Infrastructure
{
    /// <summary>
    /// Raises PropertyChanged for the properties of the class that derives from it.
    /// </summary>
    public class NotifyPropertyChangedBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
