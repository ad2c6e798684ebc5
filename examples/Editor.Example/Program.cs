/*
 * Sets up a Unity container the way the host shell does, then drives the Editor module through it
 * in a fixed order. Registration must finish before ModuleEditor is resolved and initialized. The
 * importers, exporters, options tree and command-line delegates are read only after Initialize.
 * Slash-prefixed arguments run as switches before the remaining arguments are opened as files, and
 * the opened documents are then listed.
 */
using System;
using System.Linq;
using System.Windows;
using CodeExpert.Shared.Debugger;
using CodeExpert.Shared.Services;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.DocumentManagement;
using MastercamExtensions.Infrastructure.Services.FileSystem;
using MastercamExtensions.Infrastructure.Services.Help;
using MastercamExtensions.Infrastructure.Services.ImportExport;
using MastercamExtensions.Infrastructure.Services.PageSetup;
using MastercamExtensions.Infrastructure.Services.ProgressDisplay;
using Prism.Events;
using Prism.Logging;
using Prism.Regions;
using Unity;
using Unity.Lifetime;

namespace Editor.Example
{
    /// <summary>
    /// Does the host shell's part: builds the container with the host's services and the shared
    /// intellisense and debugger, resolves and initializes the Editor module, then runs the
    /// command line's switches (<c>/MultiStream:Fanuc Mill</c>) and opens its files as the host
    /// does, printing what was registered and opened.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            // The module merges its resources into the running WPF application.
            var application = new Application();
            // Registrations with ContainerControlledLifetimeManager give one shared instance per
            // container, while those without it build a new object on each resolve.
            var container = new UnityContainer();
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILoggerFacade, TextLogger>(new ContainerControlledLifetimeManager());
            container.RegisterType<IConfigurableImportExportOptionProvider, ImportExportOptionProvider>(new ContainerControlledLifetimeManager());
            container.RegisterType<IFileImportExportService, FileImportExportService>(new ContainerControlledLifetimeManager());
            container.RegisterType<DocumentWorkspaceManager>(new ContainerControlledLifetimeManager());
            // The factory resolves the concrete registration, so asking for the interface or for
            // DocumentWorkspaceManager yields the same singleton.
            container.RegisterFactory<IDocumentWorkspaceManager>(c => c.Resolve<DocumentWorkspaceManager>());
            container.RegisterType<IDocumentViewFactory, DocumentViewFactory>();
            container.RegisterType<IDocumentFileSerializer, DocumentFileSerializer>();
            container.RegisterType<IApplicationOptionsManager, ApplicationOptionsManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IProgressDisplaySessionFactory, ProgressDisplaySessionFactory>();
            container.RegisterType<IMessageBoxService, MessageBoxService>();
            container.RegisterType<IModalWindowRunner, ModalWindowRunner>();
            container.RegisterType<IFileSystemBrowser, FileSystemBrowser>();
            container.RegisterType<IFileSystem, PhysicalFileSystem>();
            container.RegisterType<IHelpBrowser, HelpBrowser>();
            container.RegisterType<IPageSetupService, PageSetupService>();
            container.RegisterType<IRoleManagementService, RoleManagementService>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILicenseManager, LicenseManager>();
            container.RegisterType<ICodeExpertModeManager, CodeExpertModeManager>();
            // These concrete types are singletons, so every consumer resolved from this container
            // sees the same intellisense and debugger state.
            container.RegisterType<IntellisenseManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<DebuggerManager>(new ContainerControlledLifetimeManager());

            // Initialize runs before the queries below, which read what the module added to the
            // shared services.
            var module = container.Resolve<ModuleEditor>();
            module.Initialize();

            var importExport = container.Resolve<IFileImportExportService>();
            Console.WriteLine("importers: " + string.Join(", ", importExport.FileImporters.Select(i => i.FileFormat.Name)));
            Console.WriteLine("exporters: " + string.Join(", ", importExport.FileExporters.Select(e => e.FileFormat.Name)));
            // The root category itself is not printed; only its descendants are.
            Print(container.Resolve<IApplicationOptionsManager>().RootCategory, string.Empty);

            var workspace = container.Resolve<DocumentWorkspaceManager>();
            foreach (var argument in args.Where(a => a.StartsWith("/", StringComparison.Ordinal)))
            {
                // A split limited to two parts keeps everything after the first colon, so
                // "/MultiStream:Fanuc Mill" gives the key "MultiStream" and the value "Fanuc
                // Mill". A switch without a colon yields one part, and its value becomes the empty
                // string.
                var parts = argument.Substring(1).Split(new[] { ':' }, 2);
                // Switches with no matching delegate are skipped silently.
                if (workspace.CommandLineDelegates.TryGetValue(parts[0], out var handler))
                {
                    handler(new CommandLineDelegateArgs(new CommandLineSwitch(parts.Length > 1 ? parts[1] : string.Empty)));
                }
            }

            // Every argument not starting with a slash is treated as a file path, and the switches
            // above have already run.
            workspace.OpenFiles(args.Where(a => !a.StartsWith("/", StringComparison.Ordinal)));
            foreach (var document in workspace.OpenDocuments)
            {
                Console.WriteLine("opened: " + document.FilePath + " (" + document.GetType().Name + ")");
            }

            // Keeps the Application reachable until Main ends, because nothing else refers to it
            // after construction.
            GC.KeepAlive(application);
        }

        private static void Print(ApplicationOptionsCategory category, string indent)
        {
            // Depth-first recursion adds two spaces of indent per level, and a category with no
            // children prints nothing.
            foreach (var child in category.Categories)
            {
                Console.WriteLine(indent + "options: " + child.Title);
                Print(child, indent + "  ");
            }
        }
    }
}
