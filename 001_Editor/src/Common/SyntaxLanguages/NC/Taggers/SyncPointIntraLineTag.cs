/*
 * Holds an intra-line spacer's key and top and bottom margins as settable values.
 */
using ActiproSoftware.Text.Tagging;

namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
	internal class SyncPointIntraLineTag : IIntraLineSpacerTag
	{
		public double BottomMargin { get; set; }
		public object Key { get; set; }
		public double TopMargin { get; set; }
	}
}
