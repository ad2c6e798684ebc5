using NativeInterop;

public sealed partial class NativeObjectHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe NativeObjectHandle(NativeObject* target)
	{
		this.pPtr = (std.InternalRecord16_10*)NativeRecords.Create(target);
	}

	~NativeObjectHandle()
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
		NativeRecords.Destroy(this.pPtr);
		this.pPtr = (std.InternalRecord16_10*)NativeRecords.Empty;
	}
}
