using System.Collections.Generic;
using System.Linq;

namespace SqlAutoGen.Parser;

/// <summary>
/// Reads scheme text: each { … } is a set (text without braces is one set), a set's segments are
/// separated by ';', a segment is left[:right], and each side lists values separated by ','.
/// Blank segments and values are skipped.
/// </summary>
public static class Scheme
{
    public static List<SetParse> Parse(string scheme)
    {
        var sets = new List<SetParse>();
        if (scheme.IndexOf('{') < 0)
        {
            sets.Add(ParseSet(scheme));
            return sets;
        }

        var start = scheme.IndexOf('{');
        while (start >= 0)
        {
            var end = scheme.IndexOf('}', start + 1);
            if (end < 0)
            {
                end = scheme.Length;
            }

            sets.Add(ParseSet(scheme.Substring(start + 1, end - start - 1)));
            start = end < scheme.Length ? scheme.IndexOf('{', end) : -1;
        }

        return sets;
    }

    private static SetParse ParseSet(string text)
    {
        var set = new SetParse();
        foreach (var segment in text.Split(';').Where(x => !string.IsNullOrWhiteSpace(x)))
        {
            var colon = segment.IndexOf(':');
            var left = colon < 0 ? segment : segment.Substring(0, colon);
            var right = colon < 0 ? string.Empty : segment.Substring(colon + 1);
            var segmentParse = new SegmentParse();
            segmentParse.Left.AddRange(ParseValues(left));
            segmentParse.Right.AddRange(ParseValues(right));
            set.Segments.Add(segmentParse);
        }

        return set;
    }

    /// <summary>
    /// Each value is [prefix.]name[=value]: the text after the first '=' is the value, and before
    /// it the text up to the first '.' is the prefix.
    /// </summary>
    private static IEnumerable<ValueParse> ParseValues(string text)
    {
        foreach (var item in text.Split(',').Where(x => !string.IsNullOrWhiteSpace(x)))
        {
            var equals = item.IndexOf('=');
            var key = equals < 0 ? item : item.Substring(0, equals);
            var value = equals < 0 ? string.Empty : item.Substring(equals + 1);
            var dot = key.IndexOf('.');
            var prefix = dot < 0 ? string.Empty : key.Substring(0, dot);
            var name = dot < 0 ? key : key.Substring(dot + 1);
            yield return new ValueParse(prefix.Trim(), name.Trim(), value.Trim());
        }
    }
}
