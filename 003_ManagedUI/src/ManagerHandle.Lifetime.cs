using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class ManagerHandle
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe ManagerHandle(IManager* target)
    {
        this.pPtr = (NativeInterop.Block16Record11*)NativeRecords.Create(target);
    }

    ~ManagerHandle()
    {
        this.Dispose(false);
    }

    private void ljj()
    {
        this.lji();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void lji()
    {
        NativeRecords.Destroy(this.pPtr);
        this.pPtr = (NativeInterop.Block16Record11*)NativeRecords.Empty;
    }
}
