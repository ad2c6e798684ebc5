/*
 * Holds the native record pointers behind the cylindrical-anchor model and its observer. The
 * anchor handle reads the model pointer from the start of its record and passes the record to
 * Module1.hvk on reset. The observer handle passes its record and a caller-supplied vtable pointer
 * to Module1.ihg. Calling GC.KeepAlive(this) after each native access keeps the wrapper alive
 * until that access returns.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CylindricalAnchorHandle : IDisposable
{
    private unsafe NativeInterop.Block16Record32* pPtr;

    /// <summary>
    /// Returns the native model this handle points to.
    /// </summary>
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType* GetNativeModel()
    {
        // Dereferences pPtr once: the model pointer is the first pointer-sized value in the
        // record, so a null or freed pPtr makes this read invalid.
        var nativeModel = *(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType* op_MemberSelection()
    {
        var nativeModel = *(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType**)pPtr;
        GC.KeepAlive(this);
        return nativeModel;
    }

    public unsafe void reset()
    {
        Module1.hvk(pPtr);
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

public sealed partial class CylindricalAnchorObserverHandle : IDisposable
{
    private unsafe NativeInterop.NativeEntry* pPtr;

    public unsafe void reset(ManagedUI.Interop.NativeObserverVTable* ptr)
    {
        Module1.ihg(pPtr, ptr);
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
        // Forwards disposing = true, so only the managed release path runs here, then suppresses
        // finalization for this object.
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
