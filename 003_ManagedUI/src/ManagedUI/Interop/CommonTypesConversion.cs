/*
 * Wraps native pointers in small disposable handle classes and builds WPF-style view models on top
 * of a native workholding model. Each handle keeps a pointer to a native block and reads the
 * wrapped pointer from that block's first slot; op_Assign and the constructors allocate a fresh
 * 16-byte block and fill it through Interop_CommonTypesConversion. NativeModelViewModelBase holds
 * the model and observer handles, the change and error events, and a list of "destroyer"
 * delegates. Each private setter in WorkholdingViewModel registers a lambda that assigns the
 * property again, so disposal can replay every lambda with null to dispose and clear the current
 * values. Disposal runs DestroyCore first, then disposes the observer handle, then the model
 * handle.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

using ManagedUI.Interop;

public sealed unsafe partial class NativeHandle : IDisposable
{
    /// <summary>
    /// Points to a native block whose first pointer-sized slot holds the wrapped source handle; it
    /// is null when NativeAllocate returned null.
    /// </summary>
    private NativeInterop.NativeLease* pPtr;

    public NativeInterop.NativeSourceHandle* GetHandle()
    {
        // Dereferences the block's first slot, so a null pPtr (failed allocation) cannot be read
        // here.
        NativeInterop.NativeSourceHandle* ptr = *(NativeInterop.NativeSourceHandle**)pPtr;
        // Keeps this handle reachable until the native read is done, so the finalizer cannot run
        // in the middle of the call.
        GC.KeepAlive(this);
        return ptr;
    }

    /// <summary>
    /// Builds a fresh lease around the given pointer and returns this handle so assignments can be
    /// chained. The previous lease is released first, and passing null still allocates a lease
    /// that wraps null.
    /// </summary>
    public NativeHandle op_Assign(NativeInterop.NativeSourceHandle* ptr)
    {
        // The new block is allocated before FinalizeCore runs, and the same 16-byte size is passed
        // to delete on the failure path below.
        NativeInterop.NativeLease* tempptr_cast = (NativeInterop.NativeLease*)Interop_CommonTypesConversion.NativeAllocate(16UL);
        FinalizeCore();
        try
        {
            // A null allocation leaves the handle with a null pPtr instead of throwing, and every
            // later dereference then depends on the caller avoiding that state.
            if (tempptr_cast != null)
            {
                pPtr = Interop_CommonTypesConversion.ConstructLease(tempptr_cast, ptr);
            }
            else
            {
                pPtr = null;
            }
        }
        catch
        {
            // If ConstructLease throws, the new block is freed and the exception rethrown;
            // FinalizeCore has already run at that point, so the previous lease is not restored.
            Interop_CommonTypesConversion.delete(tempptr_cast, 16UL);
            throw;
        }
        GC.KeepAlive(this);
        return this;
    }

    /// <summary>
    /// Explicit disposal goes through DestroyCore, and the finalizer path goes through
    /// FinalizeCore.
    /// </summary>
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Explicit disposal has already cleaned up, so the finalizer is suppressed to avoid a
        // second release.
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    public NativeHandle(NativeInterop.NativeSourceHandle* t)
    {
        // Follows the same allocate, construct or free-and-rethrow pattern as op_Assign, but calls
        // no FinalizeCore because a new handle has no earlier lease.
        NativeInterop.NativeLease* tempptr_cast = (NativeInterop.NativeLease*)Interop_CommonTypesConversion.NativeAllocate(16UL);
        try
        {
            if (tempptr_cast != null)
            {
                pPtr = Interop_CommonTypesConversion.ConstructLease(tempptr_cast, t);
            }
            else
            {
                pPtr = null;
            }
        }
        catch
        {
            Interop_CommonTypesConversion.delete(tempptr_cast, 16UL);
            throw;
        }
        GC.KeepAlive(this);
    }
}

public sealed unsafe partial class CollectionObserverHandle : IDisposable
{
    /// <summary>
    /// Native block whose first slot holds the observed NativeCollection pointer, which
    /// op_MemberSelection reads back.
    /// </summary>
    private NativeInterop.Block16Record56* pPtr;

    public CollectionObserverHandle op_Assign(NativeCollection* ptr)
    {
        // Follows the same steps as NativeHandle.op_Assign, but ConstructCollectionObserver builds
        // the block around the collection pointer.
        NativeInterop.Block16Record56* tempptr_cast = (NativeInterop.Block16Record56*)Interop_CommonTypesConversion.NativeAllocate(16UL);
        FinalizeCore();
        try
        {
            if (tempptr_cast != null)
            {
                pPtr = Interop_CommonTypesConversion.ConstructCollectionObserver(tempptr_cast, ptr);
            }
            else
            {
                pPtr = null;
            }
        }
        catch
        {
            Interop_CommonTypesConversion.delete(tempptr_cast, 16UL);
            throw;
        }
        GC.KeepAlive(this);
        return this;
    }

    public NativeCollection* op_MemberSelection()
    {
        // Returns the collection currently stored in the block;
        // WrappedStockReferenceCollection.DestroyCore depends on this still being the live
        // collection when it detaches.
        NativeCollection* ptr = *(NativeCollection**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    public void reset(NativeCollection* ptr)
    {
        // Hands both the current block and the new collection to the native helper, so the managed
        // pPtr itself is not replaced here.
        Interop_CommonTypesConversion.ResetCollectionObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [System.Reflection.DefaultMember("Item")]
    public unsafe partial class WrappedStockReferenceCollection : ReadOnlyObservableCollection<JobSetup.Interop.MachineGroupSetup.StockReferenceViewModel>, IDisposable
    {
        /// <summary>
        /// Set once by DestroyCore so that FinalizeCore runs at most once from that path.
        /// </summary>
        private bool m_IsDisposed;

        /// <summary>
        /// Converts each native proxy into a StockReferenceViewModel; DestroyCore sets it to null
        /// so no further wrapping happens during teardown.
        /// </summary>
        private WrappedStockReferenceCollection.ProxyWrapping m_ProxyWrapping;

        private readonly NativeHandle m_spWrapping;

        private readonly CollectionObserverHandle m_spCollectionObserver;

        public unsafe delegate JobSetup.Interop.MachineGroupSetup.StockReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);

        private void DestroyCore()
        {
            // Replaces the wrapping lease with one around null and drops the delegate, so nothing
            // more is wrapped while teardown runs.
            m_spWrapping.op_Assign(null);
            m_ProxyWrapping = null;
            // The detach must come before op_Assign(null) on the next line, because
            // op_MemberSelection reads the collection pointer that the reassignment replaces.
            Interop_CommonTypesConversion.DetachCollectionObserver(m_spCollectionObserver.op_MemberSelection());
            m_spCollectionObserver.op_Assign(null);
            // Each wrapped item is disposed through IDisposable and null entries are skipped; the
            // items stay in the collection afterwards.
            foreach (JobSetup.Interop.MachineGroupSetup.StockReferenceViewModel value in this)
            {
                if (value != null)
                {
                    ((IDisposable)value).Dispose();
                }
            }
            if (!m_IsDisposed)
            {
                FinalizeCore();
                m_IsDisposed = true;
            }
        }

        private void FinalizeCore()
        {
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The nested finally blocks dispose the observer handle and then the wrapping
                // handle even if DestroyCore throws; the return does not skip them.
                try
                {
                    DestroyCore();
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
            // Reached only when disposing is false, so only FinalizeCore runs.
            FinalizeCore();
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
            System.GC.KeepAlive(this);
        }
    }
}

public sealed unsafe partial class WorkholdingHandle : IDisposable
{
    /// <summary>
    /// Native block whose first slot holds the IWorkholding pointer; GetPointer and
    /// op_MemberSelection both read that same slot.
    /// </summary>
    private NativeInterop.Block16Record38* pPtr;

    public Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* GetPointer()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* ptr = *(Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* op_MemberSelection()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* ptr = *(Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        // Resets the native block in place through the helper, and the managed pointer is not
        // changed.
        Interop_CommonTypesConversion.ResetWorkholding(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed unsafe partial class WorkholdingObserverHandle : IDisposable
{
    /// <summary>
    /// Native observer block, which is reached only through ResetModelObserver and the dispose
    /// paths.
    /// </summary>
    private NativeInterop.NativeFrame* pPtr;

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    public void reset(NativeSettingsSource* ptr)
    {
        // Passes the current observer block and the new settings source to the native helper.
        Interop_CommonTypesConversion.ResetModelObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public unsafe partial class NativeModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged, combined and removed under the accessor lock
        /// below.
        /// </summary>
        private PropertyChangedEventHandler m_PropertyChanged;
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        /// <summary>
        /// Handle to the native workholding model that RawNativeModel reads; DestroyCore resets it
        /// and Dispose disposes it last.
        /// </summary>
        protected readonly WorkholdingHandle m_spNativeModel;

        private readonly WorkholdingObserverHandle m_spModelObserverImpl;

        private bool m_IsDisposed;

        /// <summary>
        /// Multicast delegate built from every registered command setter; one call with null clears
        /// every command at once.
        /// </summary>
        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Mixed-type setter delegates that are invoked through DynamicInvoke with a single null
        /// argument during teardown.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        private void DestroyCore()
        {
            // The field is read into a local and then set to null after the call, so a second
            // DestroyCore does not invoke the setters again.
            Action<ICommand> commandDestroyer = m_CommandDestroyer;
            if (commandDestroyer != null)
            {
                commandDestroyer(null);
                m_CommandDestroyer = null;
            }
            // A setter called with null never registers a new destroyer, so the list is not
            // changed while this foreach is running.
            foreach (Delegate propertyDestroyer in m_PropertyDestroyers)
            {
                propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // The native model is reset only after all property values have been torn down.
            m_spNativeModel.reset();
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void FinalizeCore()
        {
        }

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes a lock on this instance, so concurrent subscribe and unsubscribe
            // calls do not lose each other's Combine or Remove.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // Copying to a local means a concurrent unsubscribe cannot null the field between the
            // null check and the call.
            PropertyChangedEventHandler handler = m_PropertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors { get; }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
        {
            EventHandler<DataErrorsChangedEventArgs> handler = m_ErrorsChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        public Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* RawNativeModel
        {
            get
            {
                // Returns the pointer held in the model handle's block, without changing ownership
                // on the managed side.
                Cnc.JobSetup.MachineGroupSetup.Observable.IWorkholding* result = m_spNativeModel.GetPointer();
                GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterBoolDestroyer(Action<EditableBoolViewModel> setter)
        {
            // The three typed overloads all add to the same list; DynamicInvoke lets their
            // different parameter types share one teardown loop.
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterFixtureReferencesDestroyer(Action<JobSetup.Interop.MachineGroupSetup.FixtureReferenceViewModelCollection> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPreviewSettingsDestroyer(Action<JobSetup.Interop.MachineGroupSetup.FixturePreviewSettingsViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterCommandDestroyer(Action<ICommand> setter)
        {
            // Combines into one multicast delegate, so each registration adds one more setter to
            // the teardown call.
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The finally chain makes sure the observer handle and then the model handle are
                // disposed even if DestroyCore throws.
                try
                {
                    DestroyCore();
                    return;
                }
                finally
                {
                    try
                    {
                        m_spModelObserverImpl.Dispose();
                    }
                    finally
                    {
                        m_spNativeModel.Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }

        protected void InvokeFixtureReferencesSetter(Action<JobSetup.Interop.MachineGroupSetup.FixtureReferenceViewModelCollection> setter, Cnc.JobSetup.MachineGroupSetup.Observable.IFixtureReferenceCollection* collection)
        {
            // Wraps the native collection in a new view model and passes it to the setter, which
            // registers its destroyer and disposes any previous collection.
            setter(new JobSetup.Interop.MachineGroupSetup.FixtureReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class WorkholdingViewModel : NativeModelViewModelBase
    {
        /// <summary>
        /// This class's own flag, kept separate from the base class's m_IsDisposed.
        /// </summary>
        private bool m_IsDisposed;

        private EditableBoolViewModel m_AreFixturesEnabled;

        private FixtureReferenceViewModelCollection m_FixtureReferences;

        private FixturePreviewSettingsViewModel m_PreviewSettings;

        private bool m_AreFixturesDefined;

        private ICommand m_EditAlingmentCommand;

        private ICommand m_DynamicTransformCommand;

        private ICommand m_RemoveAllCommand;

        private ICommand m_RemoveCommand;

        private ICommand m_AddFromLevelCommand;

        private ICommand m_AddFromFileCommand;

        private ICommand m_AddFromSelectionCommand;

        private ICommand m_GroupCommand;

        private ICommand m_AddToGroupCommand;

        private ICommand m_UngroupCommand;

        private ICommand m_AnalyzeEntityCommand;

        private ICommand m_MoveUpCommand;

        private ICommand m_MoveDownCommand;

        private void DestroyCore()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        private void FinalizeCore()
        {
        }

        public EditableBoolViewModel AreFixturesEnabled
        {
            get
            {
                return m_AreFixturesEnabled;
            }
            private set
            {
                // Every non-null assignment registers a lambda that writes back into this
                // property; at teardown the lambda runs with null, which disposes the current
                // value, and a repeated entry only finds the field already null.
                if (value != null)
                {
                    RegisterBoolDestroyer(v => AreFixturesEnabled = v);
                }
                // When the old and new value are the same reference, the store, the notification
                // and the dispose are all skipped.
                if (m_AreFixturesEnabled != value)
                {
                    EditableBoolViewModel areFixturesEnabled = m_AreFixturesEnabled;
                    m_AreFixturesEnabled = value;
                    RaisePropertyChanged("AreFixturesEnabled");
                    // The old value is disposed only after the field holds the new one and
                    // PropertyChanged has fired, so listeners that read the property see the
                    // replacement.
                    if (areFixturesEnabled != null)
                    {
                        areFixturesEnabled.Dispose();
                    }
                }
                GC.KeepAlive(this);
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
                    // Uses the same register, swap, notify, then dispose-old sequence as
                    // AreFixturesEnabled.
                    RegisterFixtureReferencesDestroyer(v => FixtureReferences = v);
                }
                if (m_FixtureReferences != value)
                {
                    FixtureReferenceViewModelCollection fixtureReferences = m_FixtureReferences;
                    m_FixtureReferences = value;
                    RaisePropertyChanged("FixtureReferences");
                    if (fixtureReferences != null)
                    {
                        fixtureReferences.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public FixturePreviewSettingsViewModel PreviewSettings
        {
            get
            {
                return m_PreviewSettings;
            }
            private set
            {
                if (value != null)
                {
                    // Uses the same sequence again; PreviewSettings must be set before
                    // OnAreFixturesEnabledPropertyChanged writes into it.
                    RegisterPreviewSettingsDestroyer(v => PreviewSettings = v);
                }
                if (m_PreviewSettings != value)
                {
                    FixturePreviewSettingsViewModel previewSettings = m_PreviewSettings;
                    m_PreviewSettings = value;
                    RaisePropertyChanged("PreviewSettings");
                    if (previewSettings != null)
                    {
                        previewSettings.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public bool AreFixturesDefined
        {
            get
            {
                return m_AreFixturesDefined;
            }
            private set
            {
                // Raises PropertyChanged only on a real change; for example, a collection that
                // stays non-empty keeps the flag true and stays silent.
                if (m_AreFixturesDefined != value)
                {
                    m_AreFixturesDefined = value;
                    RaisePropertyChanged("AreFixturesDefined");
                }
            }
        }

        [DisplayName("EditAlingment")]
        public ICommand EditAlingmentCommand
        {
            get
            {
                return m_EditAlingmentCommand;
            }
            private set
            {
                if (value != null)
                {
                    // Command setters go into the multicast command destroyer instead of the
                    // property list, so DestroyCore clears them all with one null call.
                    RegisterCommandDestroyer(v => EditAlingmentCommand = v);
                }
                if (m_EditAlingmentCommand != value)
                {
                    ICommand editAlingmentCommand = m_EditAlingmentCommand;
                    m_EditAlingmentCommand = value;
                    RaisePropertyChanged("EditAlingmentCommand");
                    // Commands are not required to be disposable, so the old one is disposed only
                    // if it implements IDisposable.
                    IDisposable disposable = editAlingmentCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("DynamicTransform")]
        public ICommand DynamicTransformCommand
        {
            get
            {
                return m_DynamicTransformCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => DynamicTransformCommand = v);
                }
                if (m_DynamicTransformCommand != value)
                {
                    ICommand dynamicTransformCommand = m_DynamicTransformCommand;
                    m_DynamicTransformCommand = value;
                    RaisePropertyChanged("DynamicTransformCommand");
                    IDisposable disposable = dynamicTransformCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("RemoveAll")]
        public ICommand RemoveAllCommand
        {
            get
            {
                return m_RemoveAllCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => RemoveAllCommand = v);
                }
                if (m_RemoveAllCommand != value)
                {
                    ICommand removeAllCommand = m_RemoveAllCommand;
                    m_RemoveAllCommand = value;
                    RaisePropertyChanged("RemoveAllCommand");
                    IDisposable disposable = removeAllCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Remove")]
        public ICommand RemoveCommand
        {
            get
            {
                return m_RemoveCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => RemoveCommand = v);
                }
                if (m_RemoveCommand != value)
                {
                    ICommand removeCommand = m_RemoveCommand;
                    m_RemoveCommand = value;
                    RaisePropertyChanged("RemoveCommand");
                    IDisposable disposable = removeCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddFromLevel")]
        public ICommand AddFromLevelCommand
        {
            get
            {
                return m_AddFromLevelCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => AddFromLevelCommand = v);
                }
                if (m_AddFromLevelCommand != value)
                {
                    ICommand addFromLevelCommand = m_AddFromLevelCommand;
                    m_AddFromLevelCommand = value;
                    RaisePropertyChanged("AddFromLevelCommand");
                    IDisposable disposable = addFromLevelCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddFromFile")]
        public ICommand AddFromFileCommand
        {
            get
            {
                return m_AddFromFileCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => AddFromFileCommand = v);
                }
                if (m_AddFromFileCommand != value)
                {
                    ICommand addFromFileCommand = m_AddFromFileCommand;
                    m_AddFromFileCommand = value;
                    RaisePropertyChanged("AddFromFileCommand");
                    IDisposable disposable = addFromFileCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddFromSelection")]
        public ICommand AddFromSelectionCommand
        {
            get
            {
                return m_AddFromSelectionCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => AddFromSelectionCommand = v);
                }
                if (m_AddFromSelectionCommand != value)
                {
                    ICommand addFromSelectionCommand = m_AddFromSelectionCommand;
                    m_AddFromSelectionCommand = value;
                    RaisePropertyChanged("AddFromSelectionCommand");
                    IDisposable disposable = addFromSelectionCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Group")]
        public ICommand GroupCommand
        {
            get
            {
                return m_GroupCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => GroupCommand = v);
                }
                if (m_GroupCommand != value)
                {
                    ICommand groupCommand = m_GroupCommand;
                    m_GroupCommand = value;
                    RaisePropertyChanged("GroupCommand");
                    IDisposable disposable = groupCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AddToGroup")]
        public ICommand AddToGroupCommand
        {
            get
            {
                return m_AddToGroupCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => AddToGroupCommand = v);
                }
                if (m_AddToGroupCommand != value)
                {
                    ICommand addToGroupCommand = m_AddToGroupCommand;
                    m_AddToGroupCommand = value;
                    RaisePropertyChanged("AddToGroupCommand");
                    IDisposable disposable = addToGroupCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("Ungroup")]
        public ICommand UngroupCommand
        {
            get
            {
                return m_UngroupCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => UngroupCommand = v);
                }
                if (m_UngroupCommand != value)
                {
                    ICommand ungroupCommand = m_UngroupCommand;
                    m_UngroupCommand = value;
                    RaisePropertyChanged("UngroupCommand");
                    IDisposable disposable = ungroupCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("AnalyzeEntity")]
        public ICommand AnalyzeEntityCommand
        {
            get
            {
                return m_AnalyzeEntityCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => AnalyzeEntityCommand = v);
                }
                if (m_AnalyzeEntityCommand != value)
                {
                    ICommand analyzeEntityCommand = m_AnalyzeEntityCommand;
                    m_AnalyzeEntityCommand = value;
                    RaisePropertyChanged("AnalyzeEntityCommand");
                    IDisposable disposable = analyzeEntityCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("MoveUp")]
        public ICommand MoveUpCommand
        {
            get
            {
                return m_MoveUpCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => MoveUpCommand = v);
                }
                if (m_MoveUpCommand != value)
                {
                    ICommand moveUpCommand = m_MoveUpCommand;
                    m_MoveUpCommand = value;
                    RaisePropertyChanged("MoveUpCommand");
                    IDisposable disposable = moveUpCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        [DisplayName("MoveDown")]
        public ICommand MoveDownCommand
        {
            get
            {
                return m_MoveDownCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(v => MoveDownCommand = v);
                }
                if (m_MoveDownCommand != value)
                {
                    ICommand moveDownCommand = m_MoveDownCommand;
                    m_MoveDownCommand = value;
                    RaisePropertyChanged("MoveDownCommand");
                    IDisposable disposable = moveDownCommand as IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
                GC.KeepAlive(this);
            }
        }

        private void OnAreFixturesEnabledPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to the bool view model's Value are passed on, and other property names
            // are ignored.
            if (e.PropertyName == "Value")
            {
                // Copies the enabled flag into the preview settings; both m_PreviewSettings and
                // m_AreFixturesEnabled must be non-null here, or a NullReferenceException is
                // thrown.
                m_PreviewSettings.IsContentEnabled = m_AreFixturesEnabled.Value;
            }
            GC.KeepAlive(this);
        }

        private void OnFixtureReferencesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Recomputes the flag from the live count on every change: removing the last item
            // gives Count 0 and sets it false, and adding one to an empty list sets it true.
            AreFixturesDefined = ((ReadOnlyCollection<FixtureReferenceViewModel>)m_FixtureReferences).Count > 0;
            GC.KeepAlive(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    // Only this class's flag is set here; the view model and native teardown
                    // happen in base.Dispose, which the finally block always reaches.
                    if (!m_IsDisposed)
                    {
                        m_IsDisposed = true;
                    }
                    return;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
            // When disposing is false, the call is only passed to the base class, whose Dispose
            // does nothing in that case.
            base.Dispose(disposing);
        }
    }
}

public sealed unsafe partial class ToolReferenceHandle : IDisposable
{
    /// <summary>
    /// Native block whose first slot holds the IToolReference pointer, read the same way by
    /// GetPointer and op_MemberSelection.
    /// </summary>
    private NativeInterop.Block16Record35* pPtr;

    public Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference* GetPointer()
    {
        // Dereferences the block's first slot, so a null pPtr cannot be read here.
        Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference* ptr = *(Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference* op_MemberSelection()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference* ptr = *(Cnc.JobSetup.MachineGroupSetup.Observable.IToolReference**)pPtr;
        GC.KeepAlive(this);
        return ptr;
    }

    public unsafe void reset()
    {
        // Resets the tool reference block in place through the helper, and pPtr is not changed.
        Interop_CommonTypesConversion.ResetToolReference(pPtr);
        GC.KeepAlive(this);
    }

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }
}

public sealed unsafe partial class SetupObserverHandle : IDisposable
{
    /// <summary>
    /// Native setup observer block, which is reached only through ResetSetupObserver and the
    /// dispose paths.
    /// </summary>
    private NativeInterop.NativeCounter* pPtr;

    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            DestroyCore();
        }
        else
        {
            FinalizeCore();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
        System.GC.KeepAlive(this);
    }

    public void reset(NativeSetupSource* ptr)
    {
        // Passes the current block and the new setup source to the native helper, so the managed
        // pointer is not replaced.
        Interop_CommonTypesConversion.ResetSetupObserver(pPtr, ptr);
        GC.KeepAlive(this);
    }
}
