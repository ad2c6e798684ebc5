using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Diagnostics.Contracts;

public sealed unsafe partial class ToolPlaneWorkOffsetHolder : IDisposable
{
    #pragma warning disable 1591

    /// <summary>
    /// Points to native storage whose first field is read as the work offset model pointer.
    /// </summary>
    private std.PublicRecord16_25* pPtr;

    #pragma warning restore 1591

    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    public IToolpathToolPlaneWorkOffset* GetModel()
    {
        // Dereferences the storage to get the model pointer, without taking ownership. The result
        // is only valid while this holder is alive.
        IToolpathToolPlaneWorkOffset* __ret = *(IToolpathToolPlaneWorkOffset**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    [SpecialName]
    public IToolpathToolPlaneWorkOffset* op_MemberSelection()
    {
        IToolpathToolPlaneWorkOffset* __ret = *(IToolpathToolPlaneWorkOffset**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }

    /// <summary>
    /// Destroys the underlying object and resets the pointer.
    /// </summary>
    public void reset()
    {
        // KeepAlive after the call keeps pPtr valid for the whole native call.
        Module1.gxj(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
        // Chooses managed or native-only cleanup based on whether disposal is explicit.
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
