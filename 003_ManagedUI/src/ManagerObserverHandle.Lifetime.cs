using ManagedUI.Interop;
using NativeInterop;

public sealed partial class ManagerObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ManagerObserverHandle(ManagerObserverPointer* target)
    {
        this.pPtr = (NativeInterop.Block16Record63*)NativeRecords.Create(target);
    }

    ~ManagerObserverHandle()
    {
        this.Dispose(false);
    }

    private void ljl()
    {
        this.ljk();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ljk()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record63*)NativeRecords.Empty;
    }
}
