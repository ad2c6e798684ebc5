using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;

namespace Editor.Common.SyntaxLanguages.MPNET.Token {
	[System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
	public class PostTokenTaggerProvider : TaggerProviderBase<PostTokenTagger>, ICodeDocumentTaggerProvider {
		
		private readonly Editor.Common.SyntaxLanguages.MPNET.Lexer.IPostClassificationTypeProvider classificationTypeProviderValue;

		public PostTokenTaggerProvider(Editor.Common.SyntaxLanguages.MPNET.Lexer.IPostClassificationTypeProvider classificationTypeProvider) { 
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
		
			this.classificationTypeProviderValue = classificationTypeProvider;
		}
		
		public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag {
			// Return a tagger of type PostTokenTagger if requested
			if (typeof(ITagger<T>).IsAssignableFrom(typeof(PostTokenTagger))) {
				TaggerFactory factory = new TaggerFactory(this, document);
				return (ITagger<T>)document.Properties.GetOrCreateSingleton<PostTokenTagger>(typeof(ITagger<ITokenTag>), factory.CreateTagger);
			}
			return null;
		}

		[System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
		public class TaggerFactory {
			private readonly ICodeDocument documentValue;
			private readonly PostTokenTaggerProvider providerValue;
			
			internal TaggerFactory(PostTokenTaggerProvider provider, ICodeDocument document) { 
				this.providerValue = provider;
				this.documentValue = document;
			}
			
			public PostTokenTagger CreateTagger() {
				return new PostTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
			}
		}
	}
}
