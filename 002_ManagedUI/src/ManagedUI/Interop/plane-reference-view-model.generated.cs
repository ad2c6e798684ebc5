/*
 * Gives a native plane-reference model a managed view model that raises property-change and
 * data-error notifications and releases its native handles on disposal. Event add and remove lock
 * on the instance. Raising an event copies the handler field to a local before the null check.
 * Dispose(true) runs OnDestroy, which calls the command destroyer and each registered property
 * destroyer with null and then resets the native model holder. After that, the observer and model
 * handles are disposed. PlaneReferenceViewModel keeps its own flag and always passes the call on
 * to the base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Input;
using ManagedUI.Interop;

namespace ManagedUI.Interop
{
  [TypeConverter(typeof (ExpandableObjectConverter))]
  public partial class NativeModelViewModel : INotifyPropertyChanged, INotifyDataErrorInfo, IDisposable
  {
    private PropertyChangedEventHandler m_PropertyChanged;
    private EventHandler<DataErrorsChangedEventArgs> m_ErrorsChanged;
    protected readonly PlaneReferenceHolder m_spNativeModel;
    private readonly PlaneObserverHandle m_spModelObserverImpl;
    private bool m_IsDisposed;
    private Action<ICommand> m_CommandDestroyer;
    /// <summary>
    /// OnDestroy invokes each entry with a one-element argument array, so every entry must take
    /// exactly one parameter.
    /// </summary>
    private readonly List<Delegate> m_PropertyDestroyers;

    private void OnDestroy()
    {
      Action<ICommand> by1 = this.m_CommandDestroyer;
      if (by1 != null)
      {
        // Called with null, then dropped so a later OnDestroy cannot run it again.
        by1((ICommand) null);
        this.m_CommandDestroyer = (Action<ICommand>) null;
      }
      List<Delegate>.Enumerator enumerator = this.m_PropertyDestroyers.GetEnumerator();
      try
      {
        if (enumerator.MoveNext())
        {
          do
          {
            Delegate current = enumerator.Current;
            object[] objArray = new object[1];
            objArray[0] = null;
            // DynamicInvoke binds the null to the single parameter at run time, since the list is
            // typed only as Delegate.
            current.DynamicInvoke(objArray);
          }
          while (enumerator.MoveNext());
        }
      }
      finally
      {
        ((IDisposable) enumerator).Dispose();
      }
      // The reset comes after the destroyers, so they and anything they trigger run while the
      // native model is still held.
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
      // Copying to a local means the call never sees a field nulled by a concurrent remove made
      // after this read.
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

    public void RaiseErrorsChanged(string propertyName)
    {
      this.raise_ErrorsChanged((object) this, new DataErrorsChangedEventArgs(propertyName));
    }

    public unsafe IPlaneReference* RawNativeModel
    {
      get
      {
        IPlaneReference* planeReference;
        try
        {
          // KeepAlive in the finally keeps this object reachable until the native pointer has been
          // read.
          planeReference = this.m_spNativeModel.GetPointer();
        }
        finally
        {
          GC.KeepAlive(this);
        }
        return planeReference;
      }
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
          // The nested finally blocks dispose the model handle even if OnDestroy or the observer's
          // disposal throws.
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
  }
}
namespace ZalvoBex.Interop.Planes
{
  public partial class PlaneReferenceViewModel : NativeModelViewModel
  {
    private bool m_IsDisposed;

    [HandleProcessCorruptedStateExceptions]
    protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      if (disposing)
      {
        try
        {
          // The return is inside try, so the finally still calls base.Dispose(true) on every call;
          // only the flag assignment is skipped on repeats.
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
