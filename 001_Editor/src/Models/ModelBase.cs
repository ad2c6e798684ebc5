using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Editor.Models
{
    /// <summary>
    /// Base of the module's models: property change notification and a modified flag.
    /// </summary>
    [DataContract]
    public abstract class ModelBase : INotifyPropertyChanged
    {
        private bool isModified;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the model has changed since it was last loaded or saved.
        /// </summary>
        public bool IsModified
        {
            get => isModified;
            set => SetProperty(ref isModified, value);
        }

        protected void RaisePropertyChanged(string propertyName)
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
