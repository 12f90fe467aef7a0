using System.Collections.Generic;

namespace SqlAutoGen.Parser;

/// <summary>
/// One { … } set of a scheme.
/// </summary>
public class SetParse
{
    public List<SegmentParse> Segments { get; } = [];
}
