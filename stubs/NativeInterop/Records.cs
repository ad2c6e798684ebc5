// Stand-in for the CAD host and the C++ half of the interop: native memory, 16-byte shared-pointer records and their functions.
using System.Runtime.InteropServices;

namespace std
{
    // The 16-byte shared-pointer records of the native side; see NativeInterop.NativeRecords.
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_06
    {
    }

    /// <summary>
    /// Like the other records, this is an empty 16-byte struct. In this stub, NativeRecords keeps
    /// only the held object's address in the first 8 bytes and counts the holders in NativeMemory's
    /// table. A C++ shared pointer instead uses its other 8 bytes to point at a control block,
    /// which holds the count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_07
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_10
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_12
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_17
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_18
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_21
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_24
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_25
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_26
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_28
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_30
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_31
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_32
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_33
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_34
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_35
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct InternalRecord16_36
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBlock16
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeSlot16
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_04
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_05
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_12
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_17
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_18
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_19
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_21
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_23
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_24
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_25
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PublicRecord16_26
    {
    }

    /// <summary>A target that a native block holds.</summary>
    public struct NativeTarget
    {
    }

    /// <summary>A reference to an axis combination of the host.</summary>
    public struct AxisCombinationReference
    {
    }
}
