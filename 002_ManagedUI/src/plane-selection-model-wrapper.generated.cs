/*
 * Owns a native record whose first field points at an IPlaneSelection. GetTarget and
 * op_MemberSelection read that same pointer, and reset and disposal act on the record through
 * native helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneSelectionHandle : IDisposable
{
  private unsafe std.PublicRecord16_18* pPtr;

  public unsafe IPlaneSelection* GetTarget()
  {
    IPlaneSelection* planeSelection;
    try
    {
      // pPtr must point at a live record when this runs, since it is dereferenced directly.
      planeSelection = *(IPlaneSelection**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return planeSelection;
  }

  [SpecialName]
  public unsafe IPlaneSelection* op_MemberSelection()
  {
    IPlaneSelection* planeSelection;
    try
    {
      planeSelection = *(IPlaneSelection**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return planeSelection;
  }

  public unsafe void reset()
  {
    try
    {
      global::NativeHelpers.ResetPlaneSelection(this.pPtr);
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
    // Dispose(true) selects OnDestroy, and SuppressFinalize keeps a finalizer from repeating the
    // work.
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
