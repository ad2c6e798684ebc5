/*
 * Registers the built-in function-definition commands of the MP language as completion and
 * quick-info entries, and defines the read-only item type that carries them. BuildFunctions
 * appends nine MPSyntaxLanguageItem records to IntellisenseManager.FunctionsForMp. MPParser later
 * copies that list into each MPParseData.Functions. MPQuickInfoProvider then shows an item's
 * Product, Type and Description when the token under the pointer resolves to it.
 */
using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Windows.Controls.SyntaxEditor;
using ActiproSoftware.Windows.Controls.SyntaxEditor.IntelliPrompt.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Common.SyntaxLanguages.MP.Lexer;
using Editor.Common.SyntaxLanguages.MP.Matcher;
using Editor.Common.SyntaxLanguages.MP.Parser;
using em = Editor.Common.SyntaxLanguages.MP.Token.MPTokenId;
using env = Editor.Common.SyntaxLanguages.MP.Token.MPTokenId;

namespace Editor.Common.SyntaxLanguages.MP
{
    public partial class MPSyntaxLanguage : SyntaxLanguageBase
    {
        /// <summary>
        /// Appends without checking for names already present, so a second call would leave
        /// duplicate entries in the list. Arguments follow the constructor order name, product,
        /// category, type, description, so "Functions" lands in Product, string.Empty in Category
        /// and "FUNCTION" in Type.
        /// </summary>
        private void BuildFunctions()
        {
            // The description is shown in the quick-info popup after HTML escaping; its Legend
            // part names each positional argument in the same order as the Example.
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fbuf", "Functions", string.Empty, "FUNCTION", "Define a buffer.  Example: fbuf 4 0 2 1 1    Legend: fbuf | buffer-number | keep-flag | size | initialize-flag | type"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("flktbl", "Functions", string.Empty, "FUNCTION", "Define a lookup table for the flook, frange, or finc functions. Example: flktbl 1 3    Legend: flktbl | table-number | size (optional)"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fmt", "Functions", string.Empty, "FUNCTION", "Assign a numbered format statement and (optionally) a prefix/suffix to one or more variables. Example: fmt P 3 dwell$.  Legend: fmt | prefix | format-number | variable | suffix"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fprmtbl", "Functions", string.Empty, "FUNCTION", "Define a lookup table for the fprm function. Example: fprmtbl 1 3    Legend: fprmtbl | table-number | size (optional)"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fq", "Functions", string.Empty, "FUNCTION", "Define a user prompt that displays a message to the user and accepts input. Example: fq 1 seqno$ \"Enter sequence num\"    Legend: fq | question-number | variable | prompt-text"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fs", "Functions", string.Empty, "FUNCTION", "Define a numeric format for inch or metric output.   Example: fs 6 3.4    Legend (only required elements shown):  fs | format-number | digits.digits"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fs2", "Functions", string.Empty, "FUNCTION", "Define a numeric format for both inch and metric values.  Example: fs2 6 3.4 4,3    Legend (only required elements shown):  fs2 | format-number | inch: digits.digits | metric: digits,digits    "));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fstack", "Functions", string.Empty, "FUNCTION", "Define a data stack. Example: fstack 1 6  Legend: fstack | stack-number | fields-per-record"));
            IntellisenseManager.FunctionsForMp.Add(new MPSyntaxLanguageItem("fstrsel", "Functions", string.Empty, "FUNCTION", "Define a string select table. Example: fstrsel sg00 gcode$ sgcode 4. Legend: fstrsel | first-item | selector-var | target-var | num-items"));

        }

    }

    /// <summary>
    /// Read-only record for one completion or quick-info entry; all five values are fixed by the
    /// constructor, so one instance can sit in several lists and parse results at once.
    /// </summary>
    public class MPSyntaxLanguageItem : IIntellisenseMPItem
    {
        /// <summary>
        /// No argument is checked, so null or empty strings are stored as given; the function
        /// entries, for example, all pass string.Empty as the category.
        /// </summary>
        public MPSyntaxLanguageItem(string name, string product, string category, string type, string description)
        {
            this.Name = name;
            this.Product = product;
            this.Category = category;
            this.Type = type;
            this.Description = description;
        }

        public string Name { get; }
        public string Product { get; }
        public string Category { get; }
        public string Type { get; }
        public string Description { get; }
    }
}
