using System;
using ActiproSoftware.Text.Tagging.Implementation;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Utility;
using Editor.Common.SyntaxLanguages.MastercamVBScript.Lexer;
namespace Editor.Common.SyntaxLanguages.MastercamVBScript.Token
{
    /// <summary>
    /// Provides token taggers for the Mastercam VBScript provider.
    /// </summary>
    public class MastercamVBScriptTokenTaggerProvider : TaggerProviderBase<MastercamVBScriptTokenTagger>, ICodeDocumentTaggerProvider
    {
        private readonly IMastercamVBScriptClassificationTypeProvider classificationTypeProviderValue;

        /// <summary>
        /// Initializes a new instance of the MastercamVBScriptTokenTaggerProvider class.
        /// </summary>
        /// <param name="classificationTypeProvider">An object that provides classification types.</param>
        public MastercamVBScriptTokenTaggerProvider(IMastercamVBScriptClassificationTypeProvider classificationTypeProvider)
        {
            if (classificationTypeProvider == null)
                throw new ArgumentNullException("classificationTypeProvider");

            this.classificationTypeProviderValue = classificationTypeProvider;
        }

        /// <summary>
        /// Returns the document tagger for the specified document.
        /// </summary>
        /// <typeparam name="T">A type based on <see cref="ITag"/> that specifies the type of tags that the tagger provides.</typeparam>
        /// <param name="document">The document to be tagged by the tagger.</param>
        /// <returns>The tagger for the specified document.</returns>
        public ITagger<T> GetTagger<T>(ICodeDocument document)
            where T : ITag
        {
            // Returns null when the requested tag type cannot be served by this tagger, so callers
            // asking for unrelated tags get no tagger.
            if (!typeof(ITagger<T>).IsAssignableFrom(typeof(MastercamVBScriptTokenTagger)))
                return null;

            // The factory holds the provider and document, so the tagger is built only if no
            // singleton exists yet.
            TaggerFactory f = new TaggerFactory(this, document);
            // The singleton key is always typeof(ITagger<ITokenTag>), whatever T is. Every
            // compatible request on one document therefore shares a single tagger instance.
            return (ITagger<T>)(document.Properties.GetOrCreateSingleton<MastercamVBScriptTokenTagger>(typeof(ITagger<ITokenTag>), f.CreateTagger));
        }

        /// <summary>
        /// Defers construction until GetOrCreateSingleton needs a new tagger.
        /// </summary>
        public class TaggerFactory
        {
            private readonly ICodeDocument documentValue;
            private readonly MastercamVBScriptTokenTaggerProvider providerValue;

            internal TaggerFactory(MastercamVBScriptTokenTaggerProvider provider, ICodeDocument document)
            {
                this.providerValue = provider;
                this.documentValue = document;
            }

            public MastercamVBScriptTokenTagger CreateTagger()
            {
				// Create a new tagger
                return new MastercamVBScriptTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
            }
        }
    }
}
