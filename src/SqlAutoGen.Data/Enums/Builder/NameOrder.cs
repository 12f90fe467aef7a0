/*
 * Ordering choices numbered from 1; default(NameOrder) is 0 and matches no member.
 */
namespace SqlAutoGen.Data.Enums.Builder;

public enum NameOrder
{
    NameBeforeType = 1,
    NameAfterType = 2,
    TypeBeforeName = 3,
    singularFirst = 4,
    Suffix = 5,
};
