/*
 * Owns a 16-byte native state block built around a NativeSource pointer. The constructor and
 * op_Assign allocate and construct the block the same way, handing the raw memory to delete if
 * construction throws. op_Assign also releases the previous block once the new one exists.
 * GetSource reads the NativeSource pointer from the block's first slot, and Dispose picks the
 * release path by caller.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed unsafe partial class NativeSourceHandle : IDisposable
{
    private NativeInterop.NativeState* pPtr;

    public NativeSourceHandle(NativeInterop.NativeSource* t)
    {
        // Allocation and construction are separate steps. If ConstructSourceState throws,
        // constructed stays false and the finally returns the raw 16 bytes to delete.
        NativeInterop.NativeState* memory = (NativeInterop.NativeState*)Module1.NativeAllocate(16UL);
        NativeInterop.NativeState* state;
        bool constructed = false;
        try
        {
            state = memory != null ? Module1.ConstructSourceState(memory, t) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16UL);
            }
        }
        pPtr = state;
        GC.KeepAlive(this);
    }

    public NativeInterop.NativeSource* GetSource()
    {
        // The NativeSource pointer sits in the first pointer-sized slot of the state block.
        NativeInterop.NativeSource* source = *(NativeInterop.NativeSource**)pPtr;
        GC.KeepAlive(this);
        return source;
    }

    [SpecialName]
    public NativeSourceHandle op_Assign(NativeInterop.NativeSource* ptr)
    {
        // Replaces pPtr with a new block; the previous block is released first.
        NativeInterop.NativeState* memory = (NativeInterop.NativeState*)Module1.NativeAllocate(16UL);
        NativeInterop.NativeState* state;
        bool constructed = false;
        try
        {
            state = memory != null ? Module1.ConstructSourceState(memory, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete(memory, 16UL);
            }
        }
        // The release runs only after the new block is constructed. If construction throws, this
        // line is never reached and the previous block stays in place.
        ReleaseOnFinalize();
        pPtr = state;
        GC.KeepAlive(this);
        return this;
    }

    /// <summary>
    /// Explicit disposal takes ReleaseOnDispose, and the finalizer path takes ReleaseOnFinalize.
    /// op_Assign also uses ReleaseOnFinalize for the block it replaces.
    /// </summary>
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
    /// SuppressFinalize keeps the runtime from running this object's finalizer after the block has
    /// been released explicitly.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
