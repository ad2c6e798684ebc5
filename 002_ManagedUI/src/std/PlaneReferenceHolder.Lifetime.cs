using NativeInterop;

public sealed partial class PlaneReferenceHolder
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe PlaneReferenceHolder(IPlaneReference* target)
  {
    this.pPtr = (std.PublicRecord16_17*)NativeRecords.Create(target);
  }

  ~PlaneReferenceHolder()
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
    this.pPtr = (std.PublicRecord16_17*)NativeRecords.Empty;
  }
}
