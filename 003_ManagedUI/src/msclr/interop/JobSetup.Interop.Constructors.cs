// The part's own constructors of the view models in JobSetup.Interop.cs, over their native models.
using Cnc.JobSetup.MachineGroupSetup.Observable;

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class FixturePreviewSettingsViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe FixturePreviewSettingsViewModel(IFixturePreviewSettings* model)
            : base(model)
        {
        }
    }
}

namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class PreviewSettingsViewModel
    {
        /// <summary>
        /// Over the native model.
        /// </summary>
        public unsafe PreviewSettingsViewModel(IPreviewSettings* model)
            : base(model)
        {
        }
    }
}
