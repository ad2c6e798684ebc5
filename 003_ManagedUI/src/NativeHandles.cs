/*
 * Thin owners of native memory blocks for the fixture-reference and material-modal interop. Model
 * handles read the interface pointer stored at the start of their block and can reset it through
 * NativeMethods; observer handles reset with an adapter pointer. Every handle's Dispose(true)
 * calls ReleaseHandle, and Dispose(false) calls FinalizeHandle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class NativeFixtureReferenceHandle : IDisposable
{
    private unsafe Block16Record08* pPtr;

    public unsafe IFixtureReference* GetFixtureReference()
    {
        // Treats the block's first field as an IFixtureReference pointer and returns it; pPtr must
        // be non-null for this dereference.
        return *(IFixtureReference**)pPtr;
    }

    public unsafe IFixtureReference* op_MemberSelection()
    {
        // Returns the same pointer as GetFixtureReference.
        return *(IFixtureReference**)pPtr;
    }

    public unsafe void reset()
    {
        // Hands the whole block, not the interface pointer, to the native reset routine.
        NativeMethods.ResetFixtureReference(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            // Explicit disposal takes the release path; the finalizer path uses FinalizeHandle
            // instead.
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Skips finalization after an explicit release, so FinalizeHandle does not also run for
        // this object.
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeModelObserver : IDisposable
{
    private unsafe Block16Record60* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeFixtureReferenceAdapter* ptr)
    {
        // Passes both this observer's block and the adapter pointer to the native reset routine.
        NativeMethods.ResetFixtureReferenceObserver(pPtr, ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeMaterialModalHandle : IDisposable
{
    private unsafe Block16Record18* pPtr;

    public unsafe IMaterialModal* GetMaterialModal()
    {
        // Same layout rule as the fixture-reference handle: the block's first field holds the
        // IMaterialModal pointer.
        return *(IMaterialModal**)pPtr;
    }

    public unsafe IMaterialModal* op_MemberSelection()
    {
        return *(IMaterialModal**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetMaterialModal(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeModalObserver : IDisposable
{
    private unsafe Block16Record70* pPtr;

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    public unsafe void reset(ManagedUI.Interop.NativeMaterialModalAdapter* ptr)
    {
        // Takes a material-modal adapter, where NativeModelObserver.reset takes a
        // fixture-reference adapter.
        NativeMethods.ResetMaterialModalObserver(pPtr, ptr);
    }
}

public sealed partial class NativeHardnessUnitHandle : IDisposable
{
    private unsafe Block16Record16* pPtr;

    public unsafe IMaterialModal.IEditableHardnessUnit* GetEditableHardnessUnit()
    {
        // Reads the nested IEditableHardnessUnit pointer from the block's first field.
        return *(IMaterialModal.IEditableHardnessUnit**)pPtr;
    }

    public unsafe IMaterialModal.IEditableHardnessUnit* op_MemberSelection()
    {
        return *(IMaterialModal.IEditableHardnessUnit**)pPtr;
    }

    public unsafe void reset()
    {
        NativeMethods.ResetHardnessUnit(pPtr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeObserverHandle : IDisposable
{
    private unsafe Block16Record68* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeHardnessUnitAdapter* ptr)
    {
        // Forwards the hardness-unit adapter pointer together with this block to NativeMethods.
        NativeMethods.ResetHardnessUnitObserver(pPtr, ptr);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseHandle();
        }
        else
        {
            FinalizeHandle();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
