using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class NativeFixtureReferenceHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeFixtureReferenceHandle(IFixtureReference* target)
    {
        pPtr = (Block16Record08*)NativeRecords.Create(target);
    }

    ~NativeFixtureReferenceHandle()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record08*)NativeRecords.Empty;
    }
}

public sealed partial class NativeModelObserver
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeModelObserver(ManagedUI.Interop.NativeFixtureReferenceAdapter* target)
    {
        pPtr = (Block16Record60*)NativeRecords.Create(target);
    }

    ~NativeModelObserver()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record60*)NativeRecords.Empty;
    }
}

public sealed partial class NativeMaterialModalHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeMaterialModalHandle(IMaterialModal* target)
    {
        pPtr = (Block16Record18*)NativeRecords.Create(target);
    }

    ~NativeMaterialModalHandle()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record18*)NativeRecords.Empty;
    }
}

public sealed partial class NativeModalObserver
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeModalObserver(ManagedUI.Interop.NativeMaterialModalAdapter* target)
    {
        pPtr = (Block16Record70*)NativeRecords.Create(target);
    }

    ~NativeModalObserver()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record70*)NativeRecords.Empty;
    }
}

public sealed partial class NativeHardnessUnitHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeHardnessUnitHandle(IMaterialModal.IEditableHardnessUnit* target)
    {
        pPtr = (Block16Record16*)NativeRecords.Create(target);
    }

    ~NativeHardnessUnitHandle()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record16*)NativeRecords.Empty;
    }
}

public sealed partial class NativeObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeObserverHandle(ManagedUI.Interop.NativeHardnessUnitAdapter* target)
    {
        pPtr = (Block16Record68*)NativeRecords.Create(target);
    }

    ~NativeObserverHandle()
    {
        Dispose(false);
    }

    private void ReleaseHandle()
    {
        FinalizeHandle();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeHandle()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record68*)NativeRecords.Empty;
    }
}
