/*
 * Supplies the classification types that the MP language's highlighting uses, and makes sure each
 * one exists in a highlighting style registry along with a default style. Each of the ten
 * properties resolves its type lazily on first read. It returns the cached field if set, otherwise
 * reuses a type already registered under the same key, and otherwise creates and registers a new
 * one. All properties share one registry, chosen at construction. RegisterAll forces every
 * property to resolve at once, so callers can register the full set up front instead of waiting
 * for first use.
 */
using System.Collections.Generic;
using System.Windows.Media;

using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.Windows.Controls.Rendering;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.Windows.Controls.SyntaxEditor.Highlighting.Implementation;

namespace Editor.Common.SyntaxLanguages.MP.Lexer
{
    /// <summary>
    /// Provides the classification types for the MP language.
    /// </summary>
    public class MPClassificationTypeProvider : IMPClassificationTypeProvider
    {
        /// <summary>
        /// Fixed at construction and never null afterwards, because the constructor falls back to
        /// the ambient registry. Every lookup and registration in the properties goes through this
        /// one instance.
        /// </summary>
        private readonly IHighlightingStyleRegistry registryValue;

        /// <summary>
        /// Per-property caches. Each stays null until its property is first read, then holds the
        /// resolved type for the life of this provider.
        /// </summary>
        private IClassificationType commentValue;
        private IClassificationType preprocessorKeywordValue;
        private IClassificationType mPCommentValue;
        private IClassificationType mPCommentTagValue;
        private IClassificationType identifierValue;
        private IClassificationType keywordValue;
        private IClassificationType numberValue;
        private IClassificationType operatorValue;
        private IClassificationType functionValue;
        private IClassificationType stringValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="MPClassificationTypeProvider"/> class.
        /// </summary>
        public MPClassificationTypeProvider()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MPClassificationTypeProvider"/> class.
        /// </summary>
        public MPClassificationTypeProvider(IHighlightingStyleRegistry targetRegistry)
        {
            // A null argument, including the one passed by the parameterless constructor, selects
            // the process-wide ambient registry. Two providers built without arguments therefore
            // share registrations, and the second finds the first's types rather than creating new
            // ones.
            this.registryValue = targetRegistry ?? AmbientHighlightingStyleRegistry.Instance;
        }

        /// <summary>
        /// Gets the 'Comment' classification type.
        /// </summary>
        /// <value>The 'Comment' classification type.</value>
        public IClassificationType Comment
        {
            get
            {
                // Once cached, the registry is not consulted again. The same instance is returned
                // even if the registry's contents change later.
                if (commentValue != null)
                    return commentValue;

                // Looking up by key first lets a type registered earlier in this registry be
                // reused, whether by another provider or by other code using the key "Comment". In
                // that case its existing style is left as it is, and the style below is not
                // applied.
                commentValue = registryValue.GetClassificationType("Comment");
                if (commentValue == null)
                {
                    // The key is the literal name, while the second argument supplies the display
                    // description from the resource strings class. The key must match the string
                    // used in the lookup just above, or every new provider would register a
                    // duplicate.
                    commentValue = new ClassificationType("Comment", MPClassificationTypeProviderStrings.IClassificationTypeComment);
                    // Alpha 255 makes the foreground color fully opaque. MPComment below is
                    // registered with the same color arguments, but under its own key, so the two
                    // can be restyled independently.
                    registryValue.Register(commentValue, new HighlightingStyle(Color.FromArgb(255, 0, 128, 0)));
                }

                return commentValue;
            }
        }

        /// <summary>
        /// Gets the 'PreprocessorKeyword' classification type.
        /// </summary>
        /// <value>The 'PreprocessorKeyword' classification type.</value>
        public IClassificationType PreprocessorKeyword
        {
            get
            {
                if (preprocessorKeywordValue != null)
                    return preprocessorKeywordValue;

                preprocessorKeywordValue = registryValue.GetClassificationType("PreprocessorKeyword");
                if (preprocessorKeywordValue == null)
                {
                    preprocessorKeywordValue = new ClassificationType("PreprocessorKeyword", MPClassificationTypeProviderStrings.IClassificationTypePreprocessorKeyword);
                    // Unlike the other types, this style passes further constructor arguments
                    // after the foreground color, ending with LineKind.None for its line setting.
                    // Changing the color alone means editing only the first argument.
                    registryValue.Register(preprocessorKeywordValue, new HighlightingStyle(Color.FromArgb(255, 170, 24, 155), null, true, null, LineKind.None));
                }

                return preprocessorKeywordValue;
            }
        }

        /// <summary>
        /// Gets the 'MPComment' classification type.
        /// </summary>
        /// <value>The 'MPComment' classification type.</value>
        public IClassificationType MPComment
        {
            get
            {
                if (mPCommentValue != null)
                    return mPCommentValue;

                mPCommentValue = registryValue.GetClassificationType("MPComment");
                if (mPCommentValue == null)
                {
                    mPCommentValue = new ClassificationType("MPComment", MPClassificationTypeProviderStrings.IClassificationTypeMPComment);
                    // The same pattern as Comment, with a distinct key. If "MPComment" already
                    // exists in the registry, that registration and its style win over this color.
                    registryValue.Register(mPCommentValue, new HighlightingStyle(Color.FromArgb(255, 0, 128, 0)));
                }

                return mPCommentValue;
            }
        }

