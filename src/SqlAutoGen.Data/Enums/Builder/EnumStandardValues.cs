/*
 * Flags naming standard enum members to emit; All sets NoneForZero and AllCombined (3), leaving
 * Int (4) out.
 */
using System;
using System.ComponentModel;

namespace SqlAutoGen.Data.Enums.Builder;

[Flags]
public enum EnumStandardValues
{
    None = 0,
    NoneForZero = 1,
    AllCombined = 1 << 1,         // 2
    [Description("All values combined")]
    All = NoneForZero
    | AllCombined,
    Int = 1 << 2,                 // 4
};
