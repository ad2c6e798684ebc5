// Stand-in for the C++ half of the job setup interop: its 16-byte records and native objects, used as pointers.
using System.Runtime.InteropServices;

namespace NativeInterop
{
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record07
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record08
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record09
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record10
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record11
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record12
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record13
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record14
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record15
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record16
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record17
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record18
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record19
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record20
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record21
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record22
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record23
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record24
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record26
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record27
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record28
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record29
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record30
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record31
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record32
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record33
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record34
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record35
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record38
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record51
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record52
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record53
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record55
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record56
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record59
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record60
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record61
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record62
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record63
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record64
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record65
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record66
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record67
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record68
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record69
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record70
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record71
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record72
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record73
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record74
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record75
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct Block16Record76
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct CollectionReferenceNative
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeBuffer
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeCounter
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeCursor
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeEntry
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeFrame
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeGuard
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeHandleTarget
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeLease
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeLink
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeMarker
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeProbe
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRange
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeRecord
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeReferenceTarget
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeSource
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeSourceHandle
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeSpan
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeState
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeStorageBlock
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct NativeToken
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct PositionObserverSource
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    public struct SimulationObserverSource
    {
    }
}
