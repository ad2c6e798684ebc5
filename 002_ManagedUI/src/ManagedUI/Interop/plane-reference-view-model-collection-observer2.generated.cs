/*
 * Presents a native observable collection of plane references as a read-only observable collection
 * of PlaneReferenceViewModel items. Dispose(true) runs OnDestroy: it clears the wrapping handle
 * and delegate, detaches and clears the collection observer, then disposes every non-null item.
 * The finally blocks then dispose the observer handle and the wrapping handle even if teardown
 * throws. The derived collection only casts its typed native pointer for the base constructors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ManagedUI.Interop;
using ZalvoBex.Interop.Planes;

namespace ManagedUI.Interop
{
  [DefaultMember("Item")]
  public partial class PlaneReferenceCollectionBase : ReadOnlyObservableCollection<PlaneReferenceViewModel>, IDisposable
  {
    private bool m_IsDisposed;
    private ProxyWrapping m_ProxyWrapping;
    private readonly WrappingHandle m_spWrapping;
    private readonly PlaneReferenceCollectionObserverHandle m_spCollectionObserver;

    private unsafe void OnDestroy()
    {
      this.m_spWrapping.op_Assign((std.NativeBuffer64*) null);
      this.m_ProxyWrapping = (ProxyWrapping) null;
      // The observer pointer is read from the handle's current record, so detaching must happen
      // before the op_Assign on the next line replaces that record.
      global::NativeHelpers.DetachCollectionObserver(this.m_spCollectionObserver.op_MemberSelection());
      this.m_spCollectionObserver.op_Assign((PlaneReferenceCollectionObserver*) null);
      IEnumerator<PlaneReferenceViewModel> enumerator = ((IEnumerable<PlaneReferenceViewModel>) this).GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          PlaneReferenceViewModel current = enumerator.Current;
          PlaneReferenceViewModel referenceViewModel = current;
          if (current != null)
            ((IDisposable) referenceViewModel).Dispose();
        }
      }
      finally
      {
        if (enumerator != null)
          enumerator.Dispose();
      }
      // The flag only guards OnFinalize; the clearing, detaching and item disposal above run again
      // on every call.
      if (this.m_IsDisposed)
        return;
      this.OnFinalize();
      this.m_IsDisposed = true;
    }

    private void OnFinalize()
    {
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
          try
          {
            ((IDisposable) this.m_spCollectionObserver).Dispose();
          }
          finally
          {
            ((IDisposable) this.m_spWrapping).Dispose();
          }
        }
      }
      else
      {
        this.OnFinalize();
      }
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize((object) this);
      GC.KeepAlive(this);
    }

    public unsafe delegate PlaneReferenceViewModel ProxyWrapping(IObservableModelProxy* proxy);
  }
}
namespace ZalvoBex.Interop.Planes
{
  [DefaultMember("Item")]
  public class PlaneReferenceViewModelCollection : PlaneReferenceCollectionBase
  {
    /// <summary>
    /// Both constructors cast the typed pointer to ObservableCollectionModel*; this overload also
    /// passes a ProxyWrapping delegate that turns an item proxy pointer into a view model.
    /// </summary>
    public unsafe PlaneReferenceViewModelCollection(IPlaneReferenceCollection* input, PlaneReferenceCollectionBase.ProxyWrapping wrapping)
      : base((ObservableCollectionModel*) input, wrapping, 0)
    {
    }

    public unsafe PlaneReferenceViewModelCollection(IPlaneReferenceCollection* input)
      : base((ObservableCollectionModel*) input)
    {
    }
  }
}
