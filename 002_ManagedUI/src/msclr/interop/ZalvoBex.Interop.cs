/*
 * Wraps native chain and color reference objects in managed handles, view models and read-only
 * observable collections for UI binding. The small holder classes each keep a pointer to a 16-byte
 * native record that is allocated with Module1.@new and built by a Module1 construct call, and
 * their getters read the first pointer-sized field of that record. The model base classes pair a
 * reference handle with an observer handle and raise PropertyChanged and ErrorsChanged. When
 * disposed, they run destroyer callbacks, reset the native reference, and then dispose the
 * observer and the handle. The collection bases hold a wrapping box and a collection observer, and
 * on disposal they detach the observer and dispose each item. Many methods end with
 * GC.KeepAlive(this) so the wrapper stays reachable, and cannot be finalized, while its native
 * pointer is still being used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;
using ZalvoBex.Interop.Chaining;
using ZalvoBex.Interop.Color;

namespace msclr.interop
{
  /// <summary>
  /// Holds a static, non-readonly flag that every derived context node shares.
  /// </summary>
  internal class context_node_base
  {
    public static bool _Needs_Context = true;
  }

  /// <summary>
  /// Gathers objects whose release is put off until the context itself is disposed.
  /// </summary>
  internal class marshal_context : global::System.IDisposable
  {
    public marshal_context()
    {
    }

    /// <summary>
    /// Entries are visited in insertion order when the context is disposed, and entries that are
    /// not IDisposable are passed over.
    /// </summary>
    internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

    /// <summary>
    /// Only the disposing path releases the entries. A call with disposing false does nothing here.
    /// </summary>
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        CleanUp();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Finalization is suppressed because the entries are already released, and KeepAlive keeps
      // the instance reachable until Dispose returns.
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Walks the list once and disposes each IDisposable entry. The list is not emptied afterwards,
    /// and an exception from one entry's Dispose ends the walk before the later entries are
    /// reached.
    /// </summary>
    private void CleanUp()
    {
      IDisposable val;
      LinkedList<object>.Enumerator enumerator = _clean_up_list.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          object current = enumerator.Current;
          val = current as IDisposable;
          if (val != null)
          {
            val.Dispose();
          }
        }
        while (enumerator.MoveNext());
      }
      GC.KeepAlive(this);
    }
  }

  internal class NativeHandleHolder : context_node_base, global::System.IDisposable
  {
    /// <summary>
    /// Native buffer that both release paths hand to Module1.DeleteNativeBuffer.
    /// </summary>
    private unsafe sbyte* _ptr;

    /// <summary>
    /// Makes the same Module1.DeleteNativeBuffer call as Cleanup.
    /// </summary>
    private unsafe void MarshalBack()
    {
      Module1.DeleteNativeBuffer((void*)_ptr);
      GC.KeepAlive(this);
    }

    private unsafe void Cleanup()
    {
      Module1.DeleteNativeBuffer((void*)_ptr);
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Both branches free _ptr through Module1.DeleteNativeBuffer. The disposing path does it
    /// inline, and the finalizer path goes through Cleanup.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual unsafe void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        Module1.DeleteNativeBuffer((void*)_ptr);
        GC.KeepAlive(this);
        return;
      }
      Cleanup();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }

  internal class HGlobalStringContext : context_node_base, global::System.IDisposable
  {
    /// <summary>
    /// Unmanaged copy of the string. It is IntPtr.Zero when StringToHGlobalUni was given null.
    /// </summary>
    private IntPtr _ip;

    /// <summary>
    /// Copies the string into unmanaged memory as null-terminated UTF-16 and writes that address
    /// through _to_object. The caller's pointer then refers to memory this context owns, and it
    /// stays valid only until Dispose. A null string yields IntPtr.Zero, so the caller receives a
    /// null pointer and nothing is freed later.
    /// </summary>
    public unsafe HGlobalStringContext(char** _to_object, string _from_object)
    {
      char* ptr = (char*)(long)Marshal.StringToHGlobalUni(_from_object);
      _ip = new IntPtr(ptr);
      *_to_object = (char*)_ip.ToPointer();
      GC.KeepAlive(this);
    }

    private void Cleanup()
    {
      FreeString();
    }

    /// <summary>
    /// The zero check skips FreeHGlobal when the string was null.
    /// </summary>
    private void FreeString()
    {
      if (_ip != IntPtr.Zero)
      {
        Marshal.FreeHGlobal(_ip);
      }
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        FreeString();
        return;
      }
      Cleanup();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

public sealed partial class ChainReferenceHandle : global::System.IDisposable
{
  /// <summary>
  /// Native holder record. Its first 8 bytes hold the IChainReference pointer that GetReference and
  /// op_MemberSelection read.
  /// </summary>
  private unsafe std.PublicRecord16_04* pPtr;

  /// <summary>
  /// Reads the first 64-bit field of the record as the reference pointer. pPtr is dereferenced
  /// without a null check, so it must point to a constructed record.
  /// </summary>
  public unsafe IChainReference* GetReference()
  {
    IChainReference* result = (IChainReference*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Performs the same read as GetReference and serves as the member-selection form.
  /// </summary>
  [SpecialName]
  public unsafe IChainReference* op_MemberSelection()
  {
    IChainReference* result = (IChainReference*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Passes the record to Module1.ReleaseChainReference. ChainReferenceModelBase.Cleanup calls this
  /// before the handle itself is disposed.
  /// </summary>
  public unsafe void reset()
  {
    Module1.ReleaseChainReference(pPtr);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Exactly one release runs per call: ReleaseOnDispose when disposing is true, otherwise
  /// ReleaseOnFinalize.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

public sealed partial class NativeModelObserver : global::System.IDisposable
{
  private unsafe std.InternalRecord16_17* pPtr;

  /// <summary>
  /// Points the observer record at a new model by passing it, together with ptr, to
  /// Module1.ResetChainModelObserver.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.ChainModelNative* ptr)
  {
    Module1.ResetChainModelObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

namespace std
{
  /// <summary>
  /// Size = 64 fixes the struct at 64 bytes even though only one 8-byte field is declared. Managed
  /// code therefore moves it as an opaque block of that size.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  [NativeCppClass]
  [UnsafeValueType]
  public struct ChainReferenceBlock
  {
    private long _storage;

    /// <summary>
    /// Reinterprets the pointer as the global ChainReferenceBlockNative type and hands it to
    /// Module1.DestroyChainReferenceBlock.
    /// </summary>
    [SpecialName]
    public static unsafe void DestroyNative(ChainReferenceBlock* ptr)
    {
      Module1.DestroyChainReferenceBlock((global::ChainReferenceBlockNative*)ptr);
    }
  }
}

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ChainReferenceModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    /// <summary>
    /// Backing delegate for PropertyChanged. The add and remove accessors combine handlers into it
    /// and remove them while holding the instance lock.
    /// </summary>
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// Owns the native reference. It is readonly and is never replaced, only reset in Cleanup and
    /// then disposed.
    /// </summary>
    protected readonly global::ChainReferenceHandle m_spNativeModel;

    private readonly global::NativeModelObserver m_spModelObserverImpl;

    private bool m_IsDisposed;

    /// <summary>
    /// Invoked once with a null argument in Cleanup and then cleared, so a second Cleanup does not
    /// call it again.
    /// </summary>
    private Action<ICommand> m_CommandDestroyer;

    /// <summary>
    /// Cleanup calls each delegate through DynamicInvoke with a single null argument. Each one must
    /// therefore take exactly one parameter that accepts null, or DynamicInvoke throws and the rest
    /// of Cleanup is skipped.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Runs the command destroyer, then each property destroyer, and only then resets the native
    /// reference. The callbacks therefore run while the reference is still held.
    /// </summary>
    private void Cleanup()
    {
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        commandDestroyer(null);
        m_CommandDestroyer = null;
      }
      List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          object[] array = new object[1];
          array[0] = null;
          current.DynamicInvoke(array);
        }
        while (enumerator.MoveNext());
      }
      m_spNativeModel.reset();
      // The flag is set only when Cleanup reaches this point, so an exception in an earlier step
      // leaves it false.
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      // Synchronized on an instance accessor locks on this, so concurrent add and remove calls run
      // one at a time.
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

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // Copying the delegate to a local means a concurrent remove cannot null it between the check
      // and the call.
      PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(value0, value1);
      }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
      if (errorsChanged != null)
      {
        errorsChanged(value0, value1);
      }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns the raw pointer that the handle holds. The caller does not own it, and it is
    /// meaningful only until Cleanup resets the handle.
    /// </summary>
    public unsafe global::IChainReference* RawNativeModel
    {
      get
      {
        global::IChainReference* result = m_spNativeModel.GetReference();
        GC.KeepAlive(this);
        return result;
      }
    }

    /// <summary>
    /// The nested finally blocks dispose the observer and then the native handle, even if Cleanup
    /// or the observer's disposal throws. A call with disposing false does nothing in this class.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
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
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

namespace ZalvoBex.Interop.Chaining
{
  public partial class ChainReferenceViewModel : ManagedUI.Interop.ChainReferenceModelBase
  {
    /// <summary>
    /// A separate flag from the base class's private m_IsDisposed, which has the same name.
    /// </summary>
    private bool m_IsDisposed;

    private void MarkDisposed()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    /// <summary>
    /// Both paths call the base in a finally block, so the base always runs. With disposing false
    /// the base does nothing, so on that path only the empty FinalizeCleanup executes.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          MarkDisposed();
        }
        finally
        {
          base.Dispose(disposing: true);
        }
      }
      else
      {
        try
        {
          FinalizeCleanup();
        }
        finally
        {
          base.Dispose(disposing: false);
        }
      }
    }
  }
}

public sealed partial class ChainReferenceBox : global::System.IDisposable
{
  /// <summary>
  /// A 16-byte native record whose first 8 bytes hold the ChainReferenceBlock pointer that Get
  /// returns.
  /// </summary>
  private unsafe std.InternalRecord16_34* pPtr;

  public unsafe ChainReferenceBox(std.ChainReferenceBlock* t)
  {
    std.InternalRecord16_34* ptr = (std.InternalRecord16_34*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_34* ptr2;
    try
    {
      if (ptr != null)
      {
        ptr2 = Module1.ConstructChainReferenceBox(ptr, t);
        flag = true;
      }
      else
      {
        ptr2 = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr, 16uL);
      }
    }
    pPtr = ptr2;
    GC.KeepAlive(this);
  }

  public unsafe std.ChainReferenceBlock* Get()
  {
    // Reads the first 64-bit field of the record. pPtr must be non-null.
    std.ChainReferenceBlock* result = (std.ChainReferenceBlock*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// ProxiedCollectionBase.Cleanup calls this with null, which still allocates a new holder built
  /// around a null block. The method returns this so calls can be chained.
  /// </summary>
  [SpecialName]
  public unsafe ChainReferenceBox op_Assign(std.ChainReferenceBlock* ptr)
  {
    // Same allocate-then-construct pattern as the constructor: the block is deleted only when
    // construction throws. The old pPtr is released before the new one takes its place.
    std.InternalRecord16_34* ptr2 = (std.InternalRecord16_34*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_34* value;
    try
    {
      if (ptr2 != null)
      {
        value = Module1.ConstructChainReferenceBox(ptr2, ptr);
        flag = true;
      }
      else
      {
        value = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr2, 16uL);
      }
    }
    this.ReleaseOnFinalize();
    pPtr = value;
    GC.KeepAlive(this);
    return this;
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

public sealed partial class CollectionObserverHandle : global::System.IDisposable
{
  /// <summary>
  /// A 16-byte record whose first field holds the observed ChainCollectionNative pointer.
  /// </summary>
  private unsafe std.InternalRecord16_06* pPtr;

  /// <summary>
  /// Builds a new 16-byte observer record around ptr, using the same delete-only-on-throw rule as
  /// the box constructors. A null ptr still produces a record.
  /// </summary>
  [SpecialName]
  public unsafe CollectionObserverHandle op_Assign(ManagedUI.Interop.ChainCollectionNative* ptr)
  {
    std.InternalRecord16_06* ptr2 = (std.InternalRecord16_06*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_06* value;
    try
    {
      if (ptr2 != null)
      {
        value = Module1.ConstructCollectionObserver(ptr2, ptr);
        flag = true;
      }
      else
      {
        value = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr2, 16uL);
      }
    }
    // The old record is released only after the new one is built. If construction throws, the
    // previous record stays in place.
    this.ReleaseOnFinalize();
    pPtr = value;
    GC.KeepAlive(this);
    return this;
  }

  [SpecialName]
  public unsafe ManagedUI.Interop.ChainCollectionNative* op_MemberSelection()
  {
    // Reads the observed collection pointer from the first field of the current record.
    ManagedUI.Interop.ChainCollectionNative* result = (ManagedUI.Interop.ChainCollectionNative*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Retargets the existing observer record through Module1.ResetCollectionObserver instead of
  /// building a new one.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.ChainCollectionNative* ptr)
  {
    Module1.ResetCollectionObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

namespace ManagedUI.Interop
{
  [DefaultMember("Item")]
  public partial class ProxiedCollectionBase : ReadOnlyObservableCollection<ChainReferenceViewModel>, IDisposable
  {
    private bool m_IsDisposed;

    private ProxyWrapping m_ProxyWrapping;

    private readonly global::ChainReferenceBox m_spWrapping;

    private readonly global::CollectionObserverHandle m_spCollectionObserver;

    /// <summary>
    /// Turns a native IObservableModelProxy pointer into a view model. The instance kept in
    /// m_ProxyWrapping is dropped in Cleanup.
    /// </summary>
    public unsafe delegate ChainReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

    /// <summary>
    /// First releases the wrapping box and the observer, then disposes the items. Disposed items
    /// are not removed from the collection.
    /// </summary>
    private unsafe void Cleanup()
    {
      m_spWrapping.op_Assign(null);
      m_ProxyWrapping = null;
      // The observed pointer is read before op_Assign(null) replaces the observer record. Swapping
      // these two lines would hand Detach the pointer of the new holder built around null.
      Module1.DetachCollectionObserver(m_spCollectionObserver.op_MemberSelection());
      m_spCollectionObserver.op_Assign(null);
      IEnumerator<ChainReferenceViewModel> enumerator = GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          ChainReferenceViewModel current = enumerator.Current;
          IDisposable disposable = null;
          disposable = current;
          // Null entries are skipped. Each other item receives one Dispose call.
          if (current != null)
          {
            disposable.Dispose();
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
      // Runs the empty FinalizeCleanup and sets the flag only on the first completed Cleanup.
      if (!m_IsDisposed)
      {
        FinalizeCleanup();
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    /// <summary>
    /// On the disposing path, the observer handle is disposed before the wrapping box, even if
    /// Cleanup throws. The finalizer path only calls the empty FinalizeCleanup and releases no
    /// native records.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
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
        FinalizeCleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

namespace ZalvoBex.Interop.Chaining
{
  [DefaultMember("Item")]
  public class ChainReferenceViewModelCollection : ManagedUI.Interop.ProxiedCollectionBase
  {
    /// <summary>
    /// Reinterprets the interface pointer as ChainReferenceCollectionNative* and passes it to the
    /// base constructor together with the wrapping delegate and 0.
    /// </summary>
    public unsafe ChainReferenceViewModelCollection(IChainReferenceCollection* input, ManagedUI.Interop.ProxiedCollectionBase.ProxyWrapping wrapping)
      : base((ChainReferenceCollectionNative*)input, wrapping, 0)
    {
    }

    /// <summary>
    /// Passes only the reinterpreted collection pointer to the base.
    /// </summary>
    public unsafe ChainReferenceViewModelCollection(IChainReferenceCollection* input)
      : base((ChainReferenceCollectionNative*)input)
    {
    }
  }
}

public sealed partial class ColorReferenceHandle : global::System.IDisposable
{
  /// <summary>
  /// Native holder record whose first 8 bytes hold the IColorReference pointer that Get and
  /// op_MemberSelection return.
  /// </summary>
  private unsafe std.PublicRecord16_05* pPtr;

  /// <summary>
  /// Reads the pointer without a null check, so pPtr must point to a constructed record.
  /// </summary>
  public unsafe IColorReference* Get()
  {
    IColorReference* result = (IColorReference*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  [SpecialName]
  public unsafe IColorReference* op_MemberSelection()
  {
    IColorReference* result = (IColorReference*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Passes the record to Module1.ReleaseColorReference. ColorReferenceModelBase.Cleanup calls this
  /// before disposing the handle.
  /// </summary>
  public unsafe void reset()
  {
    Module1.ReleaseColorReference(pPtr);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Runs ReleaseOnDispose when disposing and ReleaseOnFinalize otherwise.
  /// </summary>
  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

public sealed partial class ColorModelObserver : global::System.IDisposable
{
  private unsafe std.InternalRecord16_18* pPtr;

  /// <summary>
  /// Points the observer at a new ColorModelNative through Module1.ResetColorModelObserver.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.ColorModelNative* ptr)
  {
    Module1.ResetColorModelObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

namespace ManagedUI.Interop
{
  [TypeConverter(typeof(ExpandableObjectConverter))]
  public partial class ColorReferenceModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;

    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;

    /// <summary>
    /// Owns the color reference. It is reset in Cleanup and disposed last in Dispose(bool).
    /// </summary>
    protected readonly global::ColorReferenceHandle m_spNativeModel;

    private readonly global::ColorModelObserver m_spModelObserverImpl;

    private bool m_IsDisposed;

    private Action<ICommand> m_CommandDestroyer;

    /// <summary>
    /// Each delegate is called through DynamicInvoke with one null argument, so it must take a
    /// single parameter that accepts null.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    /// <summary>
    /// Follows the same order as the chain model: the command destroyer, then the property
    /// destroyers, then releasing the native color reference.
    /// </summary>
    private void Cleanup()
    {
      Action<ICommand> commandDestroyer = m_CommandDestroyer;
      if (commandDestroyer != null)
      {
        commandDestroyer(null);
        m_CommandDestroyer = null;
      }
      List<Delegate>.Enumerator enumerator = m_PropertyDestroyers.GetEnumerator();
      if (enumerator.MoveNext())
      {
        do
        {
          Delegate current = enumerator.Current;
          object[] array = new object[1];
          array[0] = null;
          current.DynamicInvoke(array);
        }
        while (enumerator.MoveNext());
      }
      m_spNativeModel.reset();
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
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

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // Copying the delegate to a local keeps a concurrent remove from emptying it between the
      // check and the call.
      PropertyChangedEventHandler propertyChanged = m_PropertyChanged;
      if (propertyChanged != null)
      {
        propertyChanged(value0, value1);
      }
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> errorsChanged = m_ErrorsChanged;
      if (errorsChanged != null)
      {
        errorsChanged(value0, value1);
      }
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      raise_ErrorsChanged(this, new DataErrorsChangedEventArgs(propertyName));
    }

    /// <summary>
    /// Returns a pointer the caller does not own. It is usable only until Cleanup resets the
    /// handle.
    /// </summary>
    public unsafe global::IColorReference* RawNativeModel
    {
      get
      {
        global::IColorReference* result = m_spNativeModel.Get();
        GC.KeepAlive(this);
        return result;
      }
    }

    /// <summary>
    /// The observer is disposed before the reference handle, and both are disposed even if an
    /// earlier step throws. A call with disposing false does nothing here.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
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
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

namespace ZalvoBex.Interop.Color
{
  public partial class ColorReferenceViewModel : ManagedUI.Interop.ColorReferenceModelBase
  {
    private bool m_IsDisposed;

    private void MarkDisposed()
    {
      if (!m_IsDisposed)
      {
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    /// <summary>
    /// Calls the base in a finally block on both paths. Only the disposing path does work in the
    /// base.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          MarkDisposed();
        }
        finally
        {
          base.Dispose(disposing: true);
        }
      }
      else
      {
        try
        {
          FinalizeCleanup();
        }
        finally
        {
          base.Dispose(disposing: false);
        }
      }
    }
  }
}

public sealed partial class ColorReferenceBox : global::System.IDisposable
{
  /// <summary>
  /// A 16-byte record whose first 8 bytes hold the NativeStorage64 pointer that Get returns.
  /// </summary>
  private unsafe std.InternalRecord16_35* pPtr;

  /// <summary>
  /// Allocates 16 bytes and constructs in place through Module1.ConstructColorReferenceBox. The raw
  /// block is deleted only if construction throws, and pPtr is null if the allocation returned
  /// null.
  /// </summary>
  public unsafe ColorReferenceBox(std.NativeStorage64* t)
  {
    std.InternalRecord16_35* ptr = (std.InternalRecord16_35*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_35* ptr2;
    try
    {
      if (ptr != null)
      {
        ptr2 = Module1.ConstructColorReferenceBox(ptr, t);
        flag = true;
      }
      else
      {
        ptr2 = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr, 16uL);
      }
    }
    pPtr = ptr2;
    GC.KeepAlive(this);
  }

  public unsafe std.NativeStorage64* Get()
  {
    std.NativeStorage64* result = (std.NativeStorage64*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Builds the replacement holder first, releases the old one, and returns this.
  /// ColorReferenceListBase.Cleanup passes null here.
  /// </summary>
  [SpecialName]
  public unsafe ColorReferenceBox op_Assign(std.NativeStorage64* ptr)
  {
    std.InternalRecord16_35* ptr2 = (std.InternalRecord16_35*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_35* value;
    try
    {
      if (ptr2 != null)
      {
        value = Module1.ConstructColorReferenceBox(ptr2, ptr);
        flag = true;
      }
      else
      {
        value = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr2, 16uL);
      }
    }
    // Releasing after construction keeps the previous record in place if construction threw.
    this.ReleaseOnFinalize();
    pPtr = value;
    GC.KeepAlive(this);
    return this;
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

public sealed partial class ColorCollectionObserverHandle : global::System.IDisposable
{
  /// <summary>
  /// A 16-byte record whose first field holds the observed ColorCollectionNative pointer.
  /// </summary>
  private unsafe std.InternalRecord16_07* pPtr;

  [SpecialName]
  public unsafe ColorCollectionObserverHandle op_Assign(ManagedUI.Interop.ColorCollectionNative* ptr)
  {
    std.InternalRecord16_07* ptr2 = (std.InternalRecord16_07*)Module1.@new(16uL);
    bool flag = false;
    std.InternalRecord16_07* value;
    try
    {
      if (ptr2 != null)
      {
        value = Module1.ConstructColorCollectionObserver(ptr2, ptr);
        flag = true;
      }
      else
      {
        value = null;
        flag = true;
      }
    }
    finally
    {
      if (!flag)
      {
        Module1.delete((void*)ptr2, 16uL);
      }
    }
    this.ReleaseOnFinalize();
    pPtr = value;
    GC.KeepAlive(this);
    return this;
  }

  [SpecialName]
  public unsafe ManagedUI.Interop.ColorCollectionNative* op_MemberSelection()
  {
    ManagedUI.Interop.ColorCollectionNative* result = (ManagedUI.Interop.ColorCollectionNative*)(*(long*)pPtr);
    GC.KeepAlive(this);
    return result;
  }

  /// <summary>
  /// Retargets the current record in place through Module1.ResetColorCollectionObserver.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.ColorCollectionNative* ptr)
  {
    Module1.ResetColorCollectionObserver(pPtr, ptr);
    GC.KeepAlive(this);
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      ReleaseOnDispose();
      return;
    }
    ReleaseOnFinalize();
  }

  public void Dispose()
  {
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}

namespace ManagedUI.Interop
{
  [DefaultMember("Item")]
  public partial class ColorReferenceListBase : ReadOnlyObservableCollection<ColorReferenceViewModel>, IDisposable
  {
    private bool m_IsDisposed;

    private ProxyWrapping m_ProxyWrapping;

    private readonly global::ColorReferenceBox m_spWrapping;

    private readonly global::ColorCollectionObserverHandle m_spCollectionObserver;

    public unsafe delegate ColorReferenceViewModel ProxyWrapping(global::IObservableModelProxy* proxy);

    /// <summary>
    /// Releases the wrapping box, drops the delegate, detaches and resets the observer, and then
    /// disposes each non-null item, which stays in the collection.
    /// </summary>
    private unsafe void Cleanup()
    {
      m_spWrapping.op_Assign(null);
      m_ProxyWrapping = null;
      // The observed pointer must be read before op_Assign(null) replaces the observer record.
      Module1.DetachColorCollectionObserver(m_spCollectionObserver.op_MemberSelection());
      m_spCollectionObserver.op_Assign(null);
      IEnumerator<ColorReferenceViewModel> enumerator = GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          ColorReferenceViewModel current = enumerator.Current;
          IDisposable disposable = null;
          disposable = current;
          if (current != null)
          {
            disposable.Dispose();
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
      if (!m_IsDisposed)
      {
        FinalizeCleanup();
        m_IsDisposed = true;
      }
    }

    private void FinalizeCleanup()
    {
    }

    /// <summary>
    /// The observer handle is disposed before the wrapping box, even if Cleanup throws. The
    /// finalizer path only calls the empty FinalizeCleanup.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing)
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
        FinalizeCleanup();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
      GC.KeepAlive(this);
    }
  }
}

namespace ZalvoBex.Interop.Color
{
  [DefaultMember("Item")]
  public class ColorReferenceViewModelCollection : ManagedUI.Interop.ColorReferenceListBase
  {
    /// <summary>
    /// Reinterprets the interface pointer as ColorReferenceCollectionNative* and passes it to the
    /// base constructor with the wrapping delegate and 0.
    /// </summary>
    public unsafe ColorReferenceViewModelCollection(IColorReferenceCollection* input, ManagedUI.Interop.ColorReferenceListBase.ProxyWrapping wrapping)
      : base((ColorReferenceCollectionNative*)input, wrapping, 0)
    {
    }

    public unsafe ColorReferenceViewModelCollection(IColorReferenceCollection* input)
      : base((ColorReferenceCollectionNative*)input)
    {
    }
  }
}
