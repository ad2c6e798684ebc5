using System.Collections.ObjectModel;
using JobSetup.Interop;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class StockModelReferenceCollection
    {
        /// <summary>
        /// Wraps the native collection: the wrapping holds its address, and a new observer
        /// watches it; items come in through the observer.
        /// </summary>
        public unsafe StockModelReferenceCollection(ReferenceCollectionNative* input)
            : base(new ObservableCollection<StockModelReferenceViewModel>())
        {
            var wrapped = NativeMemory.New<NativeInterop.CollectionReferenceNative>();
            *(ReferenceCollectionNative**)wrapped = input;
            this.m_spWrapping = new StockModelReferenceCollectionHandle(wrapped);
            this.m_spCollectionObserver = new CollectionObserverHandle(NativeMemory.New<CollectionObserverPointer>());
        }
    }
}
