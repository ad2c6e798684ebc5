// The part's own lifetime halves of the holders in plane-selection-model-wrapper.generated.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class PlaneSelectionHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PlaneSelectionHandle(IPlaneSelection* target)
    {
        pPtr = (std.PublicRecord16_18*)NativeRecords.Create(target);
    }

    ~PlaneSelectionHandle()
    {
        Dispose(false);
    }

    private void OnDestroy()
    {
        OnFinalize();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void OnFinalize()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (std.PublicRecord16_18*)NativeRecords.Empty;
    }
}
