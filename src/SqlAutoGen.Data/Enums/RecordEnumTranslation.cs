/*
 * How enums map in records; UseString is 0, the default, and None is 3.
 */
namespace SqlAutoGen.Data.Enums;

public enum RecordEnumTranslation
{
    UseString,
    UseInteger,
    UseStringAllowInteger,
    None,
}
