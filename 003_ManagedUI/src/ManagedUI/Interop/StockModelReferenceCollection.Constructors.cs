// The part's own constructors of StockModelReferenceCollection, over its native collection.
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
            m_spWrapping = new StockModelReferenceCollectionHandle(wrapped);
            m_spCollectionObserver = new CollectionObserverHandle(NativeMemory.New<CollectionObserverPointer>());
        }
    }
}
