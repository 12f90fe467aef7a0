/*
 * Turns a parsed DatabaseCollect into table and enum templates for code generation. Validate is
 * the entry point. It first calls ValidateSchemeTables, which turns lookup-list tables into
 * EnumTemplates and resolves each plain table's column references against both name sets. That
 * step also builds join tables for columns that name several tables, then rewrites
 * collect.TablesCollected to hold only plain and join tables. Validate then builds a TableTemplate
 * per table and a QueryTable template per enum, and adds Array back-reference properties to tables
 * that join tables point at. Because the collect is rewritten in place, a second Validate on the
 * same collect finds no lookup tables left.
 */
using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Data.Template.CSharp;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Parser;

namespace SqlAutoGen.Validators;

public class SchemaValidator
{
    /// <summary>
    /// Sets each column's type from its options; every option is visited, so with both PrimaryKey
    /// and Hash present the later one in the list wins, e.g. [Hash, PrimaryKey] gives Id.
    /// </summary>
    private void ProcessColumns(List<ColumnCollect> columns)
    {
        var columnNames = new HashSet<string>();
        var duplicatesCounter = 0;
        var emptyColumnNameCounter = 0;

        foreach (var column in columns)
        {
            // Blank names are counted apart and never enter the set, so several blank columns do
            // not count as duplicates of each other.
            if (string.IsNullOrWhiteSpace(column.ColumnName))
                emptyColumnNameCounter++;
            else if (!columnNames.Add(column.ColumnName))
                duplicatesCounter++;

            foreach (var option in column.Options)
            {
                switch (option)
                {
                    case PropertyOptions.PrimaryKey:
                        column.ColumnDataType = ColumnDataType.Id;
                        break;
                    case PropertyOptions.Hash:
                        column.ColumnDataType = ColumnDataType.Enum_Hash;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Classifies the whole column set by counting columns whose first option is Hash or
    /// PrimaryKey, then retypes columns according to that shape; only Options[0] of each column is
    /// considered.
    /// </summary>
    private void ProcessColumnsNew(List<ColumnCollect> columns)
    {
        var hashCount = columns.Count(c => c.Options[0] == PropertyOptions.Hash);
        var primaryKeyCount = columns.Count(c => c.Options[0] == PropertyOptions.PrimaryKey);

        var isQueryTable = false;
        var isTable = false;
        var isQueryTableWithEnum = false;
        var isTableWithEnum = false;
        var isTableWithEnumMultiple = false;

        // Shapes: no keys at all is a plain table and changes nothing; exactly one Hash or one
        // PrimaryKey alone is a query table; several Hash with none, one or several PrimaryKey
        // pick the three enum branches. Other mixes, such as one Hash with one PrimaryKey or two
        // PrimaryKey with no Hash, set no flag and leave every column as it was.
        if (hashCount == 0 && primaryKeyCount == 0)
            isTable = true;
        else if (hashCount == 1 && primaryKeyCount == 0)
            isQueryTable = true;
        else if (hashCount == 0 && primaryKeyCount == 1)
            isQueryTable = true;
        else if (hashCount > 1 && primaryKeyCount == 0)
            isTableWithEnum = true;
        else if (hashCount > 1 && primaryKeyCount == 1)
            isTableWithEnumMultiple = true;
        else if (hashCount > 1 && primaryKeyCount > 1)
            isQueryTableWithEnum = true;

        if (isQueryTable)
            foreach (var column in columns)
            {
                if (!column.Options.Any()) continue;

                switch (column.Options[0])
                {
                    case PropertyOptions.PrimaryKey:
                        column.ColumnDataType = ColumnDataType.Id;
                        break;
                    case PropertyOptions.Hash:
                        column.ColumnDataType = ColumnDataType.Enum_Hash;
                        break;
                }
            }
        else if (isTableWithEnum)
        {
            // Hash column names are concatenated in list order, e.g. "Color" and "Size" give
            // "ColorSize", which becomes a new Composite column appended after the loop so the
            // list is not changed while being enumerated.
            var enumName = string.Empty;

            foreach (var column in columns)
                if (column.Options.Any() && column.Options[0] == PropertyOptions.Hash)
                {
                    column.ColumnDataType = ColumnDataType.Enum_Multiple;
                    enumName += column.ColumnName;
                }

            if (!string.IsNullOrWhiteSpace(enumName))
                columns.Add(new ColumnCollect(enumName, string.Empty, string.Empty, PropertyOptions.None,
                    ColumnDataType.Composite));
        }
        else if (isTableWithEnumMultiple)
            foreach (var column in columns)
            {
                if (!column.Options.Any()) continue;

                switch (column.Options[0])
                {
                    case PropertyOptions.PrimaryKey:
                        column.ColumnDataType = ColumnDataType.Composite;
                        break;
                    case PropertyOptions.Hash:
                        column.ColumnDataType = ColumnDataType.Enum_Multiple;
                        break;
                }
            }
        else if (isQueryTableWithEnum)
        {
            // The first PrimaryKey column in list order becomes the Composite key; every later
            // PrimaryKey column is demoted to Value.
            var keyAssigned = false;

            foreach (var column in columns)
            {
                if (!column.Options.Any()) continue;

                switch (column.Options[0])
                {
                    case PropertyOptions.PrimaryKey:
                        if (!keyAssigned)
                        {
                            column.ColumnDataType = ColumnDataType.Composite;
                            keyAssigned = true;
                        }
                        else
                        {
                            column.ColumnDataType = ColumnDataType.Value;
                        }

                        break;
                    case PropertyOptions.Hash:
                        column.ColumnDataType = ColumnDataType.Enum_Multiple;
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Returns one EnumTemplate per lookup-list table and replaces databaseCollect.TablesCollected
    /// with the plain tables plus any generated join tables. Enum names are gathered before
    /// references are resolved, since resolution checks against them.
    /// </summary>
    private List<EnumTemplate> ValidateSchemeTables(DatabaseCollect databaseCollect)
    {
        // Snapshot of the collected tables, needed because TablesCollected is cleared and refilled
        // at the end of this method.
        var receivedTables = databaseCollect.TablesCollected.ToList();
        var tableTemplates = receivedTables.Where(x => x.TableType == TableType.Table).ToList();
        // Tables of type Other, Enum and Type are treated as lookup lists just like QueryTable.
        var queryTable = receivedTables.Where(x => x.TableType is TableType.QueryTable or TableType.Other or TableType.Enum or TableType.Type).ToList();
        var tableEnums = new List<EnumTemplate>();
        var processedTableTemplates = new List<TableCollect>();
        var existingTableNames = new HashSet<string>();
        var uniqueEnumTableNames = new HashSet<string>();

        foreach (var table in queryTable)
        {
            if (table == null) continue;

            // A blank FullNameSpace is normalised to an empty string before building the enum
            // template.
            var @namespace = string.Empty;
            if (!string.IsNullOrWhiteSpace(table.FullNameSpace))
                @namespace = table.FullNameSpace;

            var enumTemplate = new EnumTemplate(table.TableName, false, @namespace);
            enumTemplate.AddColumns(table.ColumnsCollected);
            // The template's ClassName, not the raw TableName, is what later column references are
            // matched against.
            uniqueEnumTableNames.Add(enumTemplate.ClassName);
            tableEnums.Add(enumTemplate);
        }

        foreach (var table in tableTemplates)
        {
            if (table == null) continue;

            processedTableTemplates.Add(table);
            // Only plain tables feed existingTableNames, so a reference to a lookup table can
            // never resolve to Object.
            existingTableNames.Add(table.TableName);
        }

        // Generated join tables are appended after the plain tables and are kept out of
        // existingTableNames.
        var newTables = ValidateTableReferences(processedTableTemplates, existingTableNames, uniqueEnumTableNames);
        foreach (var table in newTables)
        {
            if (table == null) continue;

            processedTableTemplates.Add(table);
        }

        // Runs after reference resolution, so a PrimaryKey or Hash option overrides any Enum,
        // Object or Join type set earlier, while the TypeTemplate chosen for the earlier type
        // stays.
        foreach (var table in processedTableTemplates)
            if (table.TableType != TableType.Join)
                ProcessColumns(table.ColumnsCollected);

        // Lookup tables are not put back; from here on they exist only as the returned enum
        // templates.
        databaseCollect.TablesCollected.Clear();
        databaseCollect.TablesCollected.AddRange(processedTableTemplates);
        return tableEnums;
    }

    /// <summary>
    /// Resolves each column of each table in priority order: several references make a join, a
    /// single TableReference makes Enum or Object, and artificial brackets match on the column's
    /// own name. Returns the join tables it creates.
    /// </summary>
    private List<TableCollect> ValidateTableReferences(List<TableCollect> tableTemplates, HashSet<string> existingTableNames, HashSet<string> uniqueEnumTableNames)
    {
        var newTables = new List<TableCollect>();

        foreach (var tableTemplate in tableTemplates)
        {
            foreach (var column in tableTemplate.ColumnsCollected)
            {
                if (column.HasReferences())
                {
                    // Example: column "Tags" on table "Post" with references ["Tag", "Post"] gives
                    // a join table holding a JoinId column for Tag and one Entity column for Tag;
                    // "Post" is left out as the owning table, so the count is 2.
                    var joinCollect = GetJoinCollect(column, tableTemplate.TableName);
                    if (joinCollect == null)
                        // automatic reference
                        continue;

                    var count = joinCollect.ColumnsCollected.Count;
                    // A count of 1 means only the JoinId column was added, e.g. every reference
                    // was blank or named the owning table, so the column is left as a plain
                    // reference.
                    if (count <= 1)
                        // automatic reference
                        continue;

                    // Being non-Value, this column later gets an object TypeTemplate from
                    // AssignObjectDefault.
                    column.ColumnDataType = ColumnDataType.Join;

                    newTables.Add(joinCollect);
                }
                else if (!string.IsNullOrWhiteSpace(column.TableReference))
                {
                    // Enum names are checked before table names; if neither set matches, the
                    // column keeps its current type and reference.
                    if (uniqueEnumTableNames.Contains(column.TableReference))
                    {
                        column.ColumnDataType = ColumnDataType.Enum;
                        column.BracketType = BracketType.Artificial;
                    }
                    else if (existingTableNames.Contains(column.TableReference))
                    {
                        column.ColumnDataType = ColumnDataType.Object;
                        column.BracketType = BracketType.Artificial;
                    }
                }
                else if (column.BracketType == BracketType.Artificial)
                {
                    // With no explicit reference, the column name itself is the lookup key and,
                    // when it matches, is stored as the reference.
                    if (uniqueEnumTableNames.Contains(column.ColumnName))
                    {
                        column.ColumnDataType = ColumnDataType.Enum;
                        column.SetTableReference(column.ColumnName);
                    }
                    else if (existingTableNames.Contains(column.ColumnName))
                    {
                        column.ColumnDataType = ColumnDataType.Object;
                        column.SetTableReference(column.ColumnName);
                    }
                }


                // Columns that took a continue above skip this call and keep their TypeTemplate
                // unchanged.
                AssignTypeTemplateToColumn(column);
            }
        }

        return newTables;
    }

    /// <summary>
    /// Value columns get a template from PrefixString; every other type gets an object template
    /// named after its referenced table.
    /// </summary>
    private void AssignTypeTemplateToColumn(ColumnCollect column)
    {
        if (column.ColumnDataType == ColumnDataType.Value)
        {
            if (!string.IsNullOrWhiteSpace(column.PrefixString))
            {
                if (TypeStatics.EntityTypeDefaultTemplate.TryGetValue(column.PrefixString, out var typeTemplateDefault))
                {
                    column.TypeTemplate = typeTemplateDefault.Copy();
                    column.ColumnDataType = ColumnDataType.Value;
                }
                else if (TypeStatics.TryGetPackedType(column.PrefixString, out var packedType))
                {
                    column.ColumnDataType = ColumnDataType.Packed;
                    column.PackedStructType = packedType;
                    column.TypeTemplate = TypeStatics.EntityTypeDefaultTemplate["int"].Copy();
                }
            }
            else
            {
                // With no prefix at all, the column defaults to the string template.
                column.TypeTemplate = TypeStatics.EntityTypeDefaultTemplate["string"].Copy();
            }
        }
        else
        {
            AssignObjectDefault(ref column);
        }
    }

    /// <summary>
    /// Modifies column.TypeTemplate in place, so it must already be non-null; the type string falls
    /// back to the column name when there is no table reference.
    /// </summary>
    private void AssignObjectDefault(ref ColumnCollect column)
    {
        var tableReference = column.TableReference;
        if (string.IsNullOrWhiteSpace(tableReference)) tableReference = column.ColumnName;
        column.SetTableReference(tableReference);
        column.TypeTemplate.Type = ColumnType.Object;
        column.TypeTemplate.TypeString = tableReference;
        column.TypeTemplate.ConstructorDefault = "default";
        column.TypeTemplate.PropertyDefault = "";
    }

    /// <summary>
    /// Returns null when the column has zero or one reference; otherwise a join table named after
    /// the column, with a JoinId column for the first reference and an Entity column per distinct
    /// non-blank reference other than mainTable.
    /// </summary>
    public TableCollect? GetJoinCollect(ColumnCollect collect, string mainTable)
    {
        TableCollect? joinCollect = null;
        var references = collect.GetReferences().ToArray();

        if (!references.Any() || references.Length == 1)
            // regular foreign key
            // referencing one table, non join
            return joinCollect;

        joinCollect = new TableCollect(collect.ColumnName, TableType.Join);

        var idCollect = new ColumnCollect(references[0], "", references[0],
            PropertyOptions.None, ColumnDataType.JoinId);

        idCollect.SetTableReference(references[0]);
        AssignObjectDefault(ref idCollect);
        joinCollect.ColumnsCollected.Add(idCollect);

        // Seeding the set with mainTable keeps the owning table out of the entity columns and also
        // removes repeated references.
        var referencedTables = new HashSet<string> { mainTable };

        foreach (var reference in references)
        {
            if (string.IsNullOrWhiteSpace(reference)) continue;

            var columnName = reference;

            if (!referencedTables.Add(columnName)) continue;

            var objectCollect = new ColumnCollect(columnName, "", columnName,
                PropertyOptions.None, ColumnDataType.Entity);

            objectCollect.SetTableReference(columnName);
            AssignObjectDefault(ref objectCollect);
            joinCollect.ColumnsCollected.Add(objectCollect);
        }

        return joinCollect;
    }

    public (List<TableTemplate> templates, List<EnumTemplate> enumTemplates) Validate(
        DatabaseCollect collect)
    {
        // Must run first: it rewrites collect.TablesCollected and sets the column types and
        // templates that the next statement reads.
        var serverTableEnums = ValidateSchemeTables(collect);
        var databaseTables = collect.TablesCollected.Select(table =>
            CreateTemplate(table.TableName, collect.Namespace, collect.Name, table.TableType,
                table.ColumnsCollected.Select(x =>
                    CreateColumn(x, collect.Namespace, collect.Name, x.TypeTemplate)).ToList())).ToList();


        // Each enum becomes a QueryTable template built from the standard Name and Description
        // columns, not from the lookup table's own columns.
        foreach (var tableEnum in serverTableEnums)
            databaseTables.Add(CreateTemplate(tableEnum.ClassName, collect.Namespace, collect.Name,
                TableType.QueryTable,
                GetStandardParameters(TableType.QueryTable)
                    .Select(x => CreateColumn(x, collect.Namespace, collect.Name, x.TypeTemplate)).ToList()));

        // For each join table, every non-JoinId column whose name matches a generated table's name
        // adds an Array property to that table pointing back at the join table.
        var joinTables = databaseTables.Where(x => x.TableType == TableType.Join).ToArray();
        var addedBackReferences = new HashSet<string>();
        foreach (var joinTable in joinTables)
        {
            if (joinTable == null) continue;

            var columns = joinTable.TableColumns.ToArray();
            for (var index = 0; index < columns.Length; index++)
            {
                var column = columns[index];
                if (column == null) continue;

                // The match is an exact string comparison between the table name and the join
                // column's name.
                var findIndex = databaseTables.FindIndex(x => x.Table.Name.ToString() == column.Column.Name.ToString());
                if (findIndex < 0) continue;

                if (column.DataType == ColumnDataType.JoinId) continue;

                // The key combines the join and column names, e.g. "PostTags.Tag", so the same
                // back-reference is never added twice.
                if (!addedBackReferences.Add(joinTable.Table.Name + "." + column.Column.Name)) continue;

                var objectCollect = new ColumnCollect(joinTable.Table.Name.ToString(), "", column.Column.Name.ToString(),
                    PropertyOptions.None, ColumnDataType.Array);

                AssignObjectDefault(ref objectCollect);
                databaseTables[findIndex].Properties.Add(CreateColumn(objectCollect, collect.Namespace, collect.Name,
                    objectCollect.TypeTemplate, false));
            }
        }

        return (databaseTables, serverTableEnums);
    }

    /// <summary>
    /// Copies the collect's name, reference, references, data type and packed type into a
    /// ColumnTemplate; useDefault is false unless given.
    /// </summary>
    public static ColumnTemplate CreateColumn(ColumnCollect collect, string @namespace, string parentName,
        TypeTemplate typeTemplate, bool useDefault = false)
    {
        return new ColumnTemplate(collect.ColumnName, @namespace, parentName, collect.TableReference,
            collect.GetReferences().ToArray(), typeTemplate, collect.ColumnDataType, useDefault,
            collect.PackedStructType);
    }

    /// <summary>
    /// QueryTable and Other get a Name column typed Id and a Description column typed Value; any
    /// other table type gets an empty list.
    /// </summary>
    public List<ColumnCollect> GetStandardParameters(TableType tableType)
    {
        var columns = new List<ColumnCollect>();

        switch (tableType)
        {
            case TableType.QueryTable:
            case TableType.Other:
            {
                columns.AddRange(
                    new[]
                    {
                        new ColumnCollect("Name", "string", string.Empty, PropertyOptions.None, ColumnDataType.Id),
                        new ColumnCollect("Description", "string", string.Empty, PropertyOptions.None,
                            ColumnDataType.Value)
                    }
                );
                break;
            }
        }

        return columns;
    }

    /// <summary>
    /// Derives a template's feature flags from its columns. Only Table templates are scanned; Join
    /// templates just check their column count, and other types set nothing here.
    /// </summary>
    public static void SetTemplate(ref TableTemplate template)
    {
        switch (template.TableType)
        {
            case TableType.Table:
            {
                foreach (var column in template.TableColumns)
                {
                    switch (column.DataType)
                    {
                        // Id columns turn on both check flags and record the singular column name
                        // for property checks.
                        case ColumnDataType.Id:
                            template.HasChecks = true;
                            template.HasStringChecks = true;
                            template.PropertyChecks.Add(column.Column.Name.Singular);
                            break;
                        case ColumnDataType.Enum_Hash:
                            template.HasHash = true;
                            template.HasChecks = true;
                            template.PropertyChecksHash.Add(column.Column.Name.Singular);
                            break;
                        case ColumnDataType.Enum:
                            template.HasEnums = true;
                            break;
                        case ColumnDataType.Object:
                            template.HasObjects = true;
                            break;
                        case ColumnDataType.Join:
                            template.HasJoins = true;
                            break;
                        case ColumnDataType.Array:
                            break;
                        case ColumnDataType.JoinId:
                            break;
                        case ColumnDataType.Entity:
                            break;
                    }

                    // Any column with a packed struct type marks the table as having packs,
                    // whatever its data type.
                    if (column.PackedStructType != PackedStructType.None)
                        template.HasPacks = true;
                }

                break;
            }
            case TableType.Join:
            {
                // Two columns means a JoinId plus a single Entity, i.e. the join points at one
                // other table.
                if (template.TableColumns.Count == 2) template.IsSingleJoin = true;

                break;
            }
        }

        // Templates that are not of type Table skip the column scan, so for them this depends only
        // on flags they already carry.
        if (!template.HasJoins && !template.HasObjects) template.IsPrimitive = true;
    }

    /// <summary>
    /// Builds a template with every database method and API request enabled and a recursion depth
    /// of 5, then sets its flags from the columns it was given. Properties added later, such as
    /// back-references, do not update those flags.
    /// </summary>
    private static TableTemplate CreateTemplate(string tableName, string @namespace,
        string parentName, TableType tableType, List<ColumnTemplate> tableProperties,
        MethodType dbMethods = MethodType.All, MethodType apiRequests = MethodType.All)
    {
        var defaultMaxRecursion = 5;
        var tableTemplate = new TableTemplate(tableName, @namespace, parentName, tableType, tableProperties,
            dbMethods, apiRequests, defaultMaxRecursion);

        SetTemplate(ref tableTemplate);
        return tableTemplate;
    }
}
