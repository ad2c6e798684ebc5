// Stand-in for the host application's import/export API (MastercamExtensions.ImportExport).
using System;
using System.Collections.Generic;
using MastercamExtensions.Infrastructure.Services.ImportExport;

namespace MastercamExtensions.ImportExport
{
    /// <summary>
    /// Keeps options by type; what is not set here is asked of the parent.
    /// </summary>
    public class ImportExportOptionProvider : IConfigurableImportExportOptionProvider
    {
        private readonly Dictionary<Type, object> options = new Dictionary<Type, object>( );
        private readonly IImportExportOptionProvider parent;

        public ImportExportOptionProvider( )
        {
        }

        private ImportExportOptionProvider( IImportExportOptionProvider parent )
        {
            this.parent = parent;
        }

        public T GetOptions<T>( ) where T : class
        {
            object value;
            if ( this.options.TryGetValue( typeof( T ), out value ) )
                return (T)value;

            return this.parent?.GetOptions<T>( );
        }

        public void SetOptions<T>( T options ) where T : class
        {
            this.options[ typeof( T ) ] = options;
        }

        public IConfigurableImportExportOptionProvider CreateChild( )
        {
            return new ImportExportOptionProvider( this );
        }
    }
}
