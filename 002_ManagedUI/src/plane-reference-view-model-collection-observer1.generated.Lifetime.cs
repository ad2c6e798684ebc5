using NativeInterop;

public sealed partial class CollectionObserverHandle2
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe CollectionObserverHandle2(ManagedUI.Interop.PlaneReferenceCollectionObserver* target)
  {
    this.pPtr = (std.InternalRecord16_12*)NativeRecords.Create(target);
  }

  ~CollectionObserverHandle2()
  {
    this.Dispose(false);
  }

  private void OnDestroy()
  {
    this.OnFinalize();
  }

  /// <summary>
  /// Lets the object go and frees the record; the holder is left on the empty record, so a
  /// second disposal does nothing.
  /// </summary>
  private unsafe void OnFinalize()
  {
    NativeRecords.Destroy(this.pPtr);
    this.pPtr = (std.InternalRecord16_12*)NativeRecords.Empty;
  }
}
