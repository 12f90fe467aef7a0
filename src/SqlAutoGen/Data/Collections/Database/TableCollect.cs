using System.Collections.Generic;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Parser;

namespace SqlAutoGen.Data.Collections.Database;

/// <summary>
/// One table of a scheme: its kind from the name's prefix and a column per right-hand value.
/// </summary>
public class TableCollect
{
    /// <summary>
    /// The prefixes that name a table kind; a table without one is a Table.
    /// </summary>
    public static IReadOnlyDictionary<string, TableType> TableTypeNamesMap { get; } = new Dictionary<string, TableType>
    {
        { "table", TableType.Table },
        { "query", TableType.QueryTable },
        { "enum", TableType.Enum },
        { "type", TableType.Type },
    };

    /// <summary>
    /// For a Table, a value's prefix is its type, except "key." (primary key) and "hash.", and its
    /// value names the referenced tables, e.g. "Tags=Post|Comment". For the lookup kinds the prefix
    /// is the number and the value the description.
    /// </summary>
    public TableCollect(SegmentParse segment, MethodType requestType, MethodType methodsTypes)
    {
        TableName = segment.Left[0].Name;
        TableType = TableTypeNamesMap.TryGetValue(segment.Left[0].Prefix, out var tableType) ? tableType : TableType.Table;
        foreach (var value in segment.Right)
        {
            if (value is null || string.IsNullOrWhiteSpace(value.Name))
            {
                continue;
            }

            if (TableType != TableType.Table)
            {
                AddColumnValue(value);
                continue;
            }

            var option = value.Prefix switch
            {
                "key" => PropertyOptions.PrimaryKey,
                "hash" => PropertyOptions.Hash,
                _ => PropertyOptions.None
            };
            var column = new ColumnCollect(value.Name, option == PropertyOptions.None ? value.Prefix : string.Empty, value.Value, option, ColumnDataType.Value);
            if (!string.IsNullOrWhiteSpace(value.Value))
            {
                column.SetTableReference(value.Value);
            }

            ColumnsCollected.Add(column);
        }
    }

    public TableCollect(string tableName, TableType tableType)
    {
        TableName = tableName;
        TableType = tableType;
    }

    public TableType TableType { get; }
    public string TableName { get; }
    public string FullNameSpace { get; private set; } = string.Empty;
    public List<ColumnCollect> ColumnsCollected { get; } = [];

    public void SetNamespace(string @namespace)
    {
        FullNameSpace = @namespace;
    }

    /// <summary>
    /// Adds a lookup value: the prefix is its number and the value its description.
    /// </summary>
    public void AddColumnValue(ValueParse value)
    {
        ColumnsCollected.Add(new ColumnCollect(value.Name, value.Prefix, value.Value, PropertyOptions.None, ColumnDataType.Value));
    }
}
