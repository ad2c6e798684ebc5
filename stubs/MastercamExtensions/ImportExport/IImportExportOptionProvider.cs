// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Hands importers and exporters the options set for them, by options type.
    /// </summary>
    public interface IImportExportOptionProvider
    {
        T GetOptions<T>( ) where T : class;
    }

    /// <summary>
    /// An option provider whose options can be set; a child sees its parent's options until it
    /// sets its own.
    /// </summary>
}

namespace MastercamExtensions.Infrastructure.Services.ImportExport
{
    using MastercamExtensions.ImportExport;

    public interface IConfigurableImportExportOptionProvider : IImportExportOptionProvider
    {
        void SetOptions<T>( T options ) where T : class;

        IConfigurableImportExportOptionProvider CreateChild( );
    }
}
