// The part's own lifetime halves of the holders in plane-reference-view-model-collection.generated.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class WrappingHandle
{
    ~WrappingHandle()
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
        pPtr = (std.InternalRecord16_36*)NativeRecords.Empty;
    }
}
