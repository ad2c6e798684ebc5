// Stand-in for the CAD host and the C++ half of the interop: host interfaces, used only as pointers.

public struct HICON__
{
}

public struct IAxisCombinationReferenceCollection
{
}

public struct ICannedTextOptionReferenceCollection
{
}

public struct ICannedTextReferenceCollection
{
}

public struct IChainReference
{
}

public struct IChainReferenceCollection
{
}

public struct IColorReference
{
}

public struct IColorReferenceCollection
{
}

public struct IMiscellaneousInteger
{
}

public struct IObservableModelProxy
{
}

public struct IPlaneReference
{
}

public struct IPlaneReferenceCollection
{
}

public struct IPlaneSelection
{
}

public struct ISelectNamedPlane
{
}

public struct IToolpathAxisCombination
{
}

public struct IToolpathCannedText
{
}

public struct IToolpathComment
{
}

public struct IToolpathPlaneSelection
{
}

public struct IToolpathToolReference
{
}

public struct NativeObject
{
}

public struct ObservableCollectionModel
{
}

public struct ChainReferenceCollectionNative
{
}

public struct ColorReferenceCollectionNative
{
}

public struct IToolpathToolPlaneWorkOffset
{
    public struct IEditableOffsetMethod
    {
    }
}
