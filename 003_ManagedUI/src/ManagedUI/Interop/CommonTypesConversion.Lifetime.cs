using ManagedUI.Interop;
using NativeInterop;

public sealed partial class NativeHandle
{
    ~NativeHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.NativeLease*)NativeRecords.Empty;
    }
}

public sealed partial class CollectionObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CollectionObserverHandle(NativeCollection* target)
    {
        pPtr = (NativeInterop.Block16Record56*)NativeRecords.Create(target);
    }

    ~CollectionObserverHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record56*)NativeRecords.Empty;
    }
}

public sealed partial class WorkholdingHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe WorkholdingHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* target)
    {
        pPtr = (NativeInterop.Block16Record38*)NativeRecords.Create(target);
    }

    ~WorkholdingHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record38*)NativeRecords.Empty;
    }
}

public sealed partial class WorkholdingObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe WorkholdingObserverHandle(NativeSettingsSource* target)
    {
        pPtr = (NativeInterop.NativeFrame*)NativeRecords.Create(target);
    }

    ~WorkholdingObserverHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.NativeFrame*)NativeRecords.Empty;
    }
}

public sealed partial class ToolReferenceHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ToolReferenceHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference* target)
    {
        pPtr = (NativeInterop.Block16Record35*)NativeRecords.Create(target);
    }

    ~ToolReferenceHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record35*)NativeRecords.Empty;
    }
}

public sealed partial class SetupObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe SetupObserverHandle(NativeSetupSource* target)
    {
        pPtr = (NativeInterop.NativeCounter*)NativeRecords.Create(target);
    }

    ~SetupObserverHandle()
    {
        Dispose(false);
    }

    private void DestroyCore()
    {
        FinalizeCore();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeCore()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.NativeCounter*)NativeRecords.Empty;
    }
}
