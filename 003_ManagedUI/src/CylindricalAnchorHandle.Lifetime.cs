using NativeInterop;

public sealed partial class CylindricalAnchorHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CylindricalAnchorHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IStockSetup.IEditableCylindricalStockAnchorType* target)
    {
        pPtr = (NativeInterop.Block16Record32*)NativeRecords.Create(target);
    }

    ~CylindricalAnchorHandle()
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
        pPtr = (NativeInterop.Block16Record32*)NativeRecords.Empty;
    }
}

public sealed partial class CylindricalAnchorObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CylindricalAnchorObserverHandle(ManagedUI.Interop.NativeObserverVTable* target)
    {
        pPtr = (NativeInterop.NativeEntry*)NativeRecords.Create(target);
    }

    ~CylindricalAnchorObserverHandle()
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
        pPtr = (NativeInterop.NativeEntry*)NativeRecords.Empty;
    }
}
