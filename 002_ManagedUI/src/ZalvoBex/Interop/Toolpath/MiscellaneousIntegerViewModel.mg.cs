/*
 * Concrete toolpath view model built from a native IMiscellaneousInteger pointer; it adds no state
 * of its own, and both Dispose paths pass their flag on to ToolpathViewModelBase from a finally
 * block.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace ZalvoBex.Interop.Toolpath {
	using ManagedUI.Interop;
	
	public class MiscellaneousIntegerViewModel : ToolpathViewModelBase {
		
		private bool m_IsDisposed = false;
		
		/// <summary>
		/// The native pointer is passed straight to the base constructor.
		/// </summary>
		public unsafe MiscellaneousIntegerViewModel(IMiscellaneousInteger* pNativeModel) : base(pNativeModel) {
		}
		
		private void DeleteManagedResources() {
			
		}
		
		private void DeleteUnmanagedResources() {
			
		}
		
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0) {
			if( A_0 ) {
				try {
				} finally {
					base.Dispose(true);
				}
			} else {
				try {
				} finally {
					base.Dispose(false);
				}
			}
		}
		
	}
}
