using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop
{
   public partial class MaterialReferenceViewModel
   {
      /// <summary>
      /// Over the native model.
      /// </summary>
      public unsafe MaterialReferenceViewModel(IMaterialReference* model)
         : base(model)
      {
      }
   }
}
