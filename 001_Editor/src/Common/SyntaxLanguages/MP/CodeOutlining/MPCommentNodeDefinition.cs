/*
 * Controls how an outlining node looks when folded. A node that spans only one line shows the
 * default collapsed content. A node that spans several lines shows the text of its first line
 * followed by " [...]".
 */
using ActiproSoftware.Text;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.CodeOutlining
{
	public class MPCommentNodeDefinition : OutliningNodeDefinition
	{
		public MPCommentNodeDefinition()
			: base("MPOutlining")
		{
			// Nodes start expanded by default. MPOutliningSource overrides this with an object
			// initializer.
			base.IsDefaultCollapsed = false;
			base.IsImplementation = true;
		}

		public override object GetCollapsedContent(IOutliningNode node)
		{
			TextSnapshotRange snapshotRange = node.SnapshotRange;
			if (snapshotRange.StartPosition.Line >= snapshotRange.EndPosition.Line)
			{
				return base.DefaultCollapsedContent;
			}
			// The end of the start line, so the preview keeps its first line and drops the rest.
			int endOffset = snapshotRange.StartLine.EndOffset;
			return snapshotRange.Snapshot.GetSubstring(new TextRange(snapshotRange.StartOffset, endOffset)) + " [...]";
		}
	}
}
