using NativeInterop;

public sealed partial class EditableOffsetMethodObserverHolder
{
    /// <summary>
    /// Holds the object in a new native record.
    /// </summary>
    public unsafe EditableOffsetMethodObserverHolder(ManagedUI.Interop.EditableOffsetMethodObserver* target)
    {
        pPtr = (std.InternalRecord16_31*)NativeRecords.Create(target);
    }

    ~EditableOffsetMethodObserverHolder()
    {
        Dispose(false);
    }

    private void Clear()
    {
        ClearNative();
    }

    /// <summary>
    /// Lets the object go and frees the record; the holder is left on the empty record, so a
    /// second disposal does nothing.
    /// </summary>
    private unsafe void ClearNative()
    {
        NativeRecords.Destroy(pPtr);
        pPtr = (std.InternalRecord16_31*)NativeRecords.Empty;
    }
}
