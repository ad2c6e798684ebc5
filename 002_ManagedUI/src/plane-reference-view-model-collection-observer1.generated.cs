/*
 * Owns a 16-byte native record that holds a collection observer pointer. op_Assign replaces the
 * record, op_MemberSelection reads the pointer back, and disposal releases the record.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class PlaneReferenceCollectionObserverHandle : IDisposable
{
  private unsafe std.InternalRecord16_12* pPtr;

  [SpecialName]
  public unsafe PlaneReferenceCollectionObserverHandle op_Assign(ManagedUI.Interop.PlaneReferenceCollectionObserver* ptr)
  {
    // If the constructor call throws, flag stays false and the finally frees the 16 bytes just
    // allocated; a null allocation leaves result null, so pPtr becomes null.
    std.InternalRecord16_12* record = (std.InternalRecord16_12*) global::NativeHelpers.@new(16UL);
    bool flag = false;
    std.InternalRecord16_12* result;
    try
    {
      if (record != null)
      {
        result = global::NativeHelpers.ConstructCollectionObserver(record, ptr);
        flag = true;
      }
      else
      {
        result = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
        global::NativeHelpers.delete((void*) record, 16UL);
    }
    // OnFinalize runs while pPtr still names the old record, so the old record is handled before
    // the new pointer is stored.
    this.OnFinalize();
    this.pPtr = result;
    GC.KeepAlive(this);
    return this;
  }

  [SpecialName]
  public unsafe ManagedUI.Interop.PlaneReferenceCollectionObserver* op_MemberSelection()
  {
    ManagedUI.Interop.PlaneReferenceCollectionObserver* observerPtr;
    try
    {
      // Reads the first pointer-sized field of the record.
      observerPtr = *(ManagedUI.Interop.PlaneReferenceCollectionObserver**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return observerPtr;
  }

  public unsafe void reset(ManagedUI.Interop.PlaneReferenceCollectionObserver* ptr)
  {
    try
    {
      global::NativeHelpers.ResetCollectionObserver(this.pPtr, ptr);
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
