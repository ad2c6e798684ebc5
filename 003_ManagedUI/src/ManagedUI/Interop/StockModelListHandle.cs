/*
 * Owns a native holder, reached through pPtr, for an IStockModelListModal pointer. get and
 * op_MemberSelection both read that pointer from the holder's first field. reset passes the holder
 * to Module1.hup. Dispose(true) calls lin and the finalizer path calls lim. Each accessor ends
 * with GC.KeepAlive, so this instance stays reachable, and is not finalized, while its pointer is
 * being read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;
namespace ManagedUI.Interop
{
    public sealed partial class StockModelListHandle : IDisposable
    {
        private unsafe NativeInterop.Block16Record27* pPtr;
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.lin();
                return;
            }
            this.lim();
        }
        public unsafe IStockModelListModal* @get()
        {
            IStockModelListModal* result = *(IStockModelListModal**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        [SpecialName]
        public unsafe IStockModelListModal* op_MemberSelection()
        {
            IStockModelListModal* result = *(IStockModelListModal**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        /// <summary>
        /// Used by StockModelListViewModelBase during disposal, after its destroyers have run and
        /// before the handle itself is disposed.
        /// </summary>
        public unsafe void reset()
        {
            Module1.hup((void*)this.pPtr);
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
