// Stand-in for the host's shared intellisense lists (CodeExpert.Shared.Debugger).
using System;
using System.Collections.Generic;
using System.Linq;

namespace CodeExpert.Shared.Debugger
{
    /// <summary>
    /// The host's products; the code spells some of them two ways, and both spellings are one
    /// value. The numbers of the first five are the digit of a post's "P" version code.
    /// </summary>
    public static class MastercamProduct
    {
        public enum ProductType
        {
            ProductNone = 0,
            ProductMill = 1,
            Mill = ProductMill,
            ProductLathe = 2,
            Lathe = ProductLathe,
            ProductMillLathe = 3,
            Mill_Turn = ProductMillLathe,
            ProductWire = 4,
            Wire_2D = ProductWire,
            Router_2D = 5,
        }
    }

    /// <summary>
    /// An MP post item (postblock, variable, string, operator or function) offered in completion
    /// and quick info.
    /// </summary>
    public interface IIntellisenseMPItem
    {
        string Name { get; }

        string Product { get; }

        string Type { get; }

        string Description { get; }
    }

    /// <summary>
    /// A VBScript item (function, class or constant) offered in completion and quick info.
    /// </summary>
    public interface IIntellisenseMastercamVBScriptItem
    {
        string Name { get; }

        string Description { get; }

        string Prototype { get; }
    }

    /// <summary>
    /// The lists that the languages fill and that completion and quick info read; the host makes
    /// one and shares it.
    /// </summary>
    public class IntellisenseManager
    {
        public List<IIntellisenseMPItem> MillPostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> MillVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> MillTurnPostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> MillTurnVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> RouterPostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> RouterVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> LathePostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> LatheVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> WirePostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> WireVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> SharedPostblocks { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> SharedStrings { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> SharedVariables { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> Operators { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMPItem> FunctionsForMp { get; } = new List<IIntellisenseMPItem>();

        public List<IIntellisenseMastercamVBScriptItem> Functions { get; } = new List<IIntellisenseMastercamVBScriptItem>();

        public List<IIntellisenseMastercamVBScriptItem> Classes { get; } = new List<IIntellisenseMastercamVBScriptItem>();

        public List<IIntellisenseMastercamVBScriptItem> Constants { get; } = new List<IIntellisenseMastercamVBScriptItem>();

        /// <summary>
        /// The first MP item of the name: in the product's postblocks and variables, then in the
        /// shared lists, the operators and the functions; null when none has it.
        /// </summary>
        public IIntellisenseMPItem FindMPTextToken(string name, MastercamProduct.ProductType product)
        {
            return ProductLists(product)
                .Concat(new[] { SharedPostblocks, SharedStrings, SharedVariables, Operators, FunctionsForMp })
                .SelectMany(list => list)
                .FirstOrDefault(item => item.Name == name);
        }

        /// <summary>
        /// The first VBScript function, class or constant of the name, or null.
        /// </summary>
        public IIntellisenseMastercamVBScriptItem FindTextToken(string name)
        {
            return Functions.Concat(Classes).Concat(Constants).FirstOrDefault(item => item.Name == name);
        }

        private IEnumerable<List<IIntellisenseMPItem>> ProductLists(MastercamProduct.ProductType product)
        {
            switch (product)
            {
                case MastercamProduct.ProductType.Mill:
                    return new[] { MillPostblocks, MillVariables };
                case MastercamProduct.ProductType.Mill_Turn:
                    return new[] { MillTurnPostblocks, MillTurnVariables };
                case MastercamProduct.ProductType.Router_2D:
                    return new[] { RouterPostblocks, RouterVariables };
                case MastercamProduct.ProductType.Lathe:
                    return new[] { LathePostblocks, LatheVariables };
                case MastercamProduct.ProductType.Wire_2D:
                    return new[] { WirePostblocks, WireVariables };
                default:
                    return Array.Empty<List<IIntellisenseMPItem>>();
            }
        }
    }
}
