
/*
 * Builds the plane selection view model over a native model, passed to its base.
 */
namespace ZalvoBex.Interop.Planes
{
	public partial class PlaneSelectionViewModel
	{
		public unsafe PlaneSelectionViewModel(global::IPlaneSelection* model)
			: base(model)
		{
		}
	}
}
