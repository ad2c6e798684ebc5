using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Diagnostics.Contracts;

public sealed unsafe partial class PlaneSelectionHolder : IDisposable
{
    #pragma warning disable 1591

    /// <summary>
    /// Points to native storage whose first field is read as the model pointer.
    /// </summary>
    private std.PublicRecord16_23* pPtr;

    #pragma warning restore 1591

    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    public IToolpathPlaneSelection* GetModel()
    {
        // Reads the model pointer stored in the first slot of the native storage without taking
        // ownership. The result can be null after reset.
        IToolpathPlaneSelection* __ret = *(IToolpathPlaneSelection**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }
    /// <summary>
    /// Gets the value of the underlying unsafe pointer.
    /// </summary>
    [SpecialName]
    public IToolpathPlaneSelection* op_MemberSelection()
    {
        IToolpathPlaneSelection* __ret = *(IToolpathPlaneSelection**)pPtr;
        GC.KeepAlive(this);
        return __ret;
    }

    /// <summary>
    /// Destroys the underlying object and resets the pointer.
    /// </summary>
    public void reset()
    {
        // KeepAlive after the native call prevents the holder from being finalized while pPtr is
        // still in use.
        Module1.gul(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
        // An explicit dispose takes the managed path. A finalizer takes the native-only path.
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
