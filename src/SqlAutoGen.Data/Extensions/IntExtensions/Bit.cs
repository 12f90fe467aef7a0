using System;
using System.Collections.Generic;
using System.Linq;
namespace SqlAutoGen.Extensions.IntExtensions
{
    /// <summary>
    /// Provides extension methods for working with integer bit values and their conversion to enumerations.
    /// </summary>
    public static class Bit
    {
        /// <summary>
        /// Gets the zero-based indices of all active bits in an integer value for a specified number of flag bits.
        /// </summary>
        /// <param name="currentFlagCombination">The integer value containing the flag combination to check.</param>
        /// <param name="flagCount">The number of bits to check, starting from the least significant bit (bit 0).</param>
        /// <returns>An array of integers representing the zero-based indices of bits that are set (equal to 1) in the input value.</returns>
        /// <remarks>
        /// This method examines each bit position from 0 to <paramref name="flagCount"/>-1, and returns the index of any bit that is set.
        /// For example, if <paramref name="currentFlagCombination"/> is 0b10110100 (decimal 180) and <paramref name="flagCount"/> is 8,
        /// the method will return an array containing [2, 4, 5, 7] since those are the positions of the bits that are set to 1.
        /// </remarks>
        public static int[] GetSingleActiveBitsIndex(this int currentFlagCombination, int flagCount)
        {
            // Indices are added in rising order, so the result is sorted from bit 0 upward.
            List<int> indices = [];
            for (int i = 0; i < flagCount; i++)
            {
                // For i of 31 the mask is int.MinValue, and a flagCount above 32 wraps, since
                // shift counts are taken modulo 32.
                int mask = 1 << i;
                // Comparing with the mask checks that the single bit is set; a flagCount of zero
                // or less gives an empty array.
                if ((currentFlagCombination & mask) == mask)
                {
                    indices.Add(i);
                }
            }
            return [.. indices];
        }

        /// <summary>
        /// Converts an integer value to its corresponding enum value, or returns a default value if the integer doesn't match any defined enum value.
        /// </summary>
        /// <typeparam name="T">The enum type to convert to.</typeparam>
        /// <param name="enumTest">The integer value to convert to an enum value.</param>
        /// <param name="defaultValue">The default enum value to return if the integer doesn't match any defined enum value.</param>
        /// <returns>The enum value corresponding to the provided integer, or <paramref name="defaultValue"/> if no matching enum value is found.</returns>
        /// <remarks>
        /// This method safely converts integers to enum values, preventing exceptions that would occur when using direct casting
        /// with undefined values. It performs a type-safe check to ensure the integer represents a valid enum value before conversion.
        /// </remarks>
        public static T IntToEnum<T>(this int enumTest, T defaultValue) where T : struct, Enum
        {
            Type enumType = typeof(T);
            // Enum.IsDefined requires the int to match the enum's underlying type, so an enum not
            // based on int throws instead of returning the default, and a flag combination counts
            // only if it is itself a defined member.
            return Enum.IsDefined(enumType, enumTest) ? (T)Enum.ToObject(enumType, enumTest) : defaultValue;
        }
    }
}
