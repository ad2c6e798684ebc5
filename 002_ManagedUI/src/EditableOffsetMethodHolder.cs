/*
 * Wraps a raw pointer to a native record and exposes the IEditableOffsetMethod pointer stored at
 * its start through two accessors that return the same value. Reset hands the record to a native
 * helper. Disposal calls Clear when invoked explicitly and ClearNative otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Diagnostics.Contracts;

public sealed unsafe partial class EditableOffsetMethodHolder : IDisposable
{
    #pragma warning disable 1591

    private std.PublicRecord16_24* pPtr;

    #pragma warning restore 1591

    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    public IToolpathToolPlaneWorkOffset.IEditableOffsetMethod* GetOffsetMethod()
    {
        // Reads the first pointer-sized field of the record pPtr points at, so pPtr must be valid
        // when this runs.
        IToolpathToolPlaneWorkOffset.IEditableOffsetMethod* __ret = *(IToolpathToolPlaneWorkOffset.IEditableOffsetMethod**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    [SpecialName]
    public IToolpathToolPlaneWorkOffset.IEditableOffsetMethod* op_MemberSelection()
    {
        IToolpathToolPlaneWorkOffset.IEditableOffsetMethod* __ret = *(IToolpathToolPlaneWorkOffset.IEditableOffsetMethod**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }

    /// <summary>
    /// Destroys the underlying object and resets the pointer.
    /// </summary>
    public void reset()
    {
        // GC.KeepAlive after the native call keeps this wrapper reachable until that call has
        // returned.
        Module1.gxh(pPtr);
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
        // SuppressFinalize asks the runtime not to finalize this instance, because explicit
        // disposal has already run Clear.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
