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

    public class EditableBoolViewModel : EditableValueViewModel
    {
        public unsafe EditableBoolViewModel(NativeObject* value)
            : base(value)
        {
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
