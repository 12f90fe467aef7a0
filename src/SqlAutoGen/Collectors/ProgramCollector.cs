/*
 * Gathers, from a class carrying a program attribute, the program description: name, address,
 * port, option flags, declared services and candidate methods. Collect parses the first matching
 * attribute's scheme segment by segment, dispatching on the prefix of each segment's first left
 * item. It then gathers the class's own static private methods plus those of a nested IModel type.
 * Every step writes into the one ProgramCollect the collector owns.
 */
using Microsoft.CodeAnalysis;
using SqlAutoGen.Data.Collections.Application;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Extensions.AttributeDataExtensions;
using SqlAutoGen.Extensions.ClassExtensions;
using SqlAutoGen.Extensions.EnumExtensions;
using SqlAutoGen.Parser;
using System.Collections.Generic;
using System.Linq;

namespace SqlAutoGen.Collectors;
public class ProgramCollector
{
    private readonly INamedTypeSymbol classSymbol;
    private const string programCreateAttributeName = "ProgramCreateAttribute";

    private readonly ProgramCollect program = new();

    public ProgramCollector(INamedTypeSymbol classSymbol)
    {
        this.classSymbol = classSymbol;
        var @namespace = this.classSymbol.ContainingNamespace.ToDisplayString();
        program.Namespace = @namespace;
    }
    public ProgramCollect Collect()
    {
        CollectProgram();
        PostCollect();
        return program;
    }
    /// <summary>
    /// Parses the scheme of the program attribute; a blank scheme leaves the result unchanged,
    /// including Type and Port.
    /// </summary>
    private void CollectProgramCreateAttribute(AttributeData attribute)
    {
        var scheme = attribute.CollectSchemeAttribute();

        if (string.IsNullOrWhiteSpace(scheme))
        {
            return;
        }

        var sets = Scheme.Parse(scheme);

        var programName = string.Empty;
        var ipAddress = string.Empty;
        var port = 0;
        var options = ProgramOptions.None;
        var optionSet = new HashSet<ProgramOptions>();
        var ipFound = false;
        var programNameFound = false;

        foreach (var setParse in sets)
        {
            foreach (var segmentParse in setParse.Segments)
            {
                var saveService = false;
                if (segmentParse.Left.Any())
                {
                    // A null prefix matches none of the cases, not even the empty-string one, so
                    // the segment is ignored.
                    switch (segmentParse.Left[0].Prefix)
                    {
                        case "ip":
                            // Only the first ip segment counts: its name is the address and its
                            // value the port, so a value of 5000 gives port 5000. A non-numeric
                            // value leaves the port at 0.
                            if (!ipFound)
                            {
                                ipAddress = segmentParse.Left[0].Name;
                                if (int.TryParse(segmentParse.Left[0].Value, out var parsedPort))
                                {
                                    port = parsedPort;
                                }

                                ipFound = true;
                            }

                            break;
                        case "db":
                            // db and api segments are tagged with their service kind here and
                            // registered below.
                            segmentParse.Left[0].AddOptions(ValueOptions.DatabaseService);
                            saveService = true;
                            break;
                        case "api":
                            segmentParse.Left[0].AddOptions(ValueOptions.ApiService);
                            saveService = true;
                            break;
                        case "app":
                        case "wpf":
                        case "console":
                        // The first application segment with a non-blank name supplies the program
                        // name, and its right-hand values become option flags; names that parse to
                        // None also join the set but add nothing when ORed.
                        case "":
                            if (!programNameFound && !string.IsNullOrWhiteSpace(segmentParse.Left[0].Name))
                            {
                                programNameFound = true;
                                programName = segmentParse.Left[0].Name;
                                foreach (var valueParse in segmentParse.Right)
                                {

                                    if (valueParse is not null)
                                    {
                                        var option = valueParse.Name.StringToFlag<ProgramOptions>();
                                        optionSet.Add(option);

                                    }
                                }

                            }

                            break;
                        default:
                            break;
                    }
                    if (saveService)
                    {
                        // The item's prefix is overwritten with its lowercased name before
                        // registration, so the parsed segment itself is changed.
                        segmentParse.Left[0].Prefix = segmentParse.Left[0].Name.ToLower();
                        program.AddService(segmentParse.Left[0]);
                    }
                }
            }

        }
        // When no options were found, program.Option is left as it was.
        if (optionSet.Any())
        {
            foreach (var option in optionSet)
            {
                options |= option;
            }

            program.Option = options;
        }

        if (!string.IsNullOrWhiteSpace(programName))
        {
            program.Name = programName;
        }

        if (!string.IsNullOrWhiteSpace(ipAddress))
        {
            program.Ip = ipAddress;
        }
        // Type and Port are always written once a scheme was parsed, so Port becomes 0 when no ip
        // segment set it.
        program.Type = ProgramType.Program;
        program.Port = port;

    }

    private void CollectProgram()
    {
        if (classSymbol is null)
        {
            return;
        }

        var foundProgram = false;
        foreach (var attribute in classSymbol.GetAttributes())
        {

            // Only the first program attribute is processed.
            if (!foundProgram && attribute.AttributeClass?.Name == programCreateAttributeName)
            {
                CollectProgramCreateAttribute(attribute);
                foundProgram = true;
            }

        }

        if (!foundProgram)
        {
            return;
        }

        // Methods are gathered only when the program attribute was found. The class's static
        // private methods come first with the default origin, then every method of a nested type
        // named after MethodOrigin.IModel, tagged with that origin.
        program.Methods.AddRange(classSymbol.GetValidStaticPrivateMethods());
        foreach (var nestedType in classSymbol.GetTypeMembers())
        {
            if (nestedType.Name == MethodOrigin.IModel.ToString())
            {
                program.Methods.AddRange(nestedType.GetValidMethods(MethodOrigin.IModel));
            }

        }
    }
    private void PostCollect()
    {

    }
}
