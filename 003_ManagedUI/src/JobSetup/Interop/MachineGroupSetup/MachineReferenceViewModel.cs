using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;

namespace JobSetup.Interop.MachineGroupSetup
{
	/// <summary>
	/// Represents the main view model class for machine reference information. 
	/// </summary>
	public partial class MachineReferenceViewModel : MachineReferenceModelBase
	{
		private bool m_IsDisposed;

		/// <summary>
		/// Base OnDispose performs the native reset; this only records derived state.
		/// </summary>
		private void OnDispose()
		{
			//Do not call m_spNativeModel.reset() here; that call is in the non-derived OnDispose method.
			//This code just deals with additional derived objects.

			if (!m_IsDisposed)
			{
				m_IsDisposed = true;
			}
		}

		#region IDisposable pattern implementation

		[HandleProcessCorruptedStateExceptions]
		 protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// base.Dispose(true) in finally guarantees base cleanup whatever happens here.
			if (disposing)
			{
				try
				{
					OnDispose();

					if (!m_IsDisposed)
						m_IsDisposed = true;
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}

			// Since some/all CLR infrastructure may already have been finalized (because those resources are
			// finalizable too, so may already have been finalized), we cannot trust that any references to
			// other managed objects are actually valid, so must not reference those objects here. They will
			// be independently finalized by the GC.
			try
			{
			}
			finally
			{
				// Only the disposing flag is forwarded; no managed members are touched during
				// finalization.
				base.Dispose(false);
			}
		}
		#endregion
	}
}
