/*
 * Gathers, from a class symbol at compile time, the database description the generator works from:
 * name, file path, conversion flags, options, tables and companion methods. Collect walks the
 * class's attributes in order and parses the database attribute's scheme into settings. Each later
 * tables attribute's segments become TableCollect entries, with enum-backed tables resolved
 * through the compilation, and methods are then pulled from companion types. All results
 * accumulate in one DatabaseCollect instance owned by the collector, so a second Collect call
 * writes into the same object rather than starting fresh.
 */
using Microsoft.CodeAnalysis;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Parser;
using System;
using System.Collections.Generic;
using SqlAutoGen.Data.Enums;
using System.Linq;
using SqlAutoGen.Extensions.AttributeDataExtensions;
using SqlAutoGen.Extensions.NamedExtensions;
using SqlAutoGen.Extensions.TypeExtensions;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using SqlAutoGen.Extensions.ClassExtensions;
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Extensions.StringExtensions;
using SqlAutoGen.Extensions.EnumExtensions;

namespace SqlAutoGen.Collectors;
public class DatabaseCollector
{
    private readonly INamedTypeSymbol classSymbol;
    private readonly Compilation compilation;
    /// <summary>
    /// The single result object every collecting method writes into; Collect returns this same
    /// instance.
    /// </summary>
    private readonly DatabaseCollect database = new();
    /// <summary>
    /// Matched against the attribute class's simple name only, so any attribute class with this
    /// name counts whatever its namespace; the same holds for the tables name below.
    /// </summary>
    private const string attributeNameDatabase = "DatabaseCreateAttribute";
    private const string attributeNameTables = "TablesCreateAttribute";

    public DatabaseCollector(string className, INamedTypeSymbol classSymbol, Compilation compilation)
    {
        this.classSymbol = classSymbol;
        this.compilation = compilation;
        // This namespace is also where CollectMethodFromOrigin looks for companion types.
        var @namespace = this.classSymbol.ContainingNamespace.ToDisplayString();
        database.Name = className;
        database.Namespace = @namespace;
    }
    /// <summary>
    /// Fills an Enum or Type table with the members of the enum named by enumFullPath and reports
    /// whether at least one member was found; on false the caller drops the table.
    /// </summary>
    private bool CollectEnumTableTypeThroughNamespaceName(TableCollect collectedTable, string enumFullPath)
    {
        // The path is looked up as a metadata name, and a null result rejects the table.
        var type = compilation.GetTypeByMetadataName(enumFullPath);
        if (type is null)
        {
            return false;
        }

        // Source-declared enums are read from their syntax. A type from a referenced assembly has
        // no declaring syntax, and a source type that is not an enum fails the cast, so both fall
        // to the metadata branch.
        var enumDeclaration = type.DeclaringSyntaxReferences.FirstOrDefault()?.GetSyntax() as EnumDeclarationSyntax;

        if (enumDeclaration is not null)
        {
            var enumName = enumDeclaration.Identifier.Text;
            var @namespace = type.ContainingNamespace.ToDisplayString();
            collectedTable.SetNamespace($"{@namespace}.{enumName}");
            var enumValues = enumDeclaration.ExtractEnumValues();
            foreach (var value in enumValues)
            {
                collectedTable.AddColumnValue(value);
            }

            // An enum with no members yields false, so the table is discarded even though its
            // namespace was already set.
            return enumValues.Any();
        }
        else
        {
            if (type.TypeKind != TypeKind.Enum)
            {
                return false;
            }

            var enumName = type.Name;
            var @namespace = type.ContainingNamespace.ToDisplayString();
            collectedTable.SetNamespace($"{@namespace}.{enumName}");
            var enumValues = type.ExtractEnumValuesFromMetadata();
            foreach (var value in enumValues)
            {
                collectedTable.AddColumnValue(value);
            }

            return enumValues.Any();
        }
    }

