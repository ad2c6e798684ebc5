/*
 * Owns a native holder, reached through pPtr, for a list observer. reset hands the holder and a
 * new ListObserverPointer to Module1.jos. Dispose(true) calls lip and the finalizer path calls
 * lio. GC.SuppressFinalize follows an explicit Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace ManagedUI.Interop
{
    public sealed partial class ListObserverHandle : IDisposable
    {
        private unsafe NativeInterop.NativeCursor* pPtr;
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.lip();
                return;
            }
            this.lio();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        public unsafe void reset(ListObserverPointer* ptr)
        {
            Module1.jos((void*)this.pPtr, ptr);
            GC.KeepAlive(this);
        }
    }
}
