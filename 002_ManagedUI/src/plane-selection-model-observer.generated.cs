/*
 * Owns a native record for a plane selection observer, and reset forwards a new observer pointer
 * to it. Disposal goes to OnDestroy when disposing and to OnFinalize otherwise.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneSelectionObserverHandle : IDisposable
{
  private unsafe std.InternalRecord16_25* pPtr;

  public unsafe void reset(ManagedUI.Interop.PlaneSelectionObserver* ptr)
  {
    try
    {
      global::NativeHelpers.ResetPlaneSelectionObserver(this.pPtr, ptr);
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
