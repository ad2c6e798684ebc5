/*
 * Base class for the editor's syntax languages. Static helpers load language definitions from
 * .langdef files embedded in this assembly. Virtual hooks let subclasses supply a highlighting
 * style registry, allow breakpoints, and react to document text changes and active view changes.
 * Loading falls back to the plain text language whenever no definition can be read.
 */
using System.IO;
using System.Reflection;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages
{
    public abstract class SyntaxLanguageBase : SyntaxLanguage, IEditorDocumentTextChangeEventSink, IActiveEditorViewChangeEventSink
    {
        private const string ResourcePath = "Editor.Common.Language.";

        protected SyntaxLanguageBase( string key ) : base( key )
        {
        }

        /// <summary>
        /// Fills an existing language from its embedded definition. A missing resource leaves the
        /// language untouched, but a parse error is not caught here.
        /// </summary>
        public static void InitializeLanguageFromResourceStream( ISyntaxLanguage language, string key )
        {
            using (var stream = OpenLanguageStream(key))
            {
                if (stream != null)
                    new SyntaxLanguageDefinitionSerializer().InitializeFromStream(language, stream);
            }
        }

        public static ISyntaxLanguage LoadLanguageDefinitionFromResourceStream( LanguageKey key )
        {
            return LoadLanguageDefinitionFromResourceStream( key.ToString( ) );
        }

        /// <summary>
        /// Returns PlainText for a null or empty key, a missing resource, or any exception while
        /// reading, so callers always get a usable language.
        /// </summary>
        public static ISyntaxLanguage LoadLanguageDefinitionFromResourceStream( string key )
        {
            if ( string.IsNullOrEmpty( key ) )
                return PlainText;

            try
            {
                using ( var stream = OpenLanguageStream( key ) )
                {
                    if ( stream != null )
                        return new SyntaxLanguageDefinitionSerializer().LoadFromStream(stream);
                    return PlainText;
                }
            }
            catch
            {
                return PlainText;
            }
        }

        public virtual IHighlightingStyleRegistry GetHighlightingStyleRegistry( )
        {
            return new HighlightingStyleRegistry( );
        }

        public virtual bool IsBreakPointAllowed( string key )
        {
            return false;
        }

        /// <summary>
        /// Builds the manifest resource name from the key; for example, key "NC" gives
        /// "Editor.Common.Language.NC.langdef". A null result means no such resource exists.
        /// </summary>
        private static Stream OpenLanguageStream( string key )
        {
            return Assembly.GetExecutingAssembly( ).GetManifestResourceStream( ResourcePath + key + ".langdef" );
        }

        public virtual void NotifyDocumentTextChanged( SyntaxEditor editor, EditorSnapshotChangedEventArgs e )
        {
        }

        public virtual void NotifyDocumentTextChanging( SyntaxEditor editor, EditorSnapshotChangingEventArgs e )
        {
        }

        public virtual void NotifyActiveEditorViewChanged( SyntaxEditor editor, EditorViewChangedEventArgs e )
        {
        }
    }
}
