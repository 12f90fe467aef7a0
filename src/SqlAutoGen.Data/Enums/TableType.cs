/*
 * Table roles; Join 5, Excluded 7 and Unknown 9 are pinned, later members count on to Relation at
 * 26, and the last four names alias Key, Key, Join and EnumType.
 */
using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

public enum TableType
{
    [Description("No value selected.")]
    None,
    /// <summary>
    /// The main table representing each entity.
    /// </summary>
    Key,
    Enum,
    EnumType,
    Join = 5,
    Excluded = 7,
    Unknown = 9,
    QueryTable,
    Other,
    Standard,
    Computed,
    Detail,
    NonExportable,
    Event,
    Log,
    Validation,
    Settings,
    Cache,
    TextTable,
    RefTable,
    Union,
    Intersection,
    Dependent,
    Relation,
    Table = Key,
    Entity = Key,
    JoinTable = Join,
    Type = EnumType,
};
