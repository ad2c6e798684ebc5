using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
   public partial class MaterialModalViewModel
   {
      /// <summary>
      /// Over the native model.
      /// </summary>
      public unsafe MaterialModalViewModel(IMaterialModal* model)
         : base(model)
      {
      }
   }
}

namespace JobSetup.Interop.MachineGroupSetup
{
   partial class MaterialModalViewModel
   {
      public partial class EditableISOGroupValueViewModel
      {
         /// <summary>
         /// Over the native model.
         /// </summary>
         public unsafe EditableISOGroupValueViewModel(IMaterialModal.IEditableISOGroupValue* model)
            : base(model)
         {
         }
      }
   }
}

namespace JobSetup.Interop.MachineGroupSetup
{
   partial class MaterialModalViewModel
   {
      public partial class EditableHardnessUnitViewModel
      {
         /// <summary>
         /// Over the native model.
         /// </summary>
         public unsafe EditableHardnessUnitViewModel(IMaterialModal.IEditableHardnessUnit* model)
            : base(model)
         {
         }
      }
   }
}
