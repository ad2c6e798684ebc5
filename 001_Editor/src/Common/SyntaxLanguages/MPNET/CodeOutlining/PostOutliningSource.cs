/*
 * Drives code outlining for post text by turning lexer tokens into fold starts and ends. A
 * block-start keyword token opens a fold with the definition for its kind, and a block-end token
 * closes the innermost open block using that block's definition. Region comment delimiters open
 * and close region folds separately. Open-block tracking is kept per instance between calls, so
 * pairing is correct only when tokens arrive in text order. Collapsed folds show the text of their
 * first line followed by [..].
 */
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation;

namespace Editor.Common.SyntaxLanguages.MPNET.CodeOutlining
{
  public class PostOutliningSource : TokenOutliningSourceBase
  {
    /// <summary>
    /// Each block kind gets its own definition instance, so an End can hand back exactly the object
    /// its Start used; the initializers repeat values the constructor already sets.
    /// </summary>
    static readonly OutliningNodeDefinition PostBlockDefinition = new PostBlockCommentNodeDefinition()
    { IsDefaultCollapsed = true, IsImplementation = true};
    static readonly PostBlockCommentNodeDefinition OutputCallBackDefinition = new PostBlockCommentNodeDefinition()
    { IsDefaultCollapsed = true, IsImplementation = true };
    static readonly PostBlockCommentNodeDefinition SetCallBackDefinition = new PostBlockCommentNodeDefinition()
    { IsDefaultCollapsed = true, IsImplementation = true };
    static readonly PostBlockCommentNodeDefinition MachineLayerDefinition = new PostBlockCommentNodeDefinition()
    { IsDefaultCollapsed = true, IsImplementation = true };
    static readonly PostBlockCommentNodeDefinition RegionDefinition = new PostBlockCommentNodeDefinition()
      { IsDefaultCollapsed = true, IsImplementation = true };
    /// <summary>
    /// Per instance, so each snapshot tracks its own innermost open block; a block end closes
    /// whichever block kind was opened most recently and is still open.
    /// </summary>
    string currentlyOpenBlock = string.Empty;
    /// <summary>
    /// Holds the block kinds that enclose the current one, with an empty string at the bottom
    /// meaning that none is open.
    /// </summary>
    readonly Stack<string> openBlocks = new Stack<string>();

    public PostOutliningSource(ITextSnapshot snapshot)
      : base(snapshot)
    {
    }

    protected override OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition)
    {
      var tokenKey = token.Key;
      switch (tokenKey)
      {
        case EditorConstants.PostBlock:
          definition = PostBlockDefinition;
          // Nesting example: PostBlock then SetCallBack pushes the empty string and then
          // PostBlock, leaving SetCallBack current; the first BlockEnd closes SetCallBack and
          // restores PostBlock, and the second closes PostBlock and restores the empty string.
          openBlocks.Push(currentlyOpenBlock);
          currentlyOpenBlock = EditorConstants.PostBlock;
          return OutliningNodeAction.Start;
        case EditorConstants.OutputCallBack:
          definition = OutputCallBackDefinition;
          openBlocks.Push(currentlyOpenBlock);
          currentlyOpenBlock = EditorConstants.OutputCallBack;
          return OutliningNodeAction.Start;
        case EditorConstants.SetCallBack:
          definition = SetCallBackDefinition;
          openBlocks.Push(currentlyOpenBlock);
          currentlyOpenBlock = EditorConstants.SetCallBack;
          return OutliningNodeAction.Start;
        case EditorConstants.MachineLayer:
          definition = MachineLayerDefinition;
          openBlocks.Push(currentlyOpenBlock);
          currentlyOpenBlock = EditorConstants.MachineLayer;
          return OutliningNodeAction.Start;
        case EditorConstants.BlockEnd:
          // A BlockEnd with no open block, such as a stray extra one, produces no node and leaves
          // the stack untouched.
          if (string.IsNullOrEmpty(currentlyOpenBlock))
          {
            definition = null;
            return OutliningNodeAction.None;
          }
          switch (currentlyOpenBlock)
          {
            case EditorConstants.PostBlock:
              definition = PostBlockDefinition;
              break;
            case EditorConstants.OutputCallBack:
              definition = OutputCallBackDefinition;
              break;
            case EditorConstants.SetCallBack:
              definition = SetCallBackDefinition;
              break;
            case EditorConstants.MachineLayer:
              definition = MachineLayerDefinition;
              break;
            default:
              definition = null;
              return OutliningNodeAction.None;
          }
          currentlyOpenBlock = openBlocks.Pop();
          return OutliningNodeAction.End;
        // Region folds bypass the block stack and share one definition, so a region start or end
        // never changes which block a later BlockEnd closes.
        case (EditorConstants.RegionCommentStartDelimiter):
          definition = RegionDefinition;
          return OutliningNodeAction.Start;
        case (EditorConstants.EndRegionCommentStartDelimiter):
          definition = RegionDefinition;
          return OutliningNodeAction.End;
        default:
          definition = null;
          return OutliningNodeAction.None;
      }
    }
  }

  public class PostBlockCommentNodeDefinition : OutliningNodeDefinition
  {
    public PostBlockCommentNodeDefinition() :base("PostBlockOutlining") {
      IsDefaultCollapsed = true;
      IsImplementation = true;
    }

    public override object GetCollapsedContent(IOutliningNode node)
    {
      var snapshotRange = node.SnapshotRange;

        // The collapsed label runs from the node's start offset to the end of its start line, so a
        // node starting at offset 40 on a line ending at offset 65 shows those 25 characters
        // followed by [..].
        int tokenEnd = snapshotRange.StartLine.EndOffset;
        var tagText = snapshotRange.Snapshot.GetSubstring(new TextRange(snapshotRange.StartOffset, tokenEnd));
        return tagText + "[..]";
    }
  }
}
