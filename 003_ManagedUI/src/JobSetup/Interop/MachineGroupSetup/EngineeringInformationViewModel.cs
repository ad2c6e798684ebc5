using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Input;
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;

namespace JobSetup.Interop.MachineGroupSetup
{
	/// <summary>
	/// Represents the main view model for the engineering information of a job, such as its material.
	/// </summary>
	public partial class EngineeringInformationViewModel : EngineeringInformationModelBase
	{
		private bool m_IsDisposed;

		/// <summary>
		/// Only marks the derived part disposed; the base class resets the native model.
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

		private EditableStringViewModel m_MaterialName;

		/// <summary>
		/// An editable string relating to the currently selected material for the job, which can
		/// be selected from the material list.
		/// </summary>
		public EditableStringViewModel MaterialName
		{
			get { return m_MaterialName; }
			private set
			{
				// Registers before the equality check, so even a repeated assignment adds another
				// entry to the base destroyer list.
				if (value != null)
					RegisterStringSetter(v => MaterialName = v);

			   // Reference equality; assigning the current value neither notifies nor disposes it.
			   if (value == m_MaterialName) return;

			   var temp = m_MaterialName;
			   m_MaterialName = value;
			   // Notifies before disposing the old value so bindings move off it before it is torn
			   // down.
			   RaisePropertyChanged("MaterialName");
			   if (temp != null)
				   temp.Dispose();
			}
		}

		private EditableDoubleViewModel m_Volume;

		/// <summary>
		/// An editable double relating to the volume of the raw material for the job.
		/// </summary>
		public EditableDoubleViewModel Volume
		{
			get { return m_Volume; }
			private set
			{
				// Same ordering as MaterialName: register, compare, swap, notify, then dispose the
				// old value.
				if (value != null)
					RegisterDoubleSetter(v => Volume = v);

			   if (value == m_Volume) return;

			   var temp = m_Volume;
			   m_Volume = value;
			   RaisePropertyChanged("Volume");
			   if (temp != null)
				   temp.Dispose();
			}
		}

		private EditableDoubleViewModel m_Weight;

		/// <summary>
		/// An editable double relating to the weight of the raw material.
		/// </summary>
		public EditableDoubleViewModel Weight
		{
			get { return m_Weight; }
			private set
			{
				if (value != null)
					RegisterDoubleSetter(v => Weight = v);

			   if (value == m_Weight) return;

			   var temp = m_Weight;
			   m_Weight = value;
			   RaisePropertyChanged("Weight");
			   if (temp != null)
				   temp.Dispose();
			}
		}

		private MaterialModalContentViewModel m_MaterialModal;

		/// <summary>
		/// Provides material data as well as functionality for the material selection modal dialog.
		/// </summary>
		public MaterialModalContentViewModel MaterialModal
		{
			get { return m_MaterialModal; }
			private set
			{
				// On dispose the base class calls this setter with null, which disposes the
				// current dialog model.
				if (value != null)
					RegisterMaterialModalSetter(v => MaterialModal = v);

			   if (value == m_MaterialModal) return;

			   var temp = m_MaterialModal;
			   m_MaterialModal = value;
			   RaisePropertyChanged("MaterialModal");
			   if (temp != null)
				   temp.Dispose();
			}
		}

		private MaterialListModalContentViewModel m_MaterialListModal;

		/// <summary>
		/// Provides material list data and functionality for the material list modal dialog.
		/// </summary>
		public MaterialListModalContentViewModel MaterialListModal
		{
			get { return m_MaterialListModal; }
			private set
			{
				if (value != null)
					RegisterMaterialListModalSetter(v => MaterialListModal = v);

			   if (value == m_MaterialListModal) return;

			   var temp = m_MaterialListModal;
			   m_MaterialListModal = value;
			   RaisePropertyChanged("MaterialListModal");
			   if (temp != null)
				   temp.Dispose();
			}
		}

		/// <summary>
		/// Used as a flag to determine whether material may currently be edited.
		/// </summary>
		private bool m_CanEditMaterial;

		/// <summary>
		/// This flag is used to determine whether material may currently be edited.
		/// </summary>
		public bool CanEditMaterial
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get { return m_CanEditMaterial; }
			[param:MarshalAs(UnmanagedType.U1)]
			set
			{
				// Skipping unchanged values avoids redundant change notifications to bound
				// controls.
				if (m_CanEditMaterial == value) return;

			   m_CanEditMaterial = value;
			   RaisePropertyChanged("CanEditMaterial");
			}
	}


		private ICommand m_EditMaterialCommand;

		/// <summary>
		/// Will trigger the edit material modal functionality (providing list of materials). 
		/// </summary>
		[DisplayName("EditMaterial")]
		public ICommand EditMaterialCommand
		{
			get { return m_EditMaterialCommand; }
			private set
			{
				// Commands go into the combined command destroyer rather than the property list,
				// since they are typed as ICommand.
				if (value != null)
					RegisterCommandDestroyer(v => EditMaterialCommand = v);

				if (m_EditMaterialCommand == value) return;

				var temp = m_EditMaterialCommand;
				m_EditMaterialCommand = value;
				RaisePropertyChanged("EditMaterialCommand");

				(temp as IDisposable)?.Dispose();
			}
		}

		private ICommand m_SelectMaterialCommand;

		/// <summary>
		/// Will trigger the selection of a material for the job.
		/// </summary>
		[DisplayName("SelectMaterial")]
		public ICommand SelectMaterialCommand
		{
			get { return m_SelectMaterialCommand; }
			private set
			{
				if (value != null)
					RegisterCommandDestroyer(v => SelectMaterialCommand = v);

				if (m_SelectMaterialCommand == value) return;

				var temp = m_SelectMaterialCommand;
				m_SelectMaterialCommand = value;
				RaisePropertyChanged("SelectMaterialCommand");

				(temp as IDisposable)?.Dispose();
			}
		}
		
		#region IDisposable pattern implementation

		[HandleProcessCorruptedStateExceptions]
		 protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Derived cleanup runs first and base.Dispose(true) sits in finally, so the native
			// model is released even if derived cleanup throws.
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
				// Forwarding false lets the base skip all managed references during finalization.
				base.Dispose(false);
			}
		}
		#endregion
	}
}
