using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class StockSetupHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe StockSetupHandle(IStockSetup* target)
	{
		pPtr = (NativeInterop.Block16Record34*)NativeRecords.Create(target);
	}

	~StockSetupHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record34*)NativeRecords.Empty;
	}
}

public sealed partial class StockSetupObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe StockSetupObserverHandle(ManagedUI.Interop.StockSetupNativeArgs* target)
	{
		pPtr = (NativeInterop.NativeMarker*)NativeRecords.Create(target);
	}

	~StockSetupObserverHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.NativeMarker*)NativeRecords.Empty;
	}
}

public sealed partial class ArrowValueHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe ArrowValueHandle(IStockSetup.IEditableArrowValueType* target)
	{
		pPtr = (NativeInterop.Block16Record30*)NativeRecords.Create(target);
	}

	~ArrowValueHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record30*)NativeRecords.Empty;
	}
}

public sealed partial class ArrowValueObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe ArrowValueObserverHandle(ManagedUI.Interop.ArrowValueNativeArgs* target)
	{
		pPtr = (NativeInterop.NativeSpan*)NativeRecords.Create(target);
	}

	~ArrowValueObserverHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.NativeSpan*)NativeRecords.Empty;
	}
}

public sealed partial class RectangularAnchorHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe RectangularAnchorHandle(IStockSetup.IEditableRectangularStockAnchorType* target)
	{
		pPtr = (NativeInterop.Block16Record33*)NativeRecords.Create(target);
	}

	~RectangularAnchorHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.Block16Record33*)NativeRecords.Empty;
	}
}

public sealed partial class RectangularAnchorObserverHandle
{
	/// <summary>
	/// Holds the object in a new native record.
	/// </summary>
	public unsafe RectangularAnchorObserverHandle(ManagedUI.Interop.RectangularAnchorNativeArgs* target)
	{
		pPtr = (NativeInterop.NativeBuffer*)NativeRecords.Create(target);
	}

	~RectangularAnchorObserverHandle()
	{
		Dispose(false);
	}

	private void ReleaseHandle()
	{
		this.FinalizeHandle();
	}

	/// <summary>
	/// Lets the object go and frees the record; the holder is left on the empty record, so a
	/// second disposal does nothing.
	/// </summary>
	private unsafe void FinalizeHandle()
	{
		NativeRecords.Destroy(pPtr);
		pPtr = (NativeInterop.NativeBuffer*)NativeRecords.Empty;
	}
}
