using System.Collections.Generic;
using System;
using System.Linq;

namespace SqlAutoGen.Extensions.EnumExtensions
{
    /// <summary>
    /// Provides extension methods for working with flag-based enumerations.
    /// </summary>
    public static class Flags
    {
        /// <summary>
        /// Removes special characters from a text string.
        /// </summary>
        /// <param name="input">The input string.</param>
        /// <returns>A string with special characters removed.</returns>
        public static string RemoveSpecialCharacters(string input)
        {
            // Keeps letters, digits, '_' and a leading '-', so "Queue_Generic" and "-5" stay
            // whole while "use-integer" becomes "useinteger"; null and empty both give an empty
            // string.
            return !string.IsNullOrEmpty(input)
              ? new string(input.Trim().Where((c, i) => char.IsLetterOrDigit(c) || c == '_' || (c == '-' && i == 0)).ToArray())
              : string.Empty;
        }

        /// <summary>
        /// Converts a string representation of flags to the corresponding flag enum value.
        /// Supports integer values converted to their respective enum values.
        /// </summary>
        /// <typeparam name="T">The flag enum type.</typeparam>
        /// <param name="enumString">The string representation of the flag value.</param>
        /// <param name="fallback">The fallback value to use if the conversion fails. Default is 0.</param>
        /// <returns>The corresponding flag enum value or the fallback value if conversion fails.</returns>
        public static T StringToFlagInt<T>(this string enumString, int fallback = 0) where T : struct, Enum
        {
            // Blank input returns the fallback converted to T even if that number is not a defined
            // member.
            if (string.IsNullOrWhiteSpace(enumString))
            {
                return GetFallbackValue<T>(fallback);
            }

            Type enumType = typeof(T);

            if (Enum.TryParse<T>(enumString, true, out T result))
            {
                // For enums without [Flags], a parsed number that names no member is rejected here
                // and retried as an int below.
                if (Enum.IsDefined(enumType, result) || HasFlagAttribute(enumType))
                {
                    return result;
                }
            }

            // An undefined number rejected above is accepted here anyway, so any int that fits
            // converts to T.
            if (int.TryParse(enumString, out int intValue))
            {
                return (T)Enum.ToObject(enumType, intValue);
            }

            // Text that is neither a name nor an int, or a number beyond int range, yields the
            // fallback.
            return GetFallbackValue<T>(fallback);
        }

        /// <summary>
        /// Converts a string representation of flags (which may contain delimiters) to a list of flag enum values.
        /// Supports integer values converted to their respective enum values.
        /// </summary>
        /// <typeparam name="T">The flag enum type.</typeparam>
        /// <param name="enumString">The string representation of the flag values.</param>
        /// <param name="fallback">The fallback value to use if the conversion fails. Default is 0.</param>
        /// <param name="delimiters">Characters used to separate multiple flag values. Default is comma, pipe, and space.</param>
        /// <returns>A list of corresponding flag enum values or containing only the fallback value if conversion fails.</returns>
        public static List<T> StringToFlagValues<T>(this string enumString, long fallback = 0, params char[] delimiters) where T : struct, Enum
        {
            var results = new List<T>();

            if (string.IsNullOrWhiteSpace(enumString))
            {
                // Blank input yields a one-item list holding the fallback, never an empty list.
                results.Add(GetFallbackValue<T>(fallback));
                return results;
            }

            // Each piece has other characters than letters, digits, '_' and a leading '-' removed.
            var values = ParseEnumString(enumString, delimiters);

            foreach (var value in values)
            {
                // Try direct parsing
                if (Enum.TryParse<T>(value, true, out T result))
                {
                    // Enums without [Flags] reject numeric strings that name no member here,
                    // leaving them to the long parse below.
                    if (Enum.IsDefined(typeof(T), result) || HasFlagAttribute(typeof(T)))
                    {
                        results.Add(result);
                        continue;
                    }
                }

                // Try integer conversion
                if (long.TryParse(value, out long numValue))
                {
                    // The long path accepts any number, defined or not, so undefined values can
                    // still appear in the list.
                    results.Add((T)Enum.ToObject(typeof(T), numValue));
                }
                else
                {
                    // If any value fails to parse, return just the fallback
                    return new List<T> { GetFallbackValue<T>(fallback) };
                }
            }

            // If splitting leaves no pieces, e.g. input of only delimiters, the list is empty
            // rather than holding the fallback.
            return results;
        }

