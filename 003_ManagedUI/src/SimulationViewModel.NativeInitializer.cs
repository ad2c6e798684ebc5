/*
 * Two disposable wrappers, each owning a 16-byte native block built through Module1 helpers, whose
 * first field is read back as the target pointer. Each allocates the block, constructs it around
 * the target and frees it if construction throws. op_Assign builds the new block before releasing
 * the old one; explicit Dispose calls DestroyNative, and the finalizer calls FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using ManagedUI.Interop;
using NativeInterop;

public sealed unsafe partial class MachineReferenceWrappingHandle : IDisposable
{
    private NativeGuard* pPtr;

    public MachineReferenceWrappingHandle(NativeHandleTarget* target)
    {
        NativeGuard* guard = (NativeGuard*)Module1.NativeAllocate(16ul);
        // Stays false if ConstructGuard throws, so the finally frees the raw block. On success,
        // pPtr owns the block.
        bool constructed = false;
        NativeGuard* result;
        try
        {
            if (guard != null)
            {
                result = Module1.ConstructGuard(guard, target);
            }
            else
            {
                // The allocation returned null, so pPtr ends up null. GetPointer dereferences pPtr
                // and must not be called then.
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(guard, 16ul);
            }
        }
        pPtr = result;
    }

    ~MachineReferenceWrappingHandle()
    {
        Dispose(false);
    }

    public NativeHandleTarget* GetPointer()
    {
        // Reads the first pointer-sized field of the guard block.
        return *(NativeHandleTarget**)pPtr;
    }

    /// <summary>
    /// Builds a new guard for ptr and stores it in pPtr; the guard held before is freed.
    /// </summary>
    public MachineReferenceWrappingHandle op_Assign(NativeHandleTarget* ptr)
    {
        NativeGuard* guard = (NativeGuard*)Module1.NativeAllocate(16ul);
        bool constructed = false;
        NativeGuard* result;
        try
        {
            if (guard != null)
            {
                result = Module1.ConstructGuard(guard, ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(guard, 16ul);
            }
        }
        // Released only after the new guard is built, so a throwing constructor leaves the handle
        // on its old guard.
        FinalizeNative();
        pPtr = result;
        return this;
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Keeps the finalizer from releasing the block a second time after DestroyNative.
        GC.SuppressFinalize(this);
    }
}

public sealed unsafe partial class NativeReference : IDisposable
{
    private Block16Record52* pPtr;

    ~NativeReference()
    {
        Dispose(false);
    }

    /// <summary>
    /// Builds a fresh record around ptr in place; the record held before is freed.
    /// </summary>
    public NativeReference op_Assign(NativeReferenceTarget* ptr)
    {
        Block16Record52* record = (Block16Record52*)Module1.NativeAllocate(16ul);
        bool constructed = false;
        Block16Record52* result;
        try
        {
            if (record != null)
            {
                result = Module1.ConstructRecord(record, ptr);
            }
            else
            {
                result = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(record, 16ul);
            }
        }
        // Same order as MachineReferenceWrappingHandle: the old record stays held until the new
        // one exists.
        FinalizeNative();
        pPtr = result;
        return this;
    }

    public NativeReferenceTarget* op_MemberSelection()
    {
        return *(NativeReferenceTarget**)pPtr;
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
        }
        else
        {
            FinalizeNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public void reset(NativeReferenceTarget* ptr)
    {
        // Hands the new target to the existing record in place. Unlike op_Assign, nothing is
        // allocated.
        Module1.ResetRecord(pPtr, ptr);
    }
}
