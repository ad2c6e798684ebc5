/*
 * Owns a native record for a plane observer and lets callers reset it to a new observer pointer.
 * Disposal releases the record through OnDestroy when disposing and through OnFinalize otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneObserverHandle : IDisposable
{
  private unsafe std.InternalRecord16_24* pPtr;

  public unsafe void reset(ManagedUI.Interop.PlaneReferenceObserver* ptr)
  {
    try
    {
      global::NativeHelpers.ResetPlaneObserver(this.pPtr, ptr);
    }
    finally
    {
      GC.KeepAlive(this);
    }
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.OnDestroy();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
