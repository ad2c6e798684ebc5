/*
 * Owns a pointer to a native block for a ModelObserverImpl; reset passes a new observer to native
 * code, and Dispose sends true to DisposeManaged and false to DisposeNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using ManagedUI.Interop;

public sealed partial class ModelObserverHandle : IDisposable {
	private unsafe std.InternalRecord16_21* pPtr;

	/// <summary>
	/// Both the held block and the new ptr go to the native reset, and this handle stays reachable
	/// across the call.
	/// </summary>
	public unsafe void reset(ModelObserverImpl* ptr) {
		NativeModule.ResetModelObserver(pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
		if( A_0 ) {
			this.DisposeManaged();
		} else {
			this.DisposeNative();
		}
	}

	public void Dispose() {
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
