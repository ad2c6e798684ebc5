/*
 * A read-only observable collection of StockModelReferenceViewModel items, tied to native state
 * through a StockModelReferenceCollectionHandle and a CollectionObserverHandle. Disposal runs in a
 * fixed order. First the wrapping handle is given a holder around null and the proxy-wrapping
 * delegate is dropped. Next the observer pointer is passed to Module1.hql and the observer handle
 * is given a holder around null, after which every non-null item is disposed. Only then are both
 * handles disposed. Each step of Dispose(true) sits in a finally of the step before it, so a throw
 * in one still lets the later handle disposals run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JobSetup.Interop;
using ManagedUI.Interop;
namespace ManagedUI.Interop
{
    [DefaultMember("Item")]
    public partial class StockModelReferenceCollection : ReadOnlyObservableCollection<StockModelReferenceViewModel>, IDisposable
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Turns a native IObservableModelProxy into an item view model. It is set to null during
        /// disposal.
        /// </summary>
        private unsafe StockModelReferenceCollection.ProxyWrapping m_ProxyWrapping;
        private unsafe readonly StockModelReferenceCollectionHandle m_spWrapping;
        private unsafe readonly CollectionObserverHandle m_spCollectionObserver;
        [HandleProcessCorruptedStateExceptions]
        protected unsafe virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.DisposeManaged();
                }
                finally
                {
                    try
                    {
                        this.m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        try
                        {
                            this.m_spWrapping.Dispose();
                        }
                        finally
                        {
                        }
                    }
                }
            }
            else
            {
                this.ReleaseUnmanaged();
            }
        }
        private unsafe void DisposeManaged()
        {
            // op_Assign(null) allocates a fresh 16-byte holder around null and releases the
            // earlier holder through liy.
            this.m_spWrapping.op_Assign(null);
            this.m_ProxyWrapping = null;
            // op_MemberSelection reads the observer pointer from the current holder. It has to run
            // before the next line, whose op_Assign(null) releases that holder through lja.
            Module1.hql(this.m_spCollectionObserver.op_MemberSelection());
            this.m_spCollectionObserver.op_Assign(null);
            // Items are disposed only after the wrapping and observer have been detached above.
            // Null entries are skipped.
            IEnumerator<StockModelReferenceViewModel> enumerator = base.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    StockModelReferenceViewModel current = enumerator.Current;
                    if (current != null)
                    {
                        current.Dispose();
                    }
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // The flag limits ReleaseUnmanaged to the first disposal. The steps above it still run
            // on every call.
            if (!this.m_IsDisposed)
            {
                this.ReleaseUnmanaged();
                this.m_IsDisposed = true;
            }
        }
        private void ReleaseUnmanaged()
        {
        }
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public unsafe delegate StockModelReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);
    }
}
