/////////////////////////////////////////////////////
// Automatically Generated NCClassificationTypeProvider
///////////////////////////////////////////////////////
namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
		using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Windows.Media;
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Implementation;
	using ActiproSoftware.Windows.Controls.Rendering;
	using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
	using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

	///////////////////////////////////////////
	// NC Classification Type Provider Generated for NC
	/// <remarks>
	/// This file was automatically generated using Language Designer.
	/// </remarks>
	[GeneratedCode("LanguageDesigner", "17.2.664.0")]
	public class NCClassificationTypeProvider : INCClassificationTypeProvider
	{
		private IHighlightingStyleRegistry registryValue;
		private IClassificationType axisIdentifierValue;
		private IClassificationType commentValue;
		private IClassificationType defaultValue;
		private IClassificationType delimiterValue;
		private IClassificationType feedrateIdentifierValue;
		private IClassificationType keywordValue;
		private IClassificationType linearArcIdentifierValue;
		private IClassificationType mCodeIdentifierValue;
		private IClassificationType numberValue;
		private IClassificationType operatorValue;
		private IClassificationType rapidValue;
		private IClassificationType spindleIdentifierValue;
		private IClassificationType syncPointConnectionLineValue;
		private IClassificationType syncPointIdentifierValue;
		private IClassificationType syncPointMultiStreamLineHighlightValue;
		private IClassificationType toolIdentifierValue;
		private IClassificationType xAxisIdentifierValue;
		private IClassificationType yAxisIdentifierValue;
		private IClassificationType zAxisIdentifierValue;
		public NCClassificationTypeProvider() : this(null)
		{
		}

		public NCClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
		{
			if (targetRegistry != null)
				this.registryValue = targetRegistry;
			else
				this.registryValue = AmbientHighlightingStyleRegistry.Instance;
		}

		public IClassificationType AxisIdentifier
		{
			get
			{
				if (this.axisIdentifierValue == null)
				{
					string key = "AxisIdentifier";
					this.axisIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.axisIdentifierValue == null)
					{
						this.axisIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeAxisIdentifier);
						this.registryValue.Register(this.axisIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 70, 96, 94)));
					}
				}
				return this.axisIdentifierValue;
			}
		}
		public IClassificationType Comment
		{
			get
			{
				if (this.commentValue == null)
				{
					string key = "Comment";
					this.commentValue = this.registryValue.GetClassificationType(key);
					if (this.commentValue == null)
					{
						this.commentValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeComment);
						this.registryValue.Register(this.commentValue, new HighlightingStyle(Color.FromArgb(255, 28, 154, 28)));
					}
				}
				return this.commentValue;
			}
		}
		public IClassificationType Default
		{
			get
			{
				if (this.defaultValue == null)
				{
					string key = "Default";
					this.defaultValue = this.registryValue.GetClassificationType(key);
					if (this.defaultValue == null)
					{
						this.defaultValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeDefault);
						this.registryValue.Register(this.defaultValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 0)));
					}
				}
				return this.defaultValue;
			}
		}
		public IClassificationType Delimiter
		{
			get
			{
				if (this.delimiterValue == null)
				{
					string key = "Delimiter";
					this.delimiterValue = this.registryValue.GetClassificationType(key);
					if (this.delimiterValue == null)
					{
						this.delimiterValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeDelimiter);
						this.registryValue.Register(this.delimiterValue, new HighlightingStyle());
					}
				}
				return this.delimiterValue;
			}
		}
		public IClassificationType FeedrateIdentifier
		{
			get
			{
				if (this.feedrateIdentifierValue == null)
				{
					string key = "FeedrateIdentifier";
					this.feedrateIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.feedrateIdentifierValue == null)
					{
						this.feedrateIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeFeedrateIdentifier);
						this.registryValue.Register(this.feedrateIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 170, 117, 117)));
					}
				}
				return this.feedrateIdentifierValue;
			}
		}
		public IClassificationType Keyword
		{
			get
			{
				if (this.keywordValue == null)
				{
					string key = "Keyword";
					this.keywordValue = this.registryValue.GetClassificationType(key);
					if (this.keywordValue == null)
					{
						this.keywordValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeKeyword);
						this.registryValue.Register(this.keywordValue, new HighlightingStyle(Color.FromArgb(255, 33, 20, 234)));
					}
				}
				return this.keywordValue;
			}
		}
		public IClassificationType LinearArcIdentifier
		{
			get
			{
				if (this.linearArcIdentifierValue == null)
				{
					string key = "LinearArcIdentifier";
					this.linearArcIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.linearArcIdentifierValue == null)
					{
						this.linearArcIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeLinearArcIdentifier);
						this.registryValue.Register(this.linearArcIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 29, 176, 165)));
					}
				}
				return this.linearArcIdentifierValue;
			}
		}
		public IClassificationType MCodeIdentifier
		{
			get
			{
				if (this.mCodeIdentifierValue == null)
				{
					string key = "MCodeIdentifier";
					this.mCodeIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.mCodeIdentifierValue == null)
					{
						this.mCodeIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeMCodeIdentifier);
						this.registryValue.Register(this.mCodeIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 30, 105, 156)));
					}
				}
				return this.mCodeIdentifierValue;
			}
		}
		public IClassificationType Number
		{
			get
			{
				if (this.numberValue == null)
				{
					string key = "Number";
					this.numberValue = this.registryValue.GetClassificationType(key);
					if (this.numberValue == null)
					{
						this.numberValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeNumber);
						this.registryValue.Register(this.numberValue, new HighlightingStyle());
					}
				}
				return this.numberValue;
			}
		}
		public IClassificationType Operator
		{
			get
			{
				if (this.operatorValue == null)
				{
					string key = "Operator";
					this.operatorValue = this.registryValue.GetClassificationType(key);
					if (this.operatorValue == null)
					{
						this.operatorValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeOperator);
						this.registryValue.Register(this.operatorValue, new HighlightingStyle());
					}
				}
				return this.operatorValue;
			}
		}
		public IClassificationType Rapid
		{
			get
			{
				if (this.rapidValue == null)
				{
					string key = "Rapid";
					this.rapidValue = this.registryValue.GetClassificationType(key);
					if (this.rapidValue == null)
					{
						this.rapidValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeRapid);
						this.registryValue.Register(this.rapidValue, new HighlightingStyle(Color.FromArgb(255, 248, 0, 0)));
					}
				}
				return this.rapidValue;
			}
		}
		public IClassificationType SpindleIdentifier
		{
			get
			{
				if (this.spindleIdentifierValue == null)
				{
					string key = "SpindleIdentifier";
					this.spindleIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.spindleIdentifierValue == null)
					{
						this.spindleIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSpindleIdentifier);
						this.registryValue.Register(this.spindleIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 168, 128, 113)));
					}
				}
				return this.spindleIdentifierValue;
			}
		}
		public IClassificationType SyncPointConnectionLine
		{
			get
			{
				if (this.syncPointConnectionLineValue == null)
				{
					string key = "SyncPointConnectionLine";
					this.syncPointConnectionLineValue = this.registryValue.GetClassificationType(key);
					if (this.syncPointConnectionLineValue == null)
					{
						this.syncPointConnectionLineValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointConnectionLine);
						this.registryValue.Register(this.syncPointConnectionLineValue, new HighlightingStyle() { Foreground = Color.FromArgb(255, 248, 0, 0), IsBackgroundEditable = false, IsBorderEditable = false, IsBoldEditable = false, IsItalicEditable = false });
					}
				}
				return this.syncPointConnectionLineValue;
			}
		}
		public IClassificationType SyncPointIdentifier
		{
			get
			{
				if (this.syncPointIdentifierValue == null)
				{
					string key = "SyncPointIdentifier";
					this.syncPointIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.syncPointIdentifierValue == null)
					{
						this.syncPointIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointIdentifier);
						this.registryValue.Register(this.syncPointIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 30, 105, 156)));
					}
				}
				return this.syncPointIdentifierValue;
			}
		}
		public IClassificationType SyncPointMultiStreamLineHighlight
		{
			get
			{
				if (this.syncPointMultiStreamLineHighlightValue == null)
				{
					string key = "SyncPointMultiStreamLineHighlight";
					this.syncPointMultiStreamLineHighlightValue = this.registryValue.GetClassificationType(key);
					if (this.syncPointMultiStreamLineHighlightValue == null)
					{
						this.syncPointMultiStreamLineHighlightValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeSyncPointMultiStreamLineHighlight);
						this.registryValue.Register(this.syncPointMultiStreamLineHighlightValue, new HighlightingStyle() { Background = Color.FromArgb(63, 248, 0, 0), IsForegroundEditable = false, IsBorderEditable = false, IsBoldEditable = false, IsItalicEditable = false });
					}
				}
				return this.syncPointMultiStreamLineHighlightValue;
			}
		}
		public IClassificationType ToolIdentifier
		{
			get
			{
				if (this.toolIdentifierValue == null)
				{
					string key = "ToolIdentifier";
					this.toolIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.toolIdentifierValue == null)
					{
						this.toolIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeToolIdentifier);
						this.registryValue.Register(this.toolIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 66, 10, 152), null, true));
					}
				}
				return this.toolIdentifierValue;
			}
		}
		public IClassificationType XAxisIdentifier
		{
			get
			{
				if (this.xAxisIdentifierValue == null)
				{
					string key = "XAxisIdentifier";
					this.xAxisIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.xAxisIdentifierValue == null)
					{
						this.xAxisIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeXAxisIdentifier);
						this.registryValue.Register(this.xAxisIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 19, 38, 255)));
					}
				}
				return this.xAxisIdentifierValue;
			}
		}
		public IClassificationType YAxisIdentifier
		{
			get
			{
				if (this.yAxisIdentifierValue == null)
				{
					string key = "YAxisIdentifier";
					this.yAxisIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.yAxisIdentifierValue == null)
					{
						this.yAxisIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeYAxisIdentifier);
						this.registryValue.Register(this.yAxisIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 178, 86, 19)));
					}
				}
				return this.yAxisIdentifierValue;
			}
		}
		public IClassificationType ZAxisIdentifier
		{
			get
			{
				if (this.zAxisIdentifierValue == null)
				{
					string key = "ZAxisIdentifier";
					this.zAxisIdentifierValue = this.registryValue.GetClassificationType(key);
					if (this.zAxisIdentifierValue == null)
					{
						this.zAxisIdentifierValue = new ClassificationType(key, NCClassificationTypeProviderStrings.IClassificationTypeZAxisIdentifier);
						this.registryValue.Register(this.zAxisIdentifierValue, new HighlightingStyle(Color.FromArgb(255, 248, 0, 0), null, true));
					}
				}
				return this.zAxisIdentifierValue;
			}
		}
		public IHighlightingStyleRegistry Registry { get { return this.registryValue; } }
		public IEnumerable<IClassificationType> RegisterAll()
		{
			return new IClassificationType[] { AxisIdentifier, Comment, Default, Delimiter, FeedrateIdentifier, Keyword, LinearArcIdentifier, MCodeIdentifier, Number, Operator, Rapid, SpindleIdentifier, SyncPointConnectionLine, SyncPointIdentifier, SyncPointMultiStreamLineHighlight, ToolIdentifier, XAxisIdentifier, YAxisIdentifier, ZAxisIdentifier };
		}

	}
}
