/*
 * Managed wrappers around native job-setup models for a WPF-style UI. Sealed handle and observer
 * classes each hold a pointer to a native block, read or reset it through NativeMethods, and split
 * disposal into Destroy for explicit disposal and ReleaseNative for the finalizer path. The
 * view-model base classes own a native model handle and an observer, and raise PropertyChanged and
 * ErrorsChanged. They also collect "destroyer" callbacks that set child properties and commands
 * back to null. MasterModelViewModel is the concrete model: each private setter registers a
 * destroyer, swaps the value, raises the change and then disposes the old child. Disposal runs in
 * a fixed order: commands, child view models, native model reset, observer, native handle.
 */
using Cnc.JobSetup.MachineGroupSetup.Observable;
using ManagedUI.Interop;
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Windows;
using System.Windows.Input;
using System.Windows.Markup;


public sealed partial class ReferenceModelObserver : IDisposable
{
/// <summary>
/// Native block for this observer; each member passes it to NativeMethods instead of reading it
/// directly.
/// </summary>
private unsafe NativeInterop.Block16Record65* pPtr;

/// <summary>
/// Hands ptr to ResetReferenceObserver with this wrapper's block. GC.KeepAlive keeps the wrapper
/// reachable until the native call has returned, so the collector cannot reclaim it while pPtr is
/// in use.
/// </summary>
public unsafe void reset(NativeReferenceObserver* ptr)
{
    var @this = this.pPtr;
    NativeMethods.ResetReferenceObserver(@this, ptr);
    GC.KeepAlive(this);
}

/// <summary>
/// An explicit Dispose passes true and runs Destroy; a false argument runs only ReleaseNative.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        Destroy();
    }
    else
    {
        ReleaseNative();
    }
}
public void Dispose()
{
    Dispose(disposing: true);
    // Explicit disposal has already released the native side, so the collector is told to skip
    // finalization of this object.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}
}
namespace ManagedUI.Interop
{
[TypeConverter(typeof(ExpandableObjectConverter))]
public partial class ReferenceViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
{
/// <summary>
/// Native reference handle read by RawNativeModel, reset at the end of Cleanup and disposed last in
/// Dispose.
/// </summary>
protected readonly NativeReferenceHandle m_spNativeModel;

/// <summary>
/// Disposed after Cleanup and before m_spNativeModel, even if Cleanup throws.
/// </summary>
private readonly ReferenceModelObserver m_spModelObserverImpl;

private bool m_IsDisposed;

/// <summary>
/// Multicast delegate; invoking it once with null passes null to every registered command setter.
/// </summary>
private Action<ICommand> m_CommandDestroyer;

/// <summary>
/// Destroyers with differing delegate types, so Cleanup calls them through DynamicInvoke rather
/// than a typed call.
/// </summary>
private readonly List<Delegate> m_PropertyDestroyers;

/// <summary>
/// Order matters. Commands are cleared first, then child view models, and the native model is reset
/// last, so children are released while the native model is still in place. m_CommandDestroyer is
/// nulled after its call, so a second Cleanup skips the commands.
/// </summary>
private void Cleanup()
{
    var value = m_CommandDestroyer;
    if (value != null)
    {
        value(null);
        m_CommandDestroyer = null;
    }
    foreach (var propertyDestroyer in m_PropertyDestroyers)
    {
        // Each destroyer gets a single null argument. An exception thrown inside one arrives
        // wrapped in TargetInvocationException and ends the loop; the finally blocks in Dispose
        // still run.
        _ = propertyDestroyer.DynamicInvoke(new object[] { null });
    }
    m_spNativeModel.reset();
    if (!m_IsDisposed)
    {
        m_IsDisposed = true;
    }
}

public virtual event PropertyChangedEventHandler PropertyChanged
{
    // Synchronized locks on this instance, so a concurrent add and remove cannot both read the old
    // delegate and lose one handler.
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

private PropertyChangedEventHandler m_PropertyChanged;

[SpecialName]
protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
{
    // The field is copied first, so a handler removed on another thread between the check and the
    // call cannot leave a null delegate to invoke.
    PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
    if (propertyChanged != null)
    {
        propertyChanged(value0, value1);
    }
}

/// <summary>
/// The sender passed on is always this view model.
/// </summary>
public virtual void RaisePropertyChanged(string propertyName)
{
    raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
}

public virtual bool HasErrors
{
    [return: MarshalAs(UnmanagedType.U1)]
    get;
}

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
private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

[SpecialName]
protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
{
    EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
    if (errorsChanged != null)
    {
        errorsChanged(value0, value1);
    }
}

/// <summary>
/// The pointer is only valid while m_spNativeModel still holds its reference; Cleanup resets it and
/// Dispose releases it.
/// </summary>
public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModelReference* RawNativeModel
{
    get
    {
        IMasterModelReference* result = this.m_spNativeModel.GetReference();
        GC.KeepAlive(this);
        return result;
    }
}

/// <summary>
/// With nested finally blocks, the observer is disposed even if Cleanup throws, and the handle is
/// disposed even if the observer throws. An exception from a later step replaces an earlier one. A
/// false argument does nothing here.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        try
        {
            Cleanup();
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
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}

public void RaiseErrorsChanged(string propertyName)
{
    raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
}
}
}
namespace JobSetup.Interop.MachineGroupSetup
{
public partial class MasterModelReferenceViewModel : ReferenceViewModelBase
{
    public enum Source
    {
        Level,
        File,
        Selection
    }

