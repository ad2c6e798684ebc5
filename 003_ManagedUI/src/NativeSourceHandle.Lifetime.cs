using NativeInterop;

public sealed partial class NativeSourceHandle
{
    ~NativeSourceHandle()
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
        pPtr = (NativeInterop.NativeState*)NativeRecords.Empty;
    }
}
