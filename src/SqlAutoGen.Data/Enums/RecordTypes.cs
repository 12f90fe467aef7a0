/*
 * Record and read shapes numbered 0 to 21 in order, with no explicit values, so inserting a member
 * renumbers every later one.
 */
namespace SqlAutoGen.Data.Enums;

public enum RecordTypes
{
    Record,
    RecordReverse,
    RecordString,
    RecordStringMulti,
    RecordList,
    RecordListReverse,
    RecordCreate,
    RecordResult,
    RecordResultMulti,
    EntityData,
    ResultData,
    ReadOnly,
    ReadMemory,
    ReadMarkdown,
    ReadResult,
    ReadScheme,
    JoinResult,
    SaveNew,
    ReadCacheEvents,
    ReadAll,
    Markdown,
    Scheme,
}
