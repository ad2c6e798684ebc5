/*
 * Owns a 16-byte native holder for a NativeObject pointer. op_Assign swaps in a newly built
 * holder, op_MemberSelection reads the held pointer, reset changes it in place, and Dispose
 * selects DisposeManaged or DisposeNative according to its flag.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Security;
using System.Runtime.CompilerServices;
using ManagedUI.Interop;

public sealed partial class NativeObjectHandle : IDisposable
{
	private unsafe std.InternalRecord16_10* pPtr;

	[SpecialName]
	public unsafe NativeObjectHandle op_Assign(NativeObject* ptr)
	{
		// Builds a new 16-byte holder around ptr, the same as the target handle. The previous
		// block is freed before the new one is kept.
		std.InternalRecord16_10* pBlock = (std.InternalRecord16_10*)NativeModule.@new(16ul);
		// constructed is still false only when ConstructNativeObject throws; in that case the new
		// block is deleted, the exception propagates, and pPtr keeps the old holder.
		bool constructed = false;
		std.InternalRecord16_10* pNew;
		try
		{
			if (pBlock != null)
				pNew = NativeModule.ConstructNativeObject(pBlock, ptr);
			else
				pNew = null;
			constructed = true;
		}
		finally
		{
			if (!constructed)
				NativeModule.delete((void*)pBlock, 16ul);
		}
		this.DisposeNative();
		this.pPtr = pNew;
		GC.KeepAlive(this);
		return this;
	}

	[SpecialName]
	public unsafe NativeObject* op_MemberSelection()
	{
		// The holder's first pointer-sized field is the NativeObject pointer.
		NativeObject* pResult = *(NativeObject**)this.pPtr;
		GC.KeepAlive(this);
		return pResult;
	}

	public unsafe void reset(NativeObject* ptr)
	{
		NativeModule.ResetNativeObject(this.pPtr, ptr);
		GC.KeepAlive(this);
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
	{
		if (A_0)
		{
			this.DisposeManaged();
		}
		else
		{
			this.DisposeNative();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
