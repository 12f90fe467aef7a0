/*
 * Flags for what a table contains, one bit each from Objects (1) to Flags (32).
 */
using System;

namespace SqlAutoGen.Data.Enums;

[Flags]
public enum TableContainType
{
    None = 0,
    Objects = 1 << 0,         // 1
    StringChecks = 1 << 1,    // 2
    HashChecks = 1 << 2,      // 4
    Arrays = 1 << 3,          // 8
    Enums = 1 << 4,           // 16
    Flags = 1 << 5,           // 32
};
