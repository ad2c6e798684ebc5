// The part's own value editors and modal content base that its view models name but that were
// absent; the CAD host makes them over its native values.
using System;
using System.ComponentModel;

namespace ManagedUI.Interop
{
    /// <summary>
    /// Edits a native value; disposing lets the value go.
    /// </summary>
    public abstract class EditableValueViewModel : IDisposable
    {
        private readonly NativeObjectHandle value;

        protected unsafe EditableValueViewModel(NativeObject* value)
        {
            this.value = new NativeObjectHandle(value);
        }

        public void Dispose()
        {
            value.Dispose();
        }
    }

    /// <summary>
    /// Edits a native flag; the host sets the value, and a change is notified.
    /// </summary>
    public class EditableBoolViewModel : EditableValueViewModel, INotifyPropertyChanged
    {
        private bool value;

        public unsafe EditableBoolViewModel(NativeObject* value)
            : base(value)
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Value
        {
            get => value;
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
                }
            }
        }
    }

    public class EditableDoubleViewModel : EditableValueViewModel
    {
        public unsafe EditableDoubleViewModel(NativeObject* value)
            : base(value)
        {
        }
    }

    public class EditableIntViewModel : EditableValueViewModel
    {
        public unsafe EditableIntViewModel(NativeObject* value)
            : base(value)
        {
        }
    }

    public class EditableStringViewModel : EditableValueViewModel
    {
        public unsafe EditableStringViewModel(NativeObject* value)
            : base(value)
        {
        }
    }

    /// <summary>
    /// The content of a modal window.
    /// </summary>
    public abstract class ModalContentBaseViewModel : IDisposable
    {
        public abstract INotifyPropertyChanged Content { get; }

        protected virtual void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
