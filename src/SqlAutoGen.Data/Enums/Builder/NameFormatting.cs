/*
 * Naming styles, each with a distinct number from 0 to 16; lowerCase, upperCase and Uppercase only
 * alias LowerCase (8) and UpperCase (9).
 */
namespace SqlAutoGen.Data.Enums.Builder;

public enum NameFormatting
{
    None,
    CamelCase,
    UpperCamelCase,
    PascalCase,
    SnakeCase,
    UpperSnakeCase = 12,
    AllUpperSnakeCase = 6,
    KebabCase = 5,
    UpperKebabCase = 13,
    AllUpperKebabCase = 7,
    LowerCase = 8,
    UpperCase,
    RemoveSpecial,
    RemoveSpecialAndNumbers,

    ValidClass = 0x000E,   // 14
    ValidParameter = 0x000F, // 15
    ScreamingCase = 16,
    lowerCase = LowerCase,
    upperCase = UpperCase,
    Uppercase = UpperCase,
};
