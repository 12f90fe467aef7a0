/*
 * Flags selecting which output formats to generate from database tables, one bit per format from
 * Plant (1) to Custom (1 << 22), then four more bits up to 1 << 26. From groups ten of the formats
 * into one mask, and All sets every bit from 0 through 26.
 */
using System;
using System.ComponentModel;
namespace SqlAutoGen.Data.Enums;

[Flags]
public enum FromConversionTypes
{
    None = 0,
    Plant = 1 << 0,          // 1
    Vectorize = 1 << 1,      // 2
    LlamaIndex = 1 << 2,     // 4
    Csv = 1 << 3,            // 8
    HtmlRaw = 1 << 4,        // 16
    MarkdownRaw = 1 << 5,    // 32
    MarkdownHtml = 1 << 6,   // 64
    Uml = 1 << 7,            // 128
    Node = 1 << 8,           // 256
    Graph = 1 << 9,          // 512
    Mermaid = 1 << 10,       // 1024

    [Description("Generate Pdf representations from database tables.")]
    Pdf = 1 << 11,           // 2048
    [Description("Generate Word Document representations from database tables.")]
    Word = 1 << 12,          // 4096
    [Description("Generate data structures from database tables.")]
    Data = 1 << 13,          // 8192
    [Description("Generate struct data structures from database tables.")]
    Struct = 1 << 14,        // 16384
    [Description("Generate JSON representations from database tables.")]
    Json = 1 << 15,          // 32768
    [Description("Generate BSON representations from database tables.")]
    Bson = 1 << 16,          // 65536
    [Description("Generate TOML representations from database tables.")]
    Toml = 1 << 17,          // 131072
    [Description("Generate XML representations from database tables.")]
    Xml = 1 << 18,           // 262144
    [Description("Generate YAML representations from database tables.")]
    Yaml = 1 << 19,          // 524288
    [Description("Generate HTML representations from database tables.")]
    Html = 1 << 20,          // 1048576
    [Description("Generate Markdown representations from database tables.")]
    Markdown = 1 << 21,      // 2097152
    [Description("Generate custom format representations from database tables.")]
    Custom = 1 << 22,        // 4194304

    /// <summary>
    /// From is Struct, Json, Bson, Toml, Xml, Yaml, Html, Markdown, Data and Csv, bits 3 and 13 to
    /// 21, totalling 4186120; it leaves out Pdf, Word, Custom and every bit below 1 &lt;&lt; 11
    /// except Csv.
    /// </summary>
    From = Struct
    | Json
    | Bson
    | Toml
    | Xml
    | Yaml
    | Html
    | Markdown
    | Data
    | Csv,
    CHAR = 1 << 23,
    String = 1 << 24,
    Varchar = 1 << 25,
    TableColumnsStringExtensions = 1 << 26,
    /// <summary>
    /// All is (1 &lt;&lt; 27) - 1 = 134217727, bits 0 to 26, so it covers every named member,
    /// including From.
    /// </summary>
    All = (1 << 27) - 1
};
