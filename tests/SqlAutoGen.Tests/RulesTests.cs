/*
 * Pins down the rules the generator rests on with small inputs: how scheme text splits into sets,
 * segments and values, and how table references resolve to objects, enums, joins or plain values.
 * It also covers how enum numbers are repaired and read from source, the parameter lists a table's
 * CRUD cache builds, and how repeated program commands are numbered.
 */
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using SqlAutoGen.Data.Collections.Application;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.CSharp;
using SqlAutoGen.Extensions.NamedExtensions;
using SqlAutoGen.Parser;
using SqlAutoGen.Validators;

namespace SqlAutoGen.Tests;

/// <summary>
/// The rules the jobs rest on: scheme parsing, reference resolution, enum numbering, enum value
/// extraction, CrudCache's parameter lists and the numbering of program commands.
/// </summary>
public class RulesTests
{
    [Fact]
    public void Scheme_splits_sets_segments_and_values_and_skips_blanks()
    {
        var sets = Scheme.Parse(" {a.B=c.d: x, , y.Z=1 ; ;} {ip.127.0.0.1=5000} ");

        Assert.Equal(2, sets.Count);
        var segment = Assert.Single(sets[0].Segments);
        Assert.Equal(("a", "B", "c.d"), (segment.Left[0].Prefix, segment.Left[0].Name, segment.Left[0].Value));
        Assert.Equal([("", "x", ""), ("y", "Z", "1")], segment.Right.Select(x => (x!.Prefix, x.Name, x.Value)));
        var ip = sets[1].Segments[0];
        Assert.Equal(("ip", "127.0.0.1", "5000"), (ip.Left[0].Prefix, ip.Left[0].Name, ip.Left[0].Value));
        Assert.Empty(ip.Right);
        // Text without braces is read as a single set.
        var plain = Assert.Single(Scheme.Parse("User: Name; Role"));
        Assert.Equal(["User", "Role"], plain.Segments.Select(x => x.Left[0].Name));
    }

    [Fact]
    public void SchemaValidator_resolves_references_to_tables_lookups_and_joins()
    {
        var collect = new DatabaseCollect { Name = "Db", Namespace = "Demo" };
        foreach (var segment in Scheme.Parse("{User: Role, Status, Owner=Role, Kind=Mixed, Ghost, Pair=Role|Post, Self=User|User; Role: Title; Post: Title; Mixed: Title; query.Status: Open; query.Mixed: A}")[0].Segments)
        {
            collect.TablesCollected.Add(new TableCollect(segment, MethodType.All, MethodType.All));
        }

        var (templates, enums) = new SchemaValidator().Validate(collect);

        var user = templates.Single(x => x.Table.Name.Singular == "User").TableColumns.ToDictionary(x => x.Column.Name.Singular);
        // A plain name resolves to an object when it names a table, to an enum when it names a
        // query segment, and to a string value when it names neither; Mixed, which is both a table
        // and a query, becomes an enum.
        Assert.Equal((ColumnDataType.Object, "Role"), (user["Role"].DataType, user["Role"].Default.TypeString));
        Assert.Equal((ColumnDataType.Enum, "Status"), (user["Status"].DataType, user["Status"].Default.TypeString));
        Assert.Equal((ColumnDataType.Object, "Role"), (user["Owner"].DataType, user["Owner"].Default.TypeString));
        Assert.Equal(ColumnDataType.Enum, user["Kind"].DataType);
        Assert.Equal((ColumnDataType.Value, "string"), (user["Ghost"].DataType, user["Ghost"].Default.TypeString));
        // Pair=Role|Post creates a separate Pair table with a join id and one entity column per
        // side. Self=User|User joins a table to itself, stays a plain value and makes no table.
        Assert.Equal(ColumnDataType.Join, user["Pair"].DataType);
        Assert.Equal(ColumnDataType.Value, user["Self"].DataType);
        var pair = templates.Single(x => x.Table.Name.Singular == "Pair");
        Assert.Equal([ColumnDataType.JoinId, ColumnDataType.Entity, ColumnDataType.Entity], pair.TableColumns.Select(x => x.DataType));
        Assert.DoesNotContain(templates, x => x.Table.Name.Singular == "Self");
        // Enums come out in scheme order.
        Assert.Equal(["Status", "Mixed"], enums.Select(x => x.ClassName));
    }

