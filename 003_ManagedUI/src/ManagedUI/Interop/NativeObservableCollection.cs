/*
 * Read-only observable list of fixture-reference view models that mirrors a native collection,
 * with a ProxyWrapping delegate that builds each item from a native proxy. Disposal detaches from
 * the native side first, then disposes every non-null item, then the two native handles.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JobSetup.Interop.MachineGroupSetup;

namespace ManagedUI.Interop
{
    public partial class NativeObservableCollection : ReadOnlyObservableCollection<FixtureReferenceViewModel>, IDisposable
    {
        /// <summary>
        /// Given a native proxy pointer, returns the managed view model that represents it in this
        /// list.
        /// </summary>
        public unsafe delegate FixtureReferenceViewModel ProxyWrapping(IObservableModelProxy* nativeObject);

        private bool m_IsDisposed;
        private ProxyWrapping m_ProxyWrapping;
        private readonly NativeObjectHandle m_spWrapping;
        private readonly NativeModelHandle m_spCollectionObserver;

        private unsafe void internal_Dispose()
        {
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;
            // The observer pointer is read and released before its handle is cleared, so the
            // release call still receives it.
            NativeMethods.ReleaseCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);

            // Items are disposed only after the wrapping and the observer are gone; null entries
            // are skipped.
            foreach (FixtureReferenceViewModel item in this)
            {
                if (item != null)
                    item.Dispose();
            }

            if (m_IsDisposed == false)
            {
                finally_Dispose();
                m_IsDisposed = true;
            }
        }

        private void finally_Dispose()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    internal_Dispose();
                }
                finally
                {
                    try
                    {
                        // Each handle is disposed even if internal_Dispose or the other handle
                        // throws.
                        m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        m_spWrapping.Dispose();
                    }
                }
            }
            else
            {
                finally_Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
