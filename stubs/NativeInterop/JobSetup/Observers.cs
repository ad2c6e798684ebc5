// Stand-in for the C++ half of the job setup interop: its observers, adapters, arguments and targets.
namespace ManagedUI.Interop
{
    public struct ArrowValueNativeArgs
    {
    }

    public struct CollectionObserverPointer
    {
    }

    public struct ListObserverPointer
    {
    }

    public struct MachineObserverArgs
    {
    }

    public struct ManagerObserverPointer
    {
    }

    public struct ModelObserverPointer
    {
    }

    public struct NativeCollection
    {
    }

    public struct NativeCylinderAxisObserverVTable
    {
    }

    public struct NativeFeedData
    {
    }

    public struct NativeFixtureReferenceAdapter
    {
    }

    public struct NativeHardnessUnitAdapter
    {
    }

    public struct NativeListObserverArgs
    {
    }

    public struct NativeListSourcesArgs
    {
    }

    public struct NativeMasterModelObserver
    {
    }

    public struct NativeMaterialModalAdapter
    {
    }

    public struct NativeMaterialReferenceCollection
    {
    }

    public struct NativeModel
    {
    }

    public struct NativeModelObserverArgs
    {
    }

    public struct NativeObservableModelCollection
    {
    }

    public struct NativeObserver
    {
    }

    public struct NativeObserverTarget
    {
    }

    public struct NativeObserverVTable
    {
    }

    public struct NativeReferenceObserver
    {
    }

    public struct NativeRotationAxisObserverTarget
    {
    }

    public struct NativeSettingsSource
    {
    }

    public struct NativeSetupSource
    {
    }

    public struct NativeShapeTypeObserverTarget
    {
    }

    public struct NativeStockReferenceCollection
    {
    }

    public struct RectangularAnchorNativeArgs
    {
    }

    public struct ReferenceCollectionNative
    {
    }

    public struct ReferenceObserverArgs
    {
    }

    public struct StockSetupNativeArgs
    {
    }

    public struct afl
    {
    }

    public struct bt
    {
    }

    public struct fm
    {
    }
}

public struct NativeMachineReference
{
}
