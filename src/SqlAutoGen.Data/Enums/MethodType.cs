/*
 * Declares a long-backed flag set of generator method kinds, one bit each, with two composite
 * masks built from the first eighteen bits. The members from bit 18 up lie outside both masks, so
 * All does not select them.
 */
using System;
using System.ComponentModel;
namespace SqlAutoGen.Data.Enums;

/// <summary>
/// Each method kind is one bit, so a table can request any mix of methods.
/// </summary>
[Flags]
public enum MethodType : long
{
    [Description("No value selected.")]
    None = 0,
    /// <summary>
    /// Bits 0 to 17 use int shifts, which stay positive and widen unchanged to long.
    /// </summary>
    Post = 1 << 0,                 // 1
    Get = 1 << 1,                  // 2
    GetOrCreate = 1 << 2,          // 4
    Create = 1 << 3,               // 8
    Add = 1 << 4,                  // 16
    List = 1 << 5,                 // 32
    Help = 1 << 6,                 // 64
    Generate = 1 << 7,             // 128
    Update = 1 << 8,               // 256
    Delete = 1 << 9,               // 512
    Ping = 1 << 10,                // 1024
    GetBatch = 1 << 11,            // 2048
    AddBatch = 1 << 12,            // 4096
    DeleteBatch = 1 << 13,         // 8192
    UpdateBatch = 1 << 14,         // 16384
    ListFromTo = 1 << 15,          // 32768
    GenerateInsert = 1 << 16,      // 65536
    Change = 1 << 17,              // 131072
    /// <summary>
    /// All is the OR of bits 0 to 17, giving 2^18 - 1 = 262143.
    /// </summary>
    [Description("All values combined")]
    All = Post
    | Get
    | GetOrCreate
    | Create
    | Add
    | List
    | Help
    | Generate
    | Update
    | Delete
    | Ping
    | GetBatch
    | AddBatch
    | DeleteBatch
    | UpdateBatch
    | ListFromTo
    | GenerateInsert
    | Change,
    /// <summary>
    /// Clears Generate, GenerateInsert and Change: 262143 - 128 - 65536 - 131072 = 64767.
    /// </summary>
    AllNoMock = All & ~(Generate | GenerateInsert | Change),
    /// <summary>
    /// From here the shifts use 1L. An int 1 &lt;&lt; 31 is negative and would sign-extend across
    /// the high bits, and an int 1 &lt;&lt; 32 wraps back to 1.
    /// </summary>
    Upsert = 1L << 18,
    Compute = 1L << 19,
    Constructor = 1L << 20,
    ListAsync = 1L << 21,
    StreamToResponse = 1L << 22,
    StreamToResponseAsync = 1L << 23,
    StreamToResponsePackedAsync = 1L << 24,
    ReadCacheEvents = 1L << 25,
    AddCacheAsync = 1L << 26,
    ReadAll = 1L << 27,
    SaveNew = 1L << 28,
    SaveUpdateTransaction = 1L << 29,
    BulkInsert = 1L << 30,
    BulkInsertOrUpdate = 1L << 31,
    /// <summary>
    /// Bit 32 gives 4294967296, beyond int range, which only fits because the enum is long.
    /// </summary>
    AddOrUpdateRange = 1L << 32,
    AddOrUpdateRangeCache = 1L << 33,
    DeleteByPrimary = 1L << 34,
    DeleteByPrimaryTransaction = 1L << 35,
    Markdown = 1L << 36,
    Scheme = 1L << 37,
}