        /// <summary>
        /// Converts a string representation of flags to a combined flag enum value.
        /// </summary>
        /// <typeparam name="T">The flag enum type.</typeparam>
        /// <param name="enumString">The string representation of the flag values.</param>
        /// <param name="fallback">The fallback value to use if the conversion fails. Default is 0.</param>
        /// <param name="delimiters">Characters used to separate multiple flag values. Default is comma, pipe, and space.</param>
        /// <returns>The combined flag enum value or the fallback value if conversion fails.</returns>
        public static T StringToFlag<T>(this string enumString, long fallback = 0, params char[] delimiters) where T : struct, Enum
        {
            // Blank input returns the fallback directly, without combining.
            if (string.IsNullOrWhiteSpace(enumString))
            {
                return GetFallbackValue<T>(fallback);
            }

            var enumType = typeof(T);
            // Starts at 0 so that input of only delimiters returns the zero value, not the
            // fallback.
            long combinedValue = 0;
            var values = ParseEnumString(enumString, delimiters);

            foreach (var value in values)
            {
                // Try to convert named enum value
                if (Enum.TryParse<T>(value, true, out T result))
                {
                    // Named values are OR-ed with no defined-member check, so any text
                    // Enum.TryParse accepts counts.
                    combinedValue |= Convert.ToInt64(result);
                    continue;
                }

                // Try to convert numeric value
                if (long.TryParse(value, out long numValue))
                {
                    // Raw numbers are OR-ed in unchecked, e.g. "Read, 4" with Read = 1 gives 5.
                    combinedValue |= numValue;
                    continue;
                }

                // If any value fails to parse, return the fallback
                return GetFallbackValue<T>(fallback);
            }

            // Any unknown piece has already returned the fallback, so reaching here means every
            // piece parsed.
            return (T)Enum.ToObject(enumType, combinedValue);
        }

        /// <summary>
        /// Returns a collection of flag enum values that are set in the provided enum value.
        /// </summary>
        /// <typeparam name="TEnum">The flag enum type.</typeparam>
        /// <param name="enumValue">The flag enum value to check.</param>
        /// <returns>An enumerable collection containing all flag values that are set.</returns>
        public static IEnumerable<TEnum> GetFlags<TEnum>(this TEnum enumValue) where TEnum : struct, Enum
        {
            // Each member is tested on its own; a zero-valued member always matches because
            // HasFlag with 0 is true.
            foreach (Enum flagValue in Enum.GetValues(typeof(TEnum)))
            {
                // Composite members are yielded too when all their bits are set, alongside their
                // single-bit parts.
                if (enumValue.HasFlag(flagValue))
                {
                    // The boxing round-trip is needed to cast from the non-generic Enum back to
                    // TEnum.
                    yield return (TEnum)(object)flagValue;
                }
            }
        }

        /// <summary>
        /// Converts a string name to an enum value, with special character removal and a default fallback.
        /// </summary>
        /// <typeparam name="T">The enum type.</typeparam>
        /// <param name="enumValueName">The string name of the enum value.</param>
        /// <param name="defaultValue">The default enum value to return if conversion fails.</param>
        /// <returns>The corresponding enum value or the default value if conversion fails.</returns>
        public static T StringToEnum<T>(this string enumValueName, T defaultValue) where T : struct, Enum
        {
            // Cleaning removes spaces and punctuation, so "Not Null" is parsed as "NotNull" and a
            // comma list merges into one name.
            string cleanedName = RemoveSpecialCharacters(enumValueName);

            // A null or symbols-only name returns the default without parsing.
            if (string.IsNullOrWhiteSpace(cleanedName))
            {
                return defaultValue;
            }

            // Numeric text also parses here, and an undefined number is returned as is rather than
            // the default.
            return Enum.TryParse<T>(cleanedName, true, out T result) ? result : defaultValue;
        }

        /// <summary>
        /// Converts a string to a nullable enum value.
        /// </summary>
        /// <typeparam name="T">The enum type.</typeparam>
        /// <param name="enumString">The string representation of the enum value.</param>
        /// <returns>The corresponding nullable enum value or null if conversion fails.</returns>
        public static T? StringToNullableEnum<T>(this string enumString) where T : struct, Enum
        {
            // Null signals both blank input and an unparseable string.
            if (string.IsNullOrWhiteSpace(enumString))
            {
                return null;
            }

            // Try direct parsing
            if (Enum.TryParse<T>(enumString, true, out T result))
            {
                // Enums without [Flags] only accept a defined member at this step.
                if (Enum.IsDefined(typeof(T), result) || HasFlagAttribute(typeof(T)))
                {
                    return result;
                }
            }

            // Try integer conversion
            if (long.TryParse(enumString, out long numValue))
            {
                // Any number reaching this point converts even if it names no member.
                return (T)Enum.ToObject(typeof(T), numValue);
            }

            return null;
        }

