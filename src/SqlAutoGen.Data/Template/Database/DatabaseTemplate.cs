/*
 * Holds the generation settings for one database with its tables, enums and methods. It answers
 * two table questions: which table has a given key, and whether a fully qualified type name names
 * a table of one of five kinds, checked against the current Namespace and Name.
 */
using System.Collections.Generic;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Data.Template.CSharp;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Data.Template.Core.Templates;
using SqlAutoGen.Data.Build.Database;
using SqlAutoGen.Data.Template.Application;

namespace SqlAutoGen.Data.Template.Database;
/// <summary>
/// Like DataTemplate, but also holds service methods and table lookups; the name and namespace
/// constructor arguments set Name and Namespace.
/// </summary>
public class DatabaseTemplate(string name, string @namespace)
{


    public Dictionary<string, EnumTemplate> Enums { get; } = [];

    public Dictionary<string, TableTemplate> Tables { get; set; } = [];

    public List<MethodTemplate> ServiceMethods { get; } = [];

    public string Namespace { get; set; } = @namespace;
    public string Name { get; set; } = name;
    public bool UseApi { get; set; } = true;
    public bool HasTasks { get; set; } = true;
    public bool HasMemoryPacked { get; set; } = true;
    public bool HasEnums { get; set; }
    public bool HasMockDataGeneration { get; set; }
    public DatabaseOptions Options { get; set; }
    public string DatabaseName { get; set; } = string.Empty;
    public string DatabasePath { get; set; } = "\"\"";
    public FromConversionTypes FromConversions { get; set; } = FromConversionTypes.All;
    public ToConversionTypes ToConversions { get; set; } = ToConversionTypes.All;
    public DatabaseConnectionTypes ConnectionTypes { get; set; } = DatabaseConnectionTypes.Standard;
    public ToConversionTypes Conversion { get; set; } = ToConversionTypes.All;
    public bool UseLogger { get; set; } = true;

    public TypesCache StandardTables { get; } = new();
    
    public MethodType ApiRequests { get; set; } = MethodType.All;

    public MethodType DbMethods { get; set; } = MethodType.All;

    private HashSet<string> AlreadyAdded { get; set; } = [];
    public string RawScheme { get; set; } = string.Empty;
    public string CorrectedScheme { get; set; } = string.Empty;

    /// <summary>
    /// Starts with an empty name and namespace.
    /// </summary>
    public DatabaseTemplate() : this(string.Empty, string.Empty) { }

    /// <summary>
    /// Returns null when no table has this key; the dictionary's own comparer decides what matches.
    /// </summary>
    public TableTemplate? GetTable(string name) => Tables.GetValueOrDefault(name);

    /// <summary>
    /// Strips every '?' so that nullable names match, then compares the result with
    /// Namespace.Name.key for each table. With Namespace "App", Name "Db" and key "Color",
    /// "App.Db.Color?" returns true with tableName "Color". When nothing matches, tableName is the
    /// input unchanged, question marks included.
    /// </summary>
    public bool IsValidTable(string fullTypeName, out string tableName)
    {
        var tableRef = fullTypeName.Replace("?", string.Empty);
        tableName = fullTypeName;
        foreach (var table in Tables)
        {
            // Only RefTable, Union, Intersection, Enum and Type tables reach the name check: break
            // leaves the switch, while continue moves on to the next table.
            switch (table.Value.TableType)
            {
                case TableType.RefTable:
                case TableType.Union:
                case TableType.Intersection:
                case TableType.Enum:
                case TableType.Type:
                    break;
                default:
                    continue;
            }

            // Built for each table on every call, so changes to Namespace or Name take effect at
            // once.
            var fullTableName = Namespace + "."
                + Name + "."
                + table.Key;
            if (tableRef != fullTableName) continue;
            tableName = table.Key;
            return true;
        }

        return false;
    }
}
