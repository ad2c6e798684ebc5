using NativeInterop;

public sealed partial class MachineReferenceWrappingHandle
{
    private void DestroyNative()
    {
        FinalizeNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (NativeGuard*)NativeRecords.Empty;
    }
}

public sealed partial class NativeReference
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe NativeReference(NativeReferenceTarget* target)
    {
        pPtr = (Block16Record52*)NativeRecords.Create(target);
    }

    private void DestroyNative()
    {
        FinalizeNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void FinalizeNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (Block16Record52*)NativeRecords.Empty;
    }
}
