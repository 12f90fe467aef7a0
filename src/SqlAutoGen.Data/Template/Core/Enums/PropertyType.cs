/*
 * Property value kinds; None is 0 and the default, then Bool to Double run 1 to 7.
 */
namespace SqlAutoGen.Data.Template.Core.Enums;

public enum PropertyType
{
    None = 0,
    Bool,
    String,
    Bytes,
    Byte,
    Int,
    Float,
    Double,
}
