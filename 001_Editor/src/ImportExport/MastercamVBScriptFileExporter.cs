/*
 * Exports Mastercam VBScript code documents through the shared exporter base, which receives the
 * format from the constructor and the document type from GetExportType.
 */
using Editor.Models;
using Editor.Resources;
using MastercamExtensions.ImportExport;
using System;

namespace Editor.ImportExport
{
    public class MastercamVBScriptFileExporter : CodeFileExporterBase
    {
        public MastercamVBScriptFileExporter(IFileFormat format)
          : base(format)
        {
        }

        protected override Type GetExportType()
        {
            return typeof(MastercamVBScriptCodeDocument);
        }
    }
}
