// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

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

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs from the field; returns
        /// whether it did.
        /// </summary>
        protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }
}
