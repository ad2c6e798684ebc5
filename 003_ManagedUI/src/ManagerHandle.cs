/*
 * Owns a native holder, reached through pPtr, for an IManager pointer. GetManagerPointer and
 * op_MemberSelection both read that pointer from the holder's first field. reset passes the holder
 * to Module1.huo. Dispose(true) calls ljj and the finalizer path calls lji. GC.SuppressFinalize
 * follows an explicit Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;

public sealed partial class ManagerHandle : IDisposable
{
    private unsafe NativeInterop.Block16Record11* pPtr;
    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            this.ljj();
            return;
        }
        this.lji();
    }
    public unsafe IManager* GetManagerPointer()
    {
        // KeepAlive keeps this instance reachable until the pointer has been read.
        IManager* result = *(IManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }
    [SpecialName]
    public unsafe IManager* op_MemberSelection()
    {
        IManager* result = *(IManager**)this.pPtr;
        GC.KeepAlive(this);
        return result;
    }
    public unsafe void reset()
    {
        Module1.huo((void*)this.pPtr);
        GC.KeepAlive(this);
    }
    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
