using System.Collections.ObjectModel;
using JobSetup.Interop.MachineGroupSetup;
using NativeInterop;

namespace ManagedUI.Interop
{
    public partial class NativeObservableCollection
    {
        /// <summary>
        /// Wraps the native collection: the wrapping holds its address, and a new observer
        /// watches it; items come in through the observer, made by the proxy wrapping.
        /// </summary>
        public unsafe NativeObservableCollection(NativeObservableModelCollection* input, ProxyWrapping wrapping, int reserved)
            : base(new ObservableCollection<FixtureReferenceViewModel>())
        {
            var wrapped = NativeMemory.New<NativeInterop.NativeStorageBlock>();
            *(NativeObservableModelCollection**)wrapped = input;
            m_ProxyWrapping = wrapping;
            m_spWrapping = new NativeObjectHandle(wrapped);
            m_spCollectionObserver = new NativeModelHandle(NativeMemory.New<fm>());
        }

        public unsafe NativeObservableCollection(NativeObservableModelCollection* input)
            : this(input, null, 0)
        {
        }
    }
}
