using ActiproSoftware.Text;

namespace Editor.Common.SyntaxLanguages.NC
{
  /// <summary>
  /// Exposes functionality to map line numbers from a base snapshot to this aligned view.
  /// </summary>
  internal interface IAlignedLineMapper
  {
    /// <summary>
    /// Maps a line of the base snapshot to its line in the aligned view.
    /// </summary>
    int LineToAlignedLine(int line);
  }
}
