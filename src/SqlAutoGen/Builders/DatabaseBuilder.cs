using System.Linq;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.CSharp;
using SqlAutoGen.Data.Template.Database;

namespace SqlAutoGen.Builders;

/// <summary>
/// Writes a database class: constants for its name, path, options and conversions, a nested class
/// per table and join table, Run over the context methods, and an enum per lookup list that is
/// not an existing enum.
/// </summary>
public class DatabaseBuilder(DatabaseTemplate template) : GeneratedFileBuilder
{
    public string Build()
    {
        return BuildFile(template.Namespace, template.Name, () =>
        {
            AppendLine($"public const string DatabaseName = {Literal(template.DatabaseName)};");
            AppendLine($"public const string DatabasePath = {Literal(template.DatabasePath)};");
            AppendLine($"public const string Options = {Literal(template.Options.ToString())};");
            AppendLine($"public const string ToConversions = {Literal(template.ToConversions.ToString())};");
            AppendLine($"public const string FromConversions = {Literal(template.FromConversions.ToString())};");
            foreach (var table in template.Tables.Values.Where(x => x.TableType is TableType.Table or TableType.Join))
            {
                AppendLine();
                AppendClass(table.Table.Name.Singular, () =>
                {
                    foreach (var column in table.TableColumns)
                    {
                        AppendLine(Property(column));
                    }
                }, "public partial");
            }

            AppendLine();
            AppendRun(template.ServiceMethods, origin => origin == MethodOrigin.Context ? $"{template.Name}Context." : $"{template.Name}Partial.");
        }, () =>
        {
            foreach (var enumTemplate in template.Enums.Values.Where(x => !x.Exist))
            {
                AppendLine();
                AppendEnum(enumTemplate);
            }
        });
    }

    /// <summary>
    /// Join and Array columns are lists, a JoinId column is the int id of the table it names, and
    /// an Enum column of an existing enum takes that enum's full name.
    /// </summary>
    private string Property(ColumnTemplate column)
    {
        var name = column.Column.Name.Singular;
        var type = column.Default.TypeString;
        switch (column.DataType)
        {
            case ColumnDataType.Join:
                return $"public System.Collections.Generic.List<{name}> {name} {{ get; set; }} = new();";
            case ColumnDataType.Array:
                return $"public System.Collections.Generic.List<{type}> {name} {{ get; set; }} = new();";
            case ColumnDataType.JoinId:
                return $"public int {name}Id {{ get; set; }}";
            case ColumnDataType.Enum when template.Enums.TryGetValue(type, out var enumTemplate) && enumTemplate.Exist:
                type = "global::" + enumTemplate.FullNamespace;
                break;
        }

        var initializer = string.IsNullOrWhiteSpace(column.Default.PropertyDefault) ? "default!" : column.Default.PropertyDefault;
        return $"public {type} {name} {{ get; set; }} = {initializer};";
    }

    private void AppendEnum(EnumTemplate enumTemplate)
    {
        if (enumTemplate.IsFlag)
        {
            AppendLine("[System.Flags]");
        }

        AppendLine($"public enum {enumTemplate.ClassName}");
        StartScope();
        foreach (var value in enumTemplate.Values)
        {
            if (!string.IsNullOrWhiteSpace(value.Description))
            {
                AppendLine($"[System.ComponentModel.Description({Literal(value.Description)})]");
            }

            AppendLine($"{value.Name} = {value.IntValue},");
        }

        EndScope();
    }
}
