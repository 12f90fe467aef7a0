/*
 * Enumerates async kinds; values are implicit, so None is zero.
 */
namespace SqlAutoGen.Data.Enums;

public enum AsyncTypes
{
    None,
    Void,
    Async,
    AsyncStart
}
