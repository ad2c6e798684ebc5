/*
 * Holds the result of one MP parse: the snapshot it belongs to, the product, and shared and
 * per-product lists of completion items that MPParser fills from the IntellisenseManager. Each
 * list is a readonly field created with the object and exposed as IList, so callers can add to or
 * clear the same instance but cannot replace it. Errors are reported through the
 * IParseErrorProvider interface.
 */
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Parsing;
using CodeExpert.Shared.Debugger;
using ProductType = CodeExpert.Shared.Debugger.MastercamProduct.ProductType;

namespace Editor.Common.SyntaxLanguages.MP.Parser
{
    public class MPParseData : IParseData, IParseErrorProvider
    {
        //Backing Fields
        private readonly List<IIntellisenseMPItem> sharedvariables = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> sharedstrings = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> sharedpostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> millpostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> millturnpostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> routerpostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> lathepostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> wirepostblocks = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> millvariables = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> millturnvariables = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> routervariables = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> lathevariables = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> wirevariables = new List<IIntellisenseMPItem>();

        /// <summary>
        /// Operators and Functions are not split by product; MPParser fills Functions from
        /// IntellisenseManager.FunctionsForMp.
        /// </summary>
        private readonly List<IIntellisenseMPItem> operators = new List<IIntellisenseMPItem>();
        private readonly List<IIntellisenseMPItem> functions = new List<IIntellisenseMPItem>();
        /// <summary>
        /// Private and never added to by this class, so the explicit Errors property always returns
        /// an empty sequence, and it returns the list itself rather than a copy.
        /// </summary>
        private readonly List<IParseError> errors = new List<IParseError>();
        //IParseErrorProvider property
        IEnumerable<IParseError> IParseErrorProvider.Errors
        {
            get { return errors; }
        }

        #region Properties

        /// <summary>
        /// MPParser.Parse does not assign this, so it stays null unless a caller sets it after
        /// parsing.
        /// </summary>
        public ITextSnapshot Snapshot { get; set; }

        /// <summary>
        /// The five product postblock lists and five product variable lists mirror the
        /// IntellisenseManager properties of the same names, filled by one Add per item in
        /// MPParser.
        /// </summary>
        public IList<IIntellisenseMPItem> MillPostblocks
        {
            get { return millpostblocks; }
        }

        public IList<IIntellisenseMPItem> MillTurnPostblocks
        {
            get { return millturnpostblocks; }
        }

        public IList<IIntellisenseMPItem> RouterPostblocks
        {
            get { return routerpostblocks; }
        }

        public IList<IIntellisenseMPItem> LathePostblocks
        {
            get { return lathepostblocks; }
        }

        public IList<IIntellisenseMPItem> WirePostblocks
        {
            get { return wirepostblocks; }
        }

        public IList<IIntellisenseMPItem> MillVariables
        {
            get { return millvariables; }
        }

        public IList<IIntellisenseMPItem> MillTurnVariables
        {
            get { return millturnvariables; }
        }

        public IList<IIntellisenseMPItem> RouterVariables
        {
            get { return routervariables; }
        }

        public IList<IIntellisenseMPItem> LatheVariables
        {
            get { return lathevariables; }
        }

        public IList<IIntellisenseMPItem> WireVariables
        {
            get { return wirevariables; }
        }

        public IList<IIntellisenseMPItem> Operators
        {
            get { return operators; }
        }

        public IList<IIntellisenseMPItem> Functions
        {
            get { return functions; }
        }

        /// <summary>
        /// MPParser fills the shared lists before the per-product ones, but each list receives only
        /// its own items, so that order has no effect on any list's contents.
        /// </summary>
        public IList<IIntellisenseMPItem> SharedPostblocks
        {
            get { return sharedpostblocks; }
        }

        public IList<IIntellisenseMPItem> SharedStrings
        {
            get { return sharedstrings; }
        }

        public IList<IIntellisenseMPItem> SharedVariables
        {
            get { return sharedvariables; }
        }
        /// <summary>
        /// Holds the enum's default value until a caller assigns it; MPParser never sets it.
        /// </summary>
        public ProductType Product { get; set; }
        #endregion
    }
}
