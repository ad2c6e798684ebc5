/*
 * Wraps native preview-settings objects for a data-bound UI. Small handle classes each hold a
 * pointer to a native block, read the native interface pointer stored in its first word, and
 * release it through Module1 or their own helpers. Two view-model bases each own a native model
 * handle and an observer handle, raise PropertyChanged and ErrorsChanged, and collect "destroyer"
 * delegates registered by the private setters of derived classes. On Dispose, Destroy calls each
 * destroyer with null, which sets every child property to null and disposes the old value. It then
 * resets the native model, and the observer and model handles are disposed last, in that order.
 * The native-object and native-model handles allocate a 16-byte holder and free it again if
 * construction throws.
 */
namespace msclr.interop
{
    /// <summary>
    /// Base class of both string and buffer handle types; its only state is the static flag below.
    /// </summary>
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// Static, so one value is shared by every instance of every subclass; it starts as true
        /// and nothing here changes it.
        /// </summary>
        public static bool _Needs_Context = true;
    }

    /// <summary>
    /// Owns a raw sbyte pointer and hands it to Module1.FreeMemory when disposed, whichever way
    /// Dispose(bool) is reached.
    /// </summary>
    internal class NativeBufferHandle : context_node_base, System.IDisposable
    {
        private unsafe sbyte* _ptr;

        /// <summary>
        /// Used on the explicit Dispose path; it has the same body as the debug helper below.
        /// </summary>
        private unsafe void ClearDataMember()
        {
            Module1.FreeMemory((void*)_ptr);
            // KeepAlive holds this instance reachable until the native free has returned, so the
            // collector cannot treat it as dead while _ptr is still in use.
            System.GC.KeepAlive(this);
        }

        private unsafe void ClearDataMemberDebugHelper()
        {
            Module1.FreeMemory((void*)_ptr);
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches end in the same FreeMemory call on _ptr; the flag only selects which
            // helper makes it.
            if (disposing)
            {
                ClearDataMember();
            }
            else
            {
                ClearDataMemberDebugHelper();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the native memory is already released, so the collector is
            // told not to run finalization for this instance.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Owns an unmanaged UTF-16 copy of a managed string and frees it with FreeHGlobal on disposal.
    /// </summary>
    internal class HGlobalStringHandle : context_node_base, System.IDisposable
    {
        private System.IntPtr _ip;

        /// <summary>
        /// The caller passes the address of its own char* slot; on return that slot points into
        /// memory this handle owns, so the pointer is valid only until the handle is disposed.
        /// </summary>
        public unsafe HGlobalStringHandle(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni copies the string as null-terminated UTF-16 into memory from the
            // global heap; for a null string it returns IntPtr.Zero and allocates nothing.
            System.IntPtr tempIP = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(_from_object);
            _ip = tempIP;
            *_to_object = (char*)_ip.ToPointer();
            System.GC.KeepAlive(this);
        }

        private void free()
        {
            // The Zero check covers the null-string case from the constructor, where there is
            // nothing to free.
            if (_ip != System.IntPtr.Zero)
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(_ip);
            }
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // Both branches make the same call, so explicit disposal and the non-disposing path
            // release the memory identically.
            if (disposing)
            {
                free();
            }
            else
            {
                free();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Collects objects that must be released together and disposes them as a group when the
    /// context is disposed.
    /// </summary>
    internal class marshal_context : System.IDisposable
    {
        /// <summary>
        /// The reference is readonly but the list is not; entries are added elsewhere and only read
        /// here.
        /// </summary>
        internal readonly System.Collections.Generic.LinkedList<object> _clean_up_list;

        public marshal_context()
        {
            _clean_up_list = new System.Collections.Generic.LinkedList<object>();
        }

        private void cleanup()
        {
            // Entries are visited in insertion order; any entry that does not implement
            // IDisposable is skipped without error.
            foreach (object item in _clean_up_list)
            {
                System.IDisposable i = item as System.IDisposable;
                if (i != null)
                {
                    i.Dispose();
                }
            }
            System.GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released, so the entries are only cleaned up through
            // an explicit Dispose.
            if (disposing)
            {
                cleanup();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

public sealed partial class PreviewSettingsPointer : System.IDisposable
{
    /// <summary>
    /// Points to a native block whose first pointer-sized word holds the IPreviewSettings interface
    /// pointer.
    /// </summary>
    private unsafe NativeInterop.Block16Record20* pPtr;

    /// <summary>
    /// Returns the interface pointer by reading the first word of the block at pPtr; the block is
    /// not copied.
    /// </summary>
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* GetNativePointer()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* result = *(Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Performs the same read as GetNativePointer, exposed under the member-selection operator name
    /// so callers can reach native members through the handle.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* op_MemberSelection()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* result = *(Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Hands pPtr to Module1.gfo. NativeModelViewModel.Destroy calls this after all child
    /// properties have been released.
    /// </summary>
    public unsafe void reset()
    {
        Module1.gfo(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose calls kck; the non-disposing path calls kcj instead.
        if (disposing)
        {
            kck();
        }
        else
        {
            kcj();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

public sealed partial class ModelObserverHandle : System.IDisposable
{
    /// <summary>
    /// Pointer to the native block behind the model observer; NativeModelViewModel disposes this
    /// handle before the native model handle.
    /// </summary>
    private unsafe NativeInterop.Block16Record72* pPtr;

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        if (disposing)
        {
            kcm();
        }
        else
        {
            kcl();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Passes both the held block and the new afl pointer to Module1.jjt; this handle keeps no
    /// other state.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.afl* ptr)
    {
        Module1.jjt(pPtr, ptr);
        System.GC.KeepAlive(this);
    }
}

namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class NativeModelViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; it is null until the first handler is added.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Handle to the native preview settings. Destroy resets it, and it is disposed last, after
        /// the observer.
        /// </summary>
        protected readonly global::PreviewSettingsPointer m_spNativeModel;
        /// <summary>
        /// Disposed before m_spNativeModel in Dispose(bool), even if Destroy throws.
        /// </summary>
        private readonly global::ModelObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        /// <summary>
        /// A single multicast delegate that combines every command setter registered by derived
        /// classes, so one call with null clears them all.
        /// </summary>
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Holds property setters of differing delegate types, so it is typed as Delegate and
        /// invoked through reflection in Destroy.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// The order is fixed: commands are cleared first, then properties, then the native model
        /// is reset, so no child outlives the native object it wraps.
        /// </summary>
        private void Destroy()
        {
            if (m_CommandDestroyer != null)
            {
                // Calls each registered command setter with null, in registration order. Each
                // setter stores null, raises PropertyChanged and disposes the old command if it is
                // IDisposable. The field is cleared afterwards so a second Destroy does not repeat
                // this.
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (System.Delegate iter in m_PropertyDestroyers)
            {
                object[] temp = new object[1];
                temp[0] = null;
                // DynamicInvoke is needed because the entries have differing delegate types.
                // Example: if Isolate was registered once, setter(null) skips registration because
                // the value is null, finds a non-null field, stores null, raises "Isolate" and
                // disposes the old child. If it was registered twice, the second call finds the
                // field already null and does nothing. Because a null argument never registers,
                // the list is not modified during this loop.
                iter.DynamicInvoke(temp);
            }

            // Runs only after every child view model and command has been released, so none of
            // them still refers to the native object when it is reset.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized takes the instance lock, so concurrent add and remove calls cannot lose
            // a handler while combining delegates.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChangedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChangedHandler, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // Copying the handler to a local means a remove on another thread between the null
            // check and the call cannot cause a null invocation.
            System.ComponentModel.PropertyChangedEventHandler __tev = m_PropertyChangedHandler;
            if (__tev != null)
            {
                __tev(value0, value1);
            }
        }

        /// <summary>
        /// Always passes this view model as the sender, with the given name unchanged.
        /// </summary>
        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// There is no setter, so its value can only be assigned in a constructor.
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChangedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChangedHandler, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> __tev = m_ErrorsChangedHandler;
            if (__tev != null)
            {
                __tev(value0, value1);
            }
        }

        /// <summary>
        /// Forwards to the native model handle and returns the same interface pointer that handle
        /// reads from its block.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* RawNativeModel
        {
            get
            {
                Cnc.JobSetup.MachineGroupSetup.Observable.IPreviewSettings* result = m_spNativeModel.GetNativePointer();
                System.GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Every call appends a new entry, including repeats for the same property; Destroy relies
        /// on repeated null calls doing nothing.
        /// </summary>
        protected void RegisterPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        protected void RegisterCommandDestroyer(System.Action<System.Windows.Input.ICommand> setter)
        {
            // Combine appends to the multicast chain, so a setter registered twice runs twice; the
            // second run sees null already stored and does nothing.
            m_CommandDestroyer = (System.Action<System.Windows.Input.ICommand>)System.Delegate.Combine(m_CommandDestroyer, setter);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The nested finally blocks make sure the observer handle is disposed even if Destroy
            // throws, and the model handle even if the observer's Dispose throws. With disposing
            // false nothing is released here.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((System.IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Raises ErrorsChanged with this view model as sender for the named property.
        /// </summary>
        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class PreviewSettingsViewModel : ManagedUI.Interop.NativeModelViewModel
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name; each class tracks only its
        /// own state.
        /// </summary>
        private bool m_IsDisposed;
        private ManagedUI.Interop.EditableBoolViewModel m_Isolate;
        private ManagedUI.Interop.EditableBoolViewModel m_ChangeColor;
        private ManagedUI.Interop.EditableBoolViewModel m_ChangeRemainderColor;
        private System.Windows.Input.ICommand m_SelectModelColorCommand;
        private System.Windows.Input.ICommand m_SelectRemainderColorCommand;

        /// <summary>
        /// Only sets this class's flag. The child properties are released by the base class's
        /// Destroy through the registered destroyers.
        /// </summary>
        private void Destroy()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Child boolean view model. This view model owns the current value and disposes it when it
        /// is replaced or destroyed.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel Isolate
        {
            get
            {
                return m_Isolate;
            }
            private set
            {
                // Only non-null values register a destroyer. A destroyer calls this setter with
                // null, which therefore never adds to the list while Destroy is looping over it.
                if ((object)value != null)
                {
                    RegisterPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(x => Isolate = x));
                }

                ManagedUI.Interop.EditableBoolViewModel temp = m_Isolate;
                // The object casts force a reference comparison, so any equality operator on
                // EditableBoolViewModel is bypassed and only a different instance counts as a
                // change.
                if ((object)temp != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = temp;
                    m_Isolate = value;
                    // The event is raised before the old value is disposed, so listeners see the
                    // new value while the old child still exists.
                    RaisePropertyChanged("Isolate");

                    // The replaced child is disposed here, so a value must not be shared with
                    // anything that still uses it after replacement.
                    if ((object)old != null)
                    {
                        ((System.IDisposable)old).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same ownership and notification pattern as Isolate, with its own backing field and
        /// property name.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel ChangeColor
        {
            get
            {
                return m_ChangeColor;
            }
            private set
            {
                if ((object)value != null)
                {
                    RegisterPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(x => ChangeColor = x));
                }

                ManagedUI.Interop.EditableBoolViewModel temp = m_ChangeColor;
                if ((object)temp != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = temp;
                    m_ChangeColor = value;
                    RaisePropertyChanged("ChangeColor");

                    if ((object)old != null)
                    {
                        ((System.IDisposable)old).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same ownership and notification pattern as Isolate, with its own backing field and
        /// property name.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel ChangeRemainderColor
        {
            get
            {
                return m_ChangeRemainderColor;
            }
            private set
            {
                if ((object)value != null)
                {
                    RegisterPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(x => ChangeRemainderColor = x));
                }

                ManagedUI.Interop.EditableBoolViewModel temp = m_ChangeRemainderColor;
                if ((object)temp != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = temp;
                    m_ChangeRemainderColor = value;
                    RaisePropertyChanged("ChangeRemainderColor");

                    if ((object)old != null)
                    {
                        ((System.IDisposable)old).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// The display name drops the "Command" suffix, but PropertyChanged still uses the full
        /// property name.
        /// </summary>
        [System.ComponentModel.DisplayName("SelectModelColor")]
        public System.Windows.Input.ICommand SelectModelColorCommand
        {
            get
            {
                return m_SelectModelColorCommand;
            }
            private set
            {
                // Adds this setter to the shared multicast command destroyer, so Destroy clears it
                // together with the other command.
                if (value != null)
                {
                    RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(x => SelectModelColorCommand = x));
                }

                System.Windows.Input.ICommand temp = m_SelectModelColorCommand;
                if ((object)temp != (object)value)
                {
                    System.Windows.Input.ICommand old = temp;
                    m_SelectModelColorCommand = value;
                    RaisePropertyChanged("SelectModelColorCommand");

                    // An ICommand need not implement IDisposable, so the old command is disposed
                    // only when it does.
                    System.IDisposable disposable = old as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as SelectModelColorCommand, with its own field and property name.
        /// </summary>
        [System.ComponentModel.DisplayName("SelectRemainderColor")]
        public System.Windows.Input.ICommand SelectRemainderColorCommand
        {
            get
            {
                return m_SelectRemainderColorCommand;
            }
            private set
            {
                if (value != null)
                {
                    RegisterCommandDestroyer(new System.Action<System.Windows.Input.ICommand>(x => SelectRemainderColorCommand = x));
                }

                System.Windows.Input.ICommand temp = m_SelectRemainderColorCommand;
                if ((object)temp != (object)value)
                {
                    System.Windows.Input.ICommand old = temp;
                    m_SelectRemainderColorCommand = value;
                    RaisePropertyChanged("SelectRemainderColorCommand");

                    System.IDisposable disposable = old as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Destroy runs first, and base.Dispose(true) runs in a finally block so the native
            // handles are released even if Destroy throws. With disposing false the base class
            // releases nothing.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

public sealed partial class FixturePreviewPointer : System.IDisposable
{
    /// <summary>
    /// Points to a native block whose first word holds the IFixturePreviewSettings interface
    /// pointer; this mirrors PreviewSettingsPointer.
    /// </summary>
    private unsafe NativeInterop.Block16Record07* pPtr;

    /// <summary>
    /// Reads the interface pointer from the first word of the block at pPtr.
    /// </summary>
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* GetNativePointer()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* result = *(Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* op_MemberSelection()
    {
        Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* result = *(Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Hands pPtr to Module1.gfn; FixtureNativeViewModel.Destroy calls this once the child
    /// properties have been released.
    /// </summary>
    public unsafe void reset()
    {
        Module1.gfn(pPtr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose calls kcw; the non-disposing path calls kcv.
        if (disposing)
        {
            kcw();
        }
        else
        {
            kcv();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

public sealed partial class FixtureObserverHandle : System.IDisposable
{
    /// <summary>
    /// Pointer to the native fixture observer block; FixtureNativeViewModel disposes this handle
    /// before the fixture model handle.
    /// </summary>
    private unsafe NativeInterop.Block16Record59* pPtr;

    /// <summary>
    /// Passes the held block and the new bt pointer to Module1.ghb.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.bt* ptr)
    {
        Module1.ghb(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose calls kcy; the non-disposing path calls kcx.
        if (disposing)
        {
            kcy();
        }
        else
        {
            kcx();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

namespace ManagedUI.Interop
{
    [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public partial class FixtureNativeViewModel : System.ComponentModel.INotifyPropertyChanged, System.ComponentModel.INotifyDataErrorInfo, System.IDisposable
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; it is null until the first handler is added.
        /// </summary>
        private System.ComponentModel.PropertyChangedEventHandler m_PropertyChangedHandler;
        private System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> m_ErrorsChangedHandler;
        /// <summary>
        /// Handle to the native fixture settings. Destroy resets it, and it is disposed after the
        /// observer handle.
        /// </summary>
        protected readonly global::FixturePreviewPointer m_spNativeModel;
        /// <summary>
        /// Disposed before m_spNativeModel, even if Destroy throws.
        /// </summary>
        private readonly global::FixtureObserverHandle m_spModelObserverImpl;
        private bool m_IsDisposed;
        private System.Action<System.Windows.Input.ICommand> m_CommandDestroyer;
        /// <summary>
        /// Can hold both EditableBoolViewModel setters and PreviewSettingsViewModel setters, which
        /// is why the list is typed as Delegate.
        /// </summary>
        private readonly System.Collections.Generic.List<System.Delegate> m_PropertyDestroyers;

        /// <summary>
        /// Same release order as NativeModelViewModel.Destroy: commands first, then properties,
        /// then the native model is reset.
        /// </summary>
        private void Destroy()
        {
            if (m_CommandDestroyer != null)
            {
                m_CommandDestroyer(null);
                m_CommandDestroyer = null;
            }

            foreach (System.Delegate iter in m_PropertyDestroyers)
            {
                object[] temp = new object[1];
                temp[0] = null;
                // For the CommonSettings destroyer, the null argument makes the setter dispose the
                // child PreviewSettingsViewModel, which runs that child's own full dispose chain
                // and releases its native handles.
                iter.DynamicInvoke(temp);
            }

            // Reset only after every child, including the nested settings view model, has been
            // released.
            m_spNativeModel.reset();

            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(m_PropertyChangedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_PropertyChangedHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(m_PropertyChangedHandler, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object value0, System.ComponentModel.PropertyChangedEventArgs value1)
        {
            // The local copy prevents a null invocation if the last handler is removed
            // concurrently.
            System.ComponentModel.PropertyChangedEventHandler __tev = m_PropertyChangedHandler;
            if (__tev != null)
            {
                __tev(value0, value1);
            }
        }

        public virtual void RaisePropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// There is no setter, so its value can only be assigned in a constructor.
        /// </summary>
        public virtual bool HasErrors
        {
            get;
        }

        public virtual event System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> ErrorsChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Combine(m_ErrorsChangedHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                m_ErrorsChangedHandler = (System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs>)System.Delegate.Remove(m_ErrorsChangedHandler, value);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_ErrorsChanged(object value0, System.ComponentModel.DataErrorsChangedEventArgs value1)
        {
            System.EventHandler<System.ComponentModel.DataErrorsChangedEventArgs> __tev = m_ErrorsChangedHandler;
            if (__tev != null)
            {
                __tev(value0, value1);
            }
        }

        public void RaiseErrorsChanged(string propertyName)
        {
            raise_ErrorsChanged(this, new System.ComponentModel.DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Forwards to the fixture model handle and returns its first-word interface pointer.
        /// </summary>
        public unsafe Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* RawNativeModel
        {
            get
            {
                Cnc.JobSetup.MachineGroupSetup.Observable.IFixturePreviewSettings* result = m_spNativeModel.GetNativePointer();
                System.GC.KeepAlive(this);
                return result;
            }
        }

        protected void RegisterPropertyDestroyer(System.Action<EditableBoolViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        /// <summary>
        /// Lets a derived class register a setter for a nested PreviewSettingsViewModel, so Destroy
        /// disposes that child too.
        /// </summary>
        protected void RegisterViewModelDestroyer(System.Action<global::JobSetup.Interop.MachineGroupSetup.PreviewSettingsViewModel> setter)
        {
            m_PropertyDestroyers.Add(setter);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // The nested finally blocks release the observer, then the model handle, whatever
            // fails earlier. Nothing is released when disposing is false.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    try
                    {
                        ((System.IDisposable)m_spModelObserverImpl).Dispose();
                    }
                    finally
                    {
                        ((System.IDisposable)m_spNativeModel).Dispose();
                    }
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class FixturePreviewSettingsViewModel : ManagedUI.Interop.FixtureNativeViewModel
    {
        /// <summary>
        /// Separate from the base class's private flag of the same name.
        /// </summary>
        private bool m_IsDisposed;
        private ManagedUI.Interop.EditableBoolViewModel m_ShowWireframe;
        private PreviewSettingsViewModel m_CommonSettings;
        /// <summary>
        /// A plain bool with no native link and no destroyer; nothing is released for it.
        /// </summary>
        private bool m_IsContentEnabled;

        /// <summary>
        /// Only sets this class's flag; the children are released by the base class's Destroy.
        /// </summary>
        private void Destroy()
        {
            if (!m_IsDisposed)
            {
                m_IsDisposed = true;
            }
        }

        /// <summary>
        /// Same ownership pattern as Isolate: a non-null value registers a destroyer, and a
        /// replaced value is disposed after notification.
        /// </summary>
        public ManagedUI.Interop.EditableBoolViewModel ShowWireframe
        {
            get
            {
                return m_ShowWireframe;
            }
            private set
            {
                if ((object)value != null)
                {
                    RegisterPropertyDestroyer(new System.Action<ManagedUI.Interop.EditableBoolViewModel>(x => ShowWireframe = x));
                }

                ManagedUI.Interop.EditableBoolViewModel temp = m_ShowWireframe;
                if ((object)temp != (object)value)
                {
                    ManagedUI.Interop.EditableBoolViewModel old = temp;
                    m_ShowWireframe = value;
                    RaisePropertyChanged("ShowWireframe");

                    if ((object)old != null)
                    {
                        ((System.IDisposable)old).Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Nested settings view model owned by this one. Replacing it disposes the previous child
        /// together with its native handles.
        /// </summary>
        public PreviewSettingsViewModel CommonSettings
        {
            get
            {
                return m_CommonSettings;
            }
            private set
            {
                if (value != null)
                {
                    // Registers through RegisterViewModelDestroyer because this setter takes a
                    // PreviewSettingsViewModel, not an EditableBoolViewModel.
                    RegisterViewModelDestroyer(new System.Action<PreviewSettingsViewModel>(x => CommonSettings = x));
                }

                PreviewSettingsViewModel temp = m_CommonSettings;
                if ((object)temp != (object)value)
                {
                    PreviewSettingsViewModel old = temp;
                    m_CommonSettings = value;
                    RaisePropertyChanged("CommonSettings");

                    // Disposing the old child runs its Dispose(true), which releases its boolean
                    // children, resets its native model and disposes its own handles.
                    if (old != null)
                    {
                        ((System.IDisposable)old).Dispose();
                    }
                }
            }
        }

        public bool IsContentEnabled
        {
            get
            {
                return m_IsContentEnabled;
            }
            set
            {
                // Raises only on a real change. For example, going from false to true raises
                // "IsContentEnabled" once, and setting true again raises nothing.
                if (m_IsContentEnabled != value)
                {
                    m_IsContentEnabled = value;
                    RaisePropertyChanged("IsContentEnabled");
                }
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(bool disposing)
        {
            // Destroy runs first, and base.Dispose(true) runs in a finally block so native release
            // still happens if Destroy throws.
            if (disposing)
            {
                try
                {
                    Destroy();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

public sealed partial class NativeObjectHandle : System.IDisposable
{
    /// <summary>
    /// Points to a 16-byte native holder built by Module1.goo around a NativeStorageBlock.
    /// </summary>
    private unsafe NativeInterop.NativeLink* pPtr;

    /// <summary>
    /// Builds the holder in three steps: allocate it, construct it, and free it if construction
    /// fails.
    /// </summary>
    public unsafe NativeObjectHandle(NativeInterop.NativeStorageBlock* t)
    {
        // The size of 16 must match the size passed to delete below, so both change together.
        NativeInterop.NativeLink* _Val = (NativeInterop.NativeLink*)Module1.NativeAllocate(16ul);
        bool constructed = false;
        NativeInterop.NativeLink* result;
        try
        {
            // If the allocation returns null, goo is skipped and the handle ends up holding a null
            // pointer.
            result = _Val != null ? Module1.goo(_Val, t) : null;
            constructed = true;
        }
        finally
        {
            // If goo throws, constructed stays false, so the 16 bytes are freed here and the
            // exception leaves the constructor before pPtr is assigned.
            if (!constructed)
            {
                Module1.delete((void*)_Val, 16ul);
            }
        }
        pPtr = result;
        System.GC.KeepAlive(this);
    }

    /// <summary>
    /// Reads the NativeStorageBlock pointer stored in the first word of the holder.
    /// </summary>
    public unsafe NativeInterop.NativeStorageBlock* GetNativePointer()
    {
        NativeInterop.NativeStorageBlock* result = *(NativeInterop.NativeStorageBlock**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// The assignment builds a fresh holder with the same allocate, construct and free-on-failure
    /// pattern as the constructor, frees the holder it replaces and then overwrites pPtr.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeObjectHandle op_Assign(NativeInterop.NativeStorageBlock* ptr)
    {
        NativeInterop.NativeLink* _Val = (NativeInterop.NativeLink*)Module1.NativeAllocate(16ul);
        bool constructed = false;
        NativeInterop.NativeLink* result;
        try
        {
            result = _Val != null ? Module1.goo(_Val, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)_Val, 16ul);
            }
        }
        // kha runs only after the new holder has been built. If goo throws, the exception leaves
        // before this line and pPtr still refers to the old holder.
        kha();
        pPtr = result;
        System.GC.KeepAlive(this);
        // Returns this instance so assignments can be chained.
        return this;
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose calls khb; the non-disposing path calls kha, the same call op_Assign
        // makes before replacing pPtr.
        if (disposing)
        {
            khb();
        }
        else
        {
            kha();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}

public sealed partial class NativeModelHandle : System.IDisposable
{
    /// <summary>
    /// Points to a 16-byte native holder built by Module1.gon around an fm pointer.
    /// </summary>
    private unsafe NativeInterop.Block16Record51* pPtr;

    /// <summary>
    /// Uses the same allocate, construct and free-on-failure pattern as
    /// NativeObjectHandle.op_Assign, with gon as the constructor and khc run before pPtr is
    /// overwritten.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe NativeModelHandle op_Assign(ManagedUI.Interop.fm* ptr)
    {
        NativeInterop.Block16Record51* _Val = (NativeInterop.Block16Record51*)Module1.NativeAllocate(16ul);
        bool constructed = false;
        NativeInterop.Block16Record51* result;
        try
        {
            result = _Val != null ? Module1.gon(_Val, ptr) : null;
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                Module1.delete((void*)_Val, 16ul);
            }
        }
        // Reached only when gon succeeded, so a failed construction leaves the current holder
        // untouched.
        khc();
        pPtr = result;
        System.GC.KeepAlive(this);
        return this;
    }

    /// <summary>
    /// Reads the fm pointer stored in the first word of the holder.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public unsafe ManagedUI.Interop.fm* op_MemberSelection()
    {
        ManagedUI.Interop.fm* result = *(ManagedUI.Interop.fm**)pPtr;
        System.GC.KeepAlive(this);
        return result;
    }

    /// <summary>
    /// Passes the held holder and the new fm pointer to Module1.gom.
    /// </summary>
    public unsafe void reset(ManagedUI.Interop.fm* ptr)
    {
        Module1.gom(pPtr, ptr);
        System.GC.KeepAlive(this);
    }

    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose(bool disposing)
    {
        // An explicit Dispose calls khd; the non-disposing path calls khc, the same call op_Assign
        // makes before replacing pPtr.
        if (disposing)
        {
            khd();
        }
        else
        {
            khc();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }
}
