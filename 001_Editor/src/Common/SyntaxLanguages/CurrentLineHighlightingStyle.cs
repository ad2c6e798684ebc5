/*
 * Highlighting style for the current line: it fills the background and a solid border with one
 * fixed color. Only the border stays editable; bold, italic and foreground are locked.
 */
using System.Windows.Media;
using ActiproSoftware.Windows.Controls.Rendering;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

namespace Editor.Common.SyntaxLanguages
{
    internal class CurrentLineHighlightingStyle : HighlightingStyle
    {
        readonly Color color = Color.FromRgb( 237, 246, 255 );
        public CurrentLineHighlightingStyle( )
        {
            IsBoldEditable = false;
            IsItalicEditable = false;
            IsForegroundEditable = false;
            IsBorderEditable = true;

            BorderKind = LineKind.Solid;
            Background = color;
            BorderColor = color;
        }
    }
}
