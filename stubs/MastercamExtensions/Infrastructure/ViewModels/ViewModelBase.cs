// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.ComponentModel;

namespace MastercamExtensions.Infrastructure.ViewModels
{
    /// <summary>
    /// A view model over a model object, with property change notification.
    /// </summary>
    public class ViewModelBase : NotifyPropertyChangedBase
    {
        private object modelObject;

        public ViewModelBase()
        {
        }

        /// <summary>
        /// A view model over the model; the view it is shown in is the host's, kept by the view.
        /// </summary>
        public ViewModelBase(object modelObject, object view)
        {
            this.modelObject = modelObject;
        }

        /// <summary>
        /// Setting another model calls <see cref="OnModelObjectChanged"/>. A change of a model
        /// property is raised as the change of the view model's property of the same name.
        /// </summary>
        public object ModelObject
        {
            get { return modelObject; }
            set
            {
                if (!ReferenceEquals(modelObject, value))
                {
                    if (modelObject is INotifyPropertyChanged oldModel)
                    {
                        oldModel.PropertyChanged -= OnModelPropertyChanged;
                    }

                    modelObject = value;
                    if (modelObject is INotifyPropertyChanged newModel)
                    {
                        newModel.PropertyChanged += OnModelPropertyChanged;
                    }

                    OnModelObjectChanged();
                    RaisePropertyChanged(nameof(ModelObject));
                }
            }
        }

        protected virtual void OnModelObjectChanged()
        {
        }

        private void OnModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RaisePropertyChanged(e.PropertyName);
        }
    }
}
