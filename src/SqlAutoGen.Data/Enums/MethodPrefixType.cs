/*
 * Flags for method prefixes where members share bits: Command equals Program (1) and Insert equals
 * Database (2), so HasFlag cannot tell those pairs apart.
 */
using System;

namespace SqlAutoGen.Data.Enums;

[Flags]
public enum MethodPrefixType
{
    None = 0,            // 0
    Program = 1 << 0,    // 1
    Database = 1 << 1,   // 2
    Command = 1 << 0,    // 1
    Insert = 1 << 1,     // 2
    Runner = 1 << 2,     // 4
    Run = 1 << 3,        // 8
    /// <summary>
    /// Service is Runner | Run = 12, so Service.HasFlag(Run) is true.
    /// </summary>
    Service = Runner | Run,   // 12
    Standard = 1 << 4,
    Event = 1 << 5,
    VoidEventHandler = 1 << 6,
    GET = 1 << 7,
    ReadCacheEvents = 1 << 8,
    ReadAll = 1 << 9,
    Markdown = 1 << 10,
    Scheme = 1 << 11,
    SaveNew = 1 << 12,
    SaveUpdateTransaction = 1 << 13,
    BulkInsert = 1 << 14,
    BulkInsertOrUpdate = 1 << 15,
    AddOrUpdateRange = 1 << 16,
    DeleteByPrimary = 1 << 17,
    DeleteByPrimaryTransaction = 1 << 18,
    AddCacheAsync = 1 << 19,
};
