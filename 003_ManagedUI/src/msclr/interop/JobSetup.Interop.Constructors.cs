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
