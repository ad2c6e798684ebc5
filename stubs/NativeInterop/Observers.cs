// Stand-in for the C++ half of the interop: the native observers of the models and their targets.
namespace ManagedUI.Interop
{
    public struct CannedTextObserverTarget
    {
    }

    public struct ChainCollectionNative
    {
    }

    public struct ChainModelNative
    {
    }

    public struct ColorCollectionNative
    {
    }

    public struct ColorModelNative
    {
    }

    public struct EditableOffsetMethodObserver
    {
    }

    public struct PlaneReferenceCollectionObserver
    {
    }

    public struct PlaneReferenceObserver
    {
    }

    public struct PlaneSelectionObserver
    {
    }

    public struct SelectNamedPlaneObserver
    {
    }

    public struct ToolPlaneWorkOffsetObserver
    {
    }

    public struct ToolReferenceObserverTarget
    {
    }
}

public struct ModelObserverImpl
{
}