        /// <summary>
        /// Gets the 'MPCommentTag' classification type.
        /// </summary>
        /// <value>The 'MPCommentTag' classification type.</value>
        public IClassificationType MPCommentTag
        {
            get
            {
                if (mPCommentTagValue != null)
                    return mPCommentTagValue;

                mPCommentTagValue = registryValue.GetClassificationType("MPCommentTag");
                if (mPCommentTagValue == null)
                {
                    mPCommentTagValue = new ClassificationType("MPCommentTag", MPClassificationTypeProviderStrings.IClassificationTypeMPCommentTag);
                    // Comment tags get a grey foreground that differs from the MPComment color, so
                    // tags stand out inside MP comments.
                    registryValue.Register(mPCommentTagValue, new HighlightingStyle(Color.FromArgb(255, 128, 128, 128)));
                }

                return mPCommentTagValue;
            }
        }

        /// <summary>
        /// Gets the 'Identifier' classification type.
        /// </summary>
        /// <value>The 'Identifier' classification type.</value>
        public IClassificationType Identifier
        {
            get
            {
                if (identifierValue != null)
                    return identifierValue;

                identifierValue = registryValue.GetClassificationType("Identifier");
                if (identifierValue == null)
                {
                    identifierValue = new ClassificationType("Identifier", MPClassificationTypeProviderStrings.IClassificationTypeIdentifier);
                    // No color is passed here, so identifiers are registered with a style built
                    // from the parameterless constructor. Number, Operator and Function follow the
                    // same pattern.
                    registryValue.Register(identifierValue, new HighlightingStyle());
                }

                return identifierValue;
            }
        }

        /// <summary>
        /// Gets the 'Keyword' classification type.
        /// </summary>
        /// <value>The 'Keyword' classification type.</value>
        public IClassificationType Keyword
        {
            get
            {
                if (keywordValue != null)
                    return keywordValue;

                keywordValue = registryValue.GetClassificationType("Keyword");
                if (keywordValue == null)
                {
                    keywordValue = new ClassificationType("Keyword", MPClassificationTypeProviderStrings.IClassificationTypeKeyword);
                    registryValue.Register(keywordValue, new HighlightingStyle(Color.FromArgb(255, 0, 0, 255)));
                }

                return keywordValue;
            }
        }

        /// <summary>
        /// Gets the 'Number' classification type.
        /// </summary>
        /// <value>The 'Number' classification type.</value>
        public IClassificationType Number
        {
            get
            {
                if (numberValue != null)
                    return numberValue;

                numberValue = registryValue.GetClassificationType("Number");
                if (numberValue == null)
                {
                    numberValue = new ClassificationType("Number", MPClassificationTypeProviderStrings.IClassificationTypeNumber);
                    registryValue.Register(numberValue, new HighlightingStyle());
                }

                return numberValue;
            }
        }

        /// <summary>
        /// Gets the 'Operator' classification type.
        /// </summary>
        /// <value>The 'Operator' classification type.</value>
        public IClassificationType Operator
        {
            get
            {
                if (operatorValue != null)
                    return operatorValue;

                operatorValue = registryValue.GetClassificationType("Operator");
                if (operatorValue == null)
                {
                    operatorValue = new ClassificationType("Operator", MPClassificationTypeProviderStrings.IClassificationTypeOperator);
                    registryValue.Register(operatorValue, new HighlightingStyle());
                }

                return operatorValue;
            }
        }

        /// <summary>
        /// Gets the 'Function' classification type. It resolves in the same order as the other
        /// properties: the cached field, then the registry entry keyed "Function", then a new
        /// registration with a default style.
        /// </summary>
        public IClassificationType Function
        {
            get
            {
                if (functionValue != null)
                    return functionValue;

                functionValue = registryValue.GetClassificationType("Function");
                if (functionValue == null)
                {
                    functionValue = new ClassificationType("Function", MPClassificationTypeProviderStrings.IClassificationTypeFunction);
                    registryValue.Register(functionValue, new HighlightingStyle());
                }

                return functionValue;
            }
        }

        /// <summary>
        /// Gets the 'String' classification type.
        /// </summary>
        /// <value>The 'String' classification type.</value>
        public IClassificationType String
        {
            get
            {
                if (stringValue != null)
                    return stringValue;

                stringValue = registryValue.GetClassificationType("String");
                if (stringValue == null)
                {
                    stringValue = new ClassificationType("String", MPClassificationTypeProviderStrings.IClassificationTypeString);
                    // Like the other colored entries, this applies only when "String" is not
                    // already registered. An existing registration keeps its own style.
                    registryValue.Register(stringValue, new HighlightingStyle(Color.FromArgb(255, 128, 0, 0)));
                }

                return stringValue;
            }
        }

        /// <summary>
        /// Gets the highlighting style registry the classification types are registered with.
        /// </summary>
        /// <value>The highlighting style registry all classification types are registered with.</value>
        public IHighlightingStyleRegistry Registry => registryValue;

        /// <summary>
        /// Registers all concrete <see cref="IClassificationType"/> instances with the <see cref="Registry"/>.
        /// </summary>
        public IEnumerable<IClassificationType> RegisterAll()
        {
            // Reading each property in turn triggers its lookup or registration, so this returns
            // ten resolved types in this fixed order. A second call returns the same cached
            // instances and adds no new registrations from this provider.
            return new IClassificationType[] { Comment, PreprocessorKeyword, MPComment, MPCommentTag, Identifier, Keyword, Number, Operator, Function, String };
        }
    }
}
