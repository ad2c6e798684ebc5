/*
 * Two disposable wrappers around native tool-reference records. ToolReferenceNativeHandle reads
 * the tool-reference address stored in the first eight bytes of its record and clears it through
 * NativeModule.ResetToolReferencePointer. ToolReferenceObserverHandle points its record at an
 * observer target. Each forwards Dispose(true) to DestroyNative and Dispose(false) to
 * ReleaseNative.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class ToolReferenceNativeHandle : IDisposable
{
    private unsafe std.PublicRecord16_26* pPtr;

    public unsafe IToolpathToolReference* GetNativePointer()
    {
        std.PublicRecord16_26* __s0 = this.pPtr;
        // The first eight bytes of the record are taken as the tool-reference address.
        long suint64 = *(long*)__s0;
        GC.KeepAlive(this);
        return (IToolpathToolReference*)suint64;
    }

    /// <summary>
    /// Performs the same read as GetNativePointer.
    /// </summary>
    [SpecialName]
    public unsafe IToolpathToolReference* op_MemberSelection()
    {
        std.PublicRecord16_26* __s0 = this.pPtr;
        long suint64 = *(long*)__s0;
        GC.KeepAlive(this);
        return (IToolpathToolReference*)suint64;
    }

    /// <summary>
    /// ToolReferenceNativeBase calls this at the end of DestroyViewModels, before disposing this
    /// handle.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ResetToolReferencePointer(this.pPtr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        // True selects DestroyNative and false selects ReleaseNative.
        if (A_0)
        {
            this.DestroyNative();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}

public sealed partial class ToolReferenceObserverHandle : IDisposable
{
    private unsafe std.InternalRecord16_33* pPtr;

    public unsafe void reset(ManagedUI.Interop.ToolReferenceObserverTarget* ptr)
    {
        // Passes the observer record and the new target together to the native side.
        NativeModule.ResetToolReferenceObserver(this.pPtr, ptr);
        GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            this.DestroyNative();
        }
        else
        {
            this.ReleaseNative();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
