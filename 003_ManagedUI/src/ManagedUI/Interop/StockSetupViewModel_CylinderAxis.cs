/*
 * Provides an abstract view-model base with an enter-key command, a cylinder-axis value and five
 * boolean state flags, plus a derived editor that adds an assign-value command which parses a
 * string into that axis enum. Both command setters follow one pattern. A non-null command
 * registers a callback with the base that reassigns the property. The field is then swapped, a
 * change is raised, and the previous command is disposed if it is IDisposable. Each Dispose
 * forwards its flag to the base.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
	public abstract partial class ValueEditorBase : CylinderAxisModelBase, IDisposable
	{
		private ICommand m_EnterKeyCommand;

		private JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylinderAxis cylinderAxis;

		[DisplayName("EnterKey")]
		public ICommand EnterKeyCommand
		{
			get
			{
				return m_EnterKeyCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						EnterKeyCommand = command;
					});
				}
				if (m_EnterKeyCommand != value)
				{
					// The old command is kept so it is disposed only after listeners have been
					// told about the new one.
					object previousCommand = m_EnterKeyCommand;
					m_EnterKeyCommand = value;
					RaisePropertyChanged("EnterKeyCommand");
					IDisposable disposable = previousCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				// Keeps this instance reachable until the setter, including the notification, has
				// finished.
				GC.KeepAlive(this);
			}
		}

		public virtual JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylinderAxis Value
		{
			get
			{
				return cylinderAxis;
			}
			set
			{
				cylinderAxis = value;
			}
		}

		public bool IsEnabled
		{
			// U1 marshalling makes each flag cross to native code as a single byte.
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsHardLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool IsSoftLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasSyntaxError
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		public bool HasValue
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get;
			[param: MarshalAs(UnmanagedType.U1)]
			set;
		}

		/// <summary>
		/// Both branches end by passing the same disposing flag to the base; this type releases
		/// nothing of its own.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			try
			{
			}
			finally
			{
				base.Dispose(false);
			}
		}
	}
	public partial class AxisValueEditor : ValueEditorBase
	{
		private ICommand m_AssignValueCommand;

		[DisplayName("AssignValue")]
		public ICommand AssignValueCommand
		{
			get
			{
				return m_AssignValueCommand;
			}
			private set
			{
				if (value != null)
				{
					RegisterCommandDestroyer(delegate(ICommand command)
					{
						AssignValueCommand = command;
					});
				}
				if (m_AssignValueCommand != value)
				{
					object previousCommand = m_AssignValueCommand;
					m_AssignValueCommand = value;
					RaisePropertyChanged("AssignValueCommand");
					IDisposable disposable = previousCommand as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// As an auto-property this override has its own backing field, so the base's cylinderAxis
		/// field is no longer read or written here.
		/// </summary>
		public override JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylinderAxis Value
		{
			get;
			set;
		}

		private void OnAssignValueCommand(string value)
		{
			// A name such as "X" yields CylinderAxis.X. The match is case-sensitive, an unknown
			// name throws ArgumentException and null throws ArgumentNullException.
			Value = (JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylinderAxis)Enum.Parse((JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylinderAxis.X).GetType(), value);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
		{
			if (A_0)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
				return;
			}
			base.Dispose(false);
		}
	}
}
