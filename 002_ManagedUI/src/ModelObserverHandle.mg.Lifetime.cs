using NativeInterop;

public sealed partial class ModelObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe ModelObserverHandle(ModelObserverImpl* target)
	{
		pPtr = (std.InternalRecord16_21*)NativeRecords.Create(target);
	}

	~ModelObserverHandle()
	{
		Dispose(false);
	}

	private void DisposeManaged()
	{
		this.DisposeNative();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void DisposeNative()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (std.InternalRecord16_21*)NativeRecords.Empty;
	}
}
