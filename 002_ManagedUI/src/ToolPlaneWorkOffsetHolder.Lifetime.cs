using NativeInterop;

public sealed partial class ToolPlaneWorkOffsetHolder
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ToolPlaneWorkOffsetHolder(IToolpathToolPlaneWorkOffset* target)
    {
        pPtr = (std.PublicRecord16_25*)NativeRecords.Create(target);
    }

    ~ToolPlaneWorkOffsetHolder()
    {
        Dispose(false);
    }

    private void Clear()
    {
        ClearNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ClearNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (std.PublicRecord16_25*)NativeRecords.Empty;
    }
}
