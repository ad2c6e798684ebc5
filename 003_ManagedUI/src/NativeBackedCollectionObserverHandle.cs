/*
 * Owns a 16-byte native record holding a NativeModel pointer. op_Assign builds a new record around
 * the given pointer and only then releases the old one. op_MemberSelection reads the pointer from
 * the record's first slot, and reset hands a new pointer to the existing record. Dispose takes the
 * dispose release path when called directly and the finalize path otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;

public sealed unsafe partial class NativeBackedCollectionObserverHandle : IDisposable
{
    private NativeInterop.Block16Record53* pPtr;

    [SpecialName]
    public NativeBackedCollectionObserverHandle op_Assign(NativeModel* ptr)
    {
        // If ConstructModelRecord throws, constructed stays false. The finally then frees the 16
        // bytes, and pPtr keeps its previous record.
        NativeInterop.Block16Record53* memory = (NativeInterop.Block16Record53*)Module1.NativeAllocate(16UL);
        NativeInterop.Block16Record53* record;
        bool constructed = false;
        try
        {
            record = memory != null ? Module1.ConstructModelRecord(memory, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16UL);
            }
        }
        // The old record is released only after the new one is built, so a failed construction
        // leaves the handle as it was.
        ReleaseOnFinalize();
        pPtr = record;
        GC.KeepAlive(this);
        return this;
    }

    [SpecialName]
    public NativeModel* op_MemberSelection()
    {
        // Reads the first pointer-sized slot of the record, so pPtr must point at a constructed
        // record when this is called.
        NativeModel* model = *(NativeModel**)pPtr;
        GC.KeepAlive(this);
        return model;
    }

    /// <summary>
    /// Changes the pointer inside the current record rather than allocating a new record as
    /// op_Assign does.
    /// </summary>
    public void reset(NativeModel* ptr)
    {
        Module1.ResetModelRecord(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    /// <summary>
    /// SuppressFinalize keeps the runtime from running this object's finalizer after the explicit
    /// release.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
