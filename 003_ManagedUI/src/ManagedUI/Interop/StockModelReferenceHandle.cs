/*
 * Owns a native holder, reached through pPtr, for an IStockModelReference pointer. get and
 * op_MemberSelection both read that pointer from the holder's first field. reset passes the holder
 * to Module1.hur. Dispose(true) calls lid and the finalizer path calls lic. Each accessor ends
 * with GC.KeepAlive, so this instance is not finalized while its pointer is being read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;
namespace ManagedUI.Interop
{
    public sealed partial class StockModelReferenceHandle : IDisposable
    {
        private unsafe NativeInterop.Block16Record28* pPtr;
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.lid();
                return;
            }
            this.lic();
        }
        public unsafe IStockModelReference* @get()
        {
            IStockModelReference* result = *(IStockModelReference**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        [SpecialName]
        public unsafe IStockModelReference* op_MemberSelection()
        {
            IStockModelReference* result = *(IStockModelReference**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Used by ModelViewModelBase2 during disposal, after its destroyers have run and before
        /// the handle itself is disposed.
        /// </summary>
        public unsafe void reset()
        {
            Module1.hur((void*)this.pPtr);
            GC.KeepAlive(this);
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
