using NativeInterop;

public sealed partial class ToolPlaneWorkOffsetObserverHolder
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ToolPlaneWorkOffsetObserverHolder(ManagedUI.Interop.ToolPlaneWorkOffsetObserver* target)
    {
        pPtr = (std.InternalRecord16_32*)NativeRecords.Create(target);
    }

    ~ToolPlaneWorkOffsetObserverHolder()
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
        pPtr = (std.InternalRecord16_32*)NativeRecords.Empty;
    }
}
