namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
    using System.CodeDom.Compiler;
    using ActiproSoftware.Text;
[GeneratedCode("LanguageDesigner", "17.2.664.0")]
public interface INCClassificationTypeProvider {
IClassificationType AxisIdentifier { get; }
IClassificationType Comment { get; }
IClassificationType Default { get; }
IClassificationType Delimiter { get; }
IClassificationType FeedrateIdentifier { get; }
IClassificationType Keyword { get; }
IClassificationType LinearArcIdentifier { get; }
IClassificationType MCodeIdentifier { get; }
IClassificationType Number { get; }
IClassificationType Operator { get; }
IClassificationType Rapid { get; }
IClassificationType SpindleIdentifier { get; }
IClassificationType SyncPointConnectionLine { get; }
IClassificationType SyncPointIdentifier { get; }
IClassificationType SyncPointMultiStreamLineHighlight { get; }
IClassificationType ToolIdentifier { get; }
IClassificationType XAxisIdentifier { get; }
IClassificationType YAxisIdentifier { get; }
IClassificationType ZAxisIdentifier { get; }
}
}
