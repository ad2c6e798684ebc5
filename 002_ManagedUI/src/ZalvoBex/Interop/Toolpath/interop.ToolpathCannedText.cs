/*
 * View model for toolpath canned text, exposed to WPF through add and remove commands, canned-text
 * and option collections, a collection view and NC locations. The command setters register with
 * the base's multicast command destroyer, and the collection setters register with its property
 * destroyer list. Every such setter swaps the value in, raises PropertyChanged and then disposes
 * the previous value. Dispose records a flag and relies on CannedTextNativeBase for the ordered
 * teardown.
 */
using ManagedUI.Interop;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathCannedTextViewModel : CannedTextNativeBase
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Registered through RegisterCommandDestroyer, so the base clears it at teardown with a
        /// null assignment.
        /// </summary>
        private ICommand m_AddCannedTextCommand;
        private ICommand m_RemoveCannedTextCommand;
        private CannedTextReferenceViewModelCollection m_CannedText;
        private CannedTextOptionReferenceViewModelCollection m_CannedTextOptions;
        private ICollectionView m_CannedTextCollectionView;
        private IEnumerable<CannedTextReferenceViewModel.NCLocation> m_NCLocations;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    // base.Dispose(true) is in finally, so it still runs when this early return is
                    // taken.
                    if (m_IsDisposed) return;
                    m_IsDisposed = true;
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
                    // The base does nothing for false.
                    base.Dispose(false);
                }
            }
        }

        [DisplayName("AddCannedText")]
        public ICommand AddCannedTextCommand
        {
            get
            {
                return this.m_AddCannedTextCommand;
            }
            private set
            {
                // Each non-null assignment adds one more setter to the multicast destroyer; at
                // teardown, setting null a second time is a no-op because the stored value is
                // already null.
                if (value != null)
                {
                    RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => AddCannedTextCommand = command));
                }
                System.IDisposable viewModelObj_2;
                System.Windows.Input.ICommand modelObj_0 = this.m_AddCannedTextCommand;
                if (modelObj_0 != value)
                {
                    System.Windows.Input.ICommand viewModelObj_1 = modelObj_0;
                    this.m_AddCannedTextCommand = value;
                    RaisePropertyChanged("AddCannedTextCommand");
                    // The previous command is disposed only if it implements IDisposable; other
                    // commands are simply dropped.
                    viewModelObj_2 = viewModelObj_1 as System.IDisposable;
                    if (viewModelObj_2 != null) viewModelObj_2.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveCannedText")]
        public ICommand RemoveCannedTextCommand
        {
            get
            {
                return this.m_RemoveCannedTextCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(command => RemoveCannedTextCommand = command));
                }
                System.IDisposable viewModelObj_2;
                System.Windows.Input.ICommand modelObj_0 = this.m_RemoveCannedTextCommand;
                if (modelObj_0 != value)
                {
                    System.Windows.Input.ICommand viewModelObj_1 = modelObj_0;
                    this.m_RemoveCannedTextCommand = value;
                    // Notifies bindings before the old command is disposed.
                    RaisePropertyChanged("RemoveCannedTextCommand");
                    viewModelObj_2 = viewModelObj_1 as System.IDisposable;
                    if (viewModelObj_2 != null) viewModelObj_2.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Returns the stored sequence as it is; this property raises no change notification.
        /// </summary>
        public IEnumerable<CannedTextReferenceViewModel.NCLocation> NCLocations
        {
            get
            {
                return this.m_NCLocations;
            }
        }

        public CannedTextReferenceViewModelCollection CannedText
        {
            get
            {
                return this.m_CannedText;
            }
            private set
            {
                if (value != null)
                {
                    // Goes into the base's property destroyer list, so teardown sets this to null
                    // and the old collection is disposed.
                    RegisterCannedTextDestroyer(new Action<CannedTextReferenceViewModelCollection>(collection => CannedText = collection));
                }
                CannedTextReferenceViewModelCollection viewModelCollection;
                CannedTextReferenceViewModelCollection modelCollection = this.m_CannedText;
                if (modelCollection != value)
                {
                    viewModelCollection = modelCollection;
                    this.m_CannedText = value;
                    RaisePropertyChanged("CannedText");
                    // Disposing after the notification lets bindings switch to the new collection
                    // before the old one is released.
                    if (viewModelCollection != null)
                        viewModelCollection.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        public CannedTextOptionReferenceViewModelCollection CannedTextOptions
        {
            get
            {
                return this.m_CannedTextOptions;
            }
            private set
            {
                if (value != null)
                {
                    // Registered like CannedText, but through the option-specific registration
                    // method.
                    RegisterCannedTextOptionDestroyer(new Action<CannedTextOptionReferenceViewModelCollection>(collection => CannedTextOptions = collection));
                }
                CannedTextOptionReferenceViewModelCollection viewModelCollection;
                CannedTextOptionReferenceViewModelCollection modelCollection = this.m_CannedTextOptions;
                if (modelCollection != value)
                {
                    viewModelCollection = modelCollection;
                    this.m_CannedTextOptions = value;
                    RaisePropertyChanged("CannedTextOptions");
                    // The replaced option collection is disposed after bindings have been told
                    // about the new one.
                    if (viewModelCollection != null)
                        viewModelCollection.Dispose();
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Plain field access: no destroyer is registered and no change notification is raised, so
        /// teardown leaves this value as it is.
        /// </summary>
        public ICollectionView CannedTextCollectionView
        {
            get { return this.m_CannedTextCollectionView; }
            set { this.m_CannedTextCollectionView = value; }
        }

    }
}
