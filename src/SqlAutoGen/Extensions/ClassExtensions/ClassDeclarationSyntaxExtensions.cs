/*
 * Syntax and symbol helpers for generator input: a partial-class check, and method collectors that
 * filter a type's members with a predicate and turn each match into a MethodCollect. The public
 * collectors differ only in their predicate, and each excludes constructors and static
 * constructors, which Roslyn names .ctor and .cctor.
 */
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.CSharp;
using System;
using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Collections.Application;
using SqlAutoGen.Data.Enums;
using Microsoft.CodeAnalysis;

namespace SqlAutoGen.Extensions.ClassExtensions;
public static class ClassDeclarationSyntaxExtensions
{
    public static bool IsPartialClass(this ClassDeclarationSyntax classDeclarationSyntax)
    {
        // A null declaration counts as not partial.
        return classDeclarationSyntax is not null && classDeclarationSyntax.Modifiers.Any(modifier => modifier.IsKind(SyntaxKind.PartialKeyword));
    }
    /// <summary>
    /// Builds one MethodCollect per method member the predicate accepts, in GetMembers order,
    /// stamping each with the given origin.
    /// </summary>
    private static List<MethodCollect> GetValidMethods(this INamedTypeSymbol classSymbol, Func<IMethodSymbol, bool> predicate, MethodOrigin origin = default)
    {
        return
            classSymbol.GetMembers()
            .OfType<IMethodSymbol>()
               .Where(predicate).Select(m =>
                {
                   
                    var accessibility = m.DeclaredAccessibility.ToString();
                    var @namespace = m.ContainingNamespace.ToDisplayString();
                    var name = m.Name;
                    // The single-parameter slot holds the first parameter's type only for one- or
                    // two-parameter methods and is empty otherwise, while ParametersList always
                    // lists every parameter type.
                    var parameter = m.Parameters.Length is 1 or 2 ? m.Parameters[0].Type.ToString() : string.Empty;
                    var returnType = m.ReturnType.ToDisplayString();
                    var isAsync = m.IsAsync;
                    var isStatic = m.IsStatic;
                    var result = new MethodCollect(accessibility, @namespace, name, parameter, returnType, isAsync, isStatic, origin);
                    result.ParametersList = [];
                    foreach (var parameterSymbol in m.Parameters)
                    {
                        result.ParametersList.Add(parameterSymbol.Type.ToString());
                    }
                    return result;
                })
            .ToList();
    }
    /// <summary>
    /// Keeps static methods with at most two parameters whose accessibility is private or not
    /// applicable; internal, protected and public methods are excluded.
    /// </summary>
    public static List<MethodCollect> GetValidStaticPrivateMethods(this INamedTypeSymbol classSymbol, MethodOrigin origin = default)
    {
        return classSymbol.GetValidMethods(bool (m) => m.Parameters.Length <= 2
            && m.Name != ".ctor"
            && m.Name != ".cctor"
            && m is { IsStatic: true } && (m.DeclaredAccessibility == Accessibility.NotApplicable || m.DeclaredAccessibility == Accessibility.Private), origin);
    }
    public static List<MethodCollect> GetValidMethods(this INamedTypeSymbol classSymbol, MethodOrigin origin = default)
    {
        return classSymbol.GetValidMethods(bool (m) => m.Parameters.Length <= 2
            && m.Name != ".ctor"
            && m.Name != ".cctor", origin);
    }
    /// <summary>
    /// Keeps only parameterless methods, whatever their accessibility or staticness.
    /// </summary>
    public static List<MethodCollect> GetValidContextMethods(this INamedTypeSymbol classSymbol, MethodOrigin origin = default)
    {
        return classSymbol.GetValidMethods(bool (m) => m.Parameters.Length == 0
            && m.Name != ".ctor"
            && m.Name != ".cctor", origin);
    }
}
