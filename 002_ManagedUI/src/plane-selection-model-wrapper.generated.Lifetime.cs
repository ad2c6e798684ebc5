using NativeInterop;

public sealed partial class PlaneSelectionHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe PlaneSelectionHandle(IPlaneSelection* target)
  {
    this.pPtr = (std.PublicRecord16_18*)NativeRecords.Create(target);
  }

  ~PlaneSelectionHandle()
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
    this.pPtr = (std.PublicRecord16_18*)NativeRecords.Empty;
  }
}
