using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class MaterialListModalHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe MaterialListModalHandle(IMaterialListModal* target)
   {
      pPtr = (NativeInterop.Block16Record15*)NativeRecords.Create(target);
   }

   ~MaterialListModalHandle()
   {
      Dispose(false);
   }

   private void ReleaseManaged()
   {
      ReleaseUnmanaged();
   }

   /// <summary>
   /// Lets the object go and frees the record; the holder is left on the empty record, so a
   /// second disposal does nothing.
   /// </summary>
   private unsafe void ReleaseUnmanaged()
   {
      NativeRecords.Destroy(pPtr);
      pPtr = (NativeInterop.Block16Record15*)NativeRecords.Empty;
   }
}

public sealed partial class ListModalObserverHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe ListModalObserverHandle(ManagedUI.Interop.NativeListObserverArgs* target)
   {
      pPtr = (NativeInterop.Block16Record67*)NativeRecords.Create(target);
   }

   ~ListModalObserverHandle()
   {
      Dispose(false);
   }

   private void ReleaseManaged()
   {
      ReleaseUnmanaged();
   }

   /// <summary>
   /// Lets the object go and frees the record; the holder is left on the empty record, so a
   /// second disposal does nothing.
   /// </summary>
   private unsafe void ReleaseUnmanaged()
   {
      NativeRecords.Destroy(pPtr);
      pPtr = (NativeInterop.Block16Record67*)NativeRecords.Empty;
   }
}

public sealed partial class EditableListSourcesHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe EditableListSourcesHandle(IMaterialListModal.IEditableListSources* target)
   {
      pPtr = (NativeInterop.Block16Record14*)NativeRecords.Create(target);
   }

   ~EditableListSourcesHandle()
   {
      Dispose(false);
   }

   private void ReleaseManaged()
   {
      ReleaseUnmanaged();
   }

   /// <summary>
   /// Lets the object go and frees the record; the holder is left on the empty record, so a
   /// second disposal does nothing.
   /// </summary>
   private unsafe void ReleaseUnmanaged()
   {
      NativeRecords.Destroy(pPtr);
      pPtr = (NativeInterop.Block16Record14*)NativeRecords.Empty;
   }
}

public sealed partial class ListSourcesObserverHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe ListSourcesObserverHandle(ManagedUI.Interop.NativeListSourcesArgs* target)
   {
      pPtr = (NativeInterop.Block16Record66*)NativeRecords.Create(target);
   }

   ~ListSourcesObserverHandle()
   {
      Dispose(false);
   }

   private void ReleaseManaged()
   {
      ReleaseUnmanaged();
   }

   /// <summary>
   /// Lets the object go and frees the record; the holder is left on the empty record, so a
   /// second disposal does nothing.
   /// </summary>
   private unsafe void ReleaseUnmanaged()
   {
      NativeRecords.Destroy(pPtr);
      pPtr = (NativeInterop.Block16Record66*)NativeRecords.Empty;
   }
}
