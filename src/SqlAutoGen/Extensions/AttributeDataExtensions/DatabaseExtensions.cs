/*
 * Reads the scheme text from a generator attribute, with a private helper that turns an attribute
 * argument into a string array.
 */
using Microsoft.CodeAnalysis;
using System;
using System.Linq;

namespace SqlAutoGen.Extensions.AttributeDataExtensions;
public static class DatabaseExtensions
{
    /// <summary>
    /// Array arguments yield their elements as strings with blank ones dropped. A string argument
    /// is split on commas, dropping empty pieces without trimming, so "a,,b" gives a and b.
    /// Anything else gives an empty array.
    /// </summary>
    private static string[] ExtractArrayValues(this TypedConstant typedConstant)
    {
        return typedConstant.Kind == TypedConstantKind.Array
            ? typedConstant.Values.Select(val => (val.Value?.ToString() ?? string.Empty)).
            Where(item => !string.IsNullOrWhiteSpace(item)).ToArray()
            : typedConstant.Kind == TypedConstantKind.Primitive
            && (typedConstant.Value is string value)
            && !string.IsNullOrWhiteSpace(value)
            ? value.Split(',', StringSplitOptions.RemoveEmptyEntries)
            : [];
    }
    public static string CollectSchemeAttribute(this AttributeData databaseCreateAttribute)
    {
        if (databaseCreateAttribute is null)
        {
            throw new ArgumentNullException(nameof(databaseCreateAttribute));
        }

        var scheme = string.Empty;
        // A named Scheme argument is read first, but the first constructor argument, when present,
        // overrides it and becomes empty if it is not a string.
        foreach (var ( key, value ) in databaseCreateAttribute.NamedArguments)
        {
            if (key == "Scheme")
            {
                scheme = value.Value as string ?? string.Empty;
            }
        }

        if (databaseCreateAttribute.ConstructorArguments.Length > 0)
        {
            scheme = databaseCreateAttribute.ConstructorArguments[0].Value as string ?? string.Empty;
        }

        return scheme;
    }
}
