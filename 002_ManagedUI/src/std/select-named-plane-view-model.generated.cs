/*
 * Builds the managed view model for a native named-plane selector. The base class handles
 * notifications, the native model and observer handles, and teardown; the derived class exposes
 * the NamedPlanes collection. A native collection pointer reaches the view model through
 * NotifySetter, which wraps it in a PlaneReferenceViewModelCollection and passes it to a setter.
 * Each non-null assignment to NamedPlanes registers that setter again. Teardown calls every
 * registered setter with null, which clears the property and disposes the collection it held.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace std
{
  /// <summary>
  /// Size = 64 reserves 64 bytes for the native buffer even though only one long is declared.
  /// </summary>
  [StructLayout(LayoutKind.Sequential, Size = 64)]
  [UnsafeValueType]
  [NativeCppClass]
  public struct NativeBuffer64
  {
    private long m_Data;

    [SpecialName]
    public static unsafe void Destroy(NativeBuffer64* buffer)
    {
      global::NativeHelpers.DestroyNativeBuffer((NativeBufferData*) buffer);
    }
  }
}
public sealed partial class SelectNamedPlaneHandle : IDisposable
{
  private unsafe std.PublicRecord16_19* pPtr;

  public unsafe ISelectNamedPlane* GetTarget()
  {
    ISelectNamedPlane* selectNamedPlane;
    try
    {
      // GetTarget and op_MemberSelection read the same first pointer field of the record.
      selectNamedPlane = *(ISelectNamedPlane**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return selectNamedPlane;
  }

  [SpecialName]
  public unsafe ISelectNamedPlane* op_MemberSelection()
  {
    ISelectNamedPlane* selectNamedPlane;
    try
    {
      selectNamedPlane = *(ISelectNamedPlane**) this.pPtr;
    }
    finally
    {
      GC.KeepAlive(this);
    }
    return selectNamedPlane;
  }

  public unsafe void reset()
  {
    try
    {
      global::NativeHelpers.ResetSelectNamedPlane(this.pPtr);
    }
    finally
    {
      GC.KeepAlive(this);
    }
  }

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.OnDestroy();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }
}
public sealed partial class NamedPlaneObserverHandle : IDisposable
{
  private unsafe std.InternalRecord16_26* pPtr;

  [HandleProcessCorruptedStateExceptions]
  protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
      this.OnDestroy();
    else
      this.OnFinalize();
  }

  public void Dispose()
  {
    this.Dispose(true);
    GC.SuppressFinalize((object) this);
    GC.KeepAlive(this);
  }

  /// <summary>
  /// Hands a new observer pointer to the native record; disposal releases the record through
  /// OnDestroy or OnFinalize.
  /// </summary>
  public unsafe void reset(ManagedUI.Interop.SelectNamedPlaneObserver* ptr)
  {
    try
    {
      global::NativeHelpers.ResetNamedPlaneObserver(this.pPtr, ptr);
    }
    finally
    {
      GC.KeepAlive(this);
    }
  }
}
namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NamedPlaneModelViewModelBase : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly SelectNamedPlaneHandle m_spNativeModel;
    private readonly NamedPlaneObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// Filled by RegisterSetter; OnDestroy calls each entry with null without removing it, so
    /// repeated assignments leave one entry each.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private void OnDestroy()
    {
      Action<ICommand> by1 = this.m_CommandDestroyer;
      if (by1 != null)
      {
        by1((ICommand) null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      try
      {
        // A List enumerator throws if the list changes during the loop; passing null keeps the
        // NamedPlanes setter from calling RegisterSetter here.
        if (enumerator.MoveNext())
        {
          do
          {
            Delegate current = enumerator.Current;
            object[] objArray = new object[1];
            objArray[0] = null;
            // Trace after NamedPlanes was set to A and then B (two entries, A already disposed):
            // the first call sets NamedPlanes to null, raises PropertyChanged and disposes B, and
            // the second finds the field already null and does nothing.
            current.DynamicInvoke(objArray);
          }
          while (enumerator.MoveNext());
        }
      }
      finally
      {
        ((IDisposable) enumerator).Dispose();
      }
      // The native model is reset only after the destroyers, so they and the handlers they trigger
      // run while the model is still held.
      this.m_spNativeModel.reset();
      if (this.m_IsDisposed)
        return;
      this.m_IsDisposed = true;
    }

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Combine((Delegate) this.m_PropertyChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.m_PropertyChanged = (PropertyChangedEventHandler) Delegate.Remove((Delegate) this.m_PropertyChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // Copying to a local means the call never sees a field nulled by a concurrent remove.
      PropertyChangedEventHandler changedEventHandler = this.m_PropertyChanged;
      if (changedEventHandler == null)
        return;
      changedEventHandler(value0, value1);
    }

    public virtual void RaisePropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged((object) this, new PropertyChangedEventArgs(propertyName));
    }

    public virtual event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Combine((Delegate) this.m_ErrorsChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.m_ErrorsChanged = (EventHandler<DataErrorsChangedEventArgs>) Delegate.Remove((Delegate) this.m_ErrorsChanged, (Delegate) value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_ErrorsChanged(object value0, DataErrorsChangedEventArgs value1)
    {
      EventHandler<DataErrorsChangedEventArgs> errorsChangedEventHandler = this.m_ErrorsChanged;
      if (errorsChangedEventHandler == null)
        return;
      errorsChangedEventHandler(value0, value1);
    }

    public unsafe ISelectNamedPlane* RawNativeModel
    {
      get
      {
        ISelectNamedPlane* selectNamedPlane;
        try
        {
          selectNamedPlane = this.m_spNativeModel.GetTarget();
        }
        finally
        {
          GC.KeepAlive(this);
        }
        return selectNamedPlane;
      }
    }

    protected void RegisterSetter(
      Action<ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection> setter)
    {
      // Each call adds an entry, even when an equivalent setter is already listed.
      this.m_PropertyDestroyers.Add((Delegate) setter);
      GC.KeepAlive(this);
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          this.OnDestroy();
        }
        finally
        {
          // The observer and model handles are disposed in finally blocks, so each is released
          // even if an earlier step throws.
          try
          {
            ((IDisposable) this.m_spModelObserverImpl).Dispose();
          }
          finally
          {
            ((IDisposable) this.m_spNativeModel).Dispose();
          }
        }
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive(this);
    }

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs(propertyName));
    }

    protected unsafe void NotifySetter(
      Action<ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection> setter,
      IPlaneReferenceCollection* collection)
    {
      // Each call wraps the pointer in a new collection object; with the NamedPlanes setter, that
      // new reference makes the setter dispose the previous collection.
      setter(new ZalvoBex.Interop.Planes.PlaneReferenceViewModelCollection(collection));
      GC.KeepAlive(this);
    }
  }
}
namespace ZalvoBex.Interop.Planes
{
  public partial class SelectNamedPlaneViewModel : NamedPlaneModelViewModelBase
  {
    private bool m_IsDisposed;
    private PlaneReferenceViewModelCollection m_NamedPlanes;

    public PlaneReferenceViewModelCollection NamedPlanes
    {
      get
      {
        try
        {
          return this.m_NamedPlanes;
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
      private set
      {
        try
        {
          if (value != null)
            this.RegisterSetter(new Action<PlaneReferenceViewModelCollection>(namedPlanes => this.NamedPlanes = namedPlanes));
          PlaneReferenceViewModelCollection referenceViewModelCollection = this.m_NamedPlanes;
          // Assigning the same reference does nothing; otherwise the field changes and the event
          // fires before the old collection is disposed, so handlers still meet an undisposed old
          // collection.
          if (referenceViewModelCollection != value)
          {
            PlaneReferenceViewModelCollection disposable = referenceViewModelCollection;
            this.m_NamedPlanes = value;
            this.RaisePropertyChanged(nameof (NamedPlanes));
            if (disposable != null)
              ((IDisposable) disposable).Dispose();
          }
        }
        finally
        {
          GC.KeepAlive(this);
        }
      }
    }

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The return is inside try, so base.Dispose(true) still runs on every call; only the
          // flag is set just once.
          if (this.m_IsDisposed)
            return;
          this.m_IsDisposed = true;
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
