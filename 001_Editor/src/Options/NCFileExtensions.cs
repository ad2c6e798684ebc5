/*
 * Option model for NC file extensions; its constructor sets the language key to MPNCLanguage.
 */
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using Editor.Models;

namespace Editor.Options
{
    public class NCFileExtensions : FileExtensionsBase
    {
        public NCFileExtensions()
        {
            LanguageKey = LanguageKey.MPNCLanguage;
        }

        /// <summary>
        /// Gets the file extensions.
        /// </summary>
        [OptionId("AD9662ED-A8CD-40E0-A89F-F0DEEE59BBBE")]
        public override string Extensions
        {
            // Both accessors pass through to the base class; the override adds the option
            // identifier.
            get { return base.Extensions; }
            set{ base.Extensions = value; }
        }
    }
}
