// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using ActiproSoftware.Windows.Controls.Rendering;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting
{
    /// <summary>
    /// How text of one classification is drawn.
    /// </summary>
    public interface IHighlightingStyle : INotifyPropertyChanged
    {
        Color? Background { get; set; }

        bool BackgroundSpansVirtualSpace { get; set; }

        bool? Bold { get; set; }

        Color? BorderColor { get; set; }

        CornerKind BorderCornerKind { get; set; }

        LineKind BorderKind { get; set; }

        string FontFamilyName { get; set; }

        double FontSize { get; set; }

        Color? Foreground { get; set; }

        bool IsBackgroundEditable { get; set; }

        bool IsBoldEditable { get; set; }

        bool IsBorderEditable { get; set; }

        bool IsForegroundEditable { get; set; }

        bool IsItalicEditable { get; set; }

        bool? Italic { get; set; }

        Color? StrikethroughColor { get; set; }

        LineKind StrikethroughKind { get; set; }

        LineWeight StrikethroughWeight { get; set; }

        object Tag { get; set; }

        Color? UnderlineColor { get; set; }

        LineKind UnderlineKind { get; set; }

        LineWeight UnderlineWeight { get; set; }
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation
{
    /// <summary>
    /// A highlighting style that raises PropertyChanged for each change.
    /// </summary>
    public class HighlightingStyle : IHighlightingStyle
    {
        private Color? background;
        private bool backgroundSpansVirtualSpace;
        private bool? bold;
        private Color? borderColor;
        private CornerKind borderCornerKind;
        private LineKind borderKind;
        private string fontFamilyName;
        private double fontSize;
        private Color? foreground;
        private bool isBackgroundEditable = true;
        private bool isBoldEditable = true;
        private bool isBorderEditable;
        private bool isForegroundEditable = true;
        private bool isItalicEditable = true;
        private bool? italic;
        private Color? strikethroughColor;
        private LineKind strikethroughKind;
        private LineWeight strikethroughWeight;
        private object tag;
        private Color? underlineColor;
        private LineKind underlineKind;
        private LineWeight underlineWeight;

        public HighlightingStyle()
        {
        }

        public HighlightingStyle(Color? foreground)
        {
            this.foreground = foreground;
        }

        public HighlightingStyle(Color? foreground, Color? background, bool? bold)
        {
            this.foreground = foreground;
            this.background = background;
            this.bold = bold;
        }

        public HighlightingStyle(Color? foreground, Color? background, bool? bold, bool? italic)
            : this(foreground, background, bold)
        {
            this.italic = italic;
        }

        public HighlightingStyle(Color? foreground, Color? background, bool? bold, bool? italic, LineKind underlineKind)
            : this(foreground, background, bold, italic)
        {
            this.underlineKind = underlineKind;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Color? Background { get => background; set => Set(ref background, value); }

        public bool BackgroundSpansVirtualSpace { get => backgroundSpansVirtualSpace; set => Set(ref backgroundSpansVirtualSpace, value); }

        public bool? Bold { get => bold; set => Set(ref bold, value); }

        public Color? BorderColor { get => borderColor; set => Set(ref borderColor, value); }

        public CornerKind BorderCornerKind { get => borderCornerKind; set => Set(ref borderCornerKind, value); }

        public LineKind BorderKind { get => borderKind; set => Set(ref borderKind, value); }

        public string FontFamilyName { get => fontFamilyName; set => Set(ref fontFamilyName, value); }

        public double FontSize { get => fontSize; set => Set(ref fontSize, value); }

        public Color? Foreground { get => foreground; set => Set(ref foreground, value); }

        public bool IsBackgroundEditable { get => isBackgroundEditable; set => Set(ref isBackgroundEditable, value); }

        public bool IsBoldEditable { get => isBoldEditable; set => Set(ref isBoldEditable, value); }

        public bool IsBorderEditable { get => isBorderEditable; set => Set(ref isBorderEditable, value); }

        public bool IsForegroundEditable { get => isForegroundEditable; set => Set(ref isForegroundEditable, value); }

        public bool IsItalicEditable { get => isItalicEditable; set => Set(ref isItalicEditable, value); }

        public bool? Italic { get => italic; set => Set(ref italic, value); }

        public Color? StrikethroughColor { get => strikethroughColor; set => Set(ref strikethroughColor, value); }

        public LineKind StrikethroughKind { get => strikethroughKind; set => Set(ref strikethroughKind, value); }

        public LineWeight StrikethroughWeight { get => strikethroughWeight; set => Set(ref strikethroughWeight, value); }

        public object Tag { get => tag; set => Set(ref tag, value); }

        public Color? UnderlineColor { get => underlineColor; set => Set(ref underlineColor, value); }

        public LineKind UnderlineKind { get => underlineKind; set => Set(ref underlineKind, value); }

        public LineWeight UnderlineWeight { get => underlineWeight; set => Set(ref underlineWeight, value); }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (!Equals(field, value))
            {
                field = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
