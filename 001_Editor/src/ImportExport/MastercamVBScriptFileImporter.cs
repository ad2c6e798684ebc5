/*
 * Imports files as Mastercam VBScript code documents. The importer base gets a new document from
 * CreateCodeDocument and the expected type from GetImportType.
 */
using Editor.Models;
using Editor.Resources;
using System;

namespace Editor.ImportExport
{
    public class MastercamVBScriptFileImporter : CodeFileImporterBase
    {
        /// <summary>
        /// Accepts only the VBScript format type, unlike the exporter, which takes any IFileFormat.
        /// </summary>
        public MastercamVBScriptFileImporter(MastercamVBScriptFileFormat fileFormat) : base(fileFormat) { }

        protected override CodeDocument CreateCodeDocument()
        {
            return new MastercamVBScriptCodeDocument();
        }

        protected override Type GetImportType()
        {
            return typeof(MastercamVBScriptCodeDocument);
        }
    }
}
