using ManagedUI.Interop;
using NativeInterop;

public sealed partial class NativeBackedCollectionObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeBackedCollectionObserverHandle(NativeModel* target)
    {
        pPtr = (NativeInterop.Block16Record53*)NativeRecords.Create(target);
    }

    ~NativeBackedCollectionObserverHandle()
    {
        Dispose(false);
    }

    private void ReleaseOnDispose()
    {
        ReleaseOnFinalize();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ReleaseOnFinalize()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record53*)NativeRecords.Empty;
    }
}
