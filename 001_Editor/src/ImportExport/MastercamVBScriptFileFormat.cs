/*
 * Describes the Mastercam VBScript file format: language key, localized name and description, the
 * "vbs" extension and a default path.
 */
using Editor.Models;
using Editor.Resources.Strings;
using MastercamExtensions.ImportExport;

namespace Editor.ImportExport
{
    public class MastercamVBScriptFileFormat : CodeFileFormatBase
    {
        public MastercamVBScriptFileFormat () : base(LanguageKey.MastercamVBScriptDocument)
        {
            Name = FileFormatStrings.MastercamVBScriptFileName;
            Description = FileFormatStrings.MastercamVBScriptFileDescription;
            Extensions.Add("vbs");
            // Extensions[0] is the "vbs" added just above, so this yields "document1.vbs"; the Add
            // must come first.
            DefaultFilePath = "document1." + Extensions[0];
        }
    }
}
