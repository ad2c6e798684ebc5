/*
 * Owns a 16-byte native holder, reached through pPtr, that wraps a CollectionReferenceNative
 * pointer. The constructor and op_Assign both allocate the holder and build it with Module1.ifn,
 * freeing the raw block if construction throws. op_Assign also releases the earlier holder through
 * liy and returns this. get reads the wrapped pointer from the holder's first field. Dispose(true)
 * calls liz and the finalizer path calls liy.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
    public sealed partial class StockModelReferenceCollectionHandle : IDisposable
    {
        private unsafe NativeInterop.NativeProbe* pPtr;
        public unsafe NativeInterop.CollectionReferenceNative* @get()
        {
            // The wrapped pointer sits in the holder's first pointer-sized field.
            NativeInterop.CollectionReferenceNative* result = *(NativeInterop.CollectionReferenceNative**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.liz();
                return;
            }
            this.liy();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        [SpecialName]
        public unsafe StockModelReferenceCollectionHandle op_Assign(NativeInterop.CollectionReferenceNative* ptr)
        {
            // If Module1.ifn throws, flag stays false and the finally frees the 16 bytes before
            // the exception leaves. If NativeAllocate returns null, flag is still set and the new
            // holder is null.
            NativeInterop.NativeProbe* ptr2 = (NativeInterop.NativeProbe*)Module1.NativeAllocate(16uL);
            bool flag = false;
            NativeInterop.NativeProbe* ptr3;
            try
            {
                if (ptr2 != null)
                {
                    ptr3 = Module1.ifn((void*)ptr2, ptr);
                    flag = true;
                }
                else
                {
                    ptr3 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*)ptr2, 16uL);
                }
            }
            // The earlier holder in pPtr is freed before the new one is kept.
            this.liy();
            this.pPtr = ptr3;
            GC.KeepAlive(this);
            return this;
        }
        /// <summary>
        /// Builds the first holder the same way op_Assign does. Here there is no earlier holder to
        /// release.
        /// </summary>
        public unsafe StockModelReferenceCollectionHandle(NativeInterop.CollectionReferenceNative* t)
        {
            NativeInterop.NativeProbe* ptr = (NativeInterop.NativeProbe*)Module1.NativeAllocate(16uL);
            bool flag = false;
            NativeInterop.NativeProbe* ptr2;
            try
            {
                if (ptr != null)
                {
                    ptr2 = Module1.ifn((void*)ptr, t);
                    flag = true;
                }
                else
                {
                    ptr2 = null;
                    flag = true;
                }
            }
            finally
            {
                if (!flag)
                {
                    Module1.delete((void*)ptr, 16uL);
                }
            }
            // If the allocation returned null, pPtr is left null.
            this.pPtr = ptr2;
            GC.KeepAlive(this);
        }
    }
}
