/*
 * Supplies syntax languages by LanguageKey, creating each one on first request. Factories set up
 * by RegisterLanguageFactories either resolve the application's own language classes from the
 * Unity container or load a language definition from a resource stream and attach comment
 * delimiters to it. LoadLanguage looks in the cache, then the factories, then a direct resource
 * load, and finally falls back to plain text; only factory results are cached. GetLanguageKey maps
 * a language back to its key, which works only for cached languages. RegisterLanguageFactories has
 * to run before LoadLanguage for a factory to be used; until then every key takes the fallback
 * path.
 */
using Unity;
using System.Collections.Generic;
using System.Linq;

using ActiproSoftware.Text;

using Debug = Editor.Common.SyntaxLanguages.Debug;
using DefaultText = Editor.Common.SyntaxLanguages.DefaultText;
using FindResults = Editor.Common.SyntaxLanguages.FindResults;
using MP = Editor.Common.SyntaxLanguages.MP;
using MPNET = Editor.Common.SyntaxLanguages.MPNET;
using MastercamVBScript = Editor.Common.SyntaxLanguages.MastercamVBScript;
using NC = Editor.Common.SyntaxLanguages.NC;

using Editor.Common.SyntaxLanguages;
using Editor.Models;
using Editor.ViewModels;

namespace Editor.Services
{
    internal class SyntaxLanguageManager : ISyntaxLanguageManager
    {
        /// <summary>
        /// Resolves the language classes that are implemented in code rather than loaded from a
        /// resource definition.
        /// </summary>
        private readonly IUnityContainer container;
        /// <summary>
        /// Cache of factory-produced languages: after the first call, LoadLanguage returns the same
        /// instance for a key, and GetLanguageKey searches only here.
        /// </summary>
        private readonly Dictionary<LanguageKey, ISyntaxLanguage> mapLanguages;
        /// <summary>
        /// Deferred constructors per key; nothing is built until LoadLanguage asks for that key.
        /// </summary>
        private readonly Dictionary<LanguageKey, System.Func<ISyntaxLanguage>> mapFactories;

        /// <summary>
        /// Both maps start empty; until RegisterLanguageFactories runs, LoadLanguage uses only the
        /// resource and plain-text fallbacks.
        /// </summary>
        public SyntaxLanguageManager(IUnityContainer container)
        {
            this.container = container;
            this.mapLanguages = new Dictionary<LanguageKey, ISyntaxLanguage>();
            this.mapFactories = new Dictionary<LanguageKey, System.Func<ISyntaxLanguage>>();
        }

