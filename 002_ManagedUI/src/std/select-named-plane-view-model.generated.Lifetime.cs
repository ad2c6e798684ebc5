using NativeInterop;

public sealed partial class SelectNamedPlaneHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe SelectNamedPlaneHandle(ISelectNamedPlane* target)
  {
    this.pPtr = (std.PublicRecord16_19*)NativeRecords.Create(target);
  }

  ~SelectNamedPlaneHandle()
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
    this.pPtr = (std.PublicRecord16_19*)NativeRecords.Empty;
  }
}

public sealed partial class NamedPlaneObserverHandle
{
  /// <summary>
  /// Holds the object in a new native record.
  /// </summary>
  public unsafe NamedPlaneObserverHandle(ManagedUI.Interop.SelectNamedPlaneObserver* target)
  {
    this.pPtr = (std.InternalRecord16_26*)NativeRecords.Create(target);
  }

  ~NamedPlaneObserverHandle()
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
    this.pPtr = (std.InternalRecord16_26*)NativeRecords.Empty;
  }
}
