// The part's own lifetime halves of the holders in ManagerObserverHandle.cs: constructors and the destroy/finalize pairs.
using ManagedUI.Interop;
using NativeInterop;

public sealed partial class ManagerObserverHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ManagerObserverHandle(ManagerObserverPointer* target)
    {
        pPtr = (NativeInterop.Block16Record63*)NativeRecords.Create(target);
    }

    ~ManagerObserverHandle()
    {
        Dispose(false);
    }

    private void ljl()
    {
        ljk();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ljk()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeInterop.Block16Record63*)NativeRecords.Empty;
    }
}
