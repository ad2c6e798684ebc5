/*
 * Imports these files through the base importer, but creates NCCodeDocument instances and reports
 * NCCodeDocument as ImportType.
 */
using System;
using Editor.Models;

namespace Editor.ImportExport
{
    public class GenericAptFileImporter : CodeFileImporterBase
    {
        public GenericAptFileImporter( GenericAptFileFormat fileFormat ) : 
            base(fileFormat)
        {
        }

        protected override CodeDocument CreateCodeDocument( )
        {
            return new NCCodeDocument( );
        }

        protected override Type GetImportType( )
        {
            return typeof( NCCodeDocument );
        }
    }
}
