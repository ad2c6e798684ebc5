/*
 * Wraps native machine and machine-reference models and their observers in disposable handles,
 * each holding a pointer to a native record in pPtr. Model handles read the interface pointer
 * stored at the start of that record and pass reset on to NativeModule, while observer handles
 * pass reset on with an argument pointer. The model base classes call reset while disposing, then
 * dispose the observer handle before the model handle.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Cnc.JobSetup.MachineGroupSetup.Observable;

#pragma warning disable 1591

// Owns the native machine reference model.
public sealed partial class MachineReferenceHandle : IDisposable
{
	private unsafe NativeInterop.Block16Record10* pPtr;

	public unsafe IMachineReference* GetReference()
	{
		// Reads the first pointer-sized slot of the native record as the interface pointer, so
		// pPtr must be non-null here.
		IMachineReference* result = *(IMachineReference**)pPtr;
		// Keeps this handle reachable until the read is done, so its finalizer cannot release the
		// record while pPtr is being dereferenced.
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Returns the same pointer as GetReference.
	/// </summary>
	public unsafe IMachineReference* op_MemberSelection()
	{
		IMachineReference* result = *(IMachineReference**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		NativeModule.ResetMachineReference(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// True means an explicit Dispose call, and false means the finalizer path, which takes its
		// own release route.
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		// Suppressing finalization means the finalizer path will not run later for this handle.
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

// Owns the native observer of the machine reference model.
public sealed partial class MachineReferenceObserverHandle : IDisposable
{
	private unsafe NativeInterop.Block16Record62* pPtr;

	/// <summary>
	/// Hands the observer arguments to the native reset together with this handle's record.
	/// </summary>
	public unsafe void reset(ManagedUI.Interop.ReferenceObserverArgs* ptr)
	{
		NativeModule.ResetMachineReferenceObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

// Owns the native machine model.
public sealed partial class MachineHandle : IDisposable
{
	private unsafe NativeInterop.Block16Record09* pPtr;

	public unsafe IMachine* GetMachine()
	{
		// Same first-slot read as the reference handle, typed as IMachine.
		IMachine* result = *(IMachine**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe IMachine* op_MemberSelection()
	{
		IMachine* result = *(IMachine**)pPtr;
		GC.KeepAlive(this);
		return result;
	}

	public unsafe void reset()
	{
		NativeModule.ResetMachine(pPtr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}

// Owns the native observer of the machine model.
public sealed partial class MachineObserverHandle : IDisposable
{
	private unsafe NativeInterop.Block16Record61* pPtr;

	public unsafe void reset(ManagedUI.Interop.MachineObserverArgs* ptr)
	{
		NativeModule.ResetMachineObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
			ReleaseOnDispose();
		else
			ReleaseOnFinalize();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
#pragma warning restore 1591