    /// <summary>
    /// Reads the database attribute's scheme into the name, path, conversion flags and options of
    /// the result; a blank scheme leaves everything untouched, including the defaults below.
    /// </summary>
    private void CollectDatabaseCreateAttribute(AttributeData attribute)
    {
        var scheme = attribute.CollectSchemeAttribute();

        if (string.IsNullOrWhiteSpace(scheme))
        {
            return;
        }

        var sets = Scheme.Parse(scheme);
        // Defaults that stand unless the initializing segment supplies a non-blank name or value.
        database.DatabaseName = "Database";
        database.DatabasePath = "data";
        var initDatabase = false;
        var fromConversionSet = new HashSet<FromConversionTypes>();
        var toConversionSet = new HashSet<ToConversionTypes>();
        var databaseOptionsSet = new HashSet<DatabaseOptions>();

        foreach (var setParse in sets)
        {
            foreach (var segmentParse in setParse.Segments)
            {
                // Only the first segment whose first left item has no prefix initializes the
                // database; every later segment, and every prefixed one, is skipped.
                if (initDatabase || !string.IsNullOrWhiteSpace(segmentParse.Left[0].Prefix))
                {
                    continue;
                }

                initDatabase = true;
                if (!string.IsNullOrWhiteSpace(segmentParse.Left[0].Name))
                {
                    database.DatabaseName = segmentParse.Left[0].Name;
                }

                if (!string.IsNullOrWhiteSpace(segmentParse.Left[0].Value))
                {
                    database.DatabasePath = segmentParse.Left[0].Value;
                }

                foreach (var valueParse in segmentParse.Right)
                {
                    if (valueParse is null || string.IsNullOrWhiteSpace(valueParse.Name))
                    {
                        continue;
                    }

                    // A prefixed value names a single flag: prefix "to" with a name that parses to
                    // a ToConversionTypes member adds that member. Names parsing to None and
                    // unknown prefixes are ignored, and prefixes compare case-sensitively.
                    if (!string.IsNullOrWhiteSpace(valueParse.Prefix))
                    {
                        switch (valueParse.Prefix)
                        {
                            case "to":
                                var toConversion = valueParse.Name.StringToFlag<ToConversionTypes>();
                                if (toConversion == ToConversionTypes.None)
                                {
                                    // This continue belongs to the enclosing foreach, moving on to
                                    // the next value rather than just leaving the switch.
                                    continue;
                                }

                                toConversionSet.Add(toConversion);
                                break;
                            case "from":
                                var fromConversion = valueParse.Name.StringToFlag<FromConversionTypes>();
                                if (fromConversion == FromConversionTypes.None)
                                {
                                    continue;
                                }

                                fromConversionSet.Add(fromConversion);
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {

                        // A bare "to" or "from", in any casing, turns on the CHAR, String and
                        // Varchar conversions at once.
                        if (valueParse.Name.ToLower() == "to")
                        {
                            toConversionSet.Add(ToConversionTypes.CHAR | ToConversionTypes.String | ToConversionTypes.Varchar);
                        }
                        else if (valueParse.Name.ToLower() == "from")
                        {
                            fromConversionSet.Add(FromConversionTypes.CHAR | FromConversionTypes.String | FromConversionTypes.Varchar);
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(valueParse.Name))
                            {
                                continue;
                            }

                            // Any other bare name is tried as a DatabaseOptions flag and dropped
                            // when it parses to None.
                            var option = valueParse.Name.StringToFlag<DatabaseOptions>();
                            if (option != DatabaseOptions.None)
                            {
                                databaseOptionsSet.Add(option);
                            }

                        }
                    }

                }

            }
        }

        // The collected flags are ORed together, and with none collected the conversions are None.
        // For example, a bare "to" plus a prefixed to-flag gives CHAR|String|Varchar plus that
        // flag.
        if (toConversionSet.Any())
        {
            database.ToConversions = ToConversionTypes.None;
            foreach (var conversion in toConversionSet)
            {
                database.ToConversions |= conversion;
            }
        }
        else
        {
            database.ToConversions = ToConversionTypes.None;
        }

        if (fromConversionSet.Any())
        {
            database.FromConversions = FromConversionTypes.None;
            foreach (var conversion in fromConversionSet)
            {
                database.FromConversions |= conversion;
            }
        }
        else
        {
            database.FromConversions = FromConversionTypes.None;
        }

        // Unlike the conversions, options fall back to DatabaseOptions.Default rather than None
        // when no option was given.
        if (databaseOptionsSet.Any())
        {
            database.Options = DatabaseOptions.None;
            foreach (var option in databaseOptionsSet)
            {
                database.Options |= option;
            }
        }
        else
        {
            database.Options = DatabaseOptions.Default;
        }
    }

    private List<SegmentParse> GetSegments(AttributeData attribute, Dictionary<string, string> rawTemplates)
    {
        return [];
    }
    private bool CompareStringsWithoutAnySpacesOrNewlines(string rawInput1, string rawInput2, bool ignore)
    {

        return true;
    }
    /// <summary>
    /// Returns the parsed sets of an attribute's scheme, or an empty list for a blank scheme. A
    /// scheme without special characters is treated as a template key and replaced by its template
    /// when the key exists; otherwise it is kept as written. The resolved text is recorded as
    /// RawScheme.
    /// </summary>
    private List<SetParse> GetSets(AttributeData attribute, Dictionary<string, string> rawTemplates)
    {
        var scheme = attribute.CollectSchemeAttribute();

        if (string.IsNullOrWhiteSpace(scheme))
        {
            return [];
        }

        var resolvedScheme = scheme.HasSpecialCharacters() ? scheme : rawTemplates.GetValueOrDefault(scheme, scheme);
        if (database is not null)
        {
            database.RawScheme = resolvedScheme;
        }

        var sets = Scheme.Parse(resolvedScheme);
        return sets;
    }
    private void CollectAppsCreateAttribute(AttributeData attribute)
    {
        _ = GetSets(attribute, AppStatics.AppTemplates);
    }
    /// <summary>
    /// Turns each segment of a tables attribute into a table. Nothing is added when no sets are
    /// parsed or when the first set's values are not of table type, and in that case later sets are
    /// not examined either.
    /// </summary>
    private void CollectTablesCreateAttribute(AttributeData attribute)
    {

        var sets = GetSets(attribute, DatabaseStatics.DatabaseTemplates);

        if (!sets.Any())
        {
            return;
        }

        if (!sets[0].ValueParserIsTableType())
        {
            return;
        }

        var segments = new List<SegmentParse>();
        foreach (var set in sets)
        {
            // Segments from all sets are flattened into one list, skipping null entries.
            segments.AddRange([.. set.Segments.Where(x => x != null)]);
        }

        foreach (var segment in segments)
        {
            if (!segment.Left.Any())
            {
                continue;
            }

            // The first left item's name selects the method, which is passed as both method
            // arguments of TableCollect; TableCollect derives the table type itself.
            var method = segment.Left[0].Name.GetValueOrDefaultMethod();
            var table = new TableCollect(segment, method, method);
            switch (table.TableType)
            {
                // Enum and Type tables need a left value naming the enum. A blank value, an
                // unresolved or non-enum type, or an empty enum skips the table, since continue
                // here moves to the next segment and the Add below is never reached.
                case TableType.Enum:
                case TableType.Type:
                    if (string.IsNullOrWhiteSpace(segment.Left[0].Value))
                    {
                        continue;
                    }

                    if (!CollectEnumTableTypeThroughNamespaceName(table, segment.Left[0].Value))
                    {
                        continue;
                    }

                    break;

                // Tables of any other type are added without further checks.
                default:

                    break;

            }
            database.TablesCollected.Add(table);
        }
    }
    /// <summary>
    /// Looks for a companion type named as the class plus the origin's enum name, in the class's
    /// namespace: class Shop in namespace App with origin Context is looked up as App.ShopContext.
    /// When found, its methods that pass GetValidMethods are appended with that origin; when
    /// absent, nothing happens.
    /// </summary>
    private void CollectMethodFromOrigin(MethodOrigin origin)
    {
        var suffix = origin.ToString();
        var companionType = compilation.GetTypeByMetadataName($"{database.Namespace}.{classSymbol.Name}{suffix}");

        if (companionType is not null)
        {
            database.MethodsCollected.AddRange(companionType.GetValidMethods(origin));
        }
    }
    /// <summary>
    /// Context companions are collected before Partial ones, which fixes their order in
    /// MethodsCollected.
    /// </summary>
    private void CollectMethods()
    {
        CollectMethodFromOrigin(MethodOrigin.Context);
        CollectMethodFromOrigin(MethodOrigin.Partial);
    }
    /// <summary>
    /// Walks attributes in the order GetAttributes returns them. Only the first database attribute
    /// is parsed, and tables attributes count only after it, so one appearing earlier is ignored,
    /// as is a second database attribute. Companion methods are collected only when a database
    /// attribute was found.
    /// </summary>
    private void CollectDatabaseAttributes()
    {
        var foundDatabase = false;
        foreach (var attribute in classSymbol.GetAttributes())
        {

            if (attribute.AttributeClass is not null && !foundDatabase && attribute.AttributeClass.Name == attributeNameDatabase)
            {
                CollectDatabaseCreateAttribute(attribute);
                foundDatabase = true;
            }
            else if (foundDatabase)
            {
                if (attribute.AttributeClass?.Name == attributeNameTables)
                {
                    CollectTablesCreateAttribute(attribute);
                }
            }
        }

        if (foundDatabase)
        {
            CollectMethods();
        }
    }
    /// <summary>
    /// Runs the whole collection and returns the shared result; without a database attribute only
    /// the name and namespace from the constructor are filled in.
    /// </summary>
    public DatabaseCollect Collect()
    {
        CollectDatabaseAttributes();
        return database;
    }
}
