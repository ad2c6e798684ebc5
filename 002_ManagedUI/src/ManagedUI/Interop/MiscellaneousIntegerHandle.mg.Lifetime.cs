using NativeInterop;

public sealed partial class MiscellaneousIntegerHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe MiscellaneousIntegerHandle(IMiscellaneousInteger* target)
	{
		this.pPtr = (std.PublicRecord16_12*)NativeRecords.Create(target);
	}

	~MiscellaneousIntegerHandle()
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
		this.pPtr = (std.PublicRecord16_12*)NativeRecords.Empty;
	}
}