        /// <summary>
        /// Entries are set through the indexer, so calling this again replaces factories instead of
        /// throwing on duplicate keys. Languages already cached stay cached and are still returned.
        /// </summary>
        internal void RegisterLanguageFactories()
        {
            // The PostText key is served by the MPNET post language class.
            this.mapFactories[LanguageKey.PostText] = () => {
                return this.container.Resolve<MPNET.PostSyntaxLanguage>();
                };
            this.mapFactories[LanguageKey.MP] = () => this.container.Resolve<MP.MPSyntaxLanguage>();
            this.mapFactories[LanguageKey.Debug] = () => this.container.Resolve<Debug.DebugSyntaxLanguage>();
            this.mapFactories[LanguageKey.NC] = () => this.container.Resolve<NC.NCSyntaxLanguage>();
            this.mapFactories[LanguageKey.FindResults] = () => this.container.Resolve<FindResults.FindResultsLanguage>();
            this.mapFactories[LanguageKey.DefaultText] = () => this.container.Resolve<DefaultText.DefaultTextSyntaxLanguage>();
            this.mapFactories[LanguageKey.MastercamVBScriptDocument] = () => this.container.Resolve<MastercamVBScript.MastercamVBScriptSyntaxLanguage>();

            // Each resource-defined language below gets its comment delimiters registered right
            // after loading. A line-based commenter puts StartDelimiter at the start of each line;
            // a range commenter surrounds the text with StartDelimiter and EndDelimiter.
            this.mapFactories[LanguageKey.AdaSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.AdaSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "#" });
                return lang;
            };
            this.mapFactories[LanguageKey.AdaSpec] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.AdaSpec);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "::" });
                return lang;
            };
            this.mapFactories[LanguageKey.CSSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.CSSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "//" });
                return lang;
            };
            this.mapFactories[LanguageKey.CCXMLSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.CCXMLSrc);
                // Only a range commenter is registered here, so there is no per-line comment form
                // for this key.
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "/*", EndDelimiter = "*/" });
                return lang;
            };
            this.mapFactories[LanguageKey.HTMLSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.HTMLSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "<!--", EndDelimiter = "-->" });
                return lang;
            };
            this.mapFactories[LanguageKey.LispSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.LispSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = ";" });
                return lang;
            };
            // Some languages, such as this one, register both a line-based and a range commenter.
            this.mapFactories[LanguageKey.VBRC] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.VBRC);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "//" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "/*", EndDelimiter = "*/" });
                return lang;
            };
            this.mapFactories[LanguageKey.FSharpSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.FSharpSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "//" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "/*", EndDelimiter = "*/" });
                return lang;
            };
            this.mapFactories[LanguageKey.LuaSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.LuaSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "--" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "--[[", EndDelimiter = "]]" });
                return lang;
            };
            this.mapFactories[LanguageKey.MCSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.MCSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "//" });
                return lang;
            };
            this.mapFactories[LanguageKey.OCamlSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.OCamlSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "(*", EndDelimiter = "*)" });
                return lang;
            };
            this.mapFactories[LanguageKey.PerlSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.PerlSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "#" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "=begin", EndDelimiter = "=cut" });
                return lang;
            };
            this.mapFactories[LanguageKey.PHPSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.PHPSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "#" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "/*", EndDelimiter = "*/" });
                return lang;
            };
            this.mapFactories[LanguageKey.PythonSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.PythonSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "#" });
                return lang;
            };
            this.mapFactories[LanguageKey.RSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.RSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "#" });
                return lang;
            };
            this.mapFactories[LanguageKey.SQLSrc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.SQLSrc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.LineBasedLineCommenter { StartDelimiter = "--" });
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "/*", EndDelimiter = "*/" });
                return lang;
            };
            this.mapFactories[LanguageKey.VTL] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.VTL);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "<!--", EndDelimiter = "-->" });
                return lang;
            };
            this.mapFactories[LanguageKey.XMLDoc] = () =>
            {
                var lang = SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(LanguageKey.XMLDoc);
                lang.RegisterLineCommenter(new ActiproSoftware.Text.Implementation.RangeLineCommenter { StartDelimiter = "<!--", EndDelimiter = "-->" });
                return lang;
            };
        }

        /// <summary>
        /// For a key with a factory, the first call misses the cache, invokes the factory, stores
        /// the result and returns it; later calls return the stored instance. For a key without a
        /// factory, each call loads a definition from the resource stream without storing it, so
        /// GetLanguageKey gives null for that result.
        /// </summary>
        public ISyntaxLanguage LoadLanguage(LanguageKey key)
        {
            // On a miss, TryGetValue leaves language null, which drives the lookup below.
            this.mapLanguages.TryGetValue(key, out var language);

            if (language == null)
            {
                this.mapFactories.TryGetValue(key, out var factory);
                // An unregistered key yields a null factory, and the null-conditional call then
                // gives null instead of throwing.
                language = factory?.Invoke();

                // Only a non-null factory result is cached; a factory that returns null falls
                // through to the resource load below.
                if (language != null)
                {
                    mapLanguages[key] = language;
                }
                else
                {
                    // This result is not stored in mapLanguages, so the next call for the same key
                    // loads the definition again.
                    language = Editor.Common.SyntaxLanguages.SyntaxLanguageBase.LoadLanguageDefinitionFromResourceStream(key);
                    if (language is null)
                    {
                        // Last resort when no definition exists for the key: Actipro's plain text
                        // language is returned instead of null.
                        language = ActiproSoftware.Text.Implementation.SyntaxLanguage.PlainText;
                    }
                }
            }

            return language;
        }

        /// <summary>
        /// Reverse lookup that scans the cached pairs; languages from the resource fallback or
        /// plain text are never in the cache, so they give null.
        /// </summary>
        public LanguageKey? GetLanguageKey(ISyntaxLanguage language)
        {
            LanguageKey? key = null;

            if (mapLanguages.ContainsValue(language))
            {
                // ContainsValue has already confirmed a match, so this returns a real entry's key;
                // if two keys held the same instance, the first one enumerated wins.
                key = mapLanguages.FirstOrDefault(p => p.Value == language).Key;
            }

            return key;
        }
    }
}
