using System;
using System.Diagnostics;
using System.Runtime.Serialization;

using Editor.Models;

namespace Editor.NCConfiguration
{
	/// <summary>
	/// Class which represents a text pattern.  Can be used in command recognition.
	/// </summary>
	[DataContract(Namespace = NCConfigurationState.XmlNamespace)]
	[DebuggerDisplay("Text: {Text} Regular Expression: {IsRegex}")]
	public class CommandPattern : ModelBase
	{
		#region Fields

		private bool isRegex;
		/// <summary>
		/// Text is never null: it starts empty, and both the constructor and the setter reject
		/// null.
		/// </summary>
		private string text = string.Empty;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Constructor which initializes the command pattern object.
		/// </summary>
		public CommandPattern()
		{
		}

		/// <summary>
		/// Constructor which sets the pattern and indicates whether it is a regular expression.
		/// </summary>
		/// <param name="text">The pattern string: Can be a regular expression.</param>
		/// <param name="isRegex">true if the pattern is a regular expression, false otherwise.</param>
		/// <exception cref="ArgumentNullException">The text parameter is null.</exception>
		public CommandPattern(string text, bool isRegex)
		{
			// parameter validation
			if (text == null)
			{
				throw new ArgumentNullException(nameof(text));
			}

			// initialization
			this.text = text;
			this.isRegex = isRegex;
		}

		/// <summary>
		/// Constructor that copies another command pattern.
		/// </summary>
		/// <param name="commandPattern">The command pattern to copy.</param>
		/// <exception cref="ArgumentNullException">The commandPattern parameter is null.</exception>
		public CommandPattern(CommandPattern commandPattern)
		{
			// parameter validation
			if (commandPattern == null)
			{
				throw new ArgumentNullException(nameof(commandPattern));
			}

			// copy the command pattern into this instance.
			text = commandPattern.Text;
			isRegex = commandPattern.IsRegex;
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets the pattern string.
		/// </summary>
		/// <exception cref="ArgumentNullException">The value is null.</exception>
		[DataMember]
		public string Text
		{
			get { return text; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException(nameof(value));
				}

				// Change notification is raised only when the value actually changes.
				if (text != value)
				{
					text = value;
					RaisePropertyChanged(nameof(Text));
				}
			}
		}

		/// <summary>
		/// Gets or sets the flag which determines whether the text pattern is a regular expression pattern.
		/// </summary>
		[DataMember]
		public bool IsRegex
		{
			get { return isRegex; }
			set
			{
				if (isRegex != value)
				{
					isRegex = value;
					RaisePropertyChanged(nameof(IsRegex));
				}
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Copies the settings from another <see cref="CommandPattern"/> instance.
		/// </summary>
		/// <param name="pattern">A <see cref="CommandPattern"/> instance.</param>
		/// <exception cref="ArgumentNullException">The 'pattern' parameter is null.</exception>
		public void CopyFrom(CommandPattern pattern)
		{
			// parameter validation
			if (pattern == null)
			{
				throw new ArgumentNullException(nameof(pattern));
			}

			// Goes through the setters so that property-change notifications fire.
			Text = pattern.Text;
			IsRegex = pattern.IsRegex;
		}

		#endregion // Methods
	}
}
