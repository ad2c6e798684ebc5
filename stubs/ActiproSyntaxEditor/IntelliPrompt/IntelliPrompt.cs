// Stand-in for the ActiproSoftware SyntaxEditor control side (ActiproSoftware.Windows.*).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt
{
    /// <summary>
    /// The kinds of IntelliPrompt session.
    /// </summary>
    public static class IntelliPromptSessionTypes
    {
        public static readonly object Completion = "Completion";

        public static readonly object QuickInfo = "QuickInfo";
    }

    /// <summary>
    /// A popup that an editor shows, such as a completion list.
    /// </summary>
    public interface IIntelliPromptSession
    {
        object SessionType { get; }

        /// <summary>
        /// The view the session is open in; null until it is opened.
        /// </summary>
        IEditorView View { get; }
    }

    /// <summary>
    /// The sessions open in an editor.
    /// </summary>
    public class IntelliPromptSessionCollection : List<IIntelliPromptSession>
    {
        public bool Contains(object sessionType)
        {
            return this.Any(session => Equals(session.SessionType, sessionType));
        }
    }

    /// <summary>
    /// An editor's IntelliPrompt: the sessions open in it.
    /// </summary>
    public class IntelliPromptManager
    {
        public IntelliPromptSessionCollection Sessions { get; } = new IntelliPromptSessionCollection();

        public void CloseAllSessions()
        {
            Sessions.Clear();
        }
    }

    /// <summary>
    /// A language's service that opens a completion list in a view.
    /// </summary>
    public interface ICompletionProvider
    {
        bool RequestSession(IEditorView view, bool canCommitWithoutPopup);
    }

    /// <summary>
    /// A language's service that shows information on what the pointer is over.
    /// </summary>
    public interface IQuickInfoProvider
    {
        object GetContext(IHitTestResult hitTestResult);

        object GetContext(IEditorView view, int offset);
    }

    /// <summary>
    /// Gives an image.
    /// </summary>
    public interface IImageSourceProvider
    {
        ImageSource GetImageSource();
    }

    /// <summary>
    /// Gives content to show, such as an item's description.
    /// </summary>
    public interface IContentProvider
    {
        object GetContent();
    }

    /// <summary>
    /// An item of a completion list.
    /// </summary>
    public interface ICompletionItem
    {
        string Text { get; }

        object Tag { get; }
    }

    /// <summary>
    /// How typed text is matched with the items.
    /// </summary>
    [Flags]
    public enum CompletionMatchOptions
    {
        None = 0,
        IsCaseInsensitive = 1,
    }

    /// <summary>
    /// How fully the selected item matches the typed text.
    /// </summary>
    public enum CompletionSelectionState
    {
        Partial,
        Full,
    }

    /// <summary>
    /// The selected item of a completion list.
    /// </summary>
    public class CompletionSelection
    {
        public CompletionSelection(ICompletionItem item, CompletionSelectionState state)
        {
            Item = item;
            State = state;
        }

        public ICompletionItem Item { get; }

        public CompletionSelectionState State { get; }
    }

    /// <summary>
    /// What a filter does with an item; the code spells both values several ways.
    /// </summary>
    public enum CompletionFilterResult
    {
        ShowAndSelect,
        Include = ShowAndSelect,
        Included = ShowAndSelect,
        Hide,
        Exclude = Hide,
        Excluded = Hide,
    }

    /// <summary>
    /// How a filter is shown above the list.
    /// </summary>
    public enum CompletionFilterDisplayMode
    {
        SelectOnly,
        ToolBarToggleButton,
        DropDown,
    }

    /// <summary>
    /// A completion list in a view.
    /// </summary>
    public interface ICompletionSession : IIntelliPromptSession
    {
        IList<ICompletionItem> Items { get; }

        IList<Implementation.CompletionFilter> Filters { get; }

        CompletionSelection Selection { get; set; }

        event EventHandler<CancelEventArgs> Committing;
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation
{
    /// <summary>
    /// The images of the common kinds of item; this stand-in has no image resources.
    /// </summary>
    public enum CommonImageKind
    {
        Database,
        Function,
        Math,
        O,
        Paste,
        StaticMethod,
        Text,
        Snippet,
        Method,
        Class,
        Constant,
        Keyword,
    }

    /// <summary>
    /// Gives the image of a common kind; this stand-in has none to give.
    /// </summary>
    public class CommonImageSourceProvider : IImageSourceProvider
    {
        public CommonImageSourceProvider(CommonImageKind kind)
        {
            Kind = kind;
        }

        public CommonImageKind Kind { get; }

        public ImageSource GetImageSource()
        {
            return null;
        }
    }

    /// <summary>
    /// Gives the image it was made with.
    /// </summary>
    public class DirectImageSourceProvider : IImageSourceProvider
    {
        public DirectImageSourceProvider(ImageSource imageSource)
        {
            ImageSource = imageSource;
        }

        public ImageSource ImageSource { get; }

        public ImageSource GetImageSource()
        {
            return ImageSource;
        }
    }

    /// <summary>
    /// Content written as HTML markup; the stand-in gives the markup itself.
    /// </summary>
    public class HtmlContentProvider : IContentProvider
    {
        private readonly string html;

        public HtmlContentProvider(string html)
        {
            this.html = html;
        }

        /// <summary>
        /// The text with the characters that HTML reads as markup written as entities.
        /// </summary>
        public static string Escape(string text)
        {
            return WebUtility.HtmlEncode(text);
        }

        public object GetContent()
        {
            return html;
        }
    }

    /// <summary>
    /// A completion list item: its text, image, description and tag.
    /// </summary>
    public class CompletionItem : ICompletionItem
    {
        public CompletionItem(string text, IImageSourceProvider imageSourceProvider)
            : this(text, imageSourceProvider, null)
        {
        }

        public CompletionItem(string text, IImageSourceProvider imageSourceProvider, IContentProvider descriptionProvider)
        {
            Text = text;
            ImageSourceProvider = imageSourceProvider;
            DescriptionProvider = descriptionProvider;
        }

        public string Text { get; }

        public IImageSourceProvider ImageSourceProvider { get; }

        public IContentProvider DescriptionProvider { get; }

        public object Tag { get; set; }
    }

    /// <summary>
    /// A filter of a completion list: the function decides what it does with each item.
    /// </summary>
    public class CompletionFilter
    {
        public CompletionFilter(string key, Func<ICompletionSession, ICompletionItem, CompletionFilterResult> filter)
        {
            Key = key;
            Filter = filter;
        }

        public string Key { get; }

        public Func<ICompletionSession, ICompletionItem, CompletionFilterResult> Filter { get; }

        public CompletionFilterDisplayMode DisplayMode { get; set; }

        public string GroupName { get; set; }

        public object Content { get; set; }
    }

    /// <summary>
    /// A completion list; opening it adds it to the editor's open sessions.
    /// </summary>
    public class CompletionSession : ICompletionSession
    {
        public object SessionType => IntelliPromptSessionTypes.Completion;

        public bool CanCommitWithoutPopup { get; set; }

        public bool CanFilterUnmatchedItems { get; set; }

        public bool CanHighlightMatchedText { get; set; }

        public CompletionMatchOptions MatchOptions { get; set; }

        public CompletionSelection Selection { get; set; }

        public IList<ICompletionItem> Items { get; } = new List<ICompletionItem>();

        public IList<CompletionFilter> Filters { get; } = new List<CompletionFilter>();

        /// <summary>
        /// The characters besides letters and digits that are typed into the list's text rather
        /// than committing it.
        /// </summary>
        public ICollection<char> AllowedCharacters { get; } = new List<char>();

        public IEditorView View { get; private set; }

        public event EventHandler<CancelEventArgs> Committing;

        public event EventHandler Opened;

        /// <summary>
        /// Sorts the items by their text, ignoring case.
        /// </summary>
        public void SortItems()
        {
            var sorted = Items.OrderBy(item => item.Text, StringComparer.OrdinalIgnoreCase).ToList();
            Items.Clear();
            foreach (var item in sorted)
            {
                Items.Add(item);
            }
        }

        public void Open(IEditorView view)
        {
            View = view;
            view.SyntaxEditor.IntelliPrompt.Sessions.Add(this);
            Opened?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A popup that shows information on the text of a range; opening it adds it to the editor's
    /// open sessions.
    /// </summary>
    public class QuickInfoSession : IIntelliPromptSession
    {
        public object SessionType => IntelliPromptSessionTypes.QuickInfo;

        /// <summary>
        /// What the session is about, as its provider gave it.
        /// </summary>
        public object Context { get; set; }

        public object Content { get; set; }

        public IEditorView View { get; private set; }

        public ActiproSoftware.Text.TextRange Range { get; private set; }

        public void Open(IEditorView view, ActiproSoftware.Text.TextRange range)
        {
            View = view;
            Range = range;
            view.SyntaxEditor.IntelliPrompt.Sessions.Add(this);
        }

        /// <summary>
        /// Opens the session placed against the bounds of the element.
        /// </summary>
        public void Open(IEditorView view, PlacementMode placementMode, UIElement placementTarget, Rect placementRectangle)
        {
            View = view;
            view.SyntaxEditor.IntelliPrompt.Sessions.Add(this);
        }
    }

    /// <summary>
    /// Base of a language's quick info provider: the contexts it shows information for, found
    /// at a hit or an offset, and the session it opens for one.
    /// </summary>
    public abstract class QuickInfoProviderBase : IQuickInfoProvider
    {
        protected QuickInfoProviderBase(string key)
        {
            Key = key;
        }

        public string Key { get; }

        protected abstract IEnumerable<Type> ContextTypes { get; }

        public abstract object GetContext(IHitTestResult hitTestResult);

        public abstract object GetContext(IEditorView view, int offset);

        protected abstract bool RequestSession(IEditorView view, object context);
    }

    /// <summary>
    /// Base of a language's completion provider.
    /// </summary>
    public abstract class CompletionProviderBase : ICompletionProvider
    {
        protected CompletionProviderBase(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public abstract bool RequestSession(IEditorView view, bool canCommitWithoutPopup);
    }
}
