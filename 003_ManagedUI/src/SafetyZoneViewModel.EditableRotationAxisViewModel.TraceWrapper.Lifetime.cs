using NativeInterop;

public sealed partial class RotationAxisHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe RotationAxisHandle(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis* target)
    {
        pPtr = (NativeInterop.Block16Record21*)NativeRecords.Create(target);
    }

    private void ReleaseOnDispose()
    {
        ReleaseOnFinalize();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record21*)NativeRecords.Empty;
    }
}
