/////////////////////////////////////////
// Automatically Generated NCTokenTaggerProvider
/////////////////////////////////////////
namespace Editor.Common.SyntaxLanguages.NC.Lexer
{
		using System.CodeDom.Compiler;
	using ActiproSoftware.Text;
	using ActiproSoftware.Text.Tagging;
	using ActiproSoftware.Text.Tagging.Implementation;

	/////////////////////////////////////////////////
	// NC Token Tagger Provider Generated for NC
	/// <remarks>
	/// This file was automatically generated using Language Designer.
	/// </remarks>
	[GeneratedCode("LanguageDesigner", "17.2.664.0")]
	public class NCTokenTaggerProvider : TaggerProviderBase<NCTokenTagger>, ICodeDocumentTaggerProvider
	{
		private INCClassificationTypeProvider classificationTypeProviderValue;
		/// <summary>
		/// Initializes a new instance of the <see cref="NCTokenTaggerProvider"/> class.
		/// </summary>
		/// <param name="classificationTypeProvider">The classification type provider.</param>
		public NCTokenTaggerProvider(INCClassificationTypeProvider classificationTypeProvider)
		{
			if (classificationTypeProvider == null) throw new System.ArgumentNullException("classificationTypeProvider");
			classificationTypeProviderValue = classificationTypeProvider;
		}
		/// <summary>
		/// Gets a tagger.
		/// </summary>
		/// <typeparam name="T">The tag type the tagger provides.</typeparam>
		/// <param name="document">The code document to retrieve the tagger for.</param>
		/// <returns>
		/// An <see cref="ActiproSoftware.Text.Tagging.ITagger`1">ITagger</see> instance; or <c>null</c> if it does not apply.
		/// </returns>
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
		{
			if (typeof(ITagger<T>).IsAssignableFrom(typeof(NCTokenTagger)))
				return ((ITagger<T>)(document.Properties.GetOrCreateSingleton<NCTokenTagger>(typeof(ITagger<ITokenTag>), new TaggerFactory(this, document).CreateTagger)));
			return null;
		}

		/// <summary>
		/// Represents a tagger factory.
		/// </summary>
		public class TaggerFactory
		{
			private ICodeDocument documentValue;
			private NCTokenTaggerProvider providerValue;
			internal TaggerFactory(NCTokenTaggerProvider provider, ICodeDocument document)
			{
				providerValue = provider;
				documentValue = document;
			}
			/// <summary>
			/// Creates a tagger.
			/// </summary>
			/// <returns>A tagger.</returns>
			public NCTokenTagger CreateTagger() { return new NCTokenTagger(documentValue, providerValue.classificationTypeProviderValue); }
		}
	}
}