    /// <summary>
    /// This flag is separate from the base class's private flag of the same name; it is set on the
    /// first explicit disposal and never cleared.
    /// </summary>
    private bool m_IsDisposed;
    /// <summary>
    /// base.Dispose runs in a finally block, so base cleanup happens even if the flag update
    /// throws. On the false path the base Dispose does nothing.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            try
            {
                if (!m_IsDisposed)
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

public sealed partial class MasterModelHandle : IDisposable
{
/// <summary>
/// Native block whose first pointer-sized field holds the IMasterModel pointer.
/// </summary>
private unsafe NativeInterop.Block16Record12* pPtr;

/// <summary>
/// Reads pPtr as a pointer to a pointer and returns the first field; pPtr must point at a live
/// block, since nothing here checks it.
/// </summary>
public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModel* GetMasterModel()
{
    var @this = this.pPtr;
    IMasterModel* result = *(IMasterModel**)@this;
    GC.KeepAlive(this);
    return result;
}

/// <summary>
/// Performs the same read as GetMasterModel, under the special name used for member access through
/// the handle.
/// </summary>
[SpecialName] public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModel* op_MemberSelection()
{
    var @this = this.pPtr;
    IMasterModel* result = *(IMasterModel**)@this;
    GC.KeepAlive(this);
    return result;
}

/// <summary>
/// Resets the native master model; MasterModelViewModelBase.Cleanup calls this after every child
/// destroyer has run.
/// </summary>
public unsafe void reset()
{
    var @this = this.pPtr;
    NativeMethods.ResetMasterModel(@this);
    GC.KeepAlive(this);
}

/// <summary>
/// As with the other handles: true runs Destroy, false runs only ReleaseNative.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        Destroy();
    }
    else
    {
        ReleaseNative();
    }
}
public void Dispose()
{
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}
}

public sealed partial class MasterModelObserver : IDisposable
{
/// <summary>
/// Native block for the master-model observer, used only by reset.
/// </summary>
private unsafe NativeInterop.Block16Record64* pPtr;

/// <summary>
/// Sends ptr to ResetMasterModelObserver together with this wrapper's block, keeping the wrapper
/// reachable until the call returns.
/// </summary>
public unsafe void reset(NativeMasterModelObserver* ptr)
{
    var @this = this.pPtr;
    NativeMethods.ResetMasterModelObserver(@this, ptr);
    GC.KeepAlive(this);
}

[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        Destroy();
    }
    else
    {
        ReleaseNative();
    }
}
public void Dispose()
{
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}
}

namespace ManagedUI.Interop {
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class MasterModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable {
        /// <summary>
        /// Owns the native master model; RawNativeModel reads it, Cleanup resets it and Dispose
        /// releases it last.
        /// </summary>
        protected readonly MasterModelHandle m_spNativeModel;

        private readonly MasterModelObserver m_spModelObserverImpl;

        private bool m_IsDisposed;

        private Action<ICommand> m_CommandDestroyer;

        /// <summary>
        /// Grows by one entry per registration, and nothing filters duplicates.
        /// </summary>
        private readonly List<Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Destroyers are never removed from the list, but repeats are harmless. Example: if
        /// PreviewSettings is set to A and then to B, two destroyers are registered. The first call
        /// here sets it to null, raises the change and disposes B; the second finds null equal to
        /// null and does nothing.
        /// </summary>
        private void Cleanup() {
            var value = m_CommandDestroyer;
            if (value != null) {
                value(null);
                m_CommandDestroyer = null;
            }
            foreach (var propertyDestroyer in m_PropertyDestroyers) {
                _ = propertyDestroyer.DynamicInvoke(new object[] { null });
            }
            // Runs only after every child has been set to null and disposed by its setter.
            m_spNativeModel.reset();
            if (!m_IsDisposed) {
                m_IsDisposed = true;
            }
        }

        public virtual event PropertyChangedEventHandler PropertyChanged {
            // Locks on this instance, so concurrent subscriptions cannot overwrite each other's
            // combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Combine(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_PropertyChanged = (PropertyChangedEventHandler)Delegate.Remove(m_PropertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        private PropertyChangedEventHandler m_PropertyChanged;

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1) {
            // A local copy guards against the handler list going null between the check and the
            // call.
            PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
            if (propertyChanged != null) {
                propertyChanged(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName) {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual bool HasErrors {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }

        public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Combine(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>)Delegate.Remove(m_ErrorsChanged, value);
                GC.KeepAlive(this);
            }
        }
        private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

        [SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1) {
            EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
            if (errorsChanged != null) {
                errorsChanged(value0, value1);
            }
        }

        /// <summary>
        /// Valid only until Cleanup resets m_spNativeModel.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IMasterModel* RawNativeModel {
            get {
                IMasterModel* result = this.m_spNativeModel.GetMasterModel();
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Wraps the native collection pointer in a new MasterModelReferenceViewModelCollection and
        /// passes it to setter. With the MasterModelReferences setter, that registers a destroyer,
        /// raises the change and disposes any previous collection.
        /// </summary>
        protected unsafe void PassReferenceCollection(Action<JobSetup.Interop.MachineGroupSetup.MasterModelReferenceViewModelCollection> setter, IMasterModelReferenceCollection* collection) {
            setter(new JobSetup.Interop.MachineGroupSetup.MasterModelReferenceViewModelCollection(collection));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Stored as a plain Delegate; Cleanup calls it later with a null collection.
        /// </summary>
        protected void RegisterReferenceCollectionDestroyer(Action<JobSetup.Interop.MachineGroupSetup.MasterModelReferenceViewModelCollection> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterPreviewSettingsDestroyer(Action<JobSetup.Interop.MachineGroupSetup.PreviewSettingsViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        protected void RegisterEngineeringDestroyer(Action<JobSetup.Interop.MachineGroupSetup.EngineeringInformationViewModel> setter) {
            m_PropertyDestroyers.Add(setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Combining onto a null field yields setter itself, and each later call appends. Example:
        /// registering RemoveAll and then Remove means one null call clears RemoveAllCommand first
        /// and RemoveCommand second.
        /// </summary>
        protected void RegisterCommandDestroyer(Action<ICommand> setter) {
            m_CommandDestroyer = (Action<ICommand>)Delegate.Combine(m_CommandDestroyer, setter);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The nested finally blocks still dispose the observer and handle if Cleanup throws.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                try
                {
                    Cleanup();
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
        public void Dispose() {
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public void RaiseErrorsChanged(string propertyName) {
            raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
public partial class MasterModelViewModel : MasterModelViewModelBase
{
private bool m_IsDisposed;

/// <summary>
/// Owned child; its setter disposes whichever object it replaces.
/// </summary>
private MasterModelReferenceViewModelCollection m_MasterModelReferences;

private PreviewSettingsViewModel m_PreviewSettings;

private EngineeringInformationViewModel m_EngineeringInformation;

public MasterModelReferenceViewModelCollection MasterModelReferences
{
    get
    {
        return m_MasterModelReferences;
    }
    // The destroyer is registered before the change check, so assigning the same non-null
    // collection again still adds a list entry.
    private set
    {
        if (value != null)
        {
            RegisterReferenceCollectionDestroyer(collection => MasterModelReferences = collection);
        }
        MasterModelReferenceViewModelCollection masterModelReferenceViewModelCollection = null;
        MasterModelReferenceViewModelCollection masterModelReferenceViewModelCollection2 = m_MasterModelReferences;
        // Compares references, so an equal but distinct collection still counts as a change.
        if (!((object)masterModelReferenceViewModelCollection2 == (object)value))
        {
            masterModelReferenceViewModelCollection = masterModelReferenceViewModelCollection2;
            m_MasterModelReferences = value;
            // The change is raised before the old collection is disposed, so listeners switch to
            // the new value while the old object is still intact.
            RaisePropertyChanged("MasterModelReferences");
            if (masterModelReferenceViewModelCollection != null)
            {
                        ((IDisposable)masterModelReferenceViewModelCollection).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

public PreviewSettingsViewModel PreviewSettings
{
    get
    {
        return m_PreviewSettings;
    }
    private set
    {
        // Registers a destroyer for every non-null value, including one equal to the current
        // value.
        if (value != null)
        {
            RegisterPreviewSettingsDestroyer(settings => PreviewSettings = settings);
        }
        PreviewSettingsViewModel previewSettingsViewModel = null;
        PreviewSettingsViewModel previewSettingsViewModel2 = m_PreviewSettings;
        // Only a different reference triggers the event and the disposal of the old settings.
        if (!((object)previewSettingsViewModel2 == (object)value))
        {
            previewSettingsViewModel = previewSettingsViewModel2;
            m_PreviewSettings = value;
            RaisePropertyChanged("PreviewSettings");
            if (previewSettingsViewModel != null)
            {
                ((IDisposable)previewSettingsViewModel).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

public EngineeringInformationViewModel EngineeringInformation
{
    get
    {
        return m_EngineeringInformation;
    }
    private set
    {
        // Registers the destroyer on every non-null assignment; Cleanup later calls it with null.
        if (value != null)
        {
            RegisterEngineeringDestroyer(information => EngineeringInformation = information);
        }
        EngineeringInformationViewModel engineeringInformationViewModel = null;
        EngineeringInformationViewModel engineeringInformationViewModel2 = m_EngineeringInformation;
        // Same reference means no event and no disposal.
        if (!((object)engineeringInformationViewModel2 == (object)value))
        {
            engineeringInformationViewModel = engineeringInformationViewModel2;
            m_EngineeringInformation = value;
            RaisePropertyChanged("EngineeringInformation");
            if (engineeringInformationViewModel != null)
            {
                ((IDisposable)engineeringInformationViewModel).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private bool m_IsMasterModelDefined;

public bool IsMasterModelDefined
{
    [return: MarshalAs(UnmanagedType.U1)]
    get
    {
        return m_IsMasterModelDefined;
    }
    [param: MarshalAs(UnmanagedType.U1)]
    private set
    {
        // Raises only on a real change; assigning true when it is already true raises nothing.
        if (m_IsMasterModelDefined != value)
        {
            m_IsMasterModelDefined = value;
            RaisePropertyChanged("IsMasterModelDefined");
        }
    }
}

private ICommand m_RemoveAllCommand;

[DisplayName("RemoveAll")]
public ICommand RemoveAllCommand
{
    get
    {
        return m_RemoveAllCommand;
    }
    // Commands go into the combined command delegate rather than the property list.
    private set
    {
        if (value != null)
        {
            RegisterCommandDestroyer(command => RemoveAllCommand = command);
        }
        ICommand value2 = null;
        ICommand removeAllCommand = m_RemoveAllCommand;
        // Both sides are ICommand, so == compares references.
        if (!(removeAllCommand == value))
        {
            value2 = removeAllCommand;
            m_RemoveAllCommand = value;
            RaisePropertyChanged("RemoveAllCommand");
            // A replaced command is disposed only if it implements IDisposable; otherwise it is
            // just dropped.
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private ICommand m_RemoveCommand;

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
            // Cleanup's single null call on the combined delegate runs this lambda and sets the
            // command to null.
            RegisterCommandDestroyer(command => RemoveCommand = command);
        }
        ICommand value2 = null;
        ICommand removeCommand = m_RemoveCommand;
        if (!(removeCommand == value))
        {
            value2 = removeCommand;
            m_RemoveCommand = value;
            RaisePropertyChanged("RemoveCommand");
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private ICommand m_AddFromLevelCommand;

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
            // Each non-null assignment appends another lambda to the combined delegate; later null
            // calls find nothing to change.
            RegisterCommandDestroyer(command => AddFromLevelCommand = command);
        }
        ICommand value2 = null;
        ICommand addFromLevelCommand = m_AddFromLevelCommand;
        if (!(addFromLevelCommand == value))
        {
            value2 = addFromLevelCommand;
            m_AddFromLevelCommand = value;
            RaisePropertyChanged("AddFromLevelCommand");
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private ICommand m_AddFromFileCommand;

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
            RegisterCommandDestroyer(command => AddFromFileCommand = command);
        }
        ICommand value2 = null;
        ICommand addFromFileCommand = m_AddFromFileCommand;
        if (!(addFromFileCommand == value))
        {
            value2 = addFromFileCommand;
            m_AddFromFileCommand = value;
            RaisePropertyChanged("AddFromFileCommand");
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private ICommand m_AddFromSelectionCommand;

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
            RegisterCommandDestroyer(command => AddFromSelectionCommand = command);
        }
        ICommand value2 = null;
        ICommand addFromSelectionCommand = m_AddFromSelectionCommand;
        if (!(addFromSelectionCommand == value))
        {
            value2 = addFromSelectionCommand;
            m_AddFromSelectionCommand = value;
            RaisePropertyChanged("AddFromSelectionCommand");
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

private ICommand m_EditSelectionCommand;

[DisplayName("EditSelection")]
public ICommand EditSelectionCommand
{
    get
    {
        return m_EditSelectionCommand;
    }
    private set
    {
        if (value != null)
        {
            RegisterCommandDestroyer(command => EditSelectionCommand = command);
        }
        ICommand value2 = null;
        ICommand editSelectionCommand = m_EditSelectionCommand;
        if (!(editSelectionCommand == value))
        {
            value2 = editSelectionCommand;
            m_EditSelectionCommand = value;
            RaisePropertyChanged("EditSelectionCommand");
            if (value2 is IDisposable)
            {
                ((IDisposable)value2).Dispose();
            }
        }
        GC.KeepAlive(this);
    }
}

/// <summary>
/// Recomputes the flag from the current count. Example: removing the last reference makes Count 0,
/// so the flag goes from true to false with one event; adding a reference while it is already true
/// raises none. This reads m_MasterModelReferences, so it needs a non-null collection.
/// </summary>
private void OnMasterModelReferencesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
{
    IsMasterModelDefined = m_MasterModelReferences.Count > 0;
    GC.KeepAlive(this);
}

/// <summary>
/// Same pattern as MasterModelReferenceViewModel: set the local flag, then always run base disposal
/// in a finally block.
/// </summary>
[HandleProcessCorruptedStateExceptions]
protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        try
        {
            if (!m_IsDisposed)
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
public sealed partial class StockReferenceHandle : IDisposable
{
/// <summary>
/// Native block whose first pointer-sized field holds the IStockReference pointer.
/// </summary>
private unsafe NativeInterop.Block16Record29* pPtr;

/// <summary>
/// Dereferences pPtr as a pointer to a pointer; the block must still be live when this is called.
/// </summary>
public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockReference* GetStockReference()
{
    var @this = this.pPtr;
    IStockReference* result = *(IStockReference**)@this;
    GC.KeepAlive(this);
    return result;
}

/// <summary>
/// Performs the same read as GetStockReference, under the member-access special name.
/// </summary>
[SpecialName] public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IStockReference* op_MemberSelection()
{
    var @this = this.pPtr;
    IStockReference* result = *(IStockReference**)@this;
    GC.KeepAlive(this);
    return result;
}

/// <summary>
/// Resets the native stock reference, keeping this wrapper reachable for the duration of the call.
/// </summary>
public unsafe void reset()
{
    var @this = this.pPtr;
    NativeMethods.ResetStockReference(@this);
    GC.KeepAlive(this);
}

[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        Destroy();
    }
    else
    {
        ReleaseNative();
    }
}
public void Dispose()
{
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}
}

public sealed partial class ObserverHandle : IDisposable
{
/// <summary>
/// Native token block passed to ResetObserver.
/// </summary>
private unsafe NativeInterop.NativeToken* pPtr;

/// <summary>
/// Hands ptr to ResetObserver together with this wrapper's block, keeping the wrapper reachable
/// until the native call returns.
/// </summary>
public unsafe void reset(NativeObserver* ptr)
{
    var @this = this.pPtr;
    NativeMethods.ResetObserver(@this, ptr);
    GC.KeepAlive(this);
}

[HandleProcessCorruptedStateExceptions]
protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
{
    if (disposing)
    {
        Destroy();
    }
    else
    {
        ReleaseNative();
    }
}
public void Dispose()
{
    Dispose(disposing: true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
}
}
