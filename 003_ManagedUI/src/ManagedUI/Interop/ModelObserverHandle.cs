/*
 * Owns a native holder, reached through pPtr, for a model observer. reset hands the holder and a
 * new ModelObserverPointer to Module1.jrd. Dispose(true) calls lif and the finalizer path calls
 * lie. GC.SuppressFinalize follows an explicit Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace ManagedUI.Interop
{
    public sealed partial class ModelObserverHandle : IDisposable
    {
        private unsafe NativeInterop.NativeRange* pPtr;
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.lif();
                return;
            }
            this.lie();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        public unsafe void reset(ModelObserverPointer* ptr)
        {
            Module1.jrd((void*)this.pPtr, ptr);
            GC.KeepAlive(this);
        }
    }
}
