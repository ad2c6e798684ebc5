/////////////////////////////////////////
// Automatically Generated NCTokenTagger
/////////////////////////////////////////
namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
		using System.CodeDom.Compiler;
	using ActiproSoftware.Text.Implementation;
	using ActiproSoftware.Text.Lexing;

	///////////////////////////////////////
	// NC Token Tagger Generated for NC
	/// <remarks>
	/// This file was automatically generated using Language Designer.
	/// </remarks>
	[GeneratedCode("LanguageDesigner", "17.2.664.0")]
	public class NCTokenTagger : ActiproSoftware.Text.Tagging.Implementation.TokenTagger
	{
		private INCClassificationTypeProvider classificationTypeProviderValue;
		/// <summary>
		/// Initializes a new instance of the <see cref="NCTokenTagger"/> class.
		/// </summary>
		/// <param name="document">The document.</param>
		/// <param name="classificationTypeProvider">The classification type provider.</param>
		public NCTokenTagger(ActiproSoftware.Text.ICodeDocument document, INCClassificationTypeProvider classificationTypeProvider) : base(document)
		{
			if (classificationTypeProvider == null) throw new System.ArgumentNullException("classificationTypeProvider");
			classificationTypeProviderValue = classificationTypeProvider;
		}
		/// <summary>
		/// Gets the classification type provider
		/// </summary>
		/// <value>
		/// The <see cref="INCClassificationTypeProvider"/>
		/// </value>
		public INCClassificationTypeProvider ClassificationTypeProvider
		{
			get { return classificationTypeProviderValue; }
		}

	}
}
