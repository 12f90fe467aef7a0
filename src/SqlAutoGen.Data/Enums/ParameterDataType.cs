/*
 * Kinds of parameter data, Primitive being 0 and so the default.
 */
namespace SqlAutoGen.Data.Enums;

public enum ParameterDataType
{
    Primitive,
    Entity,
    EntityArray,
    Array,
    Object
}
