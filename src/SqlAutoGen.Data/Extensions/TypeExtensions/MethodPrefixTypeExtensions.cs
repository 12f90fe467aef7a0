using System.Collections.Generic;
using SqlAutoGen.Data.Enums;

namespace SqlAutoGen.Extensions.TypeExtensions;

/// <summary>
/// Contains registries and procedures regarding method prefixes.
/// </summary>
public static class MethodPrefixTypeExtensions
{
    /// <summary>
    /// Used to translate type <see cref="MethodPrefixType"/> to text regarding strings.
    /// </summary>
    private static readonly Dictionary<MethodPrefixType, string> PrefixTranslation = new()
    {
        { MethodPrefixType.Command, "Command" },
        { MethodPrefixType.Insert, "Insert" },
        { MethodPrefixType.Run, "Run" },
        { MethodPrefixType.Runner, "Runner" }
    };

    /// <summary>
    /// Checks for a specified prefix type and returns it as the cleaned text.
    /// </summary>
    /// <param name="prefixType"></param>
    /// <param name="name"></param>
    /// <param name="cleaned"></param>
    /// <returns></returns>
    public static bool IsPrefixed(this MethodPrefixType prefixType, string? name, out string cleaned)
    {
        // A prefix type missing from PrefixTranslation gives a null prefix, so the call returns
        // false with an empty cleaned string.
        return IsPrefixedString(name, PrefixTranslation.GetValueOrDefault(prefixType), out cleaned);
    }

    /// <summary>
    /// Cleans the <paramref name="name"/> from a selected prefix text in <paramref name="prefix"/>.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="prefix"></param>
    /// <param name="cleaned"></param>
    /// <returns></returns>
    private static bool IsPrefixedString(string? name, string prefix, out string cleaned)
    {
        // This satisfies the out parameter before any early return. Every path below overwrites
        // it.
        cleaned = name!;

        // On a null or empty name or prefix, cleaned becomes an empty string rather than the
        // input.
        if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(prefix))
        {
            cleaned = string.Empty;
            return false; // If the name or prefix is null, empty, return false.
        }

        var prefixLength = prefix.Length;

        // Handle all cases: start only, end only, or both
        switch (name.StartsWith(prefix))
        {
            // The prefix is stripped from both ends only when the name is at least twice the
            // prefix long. For example, "RunTaskRun" (10 chars, prefix 3) becomes "Task".
            // StartsWith and EndsWith here use the current culture's comparison.
            case true when name.EndsWith(prefix) && name.Length >= 2 * prefixLength:
                cleaned = name[prefixLength..^prefixLength];
                break; // Remove prefix from both start and end.
            // This case is also reached when the prefix is at both ends but the name is shorter
            // than twice the prefix. Then only the start is removed, e.g. "Runner" with prefix
            // "Run" becomes "ner".
            case true:
                cleaned = name[prefixLength..];
                break; // Remove prefix from start.
            default:
            {
                if (name.EndsWith(prefix))
                {
                    // Suffix only: "JobRun" with prefix "Run" becomes "Job".
                    cleaned = name[..^prefixLength];
                }
                else
                {
                    cleaned = name;
                    return false; // No prefix found in start or end, return the input as is.
                }

                break; // Remove prefix from end.
            }
        }

        // If removal leaves nothing, the input is kept and false is returned. For example, "Run"
        // or "RunRun" with prefix "Run" both leave an empty string.
        if (!string.IsNullOrWhiteSpace(cleaned))
        {
            return true; // Return true if a prefix was removed.
        }

        cleaned = name;
        return false; // Nothing is left after removing the prefix, return the input as is.
    }
}
