namespace SqlAutoGen.Data.Enums;

/// <summary>
/// How a column came to its reference: None when the scheme names it, Artificial when the
/// column's own name may stand for the table it references.
/// </summary>
public enum BracketType
{
    None,
    Artificial,
}
