/*
 * Wraps a native fixture-reference collection as a NativeObservableCollection.
 */
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;

namespace JobSetup.Interop.MachineGroupSetup
{
    public class FixtureReferenceViewModelCollection : NativeObservableCollection
    {
        /// <summary>
        /// Both constructors cast the pointer to the base collection type; this one also passes a
        /// ProxyWrapping delegate that turns native proxies into items.
        /// </summary>
        public unsafe FixtureReferenceViewModelCollection(IFixtureReferenceCollection* input, NativeObservableCollection.ProxyWrapping wrapping) :
            base((NativeObservableModelCollection*)input, wrapping, 0)
        {
        }

        public unsafe FixtureReferenceViewModelCollection(IFixtureReferenceCollection* input) :
            base((NativeObservableModelCollection*)input)
        {
        }
    }
}
