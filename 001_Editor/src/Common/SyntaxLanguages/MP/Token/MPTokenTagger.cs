/*
 * Supplies one MP token tagger per code document, each carrying the classification type provider.
 * The provider creates a TaggerFactory bound to the document and asks the document's property
 * store for a singleton keyed by typeof(ITagger<ITokenTag>). The factory therefore runs only when
 * no tagger is stored yet, and later requests return the same instance.
 */
using System;
using System.Windows;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Tagging;
using ActiproSoftware.Text.Tagging.Implementation;
using Editor.Common.SyntaxLanguages.MP.Lexer;

namespace Editor.Common.SyntaxLanguages.MP.Token
{
    public class MPTokenTagger : TokenTagger
    {
        private readonly IMPClassificationTypeProvider classificationTypeProviderValue;
        public MPTokenTagger(ICodeDocument document, IMPClassificationTypeProvider classificationTypeProvider) : base(document)
        {
            // A null provider is rejected at construction, so ClassificationTypeProvider is never
            // null.
            if (classificationTypeProvider == null) throw new ArgumentNullException("classificationTypeProvider");
            this.classificationTypeProviderValue = classificationTypeProvider;
        }
        public IMPClassificationTypeProvider ClassificationTypeProvider
        {
            get { return classificationTypeProviderValue; }
        }
    }

    public class MPTokenTaggerProvider : TaggerProviderBase<MPTokenTagger>, ICodeDocumentTaggerProvider
    {
        private readonly IMPClassificationTypeProvider classificationTypeProviderValue;
        public MPTokenTaggerProvider(IMPClassificationTypeProvider classificationTypeProvider)
        {
            if (classificationTypeProvider == null) throw new ArgumentNullException("classificationTypeProvider");
            this.classificationTypeProviderValue = classificationTypeProvider;
        }
        public ITagger<T> GetTagger<T>(ICodeDocument document) where T : ITag
        {
            // Requests for tag types that MPTokenTagger cannot serve return null instead of a
            // tagger.
            if (!typeof(ITagger<T>).IsAssignableFrom(typeof(MPTokenTagger)))
                return null;

            TaggerFactory factory = new TaggerFactory(this, document);
            return document.Properties.GetOrCreateSingleton<MPTokenTagger>(typeof(ITagger<ITokenTag>), factory.CreateTagger) as ITagger<T>;
        }
        /// <summary>
        /// Captures the provider and document so that CreateTagger fits the parameterless factory
        /// delegate; it reads the provider's private field, which a nested type may access.
        /// </summary>
        public class TaggerFactory
        {
            private readonly ICodeDocument documentValue;
            private readonly MPTokenTaggerProvider providerValue;
            internal TaggerFactory(MPTokenTaggerProvider provider, ICodeDocument document)
            {
                this.providerValue = provider;
                this.documentValue = document;
            }
            public MPTokenTagger CreateTagger()
            {
                return new MPTokenTagger(this.documentValue, this.providerValue.classificationTypeProviderValue);
            }
        }
    }
}
