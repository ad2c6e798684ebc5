// The part's own toolpath view models and collections that its view models name but that were
// absent; each holds its native object in a native record.
using System;
using ManagedUI.Interop;

namespace ZalvoBex.Interop.Toolpath
{
    /// <summary>
    /// A canned text of a toolpath.
    /// </summary>
    public class CannedTextReferenceViewModel
    {
        /// <summary>
        /// Where in the NC program a canned text goes; the host names the places.
        /// </summary>
        public enum NCLocation
        {
        }
    }

    public class CannedTextReferenceViewModelCollection : IDisposable
    {
        private readonly NativeObjectHandle collection;

        public unsafe CannedTextReferenceViewModelCollection(ICannedTextReferenceCollection* input)
        {
            collection = new NativeObjectHandle((NativeObject*)input);
        }

        public void Dispose() => collection.Dispose();
    }

    public class CannedTextOptionReferenceViewModelCollection : IDisposable
    {
        private readonly NativeObjectHandle collection;

        public unsafe CannedTextOptionReferenceViewModelCollection(ICannedTextOptionReferenceCollection* input)
        {
            collection = new NativeObjectHandle((NativeObject*)input);
        }

        public void Dispose() => collection.Dispose();
    }

    public class AxisCombinationReferenceViewModelCollection : IDisposable
    {
        private readonly NativeObjectHandle collection;

        public unsafe AxisCombinationReferenceViewModelCollection(IAxisCombinationReferenceCollection* input)
        {
            collection = new NativeObjectHandle((NativeObject*)input);
        }

        public void Dispose() => collection.Dispose();
    }

    /// <summary>
    /// The tool plane work offset of a toolpath.
    /// </summary>
    public class ToolpathToolPlaneWorkOffsetViewModel : ToolPlaneWorkOffsetViewModelBase
    {
        public unsafe ToolpathToolPlaneWorkOffsetViewModel(IToolpathToolPlaneWorkOffset* model)
            : base(model)
        {
        }

        /// <summary>
        /// Edits the offset method of a work offset: a holder of the native method and one of a
        /// new observer of it.
        /// </summary>
        public class EditableOffsetMethodViewModel : IDisposable
        {
            private readonly EditableOffsetMethodHolder method;
            private readonly EditableOffsetMethodObserverHolder observer;

            public unsafe EditableOffsetMethodViewModel(IToolpathToolPlaneWorkOffset.IEditableOffsetMethod* method)
            {
                this.method = new EditableOffsetMethodHolder(method);
                observer = new EditableOffsetMethodObserverHolder(NativeInterop.NativeMemory.New<EditableOffsetMethodObserver>());
            }

            public void Dispose()
            {
                observer.Dispose();
                method.Dispose();
            }
        }
    }
}
