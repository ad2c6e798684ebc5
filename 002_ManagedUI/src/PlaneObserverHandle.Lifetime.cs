using NativeInterop;

public sealed partial class PlaneObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe PlaneObserverHandle(ManagedUI.Interop.PlaneReferenceObserver* target)
  {
    this.pPtr = (std.InternalRecord16_24*)NativeRecords.Create(target);
  }

  ~PlaneObserverHandle()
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
    this.pPtr = (std.InternalRecord16_24*)NativeRecords.Empty;
  }
}
