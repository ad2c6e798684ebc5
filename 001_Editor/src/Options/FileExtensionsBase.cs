/*
 * An observable model for a language's file extensions, holding a user-editable extensions string,
 * a system extensions string and the LanguageKey they belong to. Delimiter exposes a semicolon
 * constant alongside these strings.
 */
using Editor.Models;
using MastercamExtensions.Infrastructure;

namespace Editor.Options
{
    public class FileExtensionsBase : NotifyPropertyChangedBase
    {
        public const char Delimiter = ';';

        /// <summary>
        /// Both strings start empty, so the Extensions getter's Trim does not run on null unless
        /// null is assigned later.
        /// </summary>
        public FileExtensionsBase()
        {
            extensions = string.Empty;
            systemExtensions = string.Empty;
        }

        private string extensions;
        private string systemExtensions;
        private LanguageKey languageKey;

        public virtual string Extensions
        {
            // The getter trims but the setter stores the raw text, so the equality check compares
            // against the untrimmed value. For example, setting " a;b " and then "a;b" raises a
            // second notification even though the getter returns "a;b" both times.
            get => extensions.Trim();
            set
            {
                if (extensions != value)
                {
                    extensions = value;
                    RaisePropertyChanged(nameof(Extensions));
                }
            }
        }

        public string SystemExtensions
        {
            get => systemExtensions;
            set
            {
                if (systemExtensions != value)
                {
                    systemExtensions = value;
                    RaisePropertyChanged(nameof(SystemExtensions));
                }
            }
        }

        public LanguageKey LanguageKey
        {
            get => languageKey;
            set
            {
                if (languageKey != value)
                {
                    languageKey = value;
                    RaisePropertyChanged(nameof(LanguageKey));
                }
            }
        }

    }
}
