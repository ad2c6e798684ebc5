using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
  public partial class NativeModelViewModel
  {
    /// <summary>
    /// Wraps the native model: a holder of the model and one of a new observer of it.
    /// </summary>
    protected unsafe NativeModelViewModel(global::IPlaneReference* model)
    {
      this.m_PropertyDestroyers = new List<Delegate>();
      this.m_spNativeModel = new PlaneReferenceHolder(model);
      this.m_spModelObserverImpl = new PlaneObserverHandle(NativeMemory.New<PlaneReferenceObserver>());
    }

    /// <summary>
    /// Errors are not kept on this side.
    /// </summary>
    public bool HasErrors => false;

    public IEnumerable GetErrors(string propertyName)
    {
      return Array.Empty<object>();
    }
  }
}

namespace ZalvoBex.Interop.Planes
{
  public partial class PlaneReferenceViewModel
  {
    public unsafe PlaneReferenceViewModel(global::IPlaneReference* model)
      : base(model)
    {
    }
  }
}
