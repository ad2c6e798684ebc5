using NativeInterop;

public sealed partial class SafetyZoneHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe SafetyZoneHandle(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone* target)
    {
        pPtr = (NativeInterop.Block16Record23*)NativeRecords.Create(target);
    }

    ~SafetyZoneHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ExtDestroy();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ExtDestroy()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record23*)NativeRecords.Empty;
    }
}

public sealed partial class NativeResourceHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeResourceHandle(ManagedUI.Interop.NativeFeedData* target)
    {
        pPtr = (NativeInterop.Block16Record75*)NativeRecords.Create(target);
    }

    ~NativeResourceHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ExtDestroy();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ExtDestroy()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record75*)NativeRecords.Empty;
    }
}
