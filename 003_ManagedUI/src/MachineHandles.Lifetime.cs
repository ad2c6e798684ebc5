using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class MachineReferenceHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe MachineReferenceHandle(IMachineReference* target)
	{
		pPtr = (NativeInterop.Block16Record10*)NativeRecords.Create(target);
	}

	~MachineReferenceHandle()
	{
		Dispose(false);
	}

	private void ReleaseOnDispose()
	{
		ReleaseOnFinalize();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record10*)NativeRecords.Empty;
	}
}

public sealed partial class MachineReferenceObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe MachineReferenceObserverHandle(ManagedUI.Interop.ReferenceObserverArgs* target)
	{
		pPtr = (NativeInterop.Block16Record62*)NativeRecords.Create(target);
	}

	~MachineReferenceObserverHandle()
	{
		Dispose(false);
	}

	private void ReleaseOnDispose()
	{
		ReleaseOnFinalize();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record62*)NativeRecords.Empty;
	}
}

public sealed partial class MachineHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe MachineHandle(IMachine* target)
	{
		pPtr = (NativeInterop.Block16Record09*)NativeRecords.Create(target);
	}

	~MachineHandle()
	{
		Dispose(false);
	}

	private void ReleaseOnDispose()
	{
		ReleaseOnFinalize();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record09*)NativeRecords.Empty;
	}
}

public sealed partial class MachineObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe MachineObserverHandle(ManagedUI.Interop.MachineObserverArgs* target)
	{
		pPtr = (NativeInterop.Block16Record61*)NativeRecords.Create(target);
	}

	~MachineObserverHandle()
	{
		Dispose(false);
	}

	private void ReleaseOnDispose()
	{
		ReleaseOnFinalize();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void ReleaseOnFinalize()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record61*)NativeRecords.Empty;
	}
}
