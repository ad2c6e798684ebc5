// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System.Windows.Controls;
using Prism.Regions;

namespace MastercamExtensions.Infrastructure.Views
{
    /// <summary>
    /// The host's base of a document's view: while the view is active the host shows its ribbon
    /// tab group. This stand-in has no ribbon, so inserting and removing the group do nothing.
    /// </summary>
    public class DocumentViewBase : UserControl
    {
        public DocumentViewBase()
        {
        }

        public DocumentViewBase(IRegion ribbonRegion, string contextualTabGroupId)
        {
            RibbonRegion = ribbonRegion;
            ContextualTabGroupId = contextualTabGroupId;
        }

        public IRegion RibbonRegion { get; }

        public string ContextualTabGroupId { get; }

        protected virtual void InsertContextualTabGroup()
        {
        }

        protected virtual void RemoveContextualTabGroup()
        {
        }
    }
}
