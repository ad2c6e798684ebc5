using System.Text;
using Editor.Options;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;

namespace Editor.ImportExport
{
    /// <summary>
    /// Supplies the default encoding of the Document Settings page, read each time it is asked
    /// for, so a change on the page reaches the next file opened.
    /// </summary>
    public class ApplicationOptionsEncodingOptions : IEncodingOptions
    {
        private readonly IApplicationOptionsManager optionsManager;

        public ApplicationOptionsEncodingOptions( IApplicationOptionsManager optionsManager )
        {
            this.optionsManager = optionsManager;
        }

        public Encoding Encoding => this.optionsManager.Find<AllDocuments>( ).ResolveDefaultEncoding( );
    }
}
