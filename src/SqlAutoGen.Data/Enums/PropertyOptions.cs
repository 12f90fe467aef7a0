/*
 * Exclude is pinned to 5, so no member is 4; UseAsObject through Hash are 6 to 9.
 */
using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

public enum PropertyOptions
{
    [Description("No value selected.")]
    None,
    UseAsCheck,
    Searchable,
    HashString,
    Exclude = 5,
    UseAsObject,
    UseAsArray,
    PrimaryKey,
    Hash,
};
