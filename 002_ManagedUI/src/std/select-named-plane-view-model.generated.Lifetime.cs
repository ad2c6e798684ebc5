// The part's own lifetime halves of the holders in select-named-plane-view-model.generated.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class SelectNamedPlaneHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe SelectNamedPlaneHandle(ISelectNamedPlane* target)
    {
        pPtr = (std.PublicRecord16_19*)NativeRecords.Create(target);
    }

    ~SelectNamedPlaneHandle()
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
        pPtr = (std.PublicRecord16_19*)NativeRecords.Empty;
    }
}

public sealed partial class NamedPlaneObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NamedPlaneObserverHandle(ManagedUI.Interop.SelectNamedPlaneObserver* target)
    {
        pPtr = (std.InternalRecord16_26*)NativeRecords.Create(target);
    }

    ~NamedPlaneObserverHandle()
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
        pPtr = (std.InternalRecord16_26*)NativeRecords.Empty;
    }
}
