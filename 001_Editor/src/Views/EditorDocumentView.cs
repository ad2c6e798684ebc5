using MastercamExtensions.Infrastructure.Views;
using Prism.Regions;

namespace Editor.Views
{
    public partial class EditorDocumentView : DocumentViewBase
    {
        static EditorDocumentView()
        {
            EnableContextualTabGroup = true;
        }

        /// <summary>
        /// Initializes a new instance of <see cref="EditorDocumentView"/>.
        /// </summary>
        /// <param name="ribbonRegion">Ribbon region to target for injection of Ribbon Contextual Tab Groups.</param>
        /// <param name="contextualTabGroupId">Identifier for the <see cref="RibbonContextualTabGroup"/> to insert.</param>
        public EditorDocumentView(IRegion ribbonRegion, string contextualTabGroupId)
            : base(ribbonRegion, contextualTabGroupId)
        {
            InitializeComponent();
        }

        public static bool EnableContextualTabGroup { get; set; }

        protected override void InsertContextualTabGroup()
        {
            if (EnableContextualTabGroup)
            {
                base.InsertContextualTabGroup();
            }
        }

        protected override void RemoveContextualTabGroup()
        {
            if (EnableContextualTabGroup)
            {
                base.RemoveContextualTabGroup();
            }
        }
    }
}
