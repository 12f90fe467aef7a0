/*
 * Flags enum where SingleFile through Default each take one bit, and Correct, Inject and All
 * combine them.
 */
using System;
using System.ComponentModel;

namespace SqlAutoGen.Data.Enums;

[Flags]
public enum DatabaseOptions
{
    [Description("No database options selected.")]
    None = 0,
    [Description("Generated code will be written to a single file.")]
    SingleFile = 1 << 0,
    [Description("Generate API endpoints and solely use the DatabaseContext.")]
    Api = 1 << 1,
    [Description("Start method injection in the generated code.")]
    StartInject = 1 << 2,
    [Description("Include service injection in the generated code.")]
    ServiceInject = 1 << 3,
    [Description("Include database injection in the generated code.")]
    DatabaseInject = 1 << 4,
    [Description("Include program injection in the generated code.")]
    ProgramInject = 1 << 5,
    [Description("Disable console-based database interactions via commands.")]
    ConsoleDatabase = 1 << 6,
    MemoryShared = 1 << 7,
    Encrypted = 1 << 8,
    LoadExtensions = 1 << 9,
    Data = 1 << 10,
    Struct = 1 << 11,
    /// <summary>
    /// (1 &lt;&lt; 12) - 4 is 4092, bits 2 to 11: StartInject through Struct, without SingleFile
    /// and Api.
    /// </summary>
    Correct = (1 << 12) - 4,
    /// <summary>
    /// 4 + 8 + 16 + 32 = 60, the four injection flags.
    /// </summary>
    Inject = 1 << 2 | 1 << 3 | 1 << 4 | 1 << 5,
    /// <summary>
    /// 4094 sets bits 1 to 11, omitting SingleFile and Default.
    /// </summary>
    All = (1 << 12) - 2,
    /// <summary>
    /// Bit 12 lies outside All, so All.HasFlag(Default) is false.
    /// </summary>
    [Description("The options used when the scheme names none.")]
    Default = 1 << 12
}
