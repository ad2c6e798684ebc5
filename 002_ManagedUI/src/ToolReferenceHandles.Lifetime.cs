using NativeInterop;

public sealed partial class ToolReferenceNativeHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ToolReferenceNativeHandle(IToolpathToolReference* target)
    {
        this.pPtr = (std.PublicRecord16_26*)NativeRecords.Create(target);
    }

    ~ToolReferenceNativeHandle()
    {
        Dispose(false);
    }

    private void DestroyNative()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (std.PublicRecord16_26*)NativeRecords.Empty;
    }
}

public sealed partial class ToolReferenceObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ToolReferenceObserverHandle(ManagedUI.Interop.ToolReferenceObserverTarget* target)
    {
        this.pPtr = (std.InternalRecord16_33*)NativeRecords.Create(target);
    }

    ~ToolReferenceObserverHandle()
    {
        Dispose(false);
    }

    private void DestroyNative()
    {
        this.ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (std.InternalRecord16_33*)NativeRecords.Empty;
    }
}
