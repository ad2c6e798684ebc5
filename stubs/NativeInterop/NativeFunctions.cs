// Stand-in for the C++ half of the interop: the native functions that the managed half calls,
// under the names it calls them by. Each works on the records of NativeInterop.NativeRecords.
using NativeInterop;

/// <summary>
/// A 64-byte native object, destroyed in place.
/// </summary>
public struct NativeBufferData
{
}

/// <summary>
/// A 64-byte native storage, destroyed in place.
/// </summary>
public struct NativeStorageData
{
}

/// <summary>
/// The native block of a chain reference, destroyed in place.
/// </summary>
public struct ChainReferenceBlockNative
{
}

/// <summary>
/// Native functions of the toolpath interop.
/// </summary>
public static unsafe partial class NativeModule
{
    public static void* @new(ulong size) => NativeMemory.Allocate(size);

    public static void delete(void* block, ulong size) => NativeMemory.Free(block);

    public static std.NativeSlot16* ConstructAxisCombinationSlot(std.NativeSlot16* record, std.AxisCombinationReference* target) => (std.NativeSlot16*)NativeRecords.Construct(record, target);

    public static std.InternalRecord16_10* ConstructNativeObject(std.InternalRecord16_10* record, NativeObject* target) => (std.InternalRecord16_10*)NativeRecords.Construct(record, target);

    public static std.NativeBlock16* ConstructNativeTarget(std.NativeBlock16* record, std.NativeTarget* target) => (std.NativeBlock16*)NativeRecords.Construct(record, target);

    public static void ResetCannedTextObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetCannedTextPointer(void* record) => NativeRecords.Reset(record);

    public static void ResetMiscellaneousInteger(void* record) => NativeRecords.Reset(record);

    public static void ResetModelObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetNativeObject(void* record, void* target) => NativeRecords.Reset(record, target);

    public static void ResetToolReferenceObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetToolReferencePointer(void* record) => NativeRecords.Reset(record);
}

/// <summary>
/// Native functions of the planes interop.
/// </summary>
public static unsafe partial class NativeHelpers
{
    public static void* @new(ulong size) => NativeMemory.Allocate(size);

    public static void delete(void* block, ulong size) => NativeMemory.Free(block);

    public static std.InternalRecord16_12* ConstructCollectionObserver(std.InternalRecord16_12* record, void* observer) => (std.InternalRecord16_12*)NativeRecords.Construct(record, observer);

    public static std.InternalRecord16_36* ConstructWrapping(std.InternalRecord16_36* record, void* wrapping) => (std.InternalRecord16_36*)NativeRecords.Construct(record, wrapping);

    public static void DestroyNativeBuffer(NativeBufferData* buffer) => Clear(buffer, 64);

    public static void DestroyNativeStorage(NativeStorageData* storage) => Clear(storage, 64);

    /// <summary>
    /// Detaches the observer from the collection it watches; this stand-in keeps no list of
    /// observers, so nothing is left to do.
    /// </summary>
    public static void DetachCollectionObserver(void* observer)
    {
    }

    public static void ResetCollectionObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetNamedPlaneObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetPlaneObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetPlaneReference(void* record) => NativeRecords.Reset(record);

    public static void ResetPlaneSelection(void* record) => NativeRecords.Reset(record);

    public static void ResetPlaneSelectionObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetSelectNamedPlane(void* record) => NativeRecords.Reset(record);

    internal static void Clear(void* block, int size)
    {
        for (var index = 0; index < size; index++)
        {
            ((byte*)block)[index] = 0;
        }
    }
}

/// <summary>
/// Native functions of the chain, colour, plane selection and offset method interop; the short
/// names are those the managed half calls.
/// </summary>
public static unsafe partial class Module1
{
    public static void* @new(ulong size) => NativeMemory.Allocate(size);

    public static void delete(void* block, ulong size) => NativeMemory.Free(block);

    public static std.InternalRecord16_34* ConstructChainReferenceBox(std.InternalRecord16_34* record, void* target) => (std.InternalRecord16_34*)NativeRecords.Construct(record, target);

    public static std.InternalRecord16_06* ConstructCollectionObserver(std.InternalRecord16_06* record, void* observer) => (std.InternalRecord16_06*)NativeRecords.Construct(record, observer);

    public static std.InternalRecord16_07* ConstructColorCollectionObserver(std.InternalRecord16_07* record, void* observer) => (std.InternalRecord16_07*)NativeRecords.Construct(record, observer);

    public static std.InternalRecord16_35* ConstructColorReferenceBox(std.InternalRecord16_35* record, void* target) => (std.InternalRecord16_35*)NativeRecords.Construct(record, target);

    public static void DeleteNativeBuffer(void* buffer) => NativeMemory.Free(buffer);

    public static void DestroyChainReferenceBlock(ChainReferenceBlockNative* block) => NativeHelpers.Clear(block, 64);

    /// <summary>
    /// Detaches the observer from the chain collection it watches; nothing is kept to detach
    /// from here.
    /// </summary>
    public static void DetachCollectionObserver(void* observer)
    {
    }

    /// <summary>
    /// Detaches the observer from the colour collection it watches; nothing is kept to detach
    /// from here.
    /// </summary>
    public static void DetachColorCollectionObserver(void* observer)
    {
    }

    public static void ReleaseChainReference(void* record) => NativeRecords.Reset(record);

    public static void ReleaseColorReference(void* record) => NativeRecords.Reset(record);

    public static void ResetChainModelObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetCollectionObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetColorCollectionObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    public static void ResetColorModelObserver(void* record, void* observer) => NativeRecords.Reset(record, observer);

    /// <summary>Resets the plane selection record.</summary>
    public static void gul(void* record) => NativeRecords.Reset(record);

    /// <summary>Points the plane selection observer record at the observer.</summary>
    public static void guw(void* record, void* observer) => NativeRecords.Reset(record, observer);

    /// <summary>Resets the offset method record.</summary>
    public static void gxh(void* record) => NativeRecords.Reset(record);

    /// <summary>Resets the tool plane work offset record.</summary>
    public static void gxj(void* record) => NativeRecords.Reset(record);

    /// <summary>Points the tool plane work offset observer record at the observer.</summary>
    public static void gyk(void* record, void* observer) => NativeRecords.Reset(record, observer);

    /// <summary>Points the offset method observer record at the observer.</summary>
    public static void gym(void* record, void* observer) => NativeRecords.Reset(record, observer);
}
