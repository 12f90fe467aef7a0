/*
 * Table options where None is 0, the default, and Exclude is 1.
 */
namespace SqlAutoGen.Data.Enums;

public enum TableOptions
{
    None,
    Exclude,
};
