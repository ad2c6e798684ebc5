/*
 * Builds outlining regions from lexer tokens. A region directive token opens a node and an
 * end-region token closes it, and both use one shared definition. All other tokens leave the
 * outline unchanged.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.CodeOutlining
{
	public class MPOutliningSource : TokenOutliningSourceBase
	{
		private static readonly MPCommentNodeDefinition RegionDefinition;

		static MPOutliningSource()
		{
			// The initializer sets IsDefaultCollapsed to true, overriding the constructor's false
			// value, so regions appear folded when first outlined.
			RegionDefinition = new MPCommentNodeDefinition
			{
				IsDefaultCollapsed = true,
				IsImplementation = true
			};
		}

		public MPOutliningSource(ITextSnapshot snapshot)
			: base(snapshot)
		{
		}

		protected override OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition)
		{
			// Keys are matched exactly and case-sensitively here, unlike the case-insensitive
			// check in the completion provider.
			switch (token.Key)
			{
				case "RegionPreprocessorDirective":
					definition = RegionDefinition;
					return OutliningNodeAction.Start;
				case "EndRegionPreprocessorDirective":
					definition = RegionDefinition;
					return OutliningNodeAction.End;
				default:
					definition = null;
					return OutliningNodeAction.None;
			}
		}
	}
}
