namespace JobSetup.Interop.MachineGroupSetup
{
    public partial class FixtureReferenceViewModel
    {
        /// <summary>
        /// Whether the fixture's name may be edited; the host sets it.
        /// </summary>
        public bool IsNameEditable { get; set; }
    }
}
