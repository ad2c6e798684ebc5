using NativeInterop;

public sealed partial class PlaneSelectionHolder
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PlaneSelectionHolder(IToolpathPlaneSelection* target)
    {
        pPtr = (std.PublicRecord16_23*)NativeRecords.Create(target);
    }

    ~PlaneSelectionHolder()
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
        pPtr = (std.PublicRecord16_23*)NativeRecords.Empty;
    }
}
