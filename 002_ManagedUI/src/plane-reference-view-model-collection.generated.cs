/*
 * Owns a 16-byte native record built from a NativeBuffer64 pointer. The record is created in the
 * constructor and rebuilt by op_Assign, and GetTarget reads the stored pointer back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class WrappingHandle : IDisposable
{
  private unsafe std.InternalRecord16_36* pPtr;

  public unsafe WrappingHandle(std.NativeBuffer64* t)
  {
    // Same guarded pattern as op_Assign: a throwing constructor call leaves flag false, and the
    // finally frees the block.
    std.InternalRecord16_36* record = (std.InternalRecord16_36*) global::NativeHelpers.@new(16UL);
    bool flag = false;
    std.InternalRecord16_36* result;
    try
    {
      if (record != null)
      {
        result = global::NativeHelpers.ConstructWrapping(record, t);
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
    // No earlier record exists yet, so unlike op_Assign this does not call OnFinalize first.
    this.pPtr = result;
    GC.KeepAlive(this);
  }

  public unsafe std.NativeBuffer64* GetTarget()
  {
    std.NativeBuffer64* giPtr;
    try
    {
      // The target is the first pointer-sized field of the record.
      giPtr = *(std.NativeBuffer64**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return giPtr;
  }

  [SpecialName]
  public unsafe WrappingHandle op_Assign(std.NativeBuffer64* ptr)
  {
    std.InternalRecord16_36* record = (std.InternalRecord16_36*) global::NativeHelpers.@new(16UL);
    bool flag = false;
    std.InternalRecord16_36* result;
    try
    {
      if (record != null)
      {
        result = global::NativeHelpers.ConstructWrapping(record, ptr);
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
    // The old record goes to OnFinalize before pPtr is overwritten; op_Assign(null) still
    // allocates and constructs a fresh record.
    this.OnFinalize();
    this.pPtr = result;
    GC.KeepAlive(this);
    return this;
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
