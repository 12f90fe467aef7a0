using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SqlAutoGen.Data.Enums.Builder;

namespace SqlAutoGen.Extensions.StringExtensions
{
    /// <summary>
    /// Text helpers for building names in generated code.
    /// </summary>
    public static class String
    {
        /// <summary>
        /// Joins a name and a type text in the given order, e.g. "User" and "Get" give "UserGet"
        /// for NameBeforeType and "GetUser" for NameAfterType.
        /// </summary>
        public static string CombineNameAndType(this string name, string type, NameOrder order, string separator = "")
        {
            return order is NameOrder.NameAfterType or NameOrder.TypeBeforeName
                ? type + separator + name
                : name + separator + type;
        }

        /// <summary>
        /// Keeps letters, digits and underscores, puts an underscore before a leading digit, and
        /// sets the first letter to upper case, or lower case when isLower is true.
        /// </summary>
        public static void SanitizeForClass(this string name, bool isLower, out string sanitized)
        {
            var kept = new string((name ?? string.Empty).Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
            if (kept.Length == 0)
            {
                sanitized = string.Empty;
                return;
            }

            var first = isLower ? char.ToLowerInvariant(kept[0]) : char.ToUpperInvariant(kept[0]);
            sanitized = (char.IsDigit(first) ? "_" : string.Empty) + first + kept.Substring(1);
        }

        /// <summary>
        /// The English plural of a singular name: "Category" gives "Categories", "Box" gives
        /// "Boxes", "User" gives "Users".
        /// </summary>
        public static string ValidatePlural(string singular)
        {
            if (string.IsNullOrEmpty(singular))
            {
                return string.Empty;
            }

            var lower = singular.ToLowerInvariant();
            if (lower.Length > 1 && lower.EndsWith("y") && "aeiou".IndexOf(lower[lower.Length - 2]) < 0)
            {
                return singular.Substring(0, singular.Length - 1) + "ies";
            }

            if (lower.EndsWith("s") || lower.EndsWith("x") || lower.EndsWith("z") || lower.EndsWith("ch") || lower.EndsWith("sh"))
            {
                return singular + "es";
            }

            return singular + "s";
        }

        /// <summary>
        /// Inserts the text wherever a lower-case letter or digit is followed by an upper-case
        /// letter, e.g. "PublicStatic" with " " gives "Public Static".
        /// </summary>
        public static string InsertStringBetweenLowerAndUpper(this string input, string insert)
        {
            var builder = new StringBuilder();
            for (var i = 0; i < input.Length; i++)
            {
                if (i > 0 && char.IsUpper(input[i]) && (char.IsLower(input[i - 1]) || char.IsDigit(input[i - 1])))
                {
                    builder.Append(insert);
                }

                builder.Append(input[i]);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Keeps only the letters of the text.
        /// </summary>
        public static string RemoveSpecialCharactersAndNumbers(this string input)
        {
            return new string((input ?? string.Empty).Where(char.IsLetter).ToArray());
        }

        /// <summary>
        /// Keeps only the letters and digits of the text.
        /// </summary>
        public static string RemoveSpecialCharacters(this string input)
        {
            return new string((input ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// True when the text holds one of the scheme's special characters { } : ; , . =
        /// </summary>
        public static bool HasSpecialCharacters(this string input)
        {
            return input.IndexOfAny(['{', '}', ':', ';', ',', '.', '=']) >= 0;
        }

        /// <summary>
        /// True for an IPv6 address or an IPv4 address written with four numbers.
        /// </summary>
        public static bool IsIp(this string input)
        {
            return IPAddress.TryParse(input ?? string.Empty, out var address)
                && (address.AddressFamily == AddressFamily.InterNetworkV6 || input!.Split('.').Length == 4);
        }

        /// <summary>
        /// Records the text in the set; when it is already there, the separator and the next free
        /// number are added first, e.g. "PING" twice gives "PING", then "PING-1".
        /// </summary>
        public static string AddNumberIfExist(this string input, HashSet<string> existing, string separator)
        {
            var result = input;
            for (var number = 1; !existing.Add(result); number++)
            {
                result = input + separator + number;
            }

            return result;
        }
    }
}
