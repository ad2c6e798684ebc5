using System;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text.Utility;
using ActiproSoftware.Text.Lexing;

namespace Editor.Common.SyntaxLanguages.MPNET.Token {
	public class PostTokenTagger : TokenTagger {

		[System.CodeDom.Compiler.GeneratedCode("LanguageDesigner", "13.1.582.0")]
		public PostTokenTagger(ICodeDocument document, Editor.Common.SyntaxLanguages.MPNET.Lexer.IPostClassificationTypeProvider classificationTypeProvider) : base(document) {
			if (classificationTypeProvider == null)
				throw new ArgumentNullException("classificationTypeProvider");
		
			this.ClassificationTypeProvider = classificationTypeProvider;
		}
		
		public Editor.Common.SyntaxLanguages.MPNET.Lexer.IPostClassificationTypeProvider ClassificationTypeProvider { get; }
	}
}
