/*
 * Numbers column kinds with explicit, non-contiguous values; several uppercase names alias earlier
 * members.
 */
namespace SqlAutoGen.Data.Enums;

public enum ColumnType
{
    None = 0,
    Bool = 1,
    String = 2,
    Bytes = 5,
    Byte = 9,
    Int = 10,
    Float = 11,
    Double = 12,
    Datatype = 14,
    ComplexType = 15,
    Object = 16,
    UNKNOWN = 17,
    /// <summary>
    /// Aliases share values, e.g. BLOB equals Byte (9).
    /// </summary>
    TEXT = String,
    INT = Int,
    BOOLEAN = Bool,
    BLOB = Byte,
    BINARY = Bytes,
    StringList = Bytes,
    DECIMAL = Float,
    BIGINT = Double
}
