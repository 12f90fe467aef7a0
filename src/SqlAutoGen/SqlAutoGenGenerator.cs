/*
 * Runs as an incremental source generator: it first adds the library source files, then gathers
 * every attributed partial class into one batch with the compilation and generates in two passes.
 * Database classes are built first and kept in a list. Each program class afterwards gets every
 * database of the compilation as a service before it is validated and written.
 */
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using SqlAutoGen.Builders;
using SqlAutoGen.Collectors;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Extensions.ClassExtensions;
using SqlAutoGen.Validators;

namespace SqlAutoGen;

/// <summary>
/// Emits the attributes, then for each partial class marked with [DatabaseCreate] writes its
/// database, and for each marked with [ProgramCreate] its program, with the compilation's
/// databases as services.
/// </summary>
[Generator]
public class SqlAutoGenGenerator : IIncrementalGenerator
{
    public void Initialize(IncrementalGeneratorInitializationContext context)
    {
        context.RegisterPostInitializationOutput(x => PureCodeGenerationLibraryLoader.AddLibraryFilesToContext(x));

        // The cheap syntax check keeps only partial classes with at least one attribute list; the
        // semantic step may yield null, which Execute filters out.
        var classes = context.SyntaxProvider.CreateSyntaxProvider(
            (node, _) => node is ClassDeclarationSyntax classDeclaration && classDeclaration.AttributeLists.Count > 0 && classDeclaration.IsPartialClass(),
            (syntax, _) => syntax.SemanticModel.GetDeclaredSymbol(syntax.Node) as INamedTypeSymbol);

        // Collect and Combine make Execute run once for the whole set of classes together with the
        // compilation, rather than once per class.
        context.RegisterSourceOutput(classes.Collect().Combine(context.CompilationProvider), (output, source) => Execute(output, source.Left, source.Right));
    }

    private static void Execute(SourceProductionContext output, ImmutableArray<INamedTypeSymbol?> symbols, Compilation compilation)
    {
        // A partial class declared in several parts is found once per part, so the symbols are
        // deduplicated by symbol identity.
        var classes = symbols.OfType<INamedTypeSymbol>().Distinct<INamedTypeSymbol>(SymbolEqualityComparer.Default).ToList();
        var databases = new List<DatabaseTemplate>();
        foreach (var symbol in classes.Where(x => HasAttribute(x, "DatabaseCreateAttribute")))
        {
            var database = CreateDatabase(symbol, compilation);
            databases.Add(database);
            output.AddSource($"{database.Namespace}.{database.Name}.Database.g.cs", new DatabaseBuilder(database).Build());
        }

        foreach (var symbol in classes.Where(x => HasAttribute(x, "ProgramCreateAttribute")))
        {
            var validator = new ProgramValidator(new ProgramCollector(symbol).Collect());
            validator.AddDatabaseServices(databases);
            validator.Validate();
            var program = validator.Get();
            output.AddSource($"{program.Namespace}.{symbol.Name}.Program.g.cs", new ProgramBuilder(program, symbol.Name).Build());
        }
    }

    /// <summary>
    /// Only the attribute's simple class name is compared, so its namespace is not checked.
    /// </summary>
    private static bool HasAttribute(INamedTypeSymbol symbol, string name) => symbol.GetAttributes().Any(x => x.AttributeClass?.Name == name);

    /// <summary>
    /// Collects the class's scheme, validates its tables and fills a DatabaseTemplate with them.
    /// </summary>
    public static DatabaseTemplate CreateDatabase(INamedTypeSymbol symbol, Compilation compilation)
    {
        var collect = new DatabaseCollector(symbol.Name, symbol, compilation).Collect();
        var (tables, enums) = new SchemaValidator().Validate(collect);
        var database = new DatabaseTemplate(collect.Name, collect.Namespace)
        {
            DatabaseName = collect.DatabaseName,
            DatabasePath = collect.DatabasePath,
            Options = collect.Options,
            ToConversions = collect.ToConversions,
            FromConversions = collect.FromConversions,
            RawScheme = collect.RawScheme
        };
        foreach (var table in tables)
        {
            // Tables are keyed by singular name, so a later table with the same name replaces an
            // earlier one.
            database.Tables[table.Table.Name.Singular] = table;
        }

        foreach (var enumTemplate in enums)
        {
            // Enum values are renumbered before the enum is stored; as RulesTests shows, duplicate
            // or negative numbers get the lowest free ones.
            enumTemplate.ValidateAndCorrectEnumValues();
            database.Enums[enumTemplate.ClassName!] = enumTemplate;
        }

        foreach (var method in collect.MethodsCollected)
        {
            if (method.IsValid(out var methodTemplate))
            {
                database.ServiceMethods.Add(methodTemplate);
            }
        }

        // Caches are set in a second pass, after every table, enum and valid service method is in
        // the database. This lets a table's cache refer to the others, as User's joined entities
        // list Role.
        foreach (var table in tables)
        {
            table.SetCache(database);
        }

        return database;
    }
}
