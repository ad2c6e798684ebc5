/*
 * Defines a 64-byte native storage block and a holder that owns a native record pointing at an
 * IPlaneReference. GetPointer and op_MemberSelection both read that pointer, and reset and
 * disposal go through native helpers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace std
{
  /// <summary>
  /// Size = 64 reserves 64 bytes even though only one long is declared; the remaining bytes are
  /// opaque to managed code.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  [NativeCppClass]
  [UnsafeValueType]
  public struct NativeStorage64
  {
    private long m_Data;

    [SpecialName]
    public static unsafe void Destroy(NativeStorage64* storage)
    {
      // Destroy only passes the storage address, recast, to the native helper.
      global::NativeHelpers.DestroyNativeStorage((NativeStorageData*) storage);
    }
  }
}
public sealed partial class PlaneReferenceHolder : IDisposable
{
  private unsafe std.PublicRecord16_17* pPtr;

  public unsafe IPlaneReference* GetPointer()
  {
    IPlaneReference* s;
    try
    {
      s = *(IPlaneReference**)this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return s;
  }

  [SpecialName]
  public unsafe IPlaneReference* op_MemberSelection()
  {
    IPlaneReference* s;
    try
    {
      s = *(IPlaneReference**)this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return s;
  }

  public unsafe void reset()
  {
    try
    {
      global::NativeHelpers.ResetPlaneReference(this.pPtr);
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
