// The part's own holders that the view-model bases name but that were absent: the axis
// combination and comment models and their observers, each in a native shared-pointer record.
using System;
using NativeInterop;

/// <summary>
/// Holds a native object in a shared-pointer record, as the part's other holders do; disposing
/// lets the object go and frees the record.
/// </summary>
public unsafe class NativeRecordHolder<T> : IDisposable where T : unmanaged
{
    private void* record;

    public NativeRecordHolder(T* target)
    {
        record = NativeRecords.Create(target);
    }

    ~NativeRecordHolder()
    {
        Release();
    }

    /// <summary>
    /// The object held; null after a reset.
    /// </summary>
    protected T* Target => *(T**)record;

    /// <summary>
    /// Lets the object go; the record stays until disposal.
    /// </summary>
    public void reset()
    {
        NativeRecords.Reset(record);
        GC.KeepAlive(this);
    }

    public void Dispose()
    {
        Release();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Frees the record and leaves the holder on the empty record, so a second disposal does
    /// nothing.
    /// </summary>
    private void Release()
    {
        NativeRecords.Destroy(record);
        record = NativeRecords.Empty;
    }
}

public sealed unsafe class AxisCombinationNativeModel : NativeRecordHolder<IToolpathAxisCombination>
{
    public AxisCombinationNativeModel(IToolpathAxisCombination* model)
        : base(model)
    {
    }

    public IToolpathAxisCombination* @get() => Target;
}

public sealed unsafe class AxisCombinationModelObserver : NativeRecordHolder<ModelObserverImpl>
{
    public AxisCombinationModelObserver(ModelObserverImpl* observer)
        : base(observer)
    {
    }
}

public sealed unsafe class NativeCommentPointer : NativeRecordHolder<IToolpathComment>
{
    public NativeCommentPointer(IToolpathComment* model)
        : base(model)
    {
    }

    public IToolpathComment* get() => Target;
}

public sealed unsafe class CommentObserverPointer : NativeRecordHolder<ModelObserverImpl>
{
    public CommentObserverPointer(ModelObserverImpl* observer)
        : base(observer)
    {
    }
}
