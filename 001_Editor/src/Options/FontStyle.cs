/*
 * Lists four font style choices, each tagged with a localized description taken from a resource
 * class by property name.
 */
namespace Editor.Options
{
    using MastercamExtensions.Localization;

    using Editor.Resources.Strings;

    public enum FontStyle
    {
        /// <summary>
        /// Each key uses nameof, so renaming a resource property breaks compilation instead of
        /// failing silently.
        /// </summary>
        [LocalizedDescription(typeof(OptionsEnumerationStrings), nameof(OptionsEnumerationStrings.FontStyle_Regular))]
        Regular,
        [LocalizedDescription(typeof(OptionsEnumerationStrings), nameof(OptionsEnumerationStrings.FontStyle_Italic))]
        Italic,
        [LocalizedDescription(typeof(OptionsEnumerationStrings), nameof(OptionsEnumerationStrings.FontStyle_Bold))]
        Bold,
        [LocalizedDescription(typeof(OptionsEnumerationStrings), nameof(OptionsEnumerationStrings.FontStyle_BoldAndItalic))]
        BoldAndItalic
    }
}
