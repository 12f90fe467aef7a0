/*
 * Wpf is 3, the same bits as Console | App; Program is 4.
 */
namespace SqlAutoGen.Data.Enums;

public enum ProgramType
{
    None = 0,
    Console = 1 << 0,         // 1
    App = 1 << 1,             // 2
    Wpf = 3,
    Program = 4,
};
