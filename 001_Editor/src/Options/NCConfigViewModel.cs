/*
 * Exposes an NCConfig model to an options page and lists the configuration names provided by the
 * configuration manager. When a model object is attached and its name is blank, the name is set to
 * the first available configuration. The edit command hands the current name to the manager, then
 * announces AvailableConfigurations so bound lists refresh.
 */
using MastercamExtensions.Infrastructure.Commands;

using Editor.Resources.Strings;
using Editor.NCConfiguration;
using System.Collections.Generic;
using System.Linq;

namespace Editor.Options
{
    public class NCConfigViewModel : EditorOptionsViewModel
    {
        public NCConfigViewModel(INCConfigurationManager ncconfigManager)
            : base(null)
        {
            NCConfigruationManager = ncconfigManager;
            EditConfigurationsCommand = new DelegateCommand(OnEditConfigurationsCommand);
        }

        public DelegateCommand EditConfigurationsCommand { get; }

        public string Name
        {
            get { return NCConfigModel.Name; }
            set { NCConfigModel.Name = value;}
        }

        /// <summary>
        /// Re-queried on every read, so a property-changed notification is enough to refresh any
        /// list bound to it.
        /// </summary>
        public IEnumerable<string> AvailableConfigurations => NCConfigruationManager.Configurations.Select(cfg => cfg.Name);
        
        protected INCConfigurationManager NCConfigruationManager { get; }

        protected NCConfig NCConfigModel => (NCConfig)ModelObject;
        protected override void OnModelObjectChanged()
        {
            base.OnModelObjectChanged();
            if (string.IsNullOrWhiteSpace(this.Name))
            {
                // FirstOrDefault yields null when there are no configurations, and the name then
                // stays empty.
                this.Name = this.AvailableConfigurations.FirstOrDefault();
            }
        }

        private void OnEditConfigurationsCommand()
        {
            NCConfigruationManager.EditConfigurations(Name);
            RaisePropertyChanged(nameof(AvailableConfigurations));
        }
    }
}
