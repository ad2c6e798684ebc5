using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using NativeInterop;

namespace ManagedUI.Interop
{
  public partial class ChainReferenceModelBase
  {
    /// <summary>
    /// Wraps the native model: a holder of the model and one of a new observer of it.
    /// </summary>
    protected unsafe ChainReferenceModelBase(global::IChainReference* model)
    {
      m_PropertyDestroyers = new List<Delegate>();
      m_spNativeModel = new global::ChainReferenceHandle(model);
      m_spModelObserverImpl = new global::NativeModelObserver(NativeMemory.New<ChainModelNative>());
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

  public partial class ColorReferenceModelBase
  {
    /// <summary>
    /// Wraps the native model: a holder of the model and one of a new observer of it.
    /// </summary>
    protected unsafe ColorReferenceModelBase(global::IColorReference* model)
    {
      m_PropertyDestroyers = new List<Delegate>();
      m_spNativeModel = new global::ColorReferenceHandle(model);
      m_spModelObserverImpl = new global::ColorModelObserver(NativeMemory.New<ColorModelNative>());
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

namespace ZalvoBex.Interop.Chaining
{
  public partial class ChainReferenceViewModel
  {
    public unsafe ChainReferenceViewModel(global::IChainReference* model)
      : base(model)
    {
    }
  }
}

namespace ZalvoBex.Interop.Color
{
  public partial class ColorReferenceViewModel
  {
    public unsafe ColorReferenceViewModel(global::IColorReference* model)
      : base(model)
    {
    }
  }
}

namespace ManagedUI.Interop
{
  public partial class ProxiedCollectionBase
  {
    /// <summary>
    /// Wraps the native collection: the wrapping holds its address, and a new observer
    /// watches it; items come in through the observer, made by the proxy wrapping.
    /// </summary>
    protected unsafe ProxiedCollectionBase(global::ChainReferenceCollectionNative* input, ProxyWrapping wrapping, int reserved)
      : base(new ObservableCollection<ZalvoBex.Interop.Chaining.ChainReferenceViewModel>())
    {
      var buffer = NativeMemory.New<std.ChainReferenceBlock>();
      *(global::ChainReferenceCollectionNative**)buffer = input;
      m_ProxyWrapping = wrapping;
      m_spWrapping = new global::ChainReferenceBox(buffer);
      m_spCollectionObserver = new global::CollectionObserverHandle(NativeMemory.New<ChainCollectionNative>());
    }

    protected unsafe ProxiedCollectionBase(global::ChainReferenceCollectionNative* input)
      : this(input, null, 0)
    {
    }
  }
}

namespace ManagedUI.Interop
{
  public partial class ColorReferenceListBase
  {
    /// <summary>
    /// Wraps the native collection: the wrapping holds its address, and a new observer
    /// watches it; items come in through the observer, made by the proxy wrapping.
    /// </summary>
    protected unsafe ColorReferenceListBase(global::ColorReferenceCollectionNative* input, ProxyWrapping wrapping, int reserved)
      : base(new ObservableCollection<ZalvoBex.Interop.Color.ColorReferenceViewModel>())
    {
      var buffer = NativeMemory.New<std.NativeStorage64>();
      *(global::ColorReferenceCollectionNative**)buffer = input;
      m_ProxyWrapping = wrapping;
      m_spWrapping = new global::ColorReferenceBox(buffer);
      m_spCollectionObserver = new global::ColorCollectionObserverHandle(NativeMemory.New<ColorCollectionNative>());
    }

    protected unsafe ColorReferenceListBase(global::ColorReferenceCollectionNative* input)
      : this(input, null, 0)
    {
    }
  }
}
