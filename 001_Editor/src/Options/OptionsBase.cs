using MastercamExtensions.Infrastructure;

namespace Editor.Options
{
    /// <summary>
    /// This class contains the printing configuration.<br />This configuration is used to configure what should be printed in the header <br />and footer, if to show the line numbers, and more.
    /// <br />This class contains properties pertaining to printing.
    /// </summary>
    public class PrintingViewModel : EditorOptionsViewModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintingViewModel"/> class.
        /// </summary>
        public PrintingViewModel()
            : base(null)
        {
        }

        /// <summary>
        /// Gets or sets a value indicating whether the document title should be printed.
        /// </summary>
        public bool IsDocumentTitleMarginVisible
        {
            // The Printing properties pass straight through to the model and raise no change
            // notification here, so bindings refresh only if the model object raises it itself.
            get { return this.Printing.IsDocumentTitleMarginVisible; }
            set { this.Printing.IsDocumentTitleMarginVisible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a line number should be printed.
        /// </summary>
        public bool IsLineNumberMarginVisible
        {
            get { return this.Printing.IsLineNumberMarginVisible; }
            set { this.Printing.IsLineNumberMarginVisible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a page number should be printed.
        /// </summary>
        public bool IsPageNumberMarginVisible
        {
            get { return this.Printing.IsPageNumberMarginVisible; }
            set { this.Printing.IsPageNumberMarginVisible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show whitespaces.
        /// </summary>
        /// <value>
        /// <c>true</c> if whitespace indicators are shown; otherwise, <c>false</c>.
        /// </value>
        public bool IsWhitespaceVisible
        {
            get { return this.Printing.IsWhitespaceVisible; }
            set { this.Printing.IsWhitespaceVisible = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether a special character should be printed in place of each soft line break.
        /// </summary>
        public bool IsWordWrapGlyphMarginVisible
        {
            get { return this.Printing.IsWordWrapGlyphMarginVisible; }
            set { this.Printing.IsWordWrapGlyphMarginVisible = value; }
        }

        /// <summary>
        /// Returns the underlying model object cast to type <see cref="Editor.Options.Printing"/>.
        /// </summary>
        protected Printing Printing
        {
            // A direct cast, so a model object of any other type throws InvalidCastException on
            // first access rather than yielding null.
            get { return (Printing)this.ModelObject; }
        }
    }

    /// <summary>
    /// This class encapsulates the Tab properties.
    /// <br />This class contains properties pertaining to Tabs.
    /// </summary>
    public class AllLanguageTabsViewModel : TabsBaseViewModel
    {
    } // class AllLanguageTabsViewModel

    /// <summary>
    /// This class encapsulates the Tab properties.
    /// </summary>
    public class MPNETTabsViewModel : TabsBaseViewModel
    {
    } // class MPNETTabsViewModel

    /// <summary>
    /// This class encapsulates the Tab properties.
    /// </summary>
    public class MPTabsViewModel : TabsBaseViewModel
    {
    } // class MPTabsViewModel

    /// <summary>
    /// This class encapsulates the Tab properties.
    /// </summary>
    public class NCTabsViewModel : TabsBaseViewModel
    {
    } // class NCTabsViewModel
} // namespace Editor.Options

namespace Editor.Options
{
    /// <summary>
    /// Settings, MP, MPNET, NC and EditorOptions declare no members, so their view models expose
    /// nothing beyond what the base class provides.
    /// </summary>
    public class Settings
        : NotifyPropertyChangedBase
    {
    } // class Settings
} // namespace Editor.Options

namespace Editor.Options
{
    public class MP
    {
    } // class MP
} // namespace Editor.Options

namespace Editor.Options
{
    public class MPNET
    {
    } // class MPNET
} // namespace Editor.Options

namespace Editor.Options
{
    public class NC
    {
    } // class NC
} // namespace Editor.Options

namespace Editor.Options
{
    public class EditorOptions
    {
    } // class EditorOptions
} // namespace Editor.Options

namespace Editor.Options
{
    using MastercamExtensions.Infrastructure;

    /// <summary>
    /// This class encapsulates the Tab properties.
    /// </summary>
    public class TabsBase
        : NotifyPropertyChangedBase
    {
        #region private variable declarations

        /// <summary>
        /// Tab width in characters, starting at 4 for every language until the stored settings
        /// overwrite it.
        /// </summary>
        private int tab;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="TabsBase"/> class.
        /// </summary>
        public TabsBase()
        {
            this.tab = 4;
        }

        /// <summary>
        /// Gets or sets the size of the tab.
        /// </summary>
        /// <value>
        /// The size of the tab.
        /// </value>
        public virtual int TabSize
        {
            get
            {
                return this.tab;
            }

            set
            {
                // The event is raised only on a real change, so setting the same width again never
                // notifies bindings.
                if (this.tab != value)
                {
                    this.tab = value;
                    this.RaisePropertyChanged("TabSize");
                }
            }
        }
    } // class TabsBase
} // namespace Editor.Options
