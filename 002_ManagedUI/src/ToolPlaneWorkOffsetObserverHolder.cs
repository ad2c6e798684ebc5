/*
 * Holds a pointer to a native record for a ToolPlaneWorkOffsetObserver. Reset passes that record
 * and a new observer pointer to a native helper. Disposal calls Clear when invoked explicitly and
 * ClearNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class ToolPlaneWorkOffsetObserverHolder : IDisposable
{
    #pragma warning disable 1591

    private std.InternalRecord16_32* pPtr;

    #pragma warning restore 1591

    public void reset(ManagedUI.Interop.ToolPlaneWorkOffsetObserver* ptr)
    {
        Module1.gyk(pPtr, ptr);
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
