using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.CodeOutlining
{
	/// <summary>
	/// Defines an outlining node for displaying a VBScript block in an editor.
	/// </summary>
	public class VBScriptCommentNodeDefinition : OutliningNodeDefinition
	{

		/// <summary>
		/// Key "Functions" identifies this node type; single-line nodes collapse to a lone
		/// apostrophe.
		/// </summary>
		public VBScriptCommentNodeDefinition() : base("Functions")
		{			
			this.DefaultCollapsedContent = "'";
			this.IsDefaultCollapsed = false;
			this.IsImplementation = true;
		}


		/// <summary>
		/// Returns the content to use when the specified node is collapsed.
		/// </summary>
		public override object GetCollapsedContent(ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.IOutliningNode node)
		{
			// If there's only one line, just return the default content
			var range = node.SnapshotRange;
			// Nodes that start and end on the same line have no first line worth showing on its
			// own.
			if (range.StartPosition.Line >= range.EndPosition.Line)
				return this.DefaultCollapsedContent;

			// Return the first line followed by an ellipsis for multiline nodes
			var endOffset = range.StartLine.EndOffset;
			
			// Example: a block starting with "Sub Foo()" collapses to "Sub Foo() [...]".
			return range.Snapshot.GetSubstring(new ActiproSoftware.Text.TextRange(range.StartOffset, endOffset)) + " [...]";
		}
	}
}
