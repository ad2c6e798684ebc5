using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
  public partial class MachineViewModel
  {
    /// <summary>
    /// Over the native model.
    /// </summary>
    public unsafe MachineViewModel(IMachine* model)
      : base(model)
    {
    }
  }
}
