/*
 * Advertises NCCodeDocument as ExportType; writing still uses the base class, which accepts any
 * CodeDocument.
 */
using System;
using Editor.Models;
using MastercamExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class NCFileExporter : CodeFileExporterBase
    {
        public NCFileExporter( IFileFormat format ) :
            base(format)
        {
        }

        protected override Type GetExportType( )
        {
            return typeof( NCCodeDocument );
        }
    }
}
