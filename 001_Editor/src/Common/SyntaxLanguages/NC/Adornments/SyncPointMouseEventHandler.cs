namespace Editor.Common.SyntaxLanguages.NC.Adornments
{
  /// <summary>
  /// Represents the method that will handle mouse events on a sync point connection line adornment.
  /// </summary>
  /// <param name="sender">The object which fired the event.</param>
  /// <param name="e">Contains the sync point connection line adornment event data.</param>
  internal delegate void SyncPointMouseEventHandler(object sender, SyncPointConnectionLineAdornmentEventArgs e);
}
