using NativeInterop;

public sealed partial class PlaneReferenceCollectionObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe PlaneReferenceCollectionObserverHandle(ManagedUI.Interop.PlaneReferenceCollectionObserver* target)
  {
    this.pPtr = (std.InternalRecord16_12*)NativeRecords.Create(target);
  }

  ~PlaneReferenceCollectionObserverHandle()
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
