/*
 * Flags selecting output formats whose bit positions match FromConversionTypes member for member,
 * with a To prefix on each name, so a value can move between the two enums by casting its number.
 * To groups ten formats into one mask and All sets bits 0 through 26.
 */
using System;
using System.ComponentModel;
namespace SqlAutoGen.Data.Enums;

[Flags]
public enum ToConversionTypes
{
    None = 0,
    ToPlant = 1 << 0,          // 1
    ToVectorize = 1 << 1,      // 2
    ToLlamaIndex = 1 << 2,     // 4
    ToCsv = 1 << 3,            // 8
    ToHtmlRaw = 1 << 4,        // 16
    ToMarkdownRaw = 1 << 5,    // 32
    ToMarkdownHtml = 1 << 6,   // 64
    ToUml = 1 << 7,            // 128
    ToNode = 1 << 8,           // 256
    ToGraph = 1 << 9,          // 512
    ToMermaid = 1 << 10,       // 1024

    [Description("Generate Pdf representations from database tables.")]
    ToPdf = 1 << 11,           // 2048
    [Description("Generate Word Document representations from database tables.")]
    ToWord = 1 << 12,          // 4096
    [Description("Generate data structures from database tables.")]
    ToData = 1 << 13,          // 8192
    [Description("Generate struct data structures from database tables.")]
    ToStruct = 1 << 14,        // 16384
    [Description("Generate JSON representations from database tables.")]
    ToJson = 1 << 15,          // 32768
    /// <summary>
    /// ToBytes holds the bit that Bson holds in FromConversionTypes (65536) and keeps the same BSON
    /// description text.
    /// </summary>
    [Description("Generate BSON representations from database tables.")]
    ToBytes = 1 << 16,          // 65536
    [Description("Generate TOML representations from database tables.")]
    ToToml = 1 << 17,          // 131072
    [Description("Generate XML representations from database tables.")]
    ToXml = 1 << 18,           // 262144
    [Description("Generate YAML representations from database tables.")]
    ToYaml = 1 << 19,          // 524288
    [Description("Generate HTML representations from database tables.")]
    ToHtml = 1 << 20,          // 1048576
    [Description("Generate Markdown representations from database tables.")]
    ToMarkdown = 1 << 21,      // 2097152
    /// <summary>
    /// ToExcel takes bit 22, as Custom does, and carries the same custom-format description text.
    /// </summary>
    [Description("Generate custom format representations from database tables.")]
    ToExcel = 1 << 22,        // 4194304

    /// <summary>
    /// To covers bits 3 and 13 through 21: 8 + 8192 + 16384 + 32768 + 65536 + 131072 + 262144 +
    /// 524288 + 1048576 + 2097152 = 4186120, the same number as FromConversionTypes.From.
    /// </summary>
    To = ToStruct
    | ToJson
    | ToBytes
    | ToToml
    | ToXml
    | ToYaml
    | ToHtml
    | ToMarkdown
    | ToData
    | ToCsv,
    CHAR = 1 << 23,
    String = 1 << 24,
    Varchar = 1 << 25,
    TableColumnsStringExtensions = 1 << 26,
    /// <summary>
    /// All is 134217727, bits 0 to 26, so it includes To and the four bits from CHAR to
    /// TableColumnsStringExtensions.
    /// </summary>
    All = (1 << 27) - 1
};
