/*
 * Owns a 16-byte native holder, reached through pPtr, that wraps a CollectionObserverPointer.
 * op_Assign builds a new holder around a pointer, releases the earlier holder and returns this so
 * calls can be chained. op_MemberSelection reads the wrapped pointer back, and reset passes the
 * holder and a new pointer to Module1.jpj. Dispose(true) calls ljb, while the finalizer path calls
 * lja, the same routine op_Assign uses on the earlier holder.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
    public sealed partial class CollectionObserverHandle : IDisposable
    {
        private unsafe NativeInterop.Block16Record55* pPtr;
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                this.ljb();
                return;
            }
            this.lja();
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive keeps this instance reachable until the calls above finish, so
            // finalization cannot overlap them.
            GC.KeepAlive(this);
        }
        [SpecialName]
        public unsafe CollectionObserverHandle op_Assign(CollectionObserverPointer* ptr)
        {
            // If Module1.ifm throws, flag stays false and the finally frees the 16 bytes. If the
            // allocation returns null, the new holder is null and no construction is attempted.
            NativeInterop.Block16Record55* ptr2 = (NativeInterop.Block16Record55*)Module1.NativeAllocate(16uL);
            bool flag = false;
            NativeInterop.Block16Record55* ptr3;
            try
            {
                if (ptr2 != null)
                {
                    ptr3 = Module1.ifm((void*)ptr2, ptr);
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
            // The earlier holder is freed before the new one is kept.
            this.lja();
            this.pPtr = ptr3;
            GC.KeepAlive(this);
            return this;
        }
        [SpecialName]
        public unsafe CollectionObserverPointer* op_MemberSelection()
        {
            // The wrapped observer pointer is stored in the holder's first pointer-sized field.
            CollectionObserverPointer* result = *(CollectionObserverPointer**)this.pPtr;
            GC.KeepAlive(this);
            return result;
        }
        public unsafe void reset(CollectionObserverPointer* ptr)
        {
            Module1.jpj((void*)this.pPtr, ptr);
            GC.KeepAlive(this);
        }
    }
}
