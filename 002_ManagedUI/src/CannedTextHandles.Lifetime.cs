using NativeInterop;

public sealed partial class CannedTextNativeHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CannedTextNativeHandle(IToolpathCannedText* target)
    {
        this.pPtr = (std.PublicRecord16_21*)NativeRecords.Create(target);
    }

    ~CannedTextNativeHandle()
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
        this.pPtr = (std.PublicRecord16_21*)NativeRecords.Empty;
    }
}

public sealed partial class CannedTextObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CannedTextObserverHandle(ManagedUI.Interop.CannedTextObserverTarget* target)
    {
        this.pPtr = (std.InternalRecord16_28*)NativeRecords.Create(target);
    }

    ~CannedTextObserverHandle()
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
        this.pPtr = (std.InternalRecord16_28*)NativeRecords.Empty;
    }
}
