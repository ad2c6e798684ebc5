using Cnc.JobSetup.MachineGroupSetup.Observable;
using NativeInterop;

public sealed partial class MaterialReferenceHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe MaterialReferenceHandle(IMaterialReference* target)
   {
      pPtr = (NativeInterop.Block16Record19*)NativeRecords.Create(target);
   }

   ~MaterialReferenceHandle()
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
      pPtr = (NativeInterop.Block16Record19*)NativeRecords.Empty;
   }
}

public sealed partial class MaterialReferenceObserverHandle
{
   /// <summary>
   /// Holds the object in a new native record.
   /// </summary>
   public unsafe MaterialReferenceObserverHandle(ManagedUI.Interop.NativeModelObserverArgs* target)
   {
      pPtr = (NativeInterop.Block16Record71*)NativeRecords.Create(target);
   }

   ~MaterialReferenceObserverHandle()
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
      pPtr = (NativeInterop.Block16Record71*)NativeRecords.Empty;
   }
}
