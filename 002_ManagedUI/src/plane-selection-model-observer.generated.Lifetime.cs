// The part's own lifetime halves of the holders in plane-selection-model-observer.generated.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class PlaneSelectionObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe PlaneSelectionObserverHandle(ManagedUI.Interop.PlaneSelectionObserver* target)
    {
        pPtr = (std.InternalRecord16_25*)NativeRecords.Create(target);
    }

    ~PlaneSelectionObserverHandle()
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
        pPtr = (std.InternalRecord16_25*)NativeRecords.Empty;
    }
}
