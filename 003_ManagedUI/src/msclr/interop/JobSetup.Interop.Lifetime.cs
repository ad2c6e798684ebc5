using NativeInterop;

public sealed partial class PreviewSettingsPointer
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PreviewSettingsPointer(Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* target)
    {
        pPtr = (NativeInterop.Block16Record20*)NativeRecords.Create(target);
    }

    ~PreviewSettingsPointer()
    {
        Dispose(false);
    }

    private void kck()
    {
        kcj();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void kcj()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record20*)NativeRecords.Empty;
    }
}

public sealed partial class ModelObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ModelObserverHandle(ManagedUI.Interop.afl* target)
    {
        pPtr = (NativeInterop.Block16Record72*)NativeRecords.Create(target);
    }

    ~ModelObserverHandle()
    {
        Dispose(false);
    }

    private void kcm()
    {
        kcl();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void kcl()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record72*)NativeRecords.Empty;
    }
}

public sealed partial class FixturePreviewPointer
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe FixturePreviewPointer(Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* target)
    {
        pPtr = (NativeInterop.Block16Record07*)NativeRecords.Create(target);
    }

    ~FixturePreviewPointer()
    {
        Dispose(false);
    }

    private void kcw()
    {
        kcv();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void kcv()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record07*)NativeRecords.Empty;
    }
}

public sealed partial class FixtureObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe FixtureObserverHandle(ManagedUI.Interop.bt* target)
    {
        pPtr = (NativeInterop.Block16Record59*)NativeRecords.Create(target);
    }

    ~FixtureObserverHandle()
    {
        Dispose(false);
    }

    private void kcy()
    {
        kcx();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void kcx()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record59*)NativeRecords.Empty;
    }
}

public sealed partial class NativeObjectHandle
{
    ~NativeObjectHandle()
    {
        Dispose(false);
    }

    private void khb()
    {
        kha();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void kha()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.NativeLink*)NativeRecords.Empty;
    }
}

public sealed partial class NativeModelHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeModelHandle(ManagedUI.Interop.fm* target)
    {
        pPtr = (NativeInterop.Block16Record51*)NativeRecords.Create(target);
    }

    ~NativeModelHandle()
    {
        Dispose(false);
    }

    private void khd()
    {
        khc();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void khc()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record51*)NativeRecords.Empty;
    }
}
