using System.Collections.ObjectModel;
using JobSetup.Interop.MachineGroupSetup;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class MachineReferenceCollection
    {
        /// <summary>
        /// Wraps the native collection: the wrapping holds its address, and a new observer
        /// watches it; items come in through the observer.
        /// </summary>
        public unsafe MachineReferenceCollection(global::NativeMachineReference* input)
            : base(new ObservableCollection<MachineReferenceViewModel>())
        {
            var wrapped = NativeMemory.New<NativeInterop.NativeHandleTarget>();
            *(global::NativeMachineReference**)wrapped = input;
            this.m_spWrapping = new MachineReferenceWrappingHandle(wrapped);
            this.m_spCollectionObserver = new NativeReference(NativeMemory.New<NativeInterop.NativeReferenceTarget>());
        }
    }
}
