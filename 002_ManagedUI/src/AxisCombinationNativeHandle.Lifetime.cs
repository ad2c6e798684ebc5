// The part's own lifetime halves of the holders in AxisCombinationNativeHandle.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class AxisCombinationNativeHandle
{
    ~AxisCombinationNativeHandle()
    {
        Dispose(false);
    }

    private void DestroyNative()
    {
        ReleaseNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (std.NativeSlot16*)NativeRecords.Empty;
    }
}
