using NativeInterop;

public sealed partial class CylinderAxisHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CylinderAxisHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylinderAxis* target)
    {
        pPtr = (NativeInterop.Block16Record31*)NativeRecords.Create(target);
    }

    ~CylinderAxisHandle()
    {
        Dispose(false);
    }

    private void ReleaseManagedState()
    {
        ReleaseUnmanagedState();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseUnmanagedState()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record31*)NativeRecords.Empty;
    }
}

public sealed partial class CylinderAxisObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CylinderAxisObserverHandle(ManagedUI.Interop.NativeCylinderAxisObserverVTable* target)
    {
        pPtr = (NativeInterop.NativeRecord*)NativeRecords.Create(target);
    }

    ~CylinderAxisObserverHandle()
    {
        Dispose(false);
    }

    private void ReleaseManagedState()
    {
        ReleaseUnmanagedState();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseUnmanagedState()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.NativeRecord*)NativeRecords.Empty;
    }
}
