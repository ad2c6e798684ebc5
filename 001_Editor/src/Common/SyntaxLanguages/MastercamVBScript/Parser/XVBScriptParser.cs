/*
 * Builds the parse data for the language. Each Parse call ignores the request's text and creates a
 * new XVBScriptParseData, then adds every function, class and constant from the
 * IntellisenseManager into its three lists. Completion contents therefore follow the manager's
 * contents at parse time, not the document, and Snapshot is left unset.
 */
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Models;

namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Parser
{
	public class XVBScriptParser : ParserBase
	{
		private readonly IntellisenseManager intellisensemanager;

		#region Default Constructor

		public XVBScriptParser(IntellisenseManager intellisenseManager)
			: base(LanguageKey.MastercamVBScript.ToString())
		{
			this.intellisensemanager = intellisenseManager;
		}

		#endregion

		#region Overriden Members

		public override IParseData Parse(IParseRequest request)
		{
			// A new instance per call, so lists from earlier parses are never appended to.
			var parseData = new XVBScriptParseData();

			foreach (IIntellisenseMastercamVBScriptItem function in intellisensemanager.Functions)
			{
				parseData.MastercamFunctions.Add(function);
			}

			foreach (IIntellisenseMastercamVBScriptItem mastercamClass in intellisensemanager.Classes)
			{
				parseData.MastercamClasses.Add(mastercamClass);
			}

			foreach (IIntellisenseMastercamVBScriptItem constant in intellisensemanager.Constants)
			{
				parseData.MastercamConstants.Add(constant);
			}

			return parseData;
		}

		#endregion

	}
}
