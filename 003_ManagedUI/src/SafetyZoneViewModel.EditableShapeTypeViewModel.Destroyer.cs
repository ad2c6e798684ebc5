/*
 * Holds a native observer block for the shape type. reset hands the stored block and a new
 * observer target to native code. The Dispose and finalizer paths each call their own release
 * routine through Dispose(bool).
 */
using System;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class ShapeTypeObserverHandle : IDisposable
{
    private NativeInterop.Block16Record74* pPtr;

    public void reset(ManagedUI.Interop.NativeShapeTypeObserverTarget* ptr)
    {
        NativeMethods.ResetShapeTypeObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    ~ShapeTypeObserverHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
