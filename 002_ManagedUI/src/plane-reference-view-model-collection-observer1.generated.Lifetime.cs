// The part's own lifetime halves of the holders in plane-reference-view-model-collection-observer1.generated.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class CollectionObserverHandle2
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe CollectionObserverHandle2(ManagedUI.Interop.PlaneReferenceCollectionObserver* target)
    {
        pPtr = (std.InternalRecord16_12*)NativeRecords.Create(target);
    }

    ~CollectionObserverHandle2()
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
        pPtr = (std.InternalRecord16_12*)NativeRecords.Empty;
    }
}
