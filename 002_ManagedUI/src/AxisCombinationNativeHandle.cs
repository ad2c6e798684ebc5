/*
 * Wraps one native axis-combination slot. The constructor and op_Assign each allocate 16 bytes
 * through NativeModule.@new and build a slot in them from a reference pointer. GetNativePointer
 * reads the referenced object back out of that slot, and Dispose passes teardown to DestroyNative
 * or ReleaseNative. op_Assign builds the replacement slot before releasing the current one.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

public sealed partial class AxisCombinationNativeHandle : IDisposable
{
    /// <summary>
    /// Slot built by the constructor or by op_Assign; null when the 16-byte allocation returned
    /// null.
    /// </summary>
    private unsafe std.NativeSlot16* pPtr;

    public unsafe AxisCombinationNativeHandle([In] std.AxisCombinationReference* t)
    {
        std.NativeSlot16* __os = (std.NativeSlot16*)NativeModule.@new(16ul);
        // Stays false only if ConstructAxisCombinationSlot throws, so the finally frees the raw
        // block instead of leaking it; a null allocation also sets it to true.
        bool flag = false;
        std.NativeSlot16* ouint64;
        try
        {
            if (__os != null)
            {
                ouint64 = NativeModule.ConstructAxisCombinationSlot(__os, t);
                flag = true;
            }
            else
            {
                ouint64 = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                NativeModule.delete((void*)__os, 16ul);
            }
        }
        this.pPtr = ouint64;
        GC.KeepAlive(this);
    }

    public unsafe std.AxisCombinationReference* GetNativePointer()
    {
        std.NativeSlot16* __s0 = this.pPtr;
        // The first eight bytes of the slot hold the referenced object's address.
        long suint64 = *(long*)__s0;
        GC.KeepAlive(this);
        return (std.AxisCombinationReference*)suint64;
    }

    [SpecialName]
    public unsafe AxisCombinationNativeHandle op_Assign([In] std.AxisCombinationReference* ptr)
    {
        std.NativeSlot16* __os = (std.NativeSlot16*)NativeModule.@new(16ul);
        bool flag = false;
        std.NativeSlot16* ouint64;
        try
        {
            if (__os != null)
            {
                ouint64 = NativeModule.ConstructAxisCombinationSlot(__os, ptr);
                flag = true;
            }
            else
            {
                ouint64 = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                NativeModule.delete((void*)__os, 16ul);
            }
        }
        // Runs only after the new slot exists, so a throw during construction leaves the old slot
        // and pPtr untouched.
        this.ReleaseNative();
        this.pPtr = ouint64;
        GC.KeepAlive(this);
        return this;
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