    [Fact]
    public void EnumTemplate_keeps_first_positive_numbers_and_gives_the_others_the_lowest_free_ones()
    {
        var template = new EnumTemplate("Level", false, string.Empty);
        template.AddColumns([
            new ColumnCollect("A", "2", "", PropertyOptions.None, ColumnDataType.Value),
            new ColumnCollect("B", "", "", PropertyOptions.None, ColumnDataType.Value),
            new ColumnCollect("C", "2", "Cee", PropertyOptions.None, ColumnDataType.Value),
            new ColumnCollect("D", "-1", "", PropertyOptions.None, ColumnDataType.Value),
            new ColumnCollect("Name", "7", "", PropertyOptions.None, ColumnDataType.Value)]);

        template.ValidateAndCorrectEnumValues();

        // Traced: A keeps 2, C repeats 2 and takes the lowest free number 1, D is negative and
        // takes 3, B has none and takes 4, and None fills 0. The entry named Name is not among the
        // values, and values are ordered by number.
        Assert.Equal([("None", 0L), ("C", 1L), ("A", 2L), ("D", 3L), ("B", 4L)], template.Values.Select(x => (x.Name, x.IntValue!.Value)));
        Assert.True(template.HasDescriptions);
        // Exist stays false as passed to the constructor, and C's description sets
        // HasDescriptions.
        Assert.False(template.Exist);
    }

    [Fact]
    public void Enum_values_fill_implicit_numbers_and_read_descriptions()
    {
        var declaration = CSharpSyntaxTree.ParseText("""
            enum E
            {
                A = 1,
                B,
                /// <summary>Cee</summary>
                C = 0,
                D,
                [Description("Eee")]
                E2,
                F = 0x10, // Eff
                G = F << 1,
                H = B | G,
            }
            """).GetRoot().DescendantNodes().OfType<EnumDeclarationSyntax>().Single();

        var values = declaration.ExtractEnumValues();

        // An implicit member counts on from the one before, so D after C = 0 is 1; shifts and ors
        // are evaluated, giving G = 16 << 1 = 32 and H = 2 | 32 = 34. The number is returned as
        // Prefix and the description as Value, read from a doc summary, a Description attribute or
        // a trailing comment, else empty.
        Assert.Equal([("A", "1"), ("B", "2"), ("C", "0"), ("D", "1"), ("E2", "2"), ("F", "16"), ("G", "32"), ("H", "34")], values.Select(x => (x.Name, x.Prefix)));
        Assert.Equal("Cee", values[2].Value);
        Assert.Equal("Eee", values[4].Value);
        Assert.Equal("", values[1].Value);
        Assert.Equal("Eff", values[5].Value);
    }

    [Fact]
    public void CrudCache_lists_a_tables_parameters_and_checks()
    {
        var consumer = new Consumer("""
            using SqlAutoGen;
            namespace Demo;
            [DatabaseCreate("{Plain}")]
            [TablesCreate("{User: Name, int.Age, key.Email, hash.Password, Role, vec3.Position; Role: Title}")]
            public partial class ShopDb { }
            """);

        var database = SqlAutoGenGenerator.CreateDatabase(consumer.Symbol("Demo.ShopDb"), consumer.Output);
        var crud = database.Tables["User"].Crud;

        // vec3 becomes Vector3Packed in the full list, but the nullable list and the new-item
        // initializer leave Position out.
        Assert.Equal("string name, int age, string email, string password, Role role, Vector3Packed position", crud.MethodParameters);
        Assert.Equal("string? name, int? age, string? email, string? password, Role? role", crud.NullableMethodParameters);
        Assert.Equal("Name = name, Age = age, Email = email, Password = password, Role = role", crud.NewItemCreation);
        // The key column gives the lookup lambda and the hash column gives the hash lookup.
        Assert.Equal("x => x.Email == email", crud.FirstOrDefaultEquals);
        Assert.Equal("x => x.Password == password", crud.FirstOrDefaultEqualsHash);
        Assert.Equal("string title", database.Tables["Role"].Crud.MethodParameters);
        Assert.Equal(["Role", "User.Role"], crud.Joined.SimpleEntityTables.Keys);
        // A scheme with only a name gets path "data", Default options and no conversions.
        Assert.Equal(("Plain", "data", DatabaseOptions.Default, ToConversionTypes.None), (database.DatabaseName, database.DatabasePath, database.Options, database.ToConversions));
    }

    [Fact]
    public void ProgramValidator_numbers_repeated_GET_commands_only()
    {
        var collect = new ProgramCollect { Ip = "10.0.0.1" };
        foreach (var name in new[] { "Ping", "PING", "ping", "RunPing", "RunnerJob", "get_Value", "op_Addition" })
        {
            collect.Methods.Add(new MethodCollect("Private", "Demo", name, "", "string", false, true, MethodOrigin.Program));
        }

        var validator = new ProgramValidator(collect);
        validator.Validate();
        var program = validator.Get();

        // The three spellings of Ping all become GET command PING, numbered -1 and -2 after the
        // first. RunPing also yields PING but under the Run prefix, so it is not numbered.
        // RunnerJob gives JOB under Runner, and the accessor and operator names give no command.
        Assert.Equal([("PING", MethodPrefixType.GET), ("PING-1", MethodPrefixType.GET), ("PING-2", MethodPrefixType.GET), ("PING", MethodPrefixType.Run), ("JOB", MethodPrefixType.Runner)],
            program.Methods.Select(x => (x.Command, x.MethodPrefix)));
        Assert.Equal("10.0.0.1", program.Ip);
    }
}
