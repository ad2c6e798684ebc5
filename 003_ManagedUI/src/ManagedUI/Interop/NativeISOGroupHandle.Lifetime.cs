using NativeInterop;

namespace ManagedUI.Interop
{
    public sealed partial class NativeISOGroupHandle
    {
        /// <summary>
        /// Holds the object in a new native record.
        /// </summary>
        public unsafe NativeISOGroupHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IMaterialModal.IEditableISOGroupValue* target)
        {
            this.pPtr = (NativeInterop.Block16Record17*)NativeRecords.Create(target);
        }

        ~NativeISOGroupHandle()
        {
            Dispose(false);
        }

        private void klc()
        {
            klb();
        }

        /// <summary>
        /// Lets the object go and frees the record; the holder is left on the empty record, so a
        /// second disposal does nothing.
        /// </summary>
        private unsafe void klb()
        {
            NativeRecords.Destroy(this.pPtr);
            this.pPtr = (NativeInterop.Block16Record17*)NativeRecords.Empty;
        }
    }
}
