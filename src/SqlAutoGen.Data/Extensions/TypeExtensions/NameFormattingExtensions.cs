/*
 * Turns an identifier-like string into a chosen naming style. It optionally strips given
 * characters, splits the rest into words with SplitWords, and rejoins them with the separator and
 * casing of the style. LowerCase, UpperCase and the two removal styles work on the whole stripped
 * string instead of on words.
 */
using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions.StringExtensions;

namespace SqlAutoGen.Extensions.TypeExtensions
{
    /// <summary>
    /// Writes a name in one of the <see cref="NameFormatting"/> styles.
    /// </summary>
    public static class NameFormattingExtensions
    {
        /// <summary>
        /// Removes the given characters from the input, splits it into words at separators and at
        /// changes from lower to upper case, and joins the words in the asked style, e.g.
        /// "getUser name" gives "GET_USER_NAME" for ScreamingCase. A null input gives null.
        /// </summary>
        public static string? TransformString(NameFormatting formatting, string input, char[]? characters = null)
        {
            if (input is null)
            {
                return null;
            }

            if (characters is not null)
            {
                // Listed characters are dropped, but '\0' is always kept even when it is listed;
                // SplitWords then treats it as a separator, since it is not a letter or digit.
                input = new string(input.Where(c => c == '\0' || !characters.Contains(c)).ToArray());
            }

            var words = SplitWords(input);
            // Cap can read word[0] because SplitWords never yields an empty word; empty or
            // separator-only input yields no words, so every Join returns an empty string.
            static string Cap(string word) => char.ToUpperInvariant(word[0]) + word.Substring(1).ToLowerInvariant();
            string Join(string separator, System.Func<string, int, string> each) => string.Join(separator, words.Select(each));
            // Prefixes an underscore when the name starts with a digit, e.g. "3d model" splits
            // into "3d" and "model", ValidClass joins them as "3dModel" and this turns it into
            // "_3dModel".
            string NoLeadingDigit(string name) => name.Length > 0 && char.IsDigit(name[0]) ? "_" + name : name;

            return formatting switch
            {
                NameFormatting.CamelCase => Join("", (w, i) => i == 0 ? w.ToLowerInvariant() : Cap(w)),
                NameFormatting.UpperCamelCase or NameFormatting.PascalCase => Join("", (w, _) => Cap(w)),
                NameFormatting.SnakeCase => Join("_", (w, _) => w.ToLowerInvariant()),
                NameFormatting.UpperSnakeCase => Join("_", (w, _) => Cap(w)),
                NameFormatting.AllUpperSnakeCase or NameFormatting.ScreamingCase => Join("_", (w, _) => w.ToUpperInvariant()),
                NameFormatting.KebabCase => Join("-", (w, _) => w.ToLowerInvariant()),
                NameFormatting.UpperKebabCase => Join("-", (w, _) => Cap(w)),
                NameFormatting.AllUpperKebabCase => Join("-", (w, _) => w.ToUpperInvariant()),
                NameFormatting.LowerCase => input.ToLowerInvariant(),
                NameFormatting.UpperCase => input.ToUpperInvariant(),
                NameFormatting.RemoveSpecial => input.RemoveSpecialCharacters(),
                NameFormatting.RemoveSpecialAndNumbers => input.RemoveSpecialCharactersAndNumbers(),
                NameFormatting.ValidClass => NoLeadingDigit(Join("", (w, _) => Cap(w))),
                NameFormatting.ValidParameter => NoLeadingDigit(Join("", (w, i) => i == 0 ? w.ToLowerInvariant() : Cap(w))),
                _ => input
            };
        }

        private static List<string> SplitWords(string input)
        {
            var words = new List<string>();
            var current = new System.Text.StringBuilder();
            for (var i = 0; i < input.Length; i++)
            {
                var c = input[i];
                if (!char.IsLetterOrDigit(c))
                {
                    Flush();
                    continue;
                }

                // A word breaks only where an upper-case letter follows a non-upper-case one, so
                // "getUser" splits into "get" and "User" while a run of capitals such as "XMLHttp"
                // stays one word. input[i - 1] is in range because current is non-empty only after
                // a character was appended.
                if (current.Length > 0 && char.IsUpper(c) && !char.IsUpper(input[i - 1]))
                {
                    Flush();
                }

                current.Append(c);
            }

            Flush();
            return words;

            void Flush()
            {
                if (current.Length > 0)
                {
                    words.Add(current.ToString());
                    current.Clear();
                }
            }
        }
    }
}
