// Stand-in for the C++ half of the job setup interop: the native functions that its managed half
// calls, under the names it calls them by. Each works on the records of NativeInterop.NativeRecords.
using NativeInterop;

/// <summary>
/// Native functions of the job setup interop; the short names are those the managed half calls.
/// </summary>
public static unsafe partial class Module1
{
    public static NativeInterop.NativeGuard* ConstructGuard(void* record, void* target) => (NativeInterop.NativeGuard*)NativeRecords.Construct(record, target);

    public static NativeInterop.Block16Record53* ConstructModelRecord(void* record, void* target) => (NativeInterop.Block16Record53*)NativeRecords.Construct(record, target);

    public static NativeInterop.Block16Record52* ConstructRecord(void* record, void* target) => (NativeInterop.Block16Record52*)NativeRecords.Construct(record, target);

    public static NativeInterop.NativeState* ConstructSourceState(void* record, void* target) => (NativeInterop.NativeState*)NativeRecords.Construct(record, target);

    /// <summary>
    /// Detaches the observer from what it watches; this stand-in keeps no list of observers, so
    /// nothing is left to do.
    /// </summary>
    public static void DestroyObservableModel(void* observer)
    {
    }

    public static void FreeMemory(void* block) => NativeMemory.Free(block);

    public static void* NativeAllocate(ulong size) => NativeMemory.Allocate(size);

    public static void ResetModelRecord(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetRecord(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetReferenceRecord(void* record) => NativeRecords.Reset(record);

    public static void gfn(void* record) => NativeRecords.Reset(record);

    public static void gfo(void* record) => NativeRecords.Reset(record);

    public static void ghb(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void gom(void* record, void* target) => NativeRecords.Reset(record, target);

    public static NativeInterop.Block16Record51* gon(void* record, void* target) => (NativeInterop.Block16Record51*)NativeRecords.Construct(record, target);

    public static NativeInterop.NativeLink* goo(void* record, void* target) => (NativeInterop.NativeLink*)NativeRecords.Construct(record, target);

    public static void gvg(void* record) => NativeRecords.Reset(record);

    public static void gza(void* record, void* target) => NativeRecords.Reset(record, target);

    /// <summary>
    /// Detaches the observer from what it watches; this stand-in keeps no list of observers, so
    /// nothing is left to do.
    /// </summary>
    public static void hqg(void* observer)
    {
    }

    /// <summary>
    /// Detaches the observer from what it watches; this stand-in keeps no list of observers, so
    /// nothing is left to do.
    /// </summary>
    public static void hql(void* observer)
    {
    }

    public static void huo(void* record) => NativeRecords.Reset(record);

    public static void hup(void* record) => NativeRecords.Reset(record);

    public static void hur(void* record) => NativeRecords.Reset(record);

    public static void hvi(void* record) => NativeRecords.Reset(record);

    public static void hvk(void* record) => NativeRecords.Reset(record);

    public static NativeInterop.Block16Record55* ifm(void* record, void* target) => (NativeInterop.Block16Record55*)NativeRecords.Construct(record, target);

    public static NativeInterop.NativeProbe* ifn(void* record, void* target) => (NativeInterop.NativeProbe*)NativeRecords.Construct(record, target);

    public static void igc(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ihf(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ihg(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void jjt(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void jos(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void jpj(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void jrd(void* record, void* target) => NativeRecords.Reset(record, target);
}

/// <summary>
/// Native functions of the machine and safety zone interop.
/// </summary>
public static unsafe partial class NativeModule
{
    public static void ResetMachine(void* record) => NativeRecords.Reset(record);

    public static void ResetMachineObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetMachineReference(void* record) => NativeRecords.Reset(record);

    public static void ResetMachineReferenceObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetResource(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetSafetyZone(void* record) => NativeRecords.Reset(record);
}

/// <summary>
/// Native functions of the stock setup, material, simulation and fixture interop.
/// </summary>
public static unsafe partial class NativeMethods
{
    public static void ReleaseArrowValue(void* record) => NativeRecords.Reset(record);

    /// <summary>
    /// Detaches the observer from what it watches; this stand-in keeps no list of observers, so
    /// nothing is left to do.
    /// </summary>
    public static void ReleaseCollectionObserver(void* observer)
    {
    }

    public static void ReleaseRectangularAnchor(void* record) => NativeRecords.Reset(record);

    public static void ReleaseStockSetup(void* record) => NativeRecords.Reset(record);

    public static void ResetArrowValueObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetEditablePosition(void* record) => NativeRecords.Reset(record);

    public static void ResetFixtureReference(void* record) => NativeRecords.Reset(record);

    public static void ResetFixtureReferenceObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetHardnessUnit(void* record) => NativeRecords.Reset(record);

    public static void ResetHardnessUnitObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetListModal(void* record) => NativeRecords.Reset(record);

    public static void ResetListModalObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetListSources(void* record) => NativeRecords.Reset(record);

    public static void ResetListSourcesObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetMasterModel(void* record) => NativeRecords.Reset(record);

    public static void ResetMasterModelObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetMaterialModal(void* record) => NativeRecords.Reset(record);

    public static void ResetMaterialModalObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetMaterialReference(void* record) => NativeRecords.Reset(record);

    public static void ResetModelObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetPositionObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetRectangularAnchorObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetReferenceObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetRotationAxisHandle(void* record) => NativeRecords.Reset(record);

    public static void ResetRotationAxisObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetShapeTypeHandle(void* record) => NativeRecords.Reset(record);

    public static void ResetShapeTypeObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetSimulation(void* record) => NativeRecords.Reset(record);

    public static void ResetSimulationObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetStockReference(void* record) => NativeRecords.Reset(record);

    public static void ResetStockSetupObserver(void* record, void* target) => NativeRecords.Reset(record, target);
}

/// <summary>
/// Native functions of the common types of the job setup interop.
/// </summary>
public static unsafe partial class Interop_CommonTypesConversion
{
    public static NativeInterop.Block16Record56* ConstructCollectionObserver(void* record, void* target) => (NativeInterop.Block16Record56*)NativeRecords.Construct(record, target);

    public static NativeInterop.NativeLease* ConstructLease(void* record, void* target) => (NativeInterop.NativeLease*)NativeRecords.Construct(record, target);

    /// <summary>
    /// Detaches the observer from what it watches; this stand-in keeps no list of observers, so
    /// nothing is left to do.
    /// </summary>
    public static void DetachCollectionObserver(void* observer)
    {
    }

    public static void* NativeAllocate(ulong size) => NativeMemory.Allocate(size);

    public static void ResetCollectionObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetModelObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetSetupObserver(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetToolReference(void* record) => NativeRecords.Reset(record);

    public static void ResetWorkholding(void* record) => NativeRecords.Reset(record);

    public static void delete(void* block, ulong size) => NativeMemory.Free(block);
}
