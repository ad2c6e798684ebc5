/*
 * Builds a view model that lists each system encoding, sorted by display name and labelled with
 * its name and web name. It preselects the caller's encoding, or the system default, and shows the
 * selector dialog modally; the dialog's result decides whether the selection is returned.
 */
namespace Editor.Services.Encoding
{
    using System.Globalization;
    using System.Linq;
    using Editor.Resources.Strings;
    using Editor.ViewModels.Encoding;
    using Editor.Views;
    using MastercamExtensions.Infrastructure.PropertyGrid.TypeConverters;
    using MastercamExtensions.Infrastructure.Services;
    using MastercamExtensions.Infrastructure.Services.Help;

    /// <summary>
    /// Asks for an encoding in the selector dialog, offering the encodings of the system.
    /// </summary>
    public class EncodingSelector : IEncodingSelector
    {
        private readonly IModalWindowRunner modalWindowRunner;
        private readonly IHelpBrowser helpBrowser;

        public EncodingSelector(IModalWindowRunner modalWindowRunner, IHelpBrowser helpBrowser)
        {
            this.modalWindowRunner = modalWindowRunner;
            this.helpBrowser = helpBrowser;
        }

        /// <summary>
        /// The chosen encoding, or null when the dialog was cancelled.
        /// </summary>
        public System.Text.Encoding SelectEncoding(EncodingSelectorOptions options)
        {
            // The options must not be null, since their prompt is read here; a null Encoding falls
            // back to Encoding.Default, so the list always opens with a selection.
            var viewModel = new EncodingSelectorViewModel(this.helpBrowser)
            {
                Prompt = options.Prompt,
                HelpTopicId = options.HelpTopicId,
                AvailableEncodings = System.Text.Encoding.GetEncodings()
                    .Select(info => info.GetEncoding())
                    .OrderBy(encoding => encoding.EncodingName)
                    .Select(encoding => new ValueDescriptor<System.Text.Encoding>(
                        string.Format(CultureInfo.CurrentCulture, EncodingStrings.EncodingNameListItem, encoding.EncodingName, encoding.WebName), encoding))
                    .ToList(),
                SelectedEncoding = options.Encoding ?? System.Text.Encoding.Default,
            };

            // SelectedEncoding is read only when Show returns true; any other result yields null,
            // which the reload service treats as a cancelled selection.
            return this.modalWindowRunner.Show<EncodingSelectorView>(viewModel) ? viewModel.SelectedEncoding : null;
        }
    }
}
