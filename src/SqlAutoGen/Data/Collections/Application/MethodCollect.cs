using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Application;
using SqlAutoGen.Datatypes.Enums;
using SqlAutoGen.Extensions.EnumExtensions;
using SqlAutoGen.Extensions.TypeExtensions;

namespace SqlAutoGen.Data.Collections.Application;

/// <summary>
/// A method found on a program, context or partial class, before validation.
/// </summary>
public class MethodCollect(string accessibility, string @namespace, string name, string parameter, string returnType, bool isAsync, bool isStatic, MethodOrigin origin)
{
    /// <summary>
    /// Checked in this order, so "Runner" is found before "Run".
    /// </summary>
    private static readonly MethodPrefixType[] Prefixes = [MethodPrefixType.Command, MethodPrefixType.Insert, MethodPrefixType.Runner, MethodPrefixType.Run];

    public List<string> ParametersList { get; set; } = [];

    /// <summary>
    /// Property accessors and operators are not valid. A known prefix or suffix (Command, Insert,
    /// Runner, Run) is cut from the name and kept as MethodPrefix; otherwise the method is a GET.
    /// </summary>
    public bool IsValid(out MethodTemplate methodTemplate)
    {
        methodTemplate = new MethodTemplate
        {
            Name = name,
            Namespace = @namespace,
            Accessibility = accessibility,
            Parameters = parameter,
            Return = returnType,
            UseAsync = isAsync,
            AsyncTypes = isAsync ? AsyncTypes.Async : AsyncTypes.None,
            IsStatic = isStatic,
            MethodOrigin = origin,
            MethodPrefix = MethodPrefixType.GET,
            ParameterTypes = [.. ParametersList.Select(p => new ParameterTemplate(p.StringToEnum(ParameterType.Unknown), p, ParameterDataType.Primitive, TypeCollectionType.None))]
        };

        if (string.IsNullOrWhiteSpace(name) || name.StartsWith("get_") || name.StartsWith("set_") || name.StartsWith("op_"))
        {
            return false;
        }

        var cleaned = name;
        foreach (var prefix in Prefixes)
        {
            if (prefix.IsPrefixed(name, out var prefixCleaned))
            {
                methodTemplate.MethodPrefix = prefix;
                cleaned = prefixCleaned;
                break;
            }
        }

        methodTemplate.SetCleanNames(cleaned);
        return true;
    }
}
