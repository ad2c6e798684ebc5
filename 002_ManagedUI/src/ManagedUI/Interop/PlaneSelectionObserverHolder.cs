/*
 * Holds a pointer to a native record for a PlaneSelectionObserver. Reset passes that record and a
 * replacement observer pointer to a native helper. Disposal calls Clear when invoked explicitly
 * and ClearNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace ManagedUI.Interop
{
    public sealed unsafe partial class PlaneSelectionObserverHolder : IDisposable
    {
        #pragma warning disable 1591

        private std.InternalRecord16_30* pPtr;

        #pragma warning restore 1591

        public void reset(ManagedUI.Interop.PlaneSelectionObserver* ptr)
        {
            // GC.KeepAlive afterwards keeps this holder reachable until the native call has
            // returned.
            Module1.guw(pPtr, ptr);
            GC.KeepAlive(this);
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                this.Clear();
            else
                ClearNative();
        }

        public void Dispose()
        {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
