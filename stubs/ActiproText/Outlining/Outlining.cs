// Stand-in for the ActiproSoftware SyntaxEditor outlining framework; names no WPF type.
using System.Collections.Generic;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Lexing;

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining
{
    /// <summary>
    /// What a token does to the outlining: opens a node, closes one, or nothing.
    /// </summary>
    public enum OutliningNodeAction
    {
        None,
        Start,
        End,
    }

    /// <summary>
    /// The kind of an outlining node and how it looks when collapsed.
    /// </summary>
    public interface IOutliningNodeDefinition
    {
        string Key { get; }

        bool IsDefaultCollapsed { get; }

        object GetCollapsedContent(IOutliningNode node);
    }

    /// <summary>
    /// A range of text that can be collapsed, with the nodes nested in it.
    /// </summary>
    public interface IOutliningNode
    {
        IOutliningNodeDefinition Definition { get; }

        TextSnapshotRange SnapshotRange { get; }

        IReadOnlyList<IOutliningNode> Nodes { get; }
    }

    /// <summary>
    /// The outlining nodes of a snapshot.
    /// </summary>
    public interface IOutliningSource
    {
        /// <summary>
        /// The outermost nodes, in text order.
        /// </summary>
        IReadOnlyList<IOutliningNode> Nodes { get; }
    }

    /// <summary>
    /// A language's service that gives a snapshot its outlining source.
    /// </summary>
    public interface IOutliner
    {
        IOutliningSource GetOutliningSource(ITextSnapshot snapshot);
    }
}

namespace ActiproSoftware.Windows.Controls.SyntaxEditor.Outlining.Implementation
{
    using System;

    /// <summary>
    /// A node definition whose collapsed content is "..." unless a subclass gives another.
    /// </summary>
    public class OutliningNodeDefinition : IOutliningNodeDefinition
    {
        public OutliningNodeDefinition(string key)
        {
            Key = key;
        }

        public string Key { get; }

        public bool IsDefaultCollapsed { get; set; }

        public bool IsImplementation { get; set; }

        public object DefaultCollapsedContent { get; set; } = "...";

        public virtual object GetCollapsedContent(IOutliningNode node)
        {
            return DefaultCollapsedContent;
        }
    }

    /// <summary>
    /// Builds the nodes from the tokens that the document's language lexer reads: a token that
    /// starts a node opens one, and a token that ends one closes the nearest open node. An end
    /// with no open node, and a start never closed, make no node; the nodes closed inside a start
    /// never closed take its place in the tree.
    /// </summary>
    public abstract class TokenOutliningSourceBase : IOutliningSource
    {
        private readonly ITextSnapshot snapshot;
        private List<IOutliningNode> nodes;

        protected TokenOutliningSourceBase(ITextSnapshot snapshot)
        {
            this.snapshot = snapshot ?? throw new ArgumentNullException(nameof(snapshot));
        }

        public IReadOnlyList<IOutliningNode> Nodes => nodes ?? (nodes = BuildNodes());

        protected abstract OutliningNodeAction GetNodeActionForToken(IToken token, out IOutliningNodeDefinition definition);

        private List<IOutliningNode> BuildNodes()
        {
            var roots = new List<IOutliningNode>();
            var open = new Stack<Tuple<IToken, IOutliningNodeDefinition, List<IOutliningNode>>>();
            foreach (var token in ActiproSoftware.Text.TextSnapshotReader.GetTokens(snapshot))
            {
                switch (GetNodeActionForToken(token, out var definition))
                {
                    case OutliningNodeAction.Start:
                        open.Push(Tuple.Create(token, definition, new List<IOutliningNode>()));
                        break;
                    case OutliningNodeAction.End when open.Count > 0:
                        var start = open.Pop();
                        var node = new OutliningNode(start.Item2, new TextSnapshotRange(snapshot, start.Item1.StartOffset, token.EndOffset), start.Item3);
                        (open.Count > 0 ? open.Peek().Item3 : roots).Add(node);
                        break;
                }
            }

            while (open.Count > 0)
            {
                var unclosed = open.Pop();
                (open.Count > 0 ? open.Peek().Item3 : roots).AddRange(unclosed.Item3);
            }

            return roots;
        }

        private sealed class OutliningNode : IOutliningNode
        {
            public OutliningNode(IOutliningNodeDefinition definition, TextSnapshotRange snapshotRange, IReadOnlyList<IOutliningNode> nodes)
            {
                Definition = definition;
                SnapshotRange = snapshotRange;
                Nodes = nodes;
            }

            public IOutliningNodeDefinition Definition { get; }

            public TextSnapshotRange SnapshotRange { get; }

            public IReadOnlyList<IOutliningNode> Nodes { get; }
        }
    }

    /// <summary>
    /// An outliner that makes a token outlining source of type <typeparamref name="TSource"/> for
    /// each snapshot.
    /// </summary>
    public class TokenOutliner<TSource> : IOutliner where TSource : TokenOutliningSourceBase
    {
        private readonly Func<ITextSnapshot, TSource> factory;

        public TokenOutliner(Func<ITextSnapshot, TSource> factory)
        {
            this.factory = factory;
        }

        public IOutliningSource GetOutliningSource(ITextSnapshot snapshot)
        {
            return factory(snapshot);
        }
    }
}
