public sealed unsafe partial class ShapeTypeHandle : System.IDisposable
{
    private NativeInterop.Block16Record22* pPtr;

    /// <summary>
    /// Reads the first pointer-sized field of the native block as the shape-type interface pointer.
    /// </summary>
    public Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType* GetEditableShapeType()
    {
        var result = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetEditableShapeType, under a member-selection name.
    /// </summary>
    public Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType* op_MemberSelection()
    {
        var result = *(Cnc.JobSetup.MachineGroupSetup.Observable.ISafetyZone.IEditableShapeType**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    public void reset()
    {
        NativeMethods.ResetShapeTypeHandle(pPtr);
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

    ~ShapeTypeHandle()
    {
        Dispose(false);
    }

    public void Dispose()
    {
        // Once the dispose path has run, finalization is suppressed so the release does not happen
        // twice.
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}
