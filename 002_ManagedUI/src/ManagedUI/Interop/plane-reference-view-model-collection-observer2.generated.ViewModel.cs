using System.Collections.ObjectModel;
using NativeInterop;
using ZalvoBex.Interop.Planes;

namespace ManagedUI.Interop
{
  public partial class PlaneReferenceCollectionBase
  {
    /// <summary>
    /// Wraps the native collection: the wrapping holds its address, and a new observer
    /// watches it; items come in through the observer, made by the proxy wrapping.
    /// </summary>
    protected unsafe PlaneReferenceCollectionBase(global::ObservableCollectionModel* input, ProxyWrapping wrapping, int reserved)
      : base(new ObservableCollection<PlaneReferenceViewModel>())
    {
      var buffer = NativeMemory.New<std.NativeBuffer64>();
      *(global::ObservableCollectionModel**)buffer = input;
      this.m_ProxyWrapping = wrapping;
      this.m_spWrapping = new WrappingHandle(buffer);
      this.m_spCollectionObserver = new PlaneReferenceCollectionObserverHandle(NativeMemory.New<PlaneReferenceCollectionObserver>());
    }

    protected unsafe PlaneReferenceCollectionBase(global::ObservableCollectionModel* input)
      : this(input, null, 0)
    {
    }
  }
}
