/*
 * Holds a native observer block for the rotation axis. reset passes the stored block and a new
 * observer target to native code. Dispose and the finalizer each choose their own release routine,
 * depending on which path reached Dispose(bool).
 */
using System;
using System.Runtime.ExceptionServices;

public sealed unsafe partial class RotationAxisObserverHandle : IDisposable
{
    private NativeInterop.Block16Record73* pPtr;

    public void reset(ManagedUI.Interop.NativeRotationAxisObserverTarget* ptr)
    {
        NativeMethods.ResetRotationAxisObserver(pPtr, ptr);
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

    ~RotationAxisObserverHandle()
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
