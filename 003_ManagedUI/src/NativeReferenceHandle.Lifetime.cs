using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class NativeReferenceHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeReferenceHandle(IMasterModelReference* target)
    {
        pPtr = (NativeInterop.Block16Record13*)NativeRecords.Create(target);
    }

    ~NativeReferenceHandle()
    {
        Dispose(false);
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
        pPtr = (NativeInterop.Block16Record13*)NativeRecords.Empty;
    }
}
