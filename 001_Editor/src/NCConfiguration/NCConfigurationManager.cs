using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

using Editor.NCConfiguration;
using Editor.Services;
using Editor.Services.NCConfigurationManagement;
using Editor.ViewModels.NCConfigurationManagement;
using Editor.ViewModels.NCConfigurationManagement.ConfigurationEditor;
using Editor.Views.NCConfigurationManagement.ConfigurationEditor;
using MastercamExtensions.ImportExport;
using MastercamExtensions.Infrastructure;
using MastercamExtensions.Infrastructure.Services;
using MastercamExtensions.Infrastructure.Services.ApplicationOptions;
using MastercamExtensions.Infrastructure.Services.Help;
using Prism.Events;
using Prism.Logging;

using NCConfigurationStrings = Editor.Resources.Strings.NCConfigurationManagerStrings;
using DefaultNCConfigurationStrings = Editor.Resources.Strings.DefaultNCConfigurationStrings;
using GeneralStrings = Editor.Resources.Strings.ModuleStrings;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class implementation of <see cref="INCConfigurationManager"/>.
	/// </summary>
	internal class NCConfigurationManager : INCConfigurationManager
	{
		#region Fields

		private readonly ILoggerFacade logger;
		private readonly IFileImportExportService importExportService;
		private readonly IMessageBoxService messageBoxService;
		private readonly IHelpBrowser helpBrowser;
		private readonly ISyntaxLanguageManager languageManager;
		private readonly IApplicationOptionsManager applicationOptionsManager;
		private readonly IEventAggregator eventAggregator;
		/// <summary>
		/// Resolved on first load and cached. If no importer is registered it stays null, so each
		/// later load looks it up again before throwing.
		/// </summary>
		private IFileImporter importer;
		/// <summary>
		/// Backing list for the public read-only view. Every Add or Clear here is seen by observers
		/// of Configurations.
		/// </summary>
		private readonly NCConfigurationCollection configurations = new NCConfigurationCollection();

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Constructor which takes an instance of an <see cref="IFileImportExportService"/> interface.
		/// </summary>
		/// <param name="importExportService">An instance of an <see cref="IFileExportService"/> interface.</param>
		/// <param name="messageBoxService">An instance of an <see cref="IMessageBoxService"/> interface.</param>
		/// <param name="helpBrowser">An instance of an <see cref="IHelpBrowser"/> interface</param>
		/// <param name="languageManager">An instance of an <see cref="ISyntaxLanguageManager"/> interface.</param>
		/// <param name="applicationOptionsManager">An <see cref="IApplicationOptionsManager"/> instance.</param>
		/// <param name="eventAggregator">The event aggregator.</param>
		/// <param name="logger">An instance of an <see cref="ILoggerFacade"/> interface.</param>
		public NCConfigurationManager(IFileImportExportService importExportService,
															IMessageBoxService messageBoxService,
															IHelpBrowser helpBrowser,
															ISyntaxLanguageManager languageManager,
															IApplicationOptionsManager applicationOptionsManager,
															IEventAggregator eventAggregator,
															ILoggerFacade logger)
		{
			// initialization
			this.importExportService = importExportService;
			this.messageBoxService = messageBoxService;
			this.helpBrowser = helpBrowser;
			this.languageManager = languageManager;
			this.applicationOptionsManager = applicationOptionsManager;
			this.eventAggregator = eventAggregator;
			this.logger = logger;

			// create the read only view of the configurations
			Configurations = new ReadOnlyObservableCollection<NCConfiguration>(configurations);
		}

		#endregion // Constructors

		#region INCConfigurationManager Members

		/// <summary>
		/// Gets a value indicating the collection of NC post processor configurations.
		/// </summary>
		public ReadOnlyObservableCollection<NCConfiguration> Configurations { get; }

		/// <summary>
		/// Gets an <see cref="NCConfiguration"/> instance by configuration name.
		/// </summary>
		/// <param name="name">A value specifying the name of the post processor.</param>
		/// <returns>An <see cref="NCConfiguration"/> instance - if <c>NULL</c>, the configuration named by the
		/// 'name' parameter was not found and no default configuration was specified.</returns>
		public NCConfiguration GetConfigurationOrDefault(string name)
		{
			// see if a default configuration was specified
			if (string.IsNullOrEmpty(name))
			{
				// A null or empty name falls back to a built-in default name, so the lookup below
				// always gets a non-empty key.
				name = DefaultNCConfigurationStrings.FadalMill;
			}

			// lookup the configuration specified
			NCConfiguration configuration = GetConfigurationByName(name);

			// if not found - create a default configuration with the specified name
			if (configuration == null)
			{
				// Unknown names are never rejected. A configuration with all defaults is created
				// under that name and kept in the collection, so later lookups return this same
				// instance. It is not written to the file here.
				configuration = new NCConfiguration(name);
				configurations.Add(configuration);
			}

			// return the configuration instance
			return configuration;
		}

		/// <summary>
		/// Returns a list of all streams in the multistream supplied using the supplied NC Configuration.
		/// </summary>
		/// <param name="configuration">The NC Configuration.</param>
		/// <param name="multiStream">The multistream text.</param>
		/// <returns>A <see cref="IList{String}"/> containing all NC Streams in the multistream NCI passed.</returns>
		public IList<string> SplitMultiStream(NCConfiguration configuration, string multiStream)
		{
			// validate parameters
			if (configuration == null)
			{
				throw new ArgumentNullException(nameof(configuration));
			}

			if (multiStream == null)
			{
				throw new ArgumentNullException(nameof(multiStream));
			}

			// convert the NC configuration patterns into regex instances
			List<string> streams = new List<string>();

			try
			{
				// The patterns are rebuilt on every call. Regex text that does not parse throws
				// ArgumentException, which the catch below shows.
				Regex streamStartPattern = BuildRegexFromPattern(configuration.StreamStartPattern);
				Regex streamEndPattern = BuildRegexFromPattern(configuration.StreamEndPattern);

				// run the pattern matching
				int streamEnd = 0;
				foreach (Match startMatch in streamStartPattern.Matches(multiStream))
				{
					// Skip a start that lies inside the stream just taken
					if (startMatch.Index < streamEnd)
					{
						continue;
					}

					// Get the stream end
					Match endMatch = streamEndPattern.Match(multiStream, startMatch.Index + startMatch.Length);

					// Check if the end match is successful
					if (endMatch.Success)
					{
						// Get the substring containing the entire stream.
						int streamLength = (endMatch.Index + endMatch.Length) - startMatch.Index;
						// A stream runs from its start match through the end of the first end
						// match after it. Example: a start at 10 with length 5 and an end at 40
						// with length 3 give length 33, covering characters 10 to 42. A start with
						// no later end is dropped. A start before the end of the previous stream
						// is skipped above, so streams do not overlap.
						string stream = multiStream.Substring(startMatch.Index, streamLength);
						streamEnd = endMatch.Index + endMatch.Length;

						// Add the stream to our collection
						streams.Add(stream.Trim());
					}
				}
			}
			catch (ArgumentException e)
			{
				// The error is shown instead of rethrown. The caller gets the streams collected
				// before the failure, which may be none.
				string errorMessage = e.Message;
				messageBoxService.Show(errorMessage, GeneralStrings.Editor, MessageBoxButton.OK, MessageBoxImage.Error);
			}

			// return the streams list
			return streams;
		}

		/// <summary>
		/// Loads the configurations with the state associated with the file at the path specified by 'Default' with the
		/// current file format extension.
		/// </summary>
		public void LoadState()
		{
			// initialize the importer if not done so
			InitializeFileImporter();

			if (importer == null)
			{
				// Loading cannot go on without an importer, so an exception is thrown instead of
				// falling back to defaults.
				throw new InvalidOperationException("ERROR: No IFileImporter for NCConfigurationState has been registered.");
			}

			// build the file path
			string filePath = BuildFilePath("Default", importer.FileFormat);

			// if the default file doesn't exists, create one with the defaults
			if (!File.Exists(filePath))
			{
				// clear out any existing configurations
				configurations.Clear();

				// Defaults are created only when the file is missing. The order of these calls is
				// the order of the collection, and the first entry is the editor's fallback
				// selection.
				AddFanucMillConfiguration();
				AddHaasMillConfiguration();
				AddMoriSeikiMillConfiguration();
				AddOkumaMillConfiguration();
				AddSiemensMillConfiguration();
				AddFadalMillConfiguration();
				AddDynapathMillConfiguration();
				AddHeidenhainMillConfiguration();

				AddFanucLatheConfiguration();
				AddHaasLatheConfiguration();
				AddMoriSeikiLatheConfiguration();
				AddOkumaLatheConfiguration();
				AddSiemensLatheConfiguration();
				AddHeidenhainLatheConfiguration();

				AddFanucRouterConfiguration();
				AddTechnoRouterConfiguration();

				AddMakinoWireConfiguration();
				AddMitsubishiWireConfiguration();

				// Writing the defaults at once means the next start loads from the file instead of
				// rebuilding them.
				AddMultiStreamConfigurations();

				// save the default NC configurations
				SaveState();
			}
			else
			{
				// load the configurations from the default file
				LoadState(filePath);
			}
		}

		/// <summary>
		/// Loads all configuration state from the file resource specified by the file path.
		/// </summary>
		/// <param name="filePath">The file path containing the script state, depending on the registered state scripters.</param>
		public void LoadState(string filePath)
		{
			// validate the parameters
			if (string.IsNullOrEmpty(filePath))
			{
				throw new ArgumentNullException(nameof(filePath));
			}

			// initialize the importer if not done so
			InitializeFileImporter();

			if (importer == null)
			{
				throw new InvalidOperationException("ERROR: No IFileImporter for NCConfigurationState has been registered.");
			}

			// import the state - notifying the user if an error occurs
			NCConfigurationState state = null;

			try
			{
				// On import failure the user is warned and state stays null, so the collection is
				// left as it was.
				state = importExportService.Import<NCConfigurationState>(filePath, importer, null);
			}
			catch (FileImportException e)
			{
				string title = NCConfigurationStrings.LoadFailedCaption;
				string message = e.Message;

				messageBoxService.Show(message, title, MessageBoxButton.OK, MessageBoxImage.Warning);
			}

			// add the configurations to our collection
			if (state != null)
			{
				// Entries are merged through AddConfiguration. A name already present, compared
				// case-insensitively, is skipped, so existing entries win and later duplicates in
				// the file are ignored.
				foreach (NCConfiguration config in state.NCConfigurations)
				{
					AddConfiguration(config);
				}
			}
		}

		/// <summary>
		/// Saves all configuration state to a file resource with the name 'Default'. 
		/// </summary>
		public void SaveState()
		{
			// find the default exporter
			IFileExporter exporter = importExportService.FindDefaultExporter(typeof(NCConfigurationState));

			if (exporter == null)
			{
				throw new InvalidOperationException("ERROR: No IFileExporter for NCConfigurationState has been registered.");
			}

			// save the state - logging if an error occurs
			NCConfigurationState state = new NCConfigurationState
			{
				NCConfigurations = configurations
			};

			try
			{
				// build the file path
				string filePath = BuildFilePath("Default", exporter.FileFormat);

				// Export failures are only logged. The in-memory collection stays as it is either
				// way.
				importExportService.Export(state, filePath);
			}
			catch (FileExportException e)
			{
				logger.Log(e.Message, Category.Exception, Priority.High);
			}
		}

		/// <summary>
		/// Shows the NC Configuration Editor.  When closed, the configurations will be updated.
		/// </summary>
		public void EditConfigurations()
		{
			// A null name selects the first configuration, if there is one.
			EditConfigurations(null);
		}

		/// <summary>
		/// Shows the NC Configuration Editor with a configuration selected.  When closed, the configurations will be updated.
		/// </summary>
		/// <param name="initialConfiguration">The initial configuration name.</param>
		public void EditConfigurations(string initialConfiguration)
		{
			// Need to create a view model for the editor to manage the configurations.
			// create a copy of the configurations to pass in.
			NCConfigurationCollection configurationsInView = new NCConfigurationCollection(configurations.Select(cfg => new NCConfiguration(cfg)));

			// The editor works on copies made with the copy constructor, so cancelling leaves the
			// live configurations untouched.
			ConfigurationEditorViewModel editorVm = new ConfigurationEditorViewModel(new ConfigurationEditor(configurationsInView, new ModalWindowRunner(), messageBoxService, helpBrowser, applicationOptionsManager), languageManager);

			// Select the passed in configurations
			NCConfigurationViewModel selectedConfig = editorVm.Configurations.FirstOrDefault(cfg => cfg.Name == initialConfiguration) ?? editorVm.Configurations.FirstOrDefault();
			// Falls back to the first entry when the name is null or not found. An empty list
			// leaves nothing selected.
			if (selectedConfig != null)
			{
				editorVm.SelectedConfiguration = selectedConfig;
			}

			// Show the editor and update the configuration collection if OK button clicked
			if (ShowConfigurationEditor(editorVm))
			{
				// The edited copies replace the contents of the same collection instance, so the
				// read-only view and its observers stay attached. The result is then saved and the
				// update event published.
				configurations.Clear();

				foreach (NCConfiguration config in configurationsInView)
				{
					configurations.Add(config);
				}

				// save the configurations to the file
				SaveState();

				// Post an event to notify the post processor library that the configurations have been updated
				eventAggregator.GetEvent<NCConfigurationUpdatedEvent>().Publish(null);
			}
		}

		#endregion // INCConfigurationManager Members

		#region Methods

		/// <summary>
		/// Overridable. A dialog closed without a result counts as cancel, because
		/// GetValueOrDefault gives false.
		/// </summary>
		public virtual bool ShowConfigurationEditor(ConfigurationEditorViewModel editorVm)
		{
			ConfigurationEditorView view = new ConfigurationEditorView { DataContext = editorVm };
			return view.ShowDialog().GetValueOrDefault();
		}

		/// <summary>
		/// Builds a file path from the base file path, file format and append flag specified.
		/// </summary>
		/// <param name="baseFilePath">The base file path</param>
		/// <param name="format">The export file format.</param>
		/// <exception cref="ArgumentNullException">The 'baseFilePath' or 'format' parameters are null.</exception>
		/// <returns>The path to the export file.</returns>
		private static string BuildFilePath(string baseFilePath, IFileFormat format)
		{
			// parameter validation
			if (string.IsNullOrWhiteSpace(baseFilePath))
			{
				// Only the file name part of baseFilePath is used. "Default" becomes Default plus
				// the format's first extension, inside the config folder. A format with no
				// extensions gives a path with no extension.
				throw new ArgumentNullException("baseFilePath");
			}

			if (format == null)
			{
				throw new ArgumentNullException("format");
			}

			// build the file path by first replacing the file extension with the format extension, then combining it
			// with the path to the running extensions config folder
			return Path.ChangeExtension(Path.Combine(MastercamSettings.RunningExtensionsConfigFolder, Path.GetFileNameWithoutExtension(baseFilePath)), format.Extensions.FirstOrDefault());
		}

		/// <summary>
		/// Creates a <see cref="Regex"/> pattern given a <see cref="CommandPattern"/> pattern.
		/// </summary>
		/// <param name="pattern">The pattern to create the regex from.</param>
		/// <returns>The <see cref="Regex"/> instance for the given pattern.</returns>
		private static Regex BuildRegexFromPattern(CommandPattern pattern)
		{
			if (!pattern.IsRegex)
			{
				// Plain text is escaped and must be bounded by a line start or whitespace before
				// it, and a line end or whitespace after it. Multiline makes ^ and $ apply to each
				// line.
				return new Regex("(^|[ \\s]+)" + Regex.Escape(pattern.Text) + "($|[ \\s]+|[\\r]+|[\\n]+)", RegexOptions.Multiline);
			}

			// Regex text is used exactly as stored, also in Multiline mode.
			return new Regex(pattern.Text, RegexOptions.Multiline);
		}

		/// <summary>
		/// Returns an existing <see cref="NCConfiguration"/> instance.
		/// </summary>
		/// <param name="name">The name of the <see cref="NCConfiguration"/> to find.</param>
		/// <returns>An <see cref="NCConfiguration"/> instance - if <c>NULL</c>, no configuration with the specified name exists.</returns>
		/// <remarks>Even though we are lower-casing both names being compared, we are using 
		/// <c>String.CompareOrdinal</c> to prevent the creation of duplicate NC configurations with the same logical name.</remarks>
		private NCConfiguration GetConfigurationByName(string name)
		{
			// The match is case-insensitive: both names are lowered with the invariant culture,
			// then compared ordinally. A null name throws here.
			return configurations.FirstOrDefault(n => string.CompareOrdinal(n.Name.ToLowerInvariant(), name.ToLowerInvariant()) == 0);
		}

		/// <summary>
		/// Adds a new <see cref="NCConfiguration"/> to the collection.
		/// </summary>
		/// <param name="ncconfig">A <see cref="NCConfiguration"/> instance.</param>
		/// <remarks>Even though we are lower-casing both names being compared, we are using 
		/// <c>String.CompareOrdinal</c> to prevent the creation of duplicate NC configurations with the same logical name.</remarks>
		private void AddConfiguration(NCConfiguration ncconfig)
		{
			// if one already exists with the same name - don't add it.
			if (GetConfigurationByName(ncconfig.Name) == null)
			{
				configurations.Add(ncconfig);
			}
		}

		private void InitializeFileImporter()
		{
			if (importer == null)
			{
				// find the file importer registered for this file type
				importer = importExportService.FindDefaultImporter(typeof(NCConfigurationState));
			}
		}

		// Add the Fanuc configuration.
		private void AddFanucMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.FanucMill);
			// Group 1 captures the tool number. An M6 or M06 after it is optional.
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddFanucLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.FanucLathe);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddHaasMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.HaasMill);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddHaasLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.HaasLathe);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddFadalMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.FadalMill);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddMoriSeikiMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.MoriSeikiMill);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddMoriSeikiLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.MoriSeikiLathe);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddOkumaMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.OkumaMill);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;
			// Replaces the default "nc" extension that the constructor sets.
			fadal.FileExtensions.Remove("nc");
			fadal.FileExtensions.Add("min");

			configurations.Add(fadal);
		}

		private void AddOkumaLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.OkumaLathe);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;
			fadal.FileExtensions.Remove("nc");
			fadal.FileExtensions.Add("min");

			configurations.Add(fadal);
		}

		private void AddSiemensMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.SiemensMill);
			// Matches either T followed by digits or T = followed by a quoted string. An empty
			// CommentEnd makes comments run to the end of the line.
			fadal.ToolCalloutPattern.Text = "T[0-9]+|T\\s*=\\s*\".*\"";
			fadal.ToolCalloutPattern.IsRegex = true;
			fadal.CommentStart = ";";
			fadal.CommentEnd = string.Empty;
			fadal.FileExtensions.Remove("nc");
			fadal.FileExtensions.Add("mpf");

			configurations.Add(fadal);
		}

		private void AddSiemensLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.SiemensLathe);
			fadal.ToolCalloutPattern.Text = "T[0-9]+|T\\s*=\\s*\".*\"";
			fadal.ToolCalloutPattern.IsRegex = true;
			fadal.CommentStart = ";";
			fadal.CommentEnd = string.Empty;
			fadal.FileExtensions.Remove("nc");
			fadal.FileExtensions.Add("mpf");

			configurations.Add(fadal);
		}

		private void AddDynapathMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.DynapathMill);
			fadal.ToolCalloutPattern.Text = "M03\\s*T[0-9]+";
			fadal.ToolCalloutPattern.IsRegex = true;
			// Taken literally: GetCommentPattern escapes the whole start string.
			fadal.CommentStart = "(T)";
			fadal.CommentEnd = string.Empty;

			configurations.Add(fadal);
		}

		private void AddHeidenhainMillConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.HeidenhainMill);
			fadal.ToolCalloutPattern.Text = "(T([0-9]+)\\s*(M0?6)?)|(TOOL\\sCALL\\s*[0-9]+)";
			fadal.ToolCalloutPattern.IsRegex = true;
			fadal.CommentStart = ";";
			fadal.CommentEnd = string.Empty;

			configurations.Add(fadal);
		}

		private void AddHeidenhainLatheConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.HeidenhainLathe);
			fadal.ToolCalloutPattern.Text = "(T([0-9]+)\\s*(M0?6)?)|(TOOL\\sCALL\\s*[0-9]+)";
			fadal.ToolCalloutPattern.IsRegex = true;
			fadal.CommentStart = ";";
			fadal.CommentEnd = string.Empty;

			configurations.Add(fadal);
		}

		private void AddFanucRouterConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.FanucRouter);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddTechnoRouterConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.TechnoRouter);
			fadal.ToolCalloutPattern.Text = "T([0-9]+)\\s*(M0?6)?";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddMakinoWireConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.MakinoWire);
			fadal.ToolCalloutPattern.Text = "M0?6";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddMitsubishiWireConfiguration()
		{
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.MitsubishiWire);
			fadal.ToolCalloutPattern.Text = "M20";
			fadal.ToolCalloutPattern.IsRegex = true;

			configurations.Add(fadal);
		}

		private void AddMultiStreamConfigurations()
		{
			// Keeps every other default from Initialize.
			NCConfiguration fadal = new NCConfiguration(DefaultNCConfigurationStrings.GenericMultiStream);
			fadal.MaximumStreamCount = 2;

			configurations.Add(fadal);
		}

		#endregion // Methods

	}
}
