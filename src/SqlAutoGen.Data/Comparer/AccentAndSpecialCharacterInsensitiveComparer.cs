/*
 * Equals and GetHashCode share one Normalize step, so strings judged equal always hash alike, as
 * sets and dictionaries using this comparer need.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlAutoGen.Data.Comparer
{
    /// <summary>
    /// Compares texts by their letters and digits only, ignoring case and accents, so "Café-Bar"
    /// equals "cafebar".
    /// </summary>
    public class AccentAndSpecialCharacterInsensitiveComparer : IEqualityComparer<string>
    {
        public bool Equals(string? x, string? y)
        {
            // Null normalizes to an empty string, so null equals "" and "--".
            return Normalize(x) == Normalize(y);
        }

        public int GetHashCode(string obj)
        {
            return StringComparer.Ordinal.GetHashCode(Normalize(obj));
        }

        private static string Normalize(string? text)
        {
            // FormD splits "é" into "e" plus a combining accent, which the NonSpacingMark test
            // drops.
            return new string((text ?? string.Empty).Normalize(NormalizationForm.FormD)
                .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && char.IsLetterOrDigit(c))
                .Select(char.ToLowerInvariant).ToArray());
        }
    }
}
