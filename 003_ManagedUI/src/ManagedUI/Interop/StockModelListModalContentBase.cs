/*
 * A modal content base that carries a StockModelListModalViewModel and exposes it as the modal's
 * Content. The TypedContent setter only stores the value and raises no notification. Disposal here
 * does not dispose the held view model; StockModelListModalContentViewModel does that before its
 * base call reaches this class. Both disposal paths end in the base modal's Dispose, called from a
 * finally so it still runs if the local step throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JobSetup.Interop.MachineGroupSetup;
namespace ManagedUI.Interop
{
    public abstract class StockModelListModalContentBase : ModalContentBaseViewModel, IDisposable
    {
        private bool m_IsDisposed;
        private StockModelListModalViewModel m_TypedContent;
        public override INotifyPropertyChanged Content
        {
            get
            {
                // Goes through the virtual TypedContent, so a derived override decides what
                // Content returns.
                return this.TypedContent;
            }
        }
        public virtual StockModelListModalViewModel TypedContent
        {
            get
            {
                return this.m_TypedContent;
            }
            set
            {
                this.m_TypedContent = value;
            }
        }
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            try
            {
                this.ReleaseUnmanaged();
            }
            finally
            {
                base.Dispose(false);
            }
        }
        private void DisposeManaged()
        {
            // The flag limits ReleaseUnmanaged to one call even if Dispose(true) runs more than
            // once.
            if (!this.m_IsDisposed)
            {
                this.ReleaseUnmanaged();
                this.m_IsDisposed = true;
            }
        }
        private void ReleaseUnmanaged()
        {
        }
    }
}
