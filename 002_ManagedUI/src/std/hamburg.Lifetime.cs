// The part's own lifetime halves of the holders in hamburg.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class PlaneReferenceHolder
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PlaneReferenceHolder(IPlaneReference* target)
    {
        pPtr = (std.PublicRecord16_17*)NativeRecords.Create(target);
    }

    ~PlaneReferenceHolder()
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
        pPtr = (std.PublicRecord16_17*)NativeRecords.Empty;
    }
}
