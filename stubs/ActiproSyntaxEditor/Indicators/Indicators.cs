// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Indicators
{
    /// <summary>
    /// A breakpoint shown in the indicator margin.
    /// </summary>
    public class BreakpointIndicatorTag : IIndicatorTag
    {
        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// The breakpoints of a document, each on its range.
    /// </summary>
    public class BreakpointIndicatorCollection : List<TagSnapshotRange<BreakpointIndicatorTag>>
    {
        /// <summary>
        /// Removes the breakpoint on the range when there is one, else adds the tag there.
        /// </summary>
        public void Toggle(TextSnapshotRange snapshotRange, BreakpointIndicatorTag tag)
        {
            if (RemoveAll(b => b.SnapshotRange.StartOffset == snapshotRange.StartOffset && b.SnapshotRange.EndOffset == snapshotRange.EndOffset) == 0)
            {
                Add(new TagSnapshotRange<BreakpointIndicatorTag>(snapshotRange, tag));
            }
        }
    }

    /// <summary>
    /// The indicators of a document.
    /// </summary>
    public class IndicatorManager
    {
        public BreakpointIndicatorCollection Breakpoints { get; } = new BreakpointIndicatorCollection();
    }
}
