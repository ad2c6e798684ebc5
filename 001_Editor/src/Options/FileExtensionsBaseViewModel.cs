/*
 * A view model that forwards Extensions, SystemExtensions and LanguageKey directly to the
 * FileExtensionsBase in ModelObject and raises no notifications of its own.
 */
using Editor.Models;

namespace Editor.Options
{
    public class FileExtensionsBaseViewModel : EditorOptionsViewModel
    {
        public FileExtensionsBaseViewModel() : base(null)
        {
        }

        public string Extensions
        {
            get => FileExtensionBase.Extensions;
            set => FileExtensionBase.Extensions = value;
        }

        public string SystemExtensions
        {
            get => FileExtensionBase.SystemExtensions;
            set => FileExtensionBase.SystemExtensions = value;
        }

        public LanguageKey LanguageKey
        {
            get => FileExtensionBase.LanguageKey;
            set => FileExtensionBase.LanguageKey = value;
        }

        /// <summary>
        /// This is a direct cast, so a model of another type throws InvalidCastException, and a
        /// null model makes every property above throw on access.
        /// </summary>
        protected FileExtensionsBase FileExtensionBase => (FileExtensionsBase)ModelObject;
    }
}
