namespace Editor.Models
{
    /// <summary>
    /// Selects the syntax language of a document, a file format or an options page. A key that
    /// selects the same language as another is an alias of it and shares its value.
    /// </summary>
    public enum LanguageKey
    {
        /// <summary>Plain text, in the default text language.</summary>
        DefaultText,

        /// <summary>Alias of <see cref="DefaultText"/>: the text file format's key.</summary>
        TEXT = DefaultText,

        /// <summary>Alias of <see cref="DefaultText"/>: a new document whose format has no key.</summary>
        Text = DefaultText,

        /// <summary>Alias of <see cref="DefaultText"/>: the fallback for a language with no styles.</summary>
        PlainText = DefaultText,

        /// <summary>NC programs.</summary>
        NC,

        /// <summary>Alias of <see cref="NC"/>: the NC options pages' key.</summary>
        MPNCLanguage = NC,

        /// <summary>MP posts.</summary>
        MP,

        /// <summary>Alias of <see cref="MP"/>: the MP parser's and quick info's key.</summary>
        MasterCamMP = MP,

        /// <summary>Alias of <see cref="MP"/>: the post file format's key.</summary>
        POST = MP,

        /// <summary>Alias of <see cref="MP"/>: the MP fonts-and-colours page's key.</summary>
        MPProcessorLanguage = MP,

        /// <summary>MP.NET post code.</summary>
        MPNET,

        /// <summary>Alias of <see cref="MPNET"/>: the key the post language is registered under.</summary>
        PostText = MPNET,

        /// <summary>Alias of <see cref="MPNET"/>: the key under which post code can be debugged.</summary>
        PostCode = MPNET,

        /// <summary>Alias of <see cref="MPNET"/>: the post quick info's key.</summary>
        Post = MPNET,

        /// <summary>Alias of <see cref="MPNET"/>: the post parser's key.</summary>
        PostParser = MPNET,

        /// <summary>Alias of <see cref="MPNET"/>: the MP.NET fonts-and-colours page's key.</summary>
        MPNETProcessorLanguage = MPNET,

        /// <summary>VBScript files.</summary>
        MastercamVBScriptDocument,

        /// <summary>Alias of <see cref="MastercamVBScriptDocument"/>: the VBScript providers' and parser's key.</summary>
        MastercamVBScript = MastercamVBScriptDocument,

        /// <summary>XML documents.</summary>
        XMLDoc,

        /// <summary>Alias of <see cref="XMLDoc"/>: the XML, post text and transfer file formats' key.</summary>
        XML = XMLDoc,

        /// <summary>Log files, always read as UTF-8.</summary>
        LOG,

        VB,
        Debug,
        FindResults,

        /// <summary>The NC configurations' colours, apart from any editor language.</summary>
        NCConfigurationFontsAndColors,

        AdaSrc,
        AdaSpec,
        CSSrc,
        CCXMLSrc,
        HTMLSrc,
        LispSrc,
        VBRC,
        FSharpSrc,
        LuaSrc,
        MCSrc,
        OCamlSrc,
        PerlSrc,
        PHPSrc,
        PythonSrc,
        RSrc,
        SQLSrc,
        VTL,
    }
}
