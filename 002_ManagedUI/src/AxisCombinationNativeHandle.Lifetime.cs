using NativeInterop;

public sealed partial class AxisCombinationNativeHandle
{
    ~AxisCombinationNativeHandle()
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
        this.pPtr = (std.NativeSlot16*)NativeRecords.Empty;
    }
}
