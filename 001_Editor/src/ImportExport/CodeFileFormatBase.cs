/*
 * File format that also carries the LanguageKey, which CodeFileImporterBase copies onto each
 * document it imports.
 */
using MastercamExtensions.ImportExport;
using Editor.Models;

namespace Editor.ImportExport
{
    public abstract class CodeFileFormatBase : FileFormatBase
    {
        protected CodeFileFormatBase( LanguageKey languageKey )
        {
            this.LanguageKey = languageKey;
        }

        public LanguageKey LanguageKey { get;
            private set; }
    }
}
