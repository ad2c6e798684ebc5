/*
 * Builds MP parse data without reading the document text. Each Parse call creates a fresh
 * MPParseData and copies the item references from every IntellisenseManager list into the matching
 * list. The result reflects the manager's lists at the moment of parsing, so later changes to them
 * reach the editor only on the next parse.
 */
using ActiproSoftware.Text.Parsing;
using ActiproSoftware.Text.Parsing.Implementation;
using CodeExpert.Shared.Debugger;
using Editor.Models;
using Editor.ViewModels;
using MastercamExtensions.Infrastructure;

namespace Editor.Common.SyntaxLanguages.MP.Parser
{
    public class MPParser : ParserBase
    {
        private readonly IntellisenseManager intellisensemanager;
        /// <summary>
        /// The manager is kept for the parser's lifetime and read on every parse; the language key
        /// string ties the parser to the MasterCamMP language.
        /// </summary>
        public MPParser(IntellisenseManager intellisenseManager) 
            : base(LanguageKey.MasterCamMP.ToString())
        {
            this.intellisensemanager = intellisenseManager;
        }

        /// <summary>
        /// The request is not read. Items are added by reference, so each result has its own lists
        /// while the items are the same objects the manager holds; Snapshot and Product are left
        /// unset.
        /// </summary>
        public override IParseData Parse(IParseRequest request)
        {
            MPParseData parseData = new MPParseData();
            foreach (var item in intellisensemanager.SharedPostblocks)
            {
                parseData.SharedPostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.SharedStrings)
            {
                parseData.SharedStrings.Add(item);
            }
            foreach (var item in intellisensemanager.SharedVariables)
            {
                parseData.SharedVariables.Add(item);
            }
            foreach (var item in intellisensemanager.MillPostblocks)
            {
                parseData.MillPostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.MillVariables)
            {
                parseData.MillVariables.Add(item);
            }
            foreach (var item in intellisensemanager.MillTurnPostblocks)
            {
                parseData.MillTurnPostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.MillTurnVariables)
            {
                parseData.MillTurnVariables.Add(item);
            }
            foreach (var item in intellisensemanager.RouterPostblocks)
            {
                parseData.RouterPostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.RouterVariables)
            {
                parseData.RouterVariables.Add(item);
            }
            foreach (var item in intellisensemanager.LathePostblocks)
            {
                parseData.LathePostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.LatheVariables)
            {
                parseData.LatheVariables.Add(item);
            }
            foreach (var item in intellisensemanager.WirePostblocks)
            {
                parseData.WirePostblocks.Add(item);
            }
            foreach (var item in intellisensemanager.WireVariables)
            {
                parseData.WireVariables.Add(item);
            }
            foreach (var item in intellisensemanager.Operators)
            {
                parseData.Operators.Add(item);
            }
            // The manager's FunctionsForMp list, filled by BuildFunctions, becomes the Functions
            // list; if it holds only those nine entries, Functions ends up with nine items.
            foreach (var item in intellisensemanager.FunctionsForMp)
            {
                parseData.Functions.Add(item);
            }
            return parseData;
        }

    }
}
