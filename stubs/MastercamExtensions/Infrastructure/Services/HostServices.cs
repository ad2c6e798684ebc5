// Stand-in for the host application's services (MastercamExtensions.Infrastructure.Services).
using System.IO;
using System.Printing;
using System.Windows.Documents;
using MastercamExtensions.Infrastructure.ViewModels.Document;

namespace MastercamExtensions.Infrastructure.Services
{
    /// <summary>
    /// The file system, as the host gives it to its modules.
    /// </summary>
    public interface IFileSystem
    {
        long GetFileLength(string filePath);
    }

    /// <summary>
    /// The machine's file system.
    /// </summary>
    public class PhysicalFileSystem : IFileSystem
    {
        public long GetFileLength(string filePath)
        {
            return new FileInfo(filePath).Length;
        }
    }

    /// <summary>
    /// Which part of a document is printed.
    /// </summary>
    public enum PartialPageRangeSelection
    {
        AllPages,
        PrintSelection,
    }

    /// <summary>
    /// Makes the printed pages of a document.
    /// </summary>
    public interface IPrintableDocumentFactory
    {
        FixedDocument CreateFixedDocument(IDocumentViewModel document, PrintQueue printQueue, PartialPageRangeSelection partialPageRangeSelection);

        FlowDocument CreateFlowDocument(IDocumentViewModel document, PrintQueue printQueue);
    }
}

namespace MastercamExtensions.Infrastructure.Services.PageSetup
{
    /// <summary>
    /// The page setup the user chose: header, footer and margins in inches.
    /// </summary>
    public class PageSetupOptions
    {
        public bool ShowHeader { get; set; }

        public bool ShowFooter { get; set; }

        public double MarginLeft { get; set; }

        public double MarginTop { get; set; }

        public double MarginRight { get; set; }

        public double MarginBottom { get; set; }
    }

    /// <summary>
    /// The host's page setup.
    /// </summary>
    public interface IPageSetupService
    {
        PageSetupOptions Options { get; }
    }

    /// <summary>
    /// The page setup of the host's defaults: no header or footer, no margins.
    /// </summary>
    public class PageSetupService : IPageSetupService
    {
        public PageSetupOptions Options { get; } = new PageSetupOptions();
    }
}

namespace MastercamExtensions.Infrastructure.ViewModels
{
    /// <summary>
    /// An item of the host's status bar, shown in its column.
    /// </summary>
    public class StatusBarItemViewModel : ViewModelBase
    {
        public int Column { get; set; }
    }
}
