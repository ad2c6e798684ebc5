/*
 * Presents a native collection to managed code as a read-only observable list of
 * MasterModelReferenceViewModel, backed by an inner ObservableCollection. The constructor places
 * the native pointer in a newly allocated NativeSource held by a NativeSourceHandle. It also
 * creates a separate NativeModel held by a NativeBackedCollectionObserverHandle. Dispose(true)
 * points the source handle at null and drops the wrapping. It destroys the observer model,
 * disposes the view models in the list, and then disposes both handles. Dispose() runs that path
 * and suppresses finalization.
 */
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using JobSetup.Interop.MachineGroupSetup;
using ManagedUI.Shared;

namespace ManagedUI.Interop
{
    [DefaultMember("Item")]
    public unsafe class NativeBackedCollection : ReadOnlyObservableCollection<MasterModelReferenceViewModel>, IDisposable
    {
        /// <summary>
        /// Guards only the ReleaseUnmanaged call inside ReleaseManaged. The other release steps
        /// there run on every call.
        /// </summary>
        private bool m_IsDisposed;
        private ProxyWrapping m_ProxyWrapping;
        /// <summary>
        /// Holds the native state block that points at the NativeSource wrapping the input
        /// collection pointer.
        /// </summary>
        private readonly global::NativeSourceHandle m_spWrapping;
        private readonly global::NativeBackedCollectionObserverHandle m_spCollectionObserver;
        /// <summary>
        /// Keeps the native collection and the proxy wrapping; the list always starts empty.
        /// </summary>
        public unsafe NativeBackedCollection(NativeCollection* input, ProxyWrapping wrapping, int useless) : base(new ObservableCollection<MasterModelReferenceViewModel>())
        {
            // The input pointer is written into the first pointer-sized slot of the new
            // NativeSource. Only the pointer is stored, not the collection it points to.
            var source = NativeInterop.NativeMemory.New<NativeInterop.NativeSource>();
            *(NativeCollection**)source = input;
            m_ProxyWrapping = wrapping;
            m_spWrapping = new global::NativeSourceHandle(source);
            m_spCollectionObserver = new global::NativeBackedCollectionObserverHandle(NativeInterop.NativeMemory.New<NativeModel>());
        }

        public NativeBackedCollection(NativeCollection* input) : this(input, null, 0)
        {
        }

        private void ReleaseManaged()
        {
            // Assigning null builds a new state block around a null source and releases the old
            // block. The handle object itself lives on until Dispose below.
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;

            // The model is destroyed through op_MemberSelection before the handle is reassigned,
            // because that call reads the model pointer from the current record.
            Module1.DestroyObservableModel(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);

            // Disposes every view model currently in the list. Null entries are skipped by the
            // null-conditional call.
            foreach (MasterModelReferenceViewModel pipelineInstance in this)
            {
                pipelineInstance?.Dispose();
            }

            if (!m_IsDisposed)
            {
                ReleaseUnmanaged();
                m_IsDisposed = true;
            }
        }

        private void ReleaseUnmanaged()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // ReleaseManaged runs first. The nested finally blocks then dispose the observer
            // handle and then the source handle, even if ReleaseManaged or the observer's Dispose
            // throws.
            if (disposing)
            {
                try
                {
                    ReleaseManaged();
                    return;
                }
                finally
                {
                    try
                    {
                        m_spCollectionObserver.Dispose();
                    }
                    finally
                    {
                        m_spWrapping.Dispose();
                    }
                }
            }

            // On the finalizer path only ReleaseUnmanaged runs, and it is empty.
            ReleaseUnmanaged();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Turns a native observable proxy into a view model. The stored delegate is null when the
        /// collection was built without one.
        /// </summary>
        public unsafe delegate MasterModelReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);
    }
}
