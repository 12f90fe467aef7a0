/*
 * CommandContext is pinned to 6, so no member has 5 and IServerHost follows at 7.
 */
namespace SqlAutoGen.Data.Enums;

public enum ParameterType
{
    None,
    LayoutBuilder,
    ServerHost,
    Options,
    String,
    CommandContext = 6,
    IServerHost,
    Strings,
    Unknown,
    Int,
    Float,
    Char,
    Bool,
    List,
    Array,
    Enum,
    Entity,
    EntityArray,
}
