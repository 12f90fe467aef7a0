using System.ComponentModel;

namespace SqlAutoGen.Data.Template.Core.Enums;

/// <summary>
/// Primitive is pinned to 0 and the rest follow in order from 1, so default(PropertyDataType) is
/// Primitive.
/// </summary>
public enum PropertyDataType
{
    /// <summary>
    /// Represents basic primitive data types like int, byte, string, bool, etc.
    /// </summary>
    [Description("Represents basic primitive data types like int, byte, string, bool, etc.")]
    Primitive = 0,
    /// <summary>
    /// An array of a join table where the current table is the main object of
    /// the referenced join table.
    /// </summary>
    [Description("An array of a join table where the current table is the main object of the referenced join table.")]
    ChildArray,
    /// <summary>
    /// An array of a join table where the current table is a child object of
    /// the referenced join table. Does not exist in *Data, *Struct, and *Records.
    /// </summary>
    [Description("An array of a join table where the current table is a child object of the referenced join table. Does not exist in *Data, *Struct, and *Records.")]
    ParentArray,
    /// <summary>
    /// The main object of a join table. Does not exist in *Data, *Struct, and *Records.
    /// </summary>
    [Description("The main object of a join table. Does not exist in *Data, *Struct, and *Records.")]
    MainObject,
    /// <summary>
    /// An object that is joined with the main object. 
    /// </summary>
    [Description("An object that is joined with the main object. ")]
    ChildObject,
    /// <summary>
    /// An object in a key table representing a one-to-one relationship.
    /// </summary>
    [Description("An object in a key table representing a one-to-one relationship.")]
    Object,
    /// <summary>
    /// A unique string that will be used as a foreign key.
    /// </summary>
    [Description("A unique string that will be used as a foreign key.")]
    Unique,
    /// <summary>
    /// A string that stores hashed values.
    /// </summary>
    [Description("A string that stores hashed values.")]
    Hash,
    /// <summary>
    /// Read-only values where the ID represents a value of an enum.
    /// </summary>
    [Description("Read-only values where the ID represents a value of an enum.")]
    Enum,
    Standard
}
