/*
 * Owns a 16-byte native holder around a std.NativeTarget pointer. The constructor builds it and
 * op_Assign rebuilds it, get reads the held pointer back, and Dispose selects DisposeManaged or
 * DisposeNative.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.CompilerServices;

public sealed partial class NativeTargetHandle : IDisposable {
	private unsafe std.NativeBlock16* pPtr;

	public unsafe NativeTargetHandle(std.NativeTarget* t) {
		std.NativeBlock16* pBlock = (std.NativeBlock16*)NativeModule.@new(16ul);
		bool constructed = false;
		std.NativeBlock16* pNew;
		try {
			if( pBlock != null )
				pNew = NativeModule.ConstructNativeTarget(pBlock, t);
			else
				pNew = null;
			constructed = true;
		} finally {
			// constructed is still false only when ConstructNativeTarget throws; the unused
			// 16-byte block is then deleted and the exception leaves the constructor.
			if( !constructed )
				NativeModule.delete((void*)pBlock, 16ul);
		}
		pPtr = pNew;
		GC.KeepAlive(this);
	}
	public unsafe std.NativeTarget* get() {
		// Reads the target pointer stored in the holder's first field.
		std.NativeTarget* pResult = *(std.NativeTarget**)this.pPtr;
		GC.KeepAlive(this);
		return pResult;
	}

	[SpecialName]
	public unsafe NativeTargetHandle op_Assign(std.NativeTarget* ptr) {
		std.NativeBlock16* pBlock = (std.NativeBlock16*)NativeModule.@new(16ul);
		bool constructed = false;
		std.NativeBlock16* pNew;
		try {
			if( pBlock != null )
				pNew = NativeModule.ConstructNativeTarget(pBlock, ptr);
			else
				pNew = null;
			constructed = true;
		} finally {
			if( !constructed )
				NativeModule.delete((void*)pBlock, 16ul);
		}
		// The old holder is released only after the new one has been built, so a failed
		// construction leaves the handle unchanged.
		this.DisposeNative();
		pPtr = pNew;
		GC.KeepAlive(this);
		return this;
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
