/*
 * Exposes one fixture reference to the UI as bindable child view models for its name, selection
 * state and name-editing state, plus a child collection and a rename command. Each property has a
 * private setter that, on a non-null value, registers a callback with NativeBackedViewModel so
 * that base disposal can later clear the property. Replacing a value raises PropertyChanged and
 * then disposes the previous instance. The rename command turns on name editing and is gated by
 * IsNameEditable. Dispose leaves teardown to the base class, which calls every registered callback
 * with null.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class FixtureReferenceViewModel: NativeBackedViewModel
    {
        public enum Source
        {
            Level,
            File,
            Selection,
            Group
        }

        private bool m_IsDisposed;
        /// <summary>
        /// These fields own their values: a setter disposes whatever it replaces, so code must not
        /// keep using an old instance after assigning a new one.
        /// </summary>
        private EditableStringViewModel m_Name;
        private EditableBoolViewModel m_IsSelected;
        private EditableBoolViewModel m_IsEditingName;
        private FixtureReferenceViewModelCollection m_FixtureReferences;
        private ICommand m_RenameCommand;

        public EditableStringViewModel Name
        {
            get
            {
                return m_Name;
            }
            private set
            {
                // The guard also stops the destroyer's own call with null from registering again,
                // which would change m_PropertyDestroyers while the base class is enumerating it
                // and throw. Each non-null assignment adds one more callback, so a name set twice
                // leaves two; at teardown the first nulls and disposes the value, and the second
                // finds null equal to null and does nothing.
                if (value != null)
                {
                    RegisterStringPropertyDestroyer(delegate (EditableStringViewModel setter)
                    {
                        Name = setter;
                    });
                }

                EditableStringViewModel old_value = m_Name;
                if (old_value != value)
                {
                    // The field is updated and listeners are notified before the old view model is
                    // disposed, so bindings switch to the new value first.
                    m_Name = value;
                    RaisePropertyChanged("Name");
                    if (old_value != null)
                        old_value.Dispose();
                }
            }
        }

        public EditableBoolViewModel IsSelected
        {
            get
            {
                return m_IsSelected;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel setter)
                    {
                        IsSelected = setter;
                    });
                }

                EditableBoolViewModel old_value = m_IsSelected;
                if (old_value != value)
                {
                    m_IsSelected = value;
                    RaisePropertyChanged("IsSelected");
                    if (old_value != null)
                        old_value.Dispose();
                }
            }
        }

        public EditableBoolViewModel IsEditingName
        {
            get
            {
                return m_IsEditingName;
            }
            private set
            {
                if (value != null)
                {
                    RegisterBoolPropertyDestroyer(delegate (EditableBoolViewModel setter)
                    {
                        IsEditingName = setter;
                    });
                }

                EditableBoolViewModel old_value = m_IsEditingName;
                if (old_value != value)
                {
                    m_IsEditingName = value;
                    RaisePropertyChanged("IsEditingName");
                    if (old_value != null)
                        old_value.Dispose();
                }
            }
        }

        public FixtureReferenceViewModelCollection FixtureReferences
        {
            get
            {
                return m_FixtureReferences;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCollectionPropertyDestroyer(delegate (FixtureReferenceViewModelCollection setter)
                    {
                        FixtureReferences = setter;
                    });
                }

                FixtureReferenceViewModelCollection old_value = m_FixtureReferences;
                if (old_value != value)
                {
                    m_FixtureReferences = value;
                    RaisePropertyChanged("FixtureReferences");
                    if (old_value != null)
                        old_value.Dispose();
                }
            }
        }
                                                                                
        [System.ComponentModel.DisplayName("Rename")]
        public ICommand RenameCommand
        {
            get
            {
                return m_RenameCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Commands go into a multicast delegate rather than the property list;
                    // invoking it with null clears this property and disposes the old command if
                    // it is IDisposable.
                    RegisterCommandDestroyer(delegate (ICommand setter)
                    {
                        RenameCommand = setter;
                    });
                }

                ICommand old_value = m_RenameCommand;
                if (old_value != value)
                {
                    ICommand old_Command = old_value;
                    m_RenameCommand = value;
                    RaisePropertyChanged("RenameCommand");
                    // ICommand has no Dispose of its own, so only commands that also implement
                    // IDisposable are released.
                    IDisposable old_Disposable_value = old_Command as IDisposable;
                    if (old_Disposable_value != null)
                    {
                        old_Disposable_value.Dispose();
                    }
                }
            }
        }

        void OnRenameCommand()
        {
            // Requires IsEditingName to be assigned; after disposal the field is null and this
            // line throws NullReferenceException.
            m_IsEditingName.Value = true;
        }

        bool CanRenameCommand()
        {
            // The command is enabled exactly when IsNameEditable is true.
            return IsNameEditable;
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // The finally block guarantees that base.Dispose(true) runs, which invokes
                    // every registered destroyer and releases the native handles.
                    if (m_IsDisposed == false)
                    {
                        m_IsDisposed = true;
                    }
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                // On the finalizer path no child view models are touched; only the base class's
                // finalizer-path cleanup runs.
                try
                {
                }
                finally
                {
                    base.Dispose(false);
                }
            }
        }
    }
}
