using NativeInterop;

public sealed partial class NativeTargetHandle
{
	~NativeTargetHandle()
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
		pPtr = (std.NativeBlock16*)NativeRecords.Empty;
	}
}
