/*
 * Two sealed handles, each holding a pointer to a native record. Disposal calls Destroy on the
 * disposing path and ExtDestroy otherwise. SafetyZoneHandle reads the ISafetyZone pointer stored
 * at the start of its record, and both types forward reset calls with their pointer to
 * NativeModule.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class SafetyZoneHandle : IDisposable
{
    unsafe NativeInterop.Block16Record23* pPtr;
    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            ExtDestroy();
        }
    }
    public void Dispose()
    {
        // Suppressing finalization after the disposing path keeps a finalizer from running the
        // release a second time.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* GetZone()
    {
        // Reads the first pointer-sized slot of the record as an ISafetyZone pointer.
        // op_MemberSelection below returns the same value in the same way.
        Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* origretval = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone**)pPtr;
        GC.KeepAlive(this);
        return origretval;
    }
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* op_MemberSelection()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* origretval = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone**)pPtr;
        GC.KeepAlive(this);
        return origretval;
    }
    public unsafe void reset()
    {
        NativeModule.ResetSafetyZone(pPtr);
        GC.KeepAlive(this);
    }
}

public sealed partial class NativeResourceHandle : IDisposable
{
    unsafe NativeInterop.Block16Record75* pPtr;
    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            Destroy();
        }
        else
        {
            ExtDestroy();
        }
    }
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
    public unsafe void reset(ManagedUI.Interop.NativeFeedData* ptr)
    {
        // Passes the caller's feed data pointer to NativeModule.ResetResource together with this
        // handle's record pointer.
        NativeModule.ResetResource(pPtr, ptr);
        GC.KeepAlive(this);
    }
}