        /// <summary>
        /// Tries to parse a delimited string into a list of flag enum values.
        /// </summary>
        /// <typeparam name="T">The flag enum type.</typeparam>
        /// <param name="enumString">The delimited string representation of the flag values.</param>
        /// <param name="delimiters">Characters used to separate multiple flag values. Default is comma, pipe, and space.</param>
        /// <returns>A list of parsed flag enum values or null if any parsing fails.</returns>
        public static List<T> TryParseEnumList<T>(this string enumString, params char[] delimiters) where T : struct, Enum
        {
            // Null means blank input or any piece failing, so callers cannot tell the two apart.
            if (string.IsNullOrWhiteSpace(enumString))
            {
                return null;
            }

            var values = ParseEnumString(enumString, delimiters);
            var results = new List<T>();

            foreach (var value in values)
            {
                // Try direct parsing
                if (Enum.TryParse<T>(value, true, out T result))
                {
                    if (Enum.IsDefined(typeof(T), result) || HasFlagAttribute(typeof(T)))
                    {
                        results.Add(result);
                        continue;
                    }
                }

                // Try integer conversion
                if (long.TryParse(value, out long numValue))
                {
                    results.Add((T)Enum.ToObject(typeof(T), numValue));
                }
                else
                {
                    // One bad piece discards every value parsed so far.
                    return null;
                }
            }

            // Input made only of delimiters returns an empty list, not null.
            return results;
        }

        /// <summary>
        /// Tries to parse a string representation into a combined flag enum value.
        /// </summary>
        /// <typeparam name="T">The flag enum type.</typeparam>
        /// <param name="enumString">The string representation of the flag values.</param>
        /// <param name="delimiters">Characters used to separate multiple flag values. Default is comma, pipe, and space.</param>
        /// <returns>The combined flag enum value or null if parsing fails.</returns>
        public static T? TryParseCombinedEnum<T>(this string enumString, params char[] delimiters) where T : struct, Enum
        {
            // Null is returned for blank input, unlike StringToFlag, which uses a fallback.
            if (string.IsNullOrWhiteSpace(enumString))
            {
                return null;
            }

            var enumType = typeof(T);
            long combinedValue = 0;
            var values = ParseEnumString(enumString, delimiters);

            foreach (var value in values)
            {
                // Try direct parsing
                if (Enum.TryParse<T>(value, true, out T result))
                {
                    // Named values are combined without a defined-member check.
                    combinedValue |= Convert.ToInt64(result);
                    continue;
                }

                // Try integer conversion
                if (long.TryParse(value, out long numValue))
                {
                    combinedValue |= numValue;
                }
                else
                {
                    return null;
                }
            }

            // Input of only delimiters gives the zero value rather than null.
            return (T)Enum.ToObject(enumType, combinedValue);
        }

        /// <summary>
        /// Gets the fallback enum value for a given long value.
        /// </summary>
        /// <typeparam name="T">The enum type.</typeparam>
        /// <param name="fallback">The long value to convert to the enum.</param>
        /// <returns>The enum value.</returns>
        private static T GetFallbackValue<T>(long fallback) where T : struct, Enum
        {
            // The value is not checked against defined members, so an undefined fallback comes
            // back as is.
            return (T)Enum.ToObject(typeof(T), fallback);
        }

        /// <summary>
        /// Parses an enum string into individual enum values based on delimiters.
        /// </summary>
        /// <param name="enumString">The string representation of enum values.</param>
        /// <param name="delimiters">Characters used to separate multiple enum values.</param>
        /// <returns>An array of individual value strings.</returns>
        private static string[] ParseEnumString(string enumString, params char[] delimiters)
        {
            // Default delimiters if none provided
            if (delimiters == null || delimiters.Length == 0)
            {
                // Applied when the params array is empty, which is what callers get when they pass
                // no delimiters.
                delimiters = new[] { ',', '|', ' ' };
            }

            // Cleaning after splitting means other symbols stay inside pieces until removed, so
            // "A;B" becomes "AB".
            return enumString
                .Split(delimiters, StringSplitOptions.RemoveEmptyEntries)
                .Select(RemoveSpecialCharacters)
                .ToArray();
        }

        /// <summary>
        /// Checks if an enum type has the Flags attribute.
        /// </summary>
        /// <param name="enumType">The enum type to check.</param>
        /// <returns>True if the enum has the Flags attribute; otherwise, false.</returns>
        private static bool HasFlagAttribute(Type enumType)
        {
            // Only the enum's own attribute is read, not inherited ones.
            return enumType.GetCustomAttributes(typeof(FlagsAttribute), false).Any();
        }
    }
}
