public sealed unsafe partial class RotationAxisHandle : System.IDisposable
{
    private NativeInterop.Block16Record21* pPtr;

    /// <summary>
    /// Treats the native block as starting with a pointer to the axis interface and returns that
    /// first pointer-sized field.
    /// </summary>
    public Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis* GetEditableRotationAxis()
    {
        var result = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetEditableRotationAxis, under a member-selection name.
    /// </summary>
    public Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis* op_MemberSelection()
    {
        var result = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableRotationAxis**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        NativeMethods.ResetRotationAxisHandle(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    private void Dispose(bool disposing)
    {
        if (disposing)
        {
            ReleaseOnDispose();
        }
        else
        {
            ReleaseOnFinalize();
        }
    }

    ~RotationAxisHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        // Once the dispose path has run, finalization is suppressed so the release does not happen
        // a second time.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
