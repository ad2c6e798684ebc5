/*
 * Exposes the stock model reference collection of a list view model as a notifying property that
 * owns whatever collection it holds. Replacing the value raises a change for
 * "StockModelReferences" and disposes the replaced collection. A non-null assignment also
 * registers the setter with the base class. When the base class is disposed, it calls that setter
 * with null, which disposes any collection still held.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class StockModelListModalViewModel : StockModelListViewModelBase
    {
        private bool m_IsDisposed;
        private StockModelReferenceCollection m_StockModelReferences;
        public StockModelReferenceCollection StockModelReferences
        {
            get
            {
                return this.m_StockModelReferences;
            }
            private set
            {
                if (value != null)
                {
                    // The base DisposeManaged later invokes this lambda with null. Because current
                    // is then non-null, the field is cleared, "StockModelReferences" is raised and
                    // the held collection is disposed.
                    this.RegisterPropertyDestroyer(new Action<StockModelReferenceCollection>(references => this.StockModelReferences = references));
                }
                StockModelReferenceCollection current = this.m_StockModelReferences;
                if (current != value)
                {
                    // The old value is held in a local until after the change notification, so
                    // listeners see the new value before the old collection is disposed. Assigning
                    // the same instance again skips both the notification and the disposal.
                    StockModelReferenceCollection stockModelReferences = current;
                    this.m_StockModelReferences = value;
                    this.RaisePropertyChanged("StockModelReferences");
                    if (stockModelReferences != null)
                    {
                        stockModelReferences.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (!this.m_IsDisposed)
                    {
                        this.m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    // This finally runs even though the try returns early, so the base disposal
                    // (destroyers, native handles) always follows.
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
