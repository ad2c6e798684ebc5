// Stand-in for the host application's framework (MastercamExtensions.Infrastructure).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MastercamExtensions.Infrastructure.Extensions
{
    /// <summary>
    /// String helpers of the host.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The text itself when no existing name equals it (ignoring case), else the text with
        /// the first numbered suffix from the format (2, 3, ...) that is free.
        /// </summary>
        public static string CreateUnusedVariation(this string text, IEnumerable<string> existingNames, string suffixFormat)
        {
            var names = new HashSet<string>(existingNames, StringComparer.OrdinalIgnoreCase);
            var variation = text;
            for (var number = 2; names.Contains(variation); number++)
            {
                variation = text + string.Format(CultureInfo.InvariantCulture, suffixFormat, number);
            }

            return variation;
        }
    }
}
