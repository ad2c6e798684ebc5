/*
 * Imports NC files through the base importer, but creates NCCodeDocument instances and reports
 * NCCodeDocument as ImportType.
 */
using System;
using Editor.Models;

namespace Editor.ImportExport
{
    public class NCFileImporter : CodeFileImporterBase
    {
        public NCFileImporter( NCFileFormat fileFormat ) : 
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
