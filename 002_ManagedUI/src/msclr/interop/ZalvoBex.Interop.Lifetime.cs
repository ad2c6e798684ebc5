using NativeInterop;

public sealed partial class ChainReferenceHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe ChainReferenceHandle(IChainReference* target)
  {
    pPtr = (std.PublicRecord16_04*)NativeRecords.Create(target);
  }

  ~ChainReferenceHandle()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.PublicRecord16_04*)NativeRecords.Empty;
  }
}

public sealed partial class NativeModelObserver
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe NativeModelObserver(ManagedUI.Interop.ChainModelNative* target)
  {
    pPtr = (std.InternalRecord16_17*)NativeRecords.Create(target);
  }

  ~NativeModelObserver()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_17*)NativeRecords.Empty;
  }
}

public sealed partial class ChainReferenceBox
{
  ~ChainReferenceBox()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_34*)NativeRecords.Empty;
  }
}

public sealed partial class CollectionObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe CollectionObserverHandle(ManagedUI.Interop.ChainCollectionNative* target)
  {
    pPtr = (std.InternalRecord16_06*)NativeRecords.Create(target);
  }

  ~CollectionObserverHandle()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_06*)NativeRecords.Empty;
  }
}

public sealed partial class ColorReferenceHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe ColorReferenceHandle(IColorReference* target)
  {
    pPtr = (std.PublicRecord16_05*)NativeRecords.Create(target);
  }

  ~ColorReferenceHandle()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.PublicRecord16_05*)NativeRecords.Empty;
  }
}

public sealed partial class ColorModelObserver
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe ColorModelObserver(ManagedUI.Interop.ColorModelNative* target)
  {
    pPtr = (std.InternalRecord16_18*)NativeRecords.Create(target);
  }

  ~ColorModelObserver()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_18*)NativeRecords.Empty;
  }
}

public sealed partial class ColorReferenceBox
{
  ~ColorReferenceBox()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_35*)NativeRecords.Empty;
  }
}

public sealed partial class ColorCollectionObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe ColorCollectionObserverHandle(ManagedUI.Interop.ColorCollectionNative* target)
  {
    pPtr = (std.InternalRecord16_07*)NativeRecords.Create(target);
  }

  ~ColorCollectionObserverHandle()
  {
    Dispose(false);
  }

  private void ReleaseOnDispose()
  {
    ReleaseOnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void ReleaseOnFinalize()
  {
    NativeRecords.Destroy(pPtr);
    pPtr = (std.InternalRecord16_07*)NativeRecords.Empty;
  }
}
