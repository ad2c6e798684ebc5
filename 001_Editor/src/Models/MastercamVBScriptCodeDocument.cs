namespace Editor.Models
{
    /// <summary>
    /// A VBScript file, imported and exported by the VBScript file format.
    /// </summary>
    public class MastercamVBScriptCodeDocument : CodeDocument
    {
    }
}
