/*
 * Wraps a native record holding an IMasterModelReference pointer. GetReference and
 * op_MemberSelection both read that pointer from the record's first slot, and reset works on the
 * record through Module1. Dispose uses the dispose release path when called directly and the
 * finalize path otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;

public sealed unsafe partial class NativeReferenceHandle : IDisposable
{
    private NativeInterop.Block16Record13* pPtr;

    /// <summary>
    /// Performs the same read as op_MemberSelection under an ordinary method name.
    /// </summary>
    public IMasterModelReference* GetReference()
    {
        IMasterModelReference* reference = *(IMasterModelReference**)pPtr;
        GC.KeepAlive(this);
        return reference;
    }

    [SpecialName]
    public IMasterModelReference* op_MemberSelection()
    {
        IMasterModelReference* reference = *(IMasterModelReference**)pPtr;
        GC.KeepAlive(this);
        return reference;
    }

    /// <summary>
    /// Acts on the record in place and does not replace pPtr.
    /// </summary>
    public void reset()
    {
        Module1.ResetReferenceRecord(pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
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

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
