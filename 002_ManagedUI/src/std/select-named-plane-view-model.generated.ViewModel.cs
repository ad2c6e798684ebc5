using System;
using System.Collections;
using System.Collections.Generic;
using NativeInterop;

namespace ManagedUI.Interop
{
  public partial class NamedPlaneModelViewModelBase
  {
    /// <summary>
    /// Wraps the native model: a holder of the model and one of a new observer of it.
    /// </summary>
    protected unsafe NamedPlaneModelViewModelBase(global::ISelectNamedPlane* model)
    {
      this.m_PropertyDestroyers = new List<Delegate>();
      this.m_spNativeModel = new SelectNamedPlaneHandle(model);
      this.m_spModelObserverImpl = new NamedPlaneObserverHandle(NativeMemory.New<SelectNamedPlaneObserver>());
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
  public partial class SelectNamedPlaneViewModel
  {
    public unsafe SelectNamedPlaneViewModel(global::ISelectNamedPlane* model)
      : base(model)
    {
    }
  }
}
