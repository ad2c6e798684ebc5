/*
 * Adds an assign command to the rotation-axis editor, plus a string-to-RotationAxis conversion
 * that writes Value. Dispose forwards both paths to the base unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using JobSetup.Interop.MachineGroupSetup;

namespace ManagedUI
{
    namespace Interop
    {
        public partial class RotationAxisViewModelBase : RotationAxisEditableBase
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
                        // Registers a callback that re-enters this setter. Called with null, it
                        // clears the command, raises the change and disposes the old command if it
                        // is disposable.
                        RegisterCommandDestroyer(new Action<ICommand>(v => AssignValueCommand = v));
                    }

                    if (m_AssignValueCommand != value)
                    {
                        ICommand holder = m_AssignValueCommand;
                        m_AssignValueCommand = value;
                        RaisePropertyChanged("AssignValueCommand");
                        IDisposable disposable = holder as IDisposable;
                        if (disposable != null)
                        {
                            disposable.Dispose();
                        }
                    }
                }
            }

            public override SafetyZoneViewModel.RotationAxis Value { get; set; }

            private void OnAssignValueCommand(string value)
            {
                // FiveAxis only supplies the enum type. The parse is case-sensitive: "X" yields X,
                // "2" yields Y by number, "9" yields an unnamed value 9 without error, and "x"
                // throws ArgumentException.
                Value = (SafetyZoneViewModel.RotationAxis)Enum.Parse(SafetyZoneViewModel.RotationAxis.FiveAxis.GetType(), value);
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    base.Dispose(true);
                }
                else
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
