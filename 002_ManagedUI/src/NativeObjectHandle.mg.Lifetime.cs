// The part's own lifetime halves of the holders in NativeObjectHandle.mg.cs: constructors and the destroy/finalize pairs.
using NativeInterop;

public sealed partial class NativeObjectHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeObjectHandle(NativeObject* target)
    {
        pPtr = (std.InternalRecord16_10*)NativeRecords.Create(target);
    }

    ~NativeObjectHandle()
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
        pPtr = (std.InternalRecord16_10*)NativeRecords.Empty;
    }
}
