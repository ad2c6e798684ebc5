/*
 * Owns a native holder, reached through pPtr, for a manager observer. reset hands the holder and a
 * new ManagerObserverPointer to Module1.igc. Dispose(true) calls ljl and the finalizer path calls
 * ljk. GC.SuppressFinalize follows an explicit Dispose.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed partial class ManagerObserverHandle : IDisposable
{
    private unsafe NativeInterop.Block16Record63* pPtr;
    public unsafe void reset(ManagerObserverPointer* ptr)
    {
        Module1.igc((void*)this.pPtr, ptr);
        GC.KeepAlive(this);
    }
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ljl();
            return;
        }
        this.ljk();
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
