/*
 * Holds a pointer to a native record for an EditableOffsetMethodObserver. Reset passes both that
 * record and a new observer pointer to a native helper, and disposal calls Clear when invoked
 * explicitly or ClearNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class EditableOffsetMethodObserverHolder : IDisposable
{
    #pragma warning disable 1591

    private std.InternalRecord16_31* pPtr;

    #pragma warning restore 1591

    public void reset(ManagedUI.Interop.EditableOffsetMethodObserver* ptr)
    {
        Module1.gym(pPtr, ptr);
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
