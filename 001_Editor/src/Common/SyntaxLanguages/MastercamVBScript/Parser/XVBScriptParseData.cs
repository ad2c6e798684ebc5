/*
 * Holds one parse result for the language: three lists of completion entries that the completion
 * provider reads, plus errors exposed only through the explicit IParseErrorProvider.Errors. That
 * list is private and this class adds nothing to it, so Errors yields an empty sequence.
 */
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using CodeExpert.Shared.Debugger;
using System.Collections.Generic;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Parser
{
    public class XVBScriptParseData : IParseData, IParseErrorProvider
    {
        readonly List<IParseError> errors = new List<IParseError>();
        IEnumerable<IParseError> IParseErrorProvider.Errors
        {
            get { return errors; }
        }

        public ITextSnapshot Snapshot { get; set; }
        /// <summary>
        /// The lists are get-only and created per instance; callers fill them with Add.
        /// </summary>
        public IList<IIntellisenseMastercamVBScriptItem> MastercamFunctions { get; } = new List<IIntellisenseMastercamVBScriptItem>();
        public IList<IIntellisenseMastercamVBScriptItem> MastercamConstants { get; } = new List<IIntellisenseMastercamVBScriptItem>();
        public IList<IIntellisenseMastercamVBScriptItem> MastercamClasses { get; } = new List<IIntellisenseMastercamVBScriptItem>();
    }
}
