/*
 * Two disposable wrappers around native records. CannedTextNativeHandle exposes the canned-text
 * object whose address sits in the first eight bytes of its record, and clears it through
 * NativeModule.ResetCannedTextPointer. CannedTextObserverHandle points its record at an observer
 * target through NativeModule.ResetCannedTextObserver. Both pass disposal to DestroyNative when
 * called with true and to ReleaseNative otherwise.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class CannedTextNativeHandle : IDisposable
{
    private unsafe std.PublicRecord16_21* pPtr;

    public unsafe IToolpathCannedText* GetNativePointer()
    {
        std.PublicRecord16_21* __s0 = this.pPtr;
        // The record's first eight bytes are read as the object's address.
        long suint64 = *(long*)__s0;
        GC.KeepAlive(this);
        return (IToolpathCannedText*)suint64;
    }

    /// <summary>
    /// Performs the same read as GetNativePointer, so callers may use either.
    /// </summary>
    [SpecialName]
    public unsafe IToolpathCannedText* op_MemberSelection()
    {
        std.PublicRecord16_21* __s0 = this.pPtr;
        long suint64 = *(long*)__s0;
        GC.KeepAlive(this);
        return (IToolpathCannedText*)suint64;
    }

    /// <summary>
    /// CannedTextNativeBase calls this at the end of its view-model teardown, before it disposes
    /// the handle itself.
    /// </summary>
    public unsafe void reset()
    {
        NativeModule.ResetCannedTextPointer(this.pPtr);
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

public sealed partial class CannedTextObserverHandle : IDisposable
{
    private unsafe std.InternalRecord16_28* pPtr;

    public unsafe void reset(ManagedUI.Interop.CannedTextObserverTarget* ptr)
    {
        // Passes the observer record and the new target to the native side together in one call.
        NativeModule.ResetCannedTextObserver(this.pPtr, ptr);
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
