using System.Collections.ObjectModel;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class WrappedStockReferenceCollection
    {
        /// <summary>
        /// Wraps the native collection: the wrapping holds its address, and a new observer
        /// watches it; items come in through the observer.
        /// </summary>
        public unsafe WrappedStockReferenceCollection(NativeStockReferenceCollection* input)
            : base(new ObservableCollection<JobSetup.Interop.MachineGroupSetup.StockReferenceViewModel>())
        {
            var wrapped = NativeMemory.New<NativeInterop.NativeSourceHandle>();
            *(NativeStockReferenceCollection**)wrapped = input;
            m_spWrapping = new NativeHandle(wrapped);
            m_spCollectionObserver = new CollectionObserverHandle(NativeMemory.New<CollectionObserverPointer>());
        }
    }
}
