/*
 * View model for a toolpath axis combination that exposes its reference collection to WPF
 * bindings. The private setter registers a destroyer for each non-null value, swaps in the new
 * collection, notifies bindings and then disposes the previous one. Dispose records the flag and
 * leaves the shared teardown to AxisCombinationNativeBase.
 */
using ManagedUI.Interop;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace ZalvoBex.Interop.Toolpath
{
    public partial class ToolpathAxisCombinationViewModel : AxisCombinationNativeBase
    {
        private bool m_IsDisposed;
        private AxisCombinationReferenceViewModelCollection m_AxisCombinationReferences;

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                try
                {
                    // Because base.Dispose(true) sits in finally, it runs even when this early
                    // return is taken.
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
                    // The base ignores false, so this path ends up doing nothing.
                    base.Dispose(false);
                }
            }
        }

        public AxisCombinationReferenceViewModelCollection AxisCombinationReferences
        {
            get
            {
                return this.m_AxisCombinationReferences;
            }
            private set
            {
                // Example: assigning A and then B registers two destroyers and disposes A when B
                // arrives. At teardown the first destroyer sets null and disposes B, and the
                // second finds null already stored and does nothing.
                if (value != null)
                {
                    RegisterPropertyDestroyer(new Action<AxisCombinationReferenceViewModelCollection>(collection => AxisCombinationReferences = collection));
                }
                AxisCombinationReferenceViewModelCollection viewModelCollection;
                AxisCombinationReferenceViewModelCollection modelCollection = this.m_AxisCombinationReferences;
                if (modelCollection != value)
                {
                    viewModelCollection = modelCollection;
                    this.m_AxisCombinationReferences = value;
                    // Bindings are notified before the old collection is disposed, so they move to
                    // the new value first.
                    RaisePropertyChanged("AxisCombinationReferences");
                    if (viewModelCollection != null)
                        viewModelCollection.Dispose();
                }
                GC.KeepAlive(this);
            }
        }
    }
}
