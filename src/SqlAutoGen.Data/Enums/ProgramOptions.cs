/*
 * Startup option flags; All is LoadExternal, SingleInstance and Correct (7), while Reset (8) stays
 * outside All.
 */
using System;
using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

[Flags]
public enum ProgramOptions
{
    None = 0,
    LoadExternal = 1 << 0,      // 1
    SingleInstance = 1 << 1,    // 2
    Correct = 1 << 2,           // 4
    [Description("All values combined")]
    All = LoadExternal
    | SingleInstance
    | Correct,
    Reset = 1 << 3
};
