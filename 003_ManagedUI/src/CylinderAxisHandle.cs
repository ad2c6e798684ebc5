/*
 * Wraps native record pointers, each held in pPtr, for the cylinder-axis model and for its
 * observer. The model handle reads the model pointer stored at the start of its record and passes
 * the record to Module1.hvi on reset. The observer handle passes its record and a caller-supplied
 * vtable pointer to Module1.ihf. Each method ends with GC.KeepAlive(this), so the wrapper stays
 * reachable until the native access has returned.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CylinderAxisHandle : IDisposable
{
    private unsafe NativeInterop.Block16Record31* pPtr;

    /// <summary>
    /// Returns the native model this handle points to.
    /// </summary>
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis* GetNativeModel()
    {
        // Reads the first pointer-sized field of the record at pPtr as the model pointer, so pPtr
        // must be non-null and point to a live record.
        var nativeModel = *(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    /// <summary>
    /// Gives the same pointer as GetNativeModel, read the same way.
    /// </summary>
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis* op_MemberSelection()
    {
        var nativeModel = *(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe void reset()
    {
        Module1.hvi(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedState();
        }
        else
        {
            ReleaseUnmanagedState();
        }
    }

    public void Dispose()
    {
        // Passes disposing = true, so only the managed release path runs here; finalization is
        // then suppressed for this object.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class CylinderAxisObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeRecord* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeCylinderAxisObserverVTable* ptr)
    {
        Module1.ihf(pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    private void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
    {
        if (disposing)
        {
            ReleaseManagedState();
        }
        else
        {
            ReleaseUnmanagedState();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
