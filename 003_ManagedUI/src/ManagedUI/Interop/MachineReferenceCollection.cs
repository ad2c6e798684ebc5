/*
 * A read-only observable collection of MachineReferenceViewModel items, tied to native state
 * through a wrapping handle and a collection observer. Disposal runs in a fixed order. First the
 * native wrapping is detached and the proxy-wrapping delegate dropped. Next the observer pointer
 * is handed to Module1.hqg and cleared, and every non-null item is disposed. Only then are the
 * observer and wrapping handles themselves disposed. Each step of Dispose(true) sits in a finally
 * of the step before it, so a throw in one still lets the later handle disposals run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using JobSetup.Interop.MachineGroupSetup;
namespace ManagedUI.Interop
{
    [DefaultMember("Item")]
    public partial class MachineReferenceCollection : ReadOnlyObservableCollection<MachineReferenceViewModel>, IDisposable
    {
        private bool m_IsDisposed;
        /// <summary>
        /// Turns a native IObservableModelProxy into an item view model. It is set to null during
        /// disposal.
        /// </summary>
        private unsafe MachineReferenceCollection.ProxyWrapping m_ProxyWrapping;
        private unsafe readonly MachineReferenceWrappingHandle m_spWrapping;
        private unsafe readonly NativeReference m_spCollectionObserver;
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
            this.m_spWrapping.op_Assign(null);
            this.m_ProxyWrapping = null;
            // The observer pointer is read here, before the next line assigns null to the
            // reference, so Module1.hqg receives the pointer the reference held.
            Module1.hqg(this.m_spCollectionObserver.op_MemberSelection());
            this.m_spCollectionObserver.op_Assign(null);
            // Items are disposed only after the native wrapping and observer have been detached
            // above. Null entries are skipped.
            IEnumerator<MachineReferenceViewModel> enumerator = base.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    MachineReferenceViewModel current = enumerator.Current;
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

        /// <summary>
        /// The signature of the wrapper that turns a native proxy pointer into a
        /// MachineReferenceViewModel.
        /// </summary>
        public unsafe delegate MachineReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);
    }
}
