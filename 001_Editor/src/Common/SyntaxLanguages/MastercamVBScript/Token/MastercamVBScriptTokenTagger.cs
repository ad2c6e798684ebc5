using System;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer;
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Token
{
    /// <summary>
    /// Provides token taggers for the Mastercam VBScript provider.
    /// </summary>
    public class MastercamVBScriptTokenTagger : TokenTagger
    {
        /// <summary>
        /// Set once in the constructor and never null after construction.
        /// </summary>
        private readonly IMastercamVBScriptClassificationTypeProvider classificationTypeProviderValue;

        /// <summary>
		/// Initializes a new instance of the MastercamVBScriptTokenTagger class.
		/// </summary>
        /// <param name="document">The document to tag.</param>
        /// <param name="classificationTypeProvider">An object that provides classification types.</param>
        public MastercamVBScriptTokenTagger(ICodeDocument document, IMastercamVBScriptClassificationTypeProvider classificationTypeProvider)
            : base(document)
        {
            // The provider is checked here rather than on first use, so a missing dependency fails
            // when the tagger is created.
            if (classificationTypeProvider == null)
                throw new ArgumentNullException("classificationTypeProvider");

            this.classificationTypeProviderValue = classificationTypeProvider;
        }

        /// <summary>
        /// Gets the object that provides classification types.
        /// </summary>
        /// <value>An <see cref="IMastercamVBScriptClassificationTypeProvider"/> interface.</value>
        public IMastercamVBScriptClassificationTypeProvider ClassificationTypeProvider
        {
            get { return this.classificationTypeProviderValue; }
        }
    }
}
