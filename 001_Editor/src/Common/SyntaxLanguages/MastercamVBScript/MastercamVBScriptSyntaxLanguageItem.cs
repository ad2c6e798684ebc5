/*
 * Holds one immutable IntelliSense entry for Mastercam VBScript: a required name, plus description
 * and prototype text that stay empty unless given.
 */
namespace Editor.Common.SyntaxLanguages.MastercamVBScript
{
    public class MastercamVBScriptSyntaxLanguageItem : CodeExpert.Shared.Debugger.IIntellisenseMastercamVBScriptItem
    {
        /// <summary>
        /// Values are stored exactly as passed, with no null or format checks.
        /// </summary>
        public MastercamVBScriptSyntaxLanguageItem(string name, string description = "", string prototype = "")
        {
            Name = name;
            Description = description;
            Prototype = prototype;
        }
        public string Name { get; }
        public string Description { get; }
        public string Prototype { get; }
    }
}
