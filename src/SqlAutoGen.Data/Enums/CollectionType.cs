/*
 * Enumerates collection kinds; values are implicit, so None is zero.
 */
namespace SqlAutoGen.Data.Enums;

public enum CollectionType
{
    None,
    List,
    Array,
    Dict
}
