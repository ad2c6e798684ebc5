using System.Linq;
using CodeExpert.Shared.Services;
using Editor.ImportExport;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.ImportExport;
using MastercamExtensions.Infrastructure.Services.ProgressDisplay;
using Prism.Events;
using Prism.Logging;
using Prism.Regions;
using Unity;
using Unity.Lifetime;
using Xunit;

namespace Editor.Tests
{
    /// <summary>
    /// The module as the host makes it: resolved by the Unity container over the host's services.
    /// Its Initialize merges WPF resources at its second step, so it is not run here.
    /// </summary>
    public class ModuleTests
    {
        [Fact]
        public void TheRoleGatesThePostTextAndTransferImporters()
        {
            var roles = new RoleManagementService();
            var container = new UnityContainer();
            container.RegisterType<IEventAggregator, EventAggregator>(new ContainerControlledLifetimeManager());
            container.RegisterType<ILoggerFacade, TextLogger>(new ContainerControlledLifetimeManager());
            container.RegisterType<IConfigurableImportExportOptionProvider, ImportExportOptionProvider>(new ContainerControlledLifetimeManager());
            container.RegisterType<IFileImportExportService, FileImportExportService>(new ContainerControlledLifetimeManager());
            // The workspace that opens files listens for the modules' WPF views, which cannot load
            // here; opening files is not on this path.
            container.RegisterInstance<IDocumentWorkspaceManager>(new DocumentWorkspaceManager());
            container.RegisterType<IApplicationOptionsManager, ApplicationOptionsManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IRegionManager, RegionManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IProgressDisplaySessionFactory, ProgressDisplaySessionFactory>(new ContainerControlledLifetimeManager());
            // The host's message box is a WPF one, which cannot load here; this path shows none.
            container.RegisterFactory<IMessageBoxService>(c => null);
            container.RegisterInstance<IRoleManagementService>(roles);
            container.RegisterType<ILicenseManager, LicenseManager>();
            container.RegisterType<ICodeExpertModeManager, CodeExpertModeManager>();
            var importExport = container.Resolve<IFileImportExportService>();
            container.Resolve<ModuleEditor>();

            int Gated() => importExport.FileImporters.Count(i => i is PostTextFileImporter || i is TransferFileImporter);
            Assert.Equal(0, Gated());

            roles.Role = UserLevels.Editor;
            Assert.Equal(2, Gated());

            roles.Role = UserLevels.Viewer;
            Assert.Equal(0, Gated());

            roles.Role = UserLevels.Editor;
            Assert.Single(importExport.FileImporters.OfType<PostTextFileImporter>());
            Assert.Single(importExport.FileImporters.OfType<TransferFileImporter>());
        }
    }
}
