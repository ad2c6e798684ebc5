using ManagedUI.Interop;
using NativeInterop;

public sealed partial class ReferenceModelObserver
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ReferenceModelObserver(NativeReferenceObserver* target)
    {
        this.pPtr = (NativeInterop.Block16Record65*)NativeRecords.Create(target);
    }

    ~ReferenceModelObserver()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record65*)NativeRecords.Empty;
    }
}

public sealed partial class MasterModelHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe MasterModelHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModel* target)
    {
        this.pPtr = (NativeInterop.Block16Record12*)NativeRecords.Create(target);
    }

    ~MasterModelHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record12*)NativeRecords.Empty;
    }
}

public sealed partial class MasterModelObserver
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe MasterModelObserver(NativeMasterModelObserver* target)
    {
        this.pPtr = (NativeInterop.Block16Record64*)NativeRecords.Create(target);
    }

    ~MasterModelObserver()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record64*)NativeRecords.Empty;
    }
}

public sealed partial class StockReferenceHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe StockReferenceHandle(Cnc.JobSetup.MachineGroupSetup.Observable.IStockReference* target)
    {
        this.pPtr = (NativeInterop.Block16Record29*)NativeRecords.Create(target);
    }

    ~StockReferenceHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record29*)NativeRecords.Empty;
    }
}

public sealed partial class ObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ObserverHandle(NativeObserver* target)
    {
        this.pPtr = (NativeInterop.NativeToken*)NativeRecords.Create(target);
    }

    ~ObserverHandle()
    {
        Dispose(false);
    }

    private void Destroy()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.NativeToken*)NativeRecords.Empty;
    }
}
