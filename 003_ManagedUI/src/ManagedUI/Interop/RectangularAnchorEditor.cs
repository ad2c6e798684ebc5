/*
 * Editor for the rectangular anchor: it exposes an AssignValueCommand tied to the base class's
 * command-clearing chain, overrides Value with separate storage, and parses strings into the
 * anchor enum through OnAssignValueCommand.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using System.Windows.Input;

namespace ManagedUI.Interop
{
    public partial class RectangularAnchorEditor : RectangularAnchorViewModel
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
                    // Each non-null command adds another clearing setter; at dispose the chain
                    // sets the property to null once per entry, and at most the first call finds a
                    // command to release.
                    RegisterCommandDestroyer(command => AssignValueCommand = command);
                }
                if (m_AssignValueCommand != value)
                {
                    // The old command is captured before the field is overwritten, so it can still
                    // be disposed after listeners see the new value.
                    var disposable = m_AssignValueCommand as IDisposable;                    
                    m_AssignValueCommand = value;
                    RaisePropertyChanged("AssignValueCommand");
                    if (disposable != null)
                        disposable.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The value represented by this model instance.
        /// </summary>
        public override JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.RectangularStockAnchorType Value
        {
            get; set;
        }

        private void OnAssignValueCommand(string value)
        {
            // An empty, whitespace-only or unknown name makes Enum.Parse throw ArgumentException,
            // and Value then keeps its previous value.
            Value = (JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.RectangularStockAnchorType)Enum.Parse(typeof(JobSetup.Interop.MachineGroupSetup.StockSetupViewModel.RectangularStockAnchorType), value);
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
