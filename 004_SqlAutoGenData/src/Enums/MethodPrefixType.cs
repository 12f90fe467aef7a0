using System;

namespace SqlAutoGen.Data.Enums;

/// <summary>
/// Command shares bit 1 with Program and Insert shares bit 2 with Database, so these pairs are
/// indistinguishable at runtime.
/// </summary>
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
    /// Runner | Run gives 4 + 8 = 12, overlapping no other named bit.
    /// </summary>
    Service = Runner | Run,   // 12
};
