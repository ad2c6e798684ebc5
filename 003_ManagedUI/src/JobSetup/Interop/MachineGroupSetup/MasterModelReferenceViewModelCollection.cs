/*
 * Presents a native master-model-reference collection as a NativeBackedCollection. Both
 * constructors cast the pointer to NativeCollection* and leave all native wiring to the base.
 */
using System.Reflection;
using ManagedUI.Interop;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Shared;

namespace JobSetup.Interop.MachineGroupSetup
{
    [DefaultMember("Item")]
    public unsafe class MasterModelReferenceViewModelCollection : NativeBackedCollection
    {
        /// <summary>
        /// Passes 0 for the base's third parameter, which the base constructor does not read.
        /// </summary>
        public MasterModelReferenceViewModelCollection(IMasterModelReferenceCollection* input, NativeBackedCollection.ProxyWrapping wrapping) : base((NativeCollection*)input, wrapping, 0)
        {
        }

        /// <summary>
        /// No wrapping delegate is supplied, so the base stores null as its ProxyWrapping.
        /// </summary>
        public MasterModelReferenceViewModelCollection(IMasterModelReferenceCollection* input) : base((NativeCollection*)input)
        {
        }
    }
}
