using Editor.Models;
using Editor.Services.BlockNumbering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class which holds general NC Configuration rules.
	/// </summary>
	[DataContract(Namespace = NCConfigurationState.XmlNamespace)]
	public class NCConfiguration : ModelBase
	{
		#region Fields

		private string name;
		private string commentStart;
		private string commentEnd;

		private int maximumStreamCount;
		private bool postStreamsAsSeparateFiles;
		private IEnumerable<string> multiStreamNCFilePaths;
		private CommandPattern streamStartPattern;
		private CommandPattern streamEndPattern;
		private CommandPattern syncPointPattern;
		private CommandPattern toolCalloutPattern;
		private CommandPattern commentPattern; // This is a derived pattern, and computed by the CommentStart/CommentEnd fields.
		private FileExtensionsCollection fileExtensions;
		private ExtentAddressCharacterCollection extentAddressCharacters;
		private BlockNumberingSettings blockNumbering;
		private NCConfigurationFontsAndColors fontsAndColors;

		#endregion // Fields

		#region Constructors

		public NCConfiguration() : this(string.Empty)
		{
		}

		/// <summary>
		/// Constructor that initializes the stream start and end patterns as well as the collection of file extensions.
		/// </summary>
		/// <param name="name">The name of this configuration.</param>
		public NCConfiguration(string name)
		{
			Initialize(name);
		}

		/// <summary>
		/// Patterns and collections are copied into new instances, so editing the copy leaves the
		/// source unchanged. The comment pattern is left null and rebuilt on demand.
		/// </summary>
		public NCConfiguration(NCConfiguration configuration)
		{
			name = configuration.Name;
			commentStart = configuration.CommentStart;
			commentEnd = configuration.CommentEnd;
			postStreamsAsSeparateFiles = configuration.PostStreamsAsSeparateFiles;
			maximumStreamCount = configuration.MaximumStreamCount;
			multiStreamNCFilePaths = configuration.MultiStreamNCFilePaths;
			streamStartPattern = new CommandPattern(configuration.StreamStartPattern);
			streamEndPattern = new CommandPattern(configuration.StreamEndPattern);
			syncPointPattern = new CommandPattern(configuration.SyncPointPattern);
			toolCalloutPattern = new CommandPattern(configuration.ToolCalloutPattern);
			fileExtensions = new FileExtensionsCollection(configuration.FileExtensions);
			extentAddressCharacters = new ExtentAddressCharacterCollection(configuration.ExtentAddressCharacters);
			blockNumbering = new BlockNumberingSettings(configuration.BlockNumbering);
			fontsAndColors = new NCConfigurationFontsAndColors(configuration.FontsAndColors);
			commentPattern = null;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the name of the configuration.
		/// </summary>
		[DataMember]
		public string Name
		{
			get { return name; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value));
				}

				if (name != value)
				{
					name = value;
					RaisePropertyChanged(nameof(Name));
				}
			}
		}

		/// <summary>
		/// Gets or sets a string value which indicates comment start.
		/// </summary>
		[DataMember]
		public string CommentStart
		{
			get { return commentStart; }
			set
			{
				if (commentStart != value)
				{
					commentStart = value;
					// Clears the cached comment pattern, so the next GetCommentPattern call
					// rebuilds it from the new value.
					commentPattern = null;
					RaisePropertyChanged(nameof(CommentStart));
				}
			}
		}

		/// <summary>
		/// Gets or sets a string value which indicates comment end.
		/// </summary>
		[DataMember]
		public string CommentEnd
		{
			get { return commentEnd; }
			set
			{
				if (commentEnd != value)
				{
					commentEnd = value;
					commentPattern = null;
					RaisePropertyChanged(nameof(CommentEnd));
				}
			}
		}

		/// <summary>
		/// Gets a <see cref="CommandPattern"/> which indicates program stream starting pattern.
		/// </summary>
		[DataMember]
		public CommandPattern StreamStartPattern
		{
			get { return streamStartPattern; }
			private set { streamStartPattern = value; }
		}

		/// <summary>
		/// Gets a <see cref="CommandPattern"/> which indicates program stream ending pattern.
		/// </summary>
		[DataMember]
		public CommandPattern StreamEndPattern
		{
			get { return streamEndPattern; }
			private set { streamEndPattern = value; }
		}

		/// <summary>
		/// Gets a <see cref="CommandPattern"/> which indicates the syncronization point pattern.
		/// </summary>
		[DataMember]
		public CommandPattern SyncPointPattern
		{
			get { return syncPointPattern; }
			private set { syncPointPattern = value; }
		}

		/// <summary>
		/// Gets a <see cref="CommandPattern"/> which indicates the tool callout pattern.
		/// </summary>
		[DataMember]
		public CommandPattern ToolCalloutPattern
		{
			get { return toolCalloutPattern; }
			private set { toolCalloutPattern = value; }
		}

		/// <summary>
		/// Gets a collection of file extensions as a set of strings.
		/// </summary>
		[DataMember]
		public FileExtensionsCollection FileExtensions
		{
			get { return fileExtensions; }
			private set { fileExtensions = value; }
		}

		/// <summary>
		/// Gets a collection of extent address characters as a set of strings.
		/// </summary>
		[DataMember]
		public ExtentAddressCharacterCollection ExtentAddressCharacters
		{
			get { return extentAddressCharacters; }
			private set { extentAddressCharacters = value; }
		}

		/// <summary>
		/// Gets or sets the maximum number of streams allowed in the NC Post file.
		/// </summary>
		[DataMember]
		public int MaximumStreamCount
		{
			get { return maximumStreamCount; }
			set
			{
				if (maximumStreamCount != value)
				{
					maximumStreamCount = value;
					RaisePropertyChanged(nameof(MaximumStreamCount));
				}
			}
		}

		/// <summary>
		/// Gets or sets the list of file paths to NC Files which will be used for multistream jobs.
		/// This is only valid when the MaximumStreamCount is greater than 1.
		/// </summary>
		[DataMember]
		public IEnumerable<string> MultiStreamNCFilePaths
		{
			get { return multiStreamNCFilePaths; }
			set
			{
				// Null-aware comparison. A change is raised when exactly one side is null or the
				// element sequences differ. A new sequence with equal contents keeps the old
				// reference.
				if ((multiStreamNCFilePaths == null && value != null)
					|| (multiStreamNCFilePaths != null && value == null)
					|| (multiStreamNCFilePaths != null && value != null && !multiStreamNCFilePaths.SequenceEqual(value)))
				{
					multiStreamNCFilePaths = value;
					RaisePropertyChanged(nameof(MultiStreamNCFilePaths));
				}
			}
		}

		/// <summary>
		/// Gets or sets the ability to post each stream as a separate file,
		/// when there is more than one stream in the file.
		/// If Checked, each stream will post as a separate single stream file.
		/// If Unchecked, each stream will be posted in a multistream file.
		/// This is only valid when the MaximumStreamCount is greater than 1.
		/// </summary>
		[DataMember]
		public bool PostStreamsAsSeparateFiles
		{
			get { return postStreamsAsSeparateFiles; }
			set
			{
				if (postStreamsAsSeparateFiles != value)
				{
					postStreamsAsSeparateFiles = value;
					RaisePropertyChanged(nameof(PostStreamsAsSeparateFiles));
				}
			}
		}

		/// <summary>
		/// Gets a settings object describing the block numbering style.
		/// </summary>
		[DataMember]
		public BlockNumberingSettings BlockNumbering
		{
			get { return blockNumbering; }
			private set { blockNumbering = value; }
		}

		/// <summary>
		/// Gets or sets the font and color settings for the NC configuration.
		/// </summary>
		[DataMember]
		public NCConfigurationFontsAndColors FontsAndColors
		{
			get { return fontsAndColors; }
			set { fontsAndColors = value; }
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Copies the configuration values from another NCConfiguration.
		/// </summary>
		/// <param name="configuration">The configuration to copy.</param>
		public void CopyFrom(NCConfiguration configuration)
		{
			if (configuration == null)
			{
				throw new ArgumentNullException(nameof(configuration));
			}

			Name = configuration.Name;
			CommentStart = configuration.CommentStart;
			CommentEnd = configuration.CommentEnd;
			PostStreamsAsSeparateFiles = configuration.PostStreamsAsSeparateFiles;

			MaximumStreamCount = configuration.MaximumStreamCount;
			StreamStartPattern.CopyFrom(configuration.StreamStartPattern);
			StreamEndPattern.CopyFrom(configuration.StreamEndPattern);
			SyncPointPattern.CopyFrom(configuration.SyncPointPattern);
			ToolCalloutPattern.CopyFrom(configuration.ToolCalloutPattern);
			BlockNumbering = configuration.BlockNumbering;
			MultiStreamNCFilePaths = configuration.MultiStreamNCFilePaths;
			FontsAndColors = new NCConfigurationFontsAndColors(configuration.FontsAndColors);

			// Clearing and refilling keeps the same collection instances, so anything bound to
			// them stays attached.
			FileExtensions.Clear();
			foreach (var extension in configuration.FileExtensions)
			{
				FileExtensions.Add(extension);
			}

			ExtentAddressCharacters.Clear();
			foreach (var character in configuration.ExtentAddressCharacters)
			{
				ExtentAddressCharacters.Add(character);
			}
		}

		/// <summary>
		/// Gets a command pattern instance which contains the command pattern for a comment.
		/// </summary>
		/// <returns>A command pattern instance that represents the comment pattern for this configuration.</returns>
		public CommandPattern GetCommentPattern()
		{
			if (commentPattern == null)
			{
				string pattern = string.Empty;

				// A null or whitespace-only start gives an empty pattern with IsRegex false.
				if (!string.IsNullOrWhiteSpace(CommentStart))
				{
					string startPattern = Regex.Escape(CommentStart) + ".*";

					if (string.IsNullOrWhiteSpace(CommentEnd))
					{
						pattern = startPattern;
					}
					else
					{
						// Example: "(" and ")" give \(.*?\)|\(.* so a closed comment is tried
						// first and ends at the first ")", and an unclosed one runs to the end of
						// the line. Without Singleline, .* stops at a newline.
						pattern = Regex.Escape(CommentStart) + ".*?" + Regex.Escape(CommentEnd) + "|" + startPattern;
					}

					try
					{
						// Matching an empty string only checks that the pattern parses. An invalid
						// pattern degrades to an empty comment pattern instead of throwing later.
						Regex.Match(string.Empty, pattern);
					}
					catch (ArgumentNullException)
					{
						// an invalid pattern results in an empty comment pattern
						pattern = string.Empty;
					}
					catch (ArgumentException)
					{
						// an invalid pattern results in an empty comment pattern
						pattern = string.Empty;
					}
				}

				commentPattern = new CommandPattern(pattern, !string.IsNullOrWhiteSpace(pattern));
			}

			return commentPattern;
		}

		[OnDeserializing]
		internal void OnDeserializing(StreamingContext streamingContext)
		{
			// The data contract serializer does not run constructors. Defaults are set here,
			// values in the file then overwrite them, and members missing from the file keep these
			// defaults.
			Initialize(string.Empty);
		}

		private void Initialize(string nameOfConfig)
		{
			// An empty name becomes DefaultName, so a configuration never has an empty name after
			// initialization.
			name = (string.IsNullOrEmpty(nameOfConfig)) ? DefaultName : nameOfConfig;
			streamStartPattern = new CommandPattern("O0*[1-9]", true);
			streamEndPattern = new CommandPattern("M30", false);
			syncPointPattern = new CommandPattern("P([1-9][0-9]{0,2})", true);
			toolCalloutPattern = new CommandPattern("T([0-9][0-9]{0,3}).?M0?6", true);

			commentStart = "(";
			commentEnd = ")";

			fileExtensions = new FileExtensionsCollection { "nc" };
			extentAddressCharacters = new ExtentAddressCharacterCollection { "X", "Y", "Z", "A", "B", "C", "S", "F" };
			maximumStreamCount = 1;
			postStreamsAsSeparateFiles = false;
			blockNumbering = new BlockNumberingSettings();
			fontsAndColors = new NCConfigurationFontsAndColors();

			commentPattern = null;
		}

		#endregion // Methods

		public const string DefaultName = "Fanuc Default";
	}
}
