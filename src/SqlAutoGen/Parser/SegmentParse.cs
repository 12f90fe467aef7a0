using System.Collections.Generic;

namespace SqlAutoGen.Parser;

/// <summary>
/// One left[:right] segment of a set; Right is empty when there is no ':'.
/// </summary>
public class SegmentParse
{
    public List<ValueParse> Left { get; } = [];
    public List<ValueParse?> Right { get; } = [];
}
