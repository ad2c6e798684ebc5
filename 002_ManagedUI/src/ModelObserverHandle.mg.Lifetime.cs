// The part's own lifetime halves of the holders in ModelObserverHandle.mg.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class ModelObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ModelObserverHandle(ModelObserverImpl* target)
    {
        pPtr = (std.InternalRecord16_21*)NativeRecords.Create(target);
    }

    ~ModelObserverHandle()
    {
        Dispose(false);
    }

    private void DisposeManaged()
    {
        DisposeNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void DisposeNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (std.InternalRecord16_21*)NativeRecords.Empty;
    }
}
