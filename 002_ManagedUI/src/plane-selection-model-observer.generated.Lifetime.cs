using NativeInterop;

public sealed partial class PlaneSelectionObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe PlaneSelectionObserverHandle(ManagedUI.Interop.PlaneSelectionObserver* target)
  {
    this.pPtr = (std.InternalRecord16_25*)NativeRecords.Create(target);
  }

  ~PlaneSelectionObserverHandle()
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
    this.pPtr = (std.InternalRecord16_25*)NativeRecords.Empty;
  }
}
