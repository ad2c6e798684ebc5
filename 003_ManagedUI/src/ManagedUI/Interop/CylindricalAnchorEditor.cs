/*
 * Editor for the cylindrical anchor: it adds an AssignValueCommand that follows the base class's
 * command lifecycle, overrides Value with its own storage, and parses text into the enum through
 * OnAssignValueCommand.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class CylindricalAnchorEditor : CylindricalAnchorViewModel
    {
        private ICommand m_AssignValueCommand;

        [DisplayName("AssignValue")]
        public ICommand AssignValueCommand
        {
            get
            { return m_AssignValueCommand; }
            private set
            {
                if (value != null)
                {
                    // Registers a setter that dispose later calls with null to clear and dispose
                    // the current command; one setter is added per non-null assignment.
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                System.Windows.Input.ICommand tmp = m_AssignValueCommand;
                if (m_AssignValueCommand != value)
                {
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    // The previous command, captured in tmp before the swap, is disposed after the
                    // change notification if it implements IDisposable.
                    var disposable = tmp as IDisposable;
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The value represented by this model instance.
        /// </summary>
        public override JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylindricalStockAnchorType Value
        {
            // This auto-property keeps its own backing field, so reading or writing Value on an
            // editor bypasses the base class's m_Value.
            get; set;
        }

        private void OnAssignValueCommand(string value)
        {
            // Enum.Parse matches member names case-sensitively and also accepts numeric text,
            // including numbers with no named member; null throws ArgumentNullException and an
            // unknown name throws ArgumentException.
            Value = (JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylindricalStockAnchorType)Enum.Parse(typeof(JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.CylindricalStockAnchorType), value);
            GC.KeepAlive(this);
        }

        #region IDisposable Members
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
        #endregion IDisposable Members
    }
}
