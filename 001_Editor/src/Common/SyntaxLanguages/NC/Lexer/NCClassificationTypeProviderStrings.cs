using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    internal class NCClassificationTypeProviderStrings
    {
        private static ResourceManager resourceMan;
        
        private static CultureInfo resourceCulture;

        internal NCClassificationTypeProviderStrings()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new ResourceManager("Editor.Common.SyntaxLanguages.NC.Lexer.NCClassificationTypeProviderStrings", typeof(NCClassificationTypeProviderStrings).Assembly);
                }

                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        internal static string IClassificationTypeAxisIdentifier => ResourceManager.GetString("IClassificationTypeAxisIdentifier", resourceCulture);

        internal static string IClassificationTypeComment => ResourceManager.GetString("IClassificationTypeComment", resourceCulture);

        internal static string IClassificationTypeDefault => ResourceManager.GetString("IClassificationTypeDefault", resourceCulture);

        internal static string IClassificationTypeDelimiter => ResourceManager.GetString("IClassificationTypeDelimiter", resourceCulture);

        internal static string IClassificationTypeFeedrateIdentifier => ResourceManager.GetString("IClassificationTypeFeedrateIdentifier", resourceCulture);

        internal static string IClassificationTypeKeyword => ResourceManager.GetString("IClassificationTypeKeyword", resourceCulture);

        internal static string IClassificationTypeLinearArcIdentifier => ResourceManager.GetString("IClassificationTypeLinearArcIdentifier", resourceCulture);

        internal static string IClassificationTypeMCodeIdentifier => ResourceManager.GetString("IClassificationTypeMCodeIdentifier", resourceCulture);

        internal static string IClassificationTypeNumber => ResourceManager.GetString("IClassificationTypeNumber", resourceCulture);

        internal static string IClassificationTypeOperator => ResourceManager.GetString("IClassificationTypeOperator", resourceCulture);

        internal static string IClassificationTypeRapid => ResourceManager.GetString("IClassificationTypeRapid", resourceCulture);

        internal static string IClassificationTypeSpindleIdentifier => ResourceManager.GetString("IClassificationTypeSpindleIdentifier", resourceCulture);

        internal static string IClassificationTypeSyncPointConnectionLine => ResourceManager.GetString("IClassificationTypeSyncPointConnectionLine", resourceCulture);

        internal static string IClassificationTypeSyncPointIdentifier => ResourceManager.GetString("IClassificationTypeSyncPointIdentifier", resourceCulture);

        internal static string IClassificationTypeSyncPointMultiStreamLineHighlight => ResourceManager.GetString("IClassificationTypeSyncPointMultiStreamLineHighlight", resourceCulture);

        internal static string IClassificationTypeToolIdentifier => ResourceManager.GetString("IClassificationTypeToolIdentifier", resourceCulture);

        internal static string IClassificationTypeXAxisIdentifier => ResourceManager.GetString("IClassificationTypeXAxisIdentifier", resourceCulture);

        internal static string IClassificationTypeYAxisIdentifier => ResourceManager.GetString("IClassificationTypeYAxisIdentifier", resourceCulture);

        internal static string IClassificationTypeZAxisIdentifier => ResourceManager.GetString("IClassificationTypeZAxisIdentifier", resourceCulture);
    }
}
