// The part's own lifetime halves of the holders in PlaneObserverHandle.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class PlaneObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PlaneObserverHandle(ManagedUI.Interop.PlaneReferenceObserver* target)
    {
        pPtr = (std.InternalRecord16_24*)NativeRecords.Create(target);
    }

    ~PlaneObserverHandle()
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
        pPtr = (std.InternalRecord16_24*)NativeRecords.Empty;
    }
}
