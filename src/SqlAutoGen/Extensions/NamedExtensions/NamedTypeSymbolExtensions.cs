using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.Text;
using SqlAutoGen.Parser;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SqlAutoGen.Extensions.NamedExtensions
{
    public static class NamedTypeSymbolExtensions
    {
        // <summary>
        // Utility Function. For extensions - Searches the compilation for a type by its full path.
        // </summary>
        public static INamedTypeSymbol CollectNamedType(this Compilation compilation, string fullPath)
        {
            // The text after the last dot is the type name and the rest is the namespace, so
            // "A.B.Color" becomes namespace "A.B" and type "Color". Nested types cannot be reached
            // this way.
            int lastDotIndex = fullPath.LastIndexOf('.');

            // A name with no dot returns null, so enums in the global namespace are never found.
            if (lastDotIndex == -1)
            {
                return null;
            }

            string namespacePath = fullPath.Substring(0, lastDotIndex);
            string typeName = fullPath.Substring(lastDotIndex + 1);

            // search the local project
            INamedTypeSymbol namedTypeSymbol = compilation.SearchInCompilation(namespacePath, typeName);
            // The local compilation is searched before any reference, so an enum declared in this
            // project wins over one with the same full name in a referenced assembly.
            if (namedTypeSymbol != null)
            {
                return namedTypeSymbol;
            }

            // Search all referenced assemblies
            foreach (MetadataReference reference in compilation.References)
            {
                // References that do not resolve to an assembly symbol, such as modules, are
                // skipped.
                if (compilation.GetAssemblyOrModuleSymbol(reference) is IAssemblySymbol assemblySymbol)
                {
                    namedTypeSymbol = assemblySymbol.SearchInAssembly(namespacePath, typeName);
                    if (namedTypeSymbol != null)
                    {
                        return namedTypeSymbol;
                    }
                }
            }

            return null;
        }

        // Utility Func for CollectNamedType
        private static INamedTypeSymbol SearchInCompilation(this Compilation compilation, string namespaceName, string typeName)
        {
            INamespaceSymbol namespaceSymbol = compilation.GlobalNamespace.GetNamespaceSymbol(namespaceName);
            if (namespaceSymbol == null)
            {
                return null;
            }

            ImmutableArray<INamedTypeSymbol> namedTypes = namespaceSymbol.GetTypeMembers(typeName);

            foreach (var namedType in namedTypes)
            {
                // Only enums are returned. A class or struct with the requested name counts as not
                // found.
                if (namedType.TypeKind == TypeKind.Enum && namedType.ContainingNamespace.ToDisplayString() == namespaceName)
                {
                    return namedType;
                }
            }

            return null;
        }

        // Utility Func for CollectNamedType
        private static INamedTypeSymbol SearchInAssembly(this IAssemblySymbol assemblySymbol, string namespaceName, string typeName)
        {
            INamespaceSymbol? namespaceSymbol = assemblySymbol.GlobalNamespace.GetNamespaceSymbol(namespaceName);
            if (namespaceSymbol == null)
            {
                return null; // Namespace not found
            }

            ImmutableArray<INamedTypeSymbol> namedTypes = namespaceSymbol.GetTypeMembers(typeName);

            foreach (var namedType in namedTypes)
            {
                if (namedType.TypeKind == TypeKind.Enum && namedType.ContainingNamespace.ToDisplayString() == namespaceName)
                {
                    return namedType;
                }
            }

            return null; // Type not found
        }

        // Utility Func for CollectNamedType
        private static INamespaceSymbol GetNamespaceSymbol(this INamespaceSymbol globalNamespace, string namespaceName)
        {
            // The namespace is walked one segment at a time from the global namespace. An empty
            // namespace name splits to a single empty segment, which matches nothing, so the
            // result is null.
            string[] namespaceParts = namespaceName.Split('.');
            INamespaceSymbol? currentNamespace = globalNamespace;

            foreach (string? part in namespaceParts)
            {
                currentNamespace = currentNamespace.GetNamespaceMembers().FirstOrDefault(n => n.Name == part);
                if (currentNamespace == null)
                {
                    return null; // Namespace not found
                }
            }

            return currentNamespace;
        }

        // <summary>
        // Utility Function. Returns the Full Namespace path of the given NamespaceSymbol.
        // </summary>
        public static string GetFullNamespace(this INamespaceSymbol namespaceSymbol)
        {
            // Both null and the global namespace give an empty string, which also stops the
            // recursion.
            if (namespaceSymbol == null || namespaceSymbol.IsGlobalNamespace)
            {
                return string.Empty;
            }

            string parentNamespace = namespaceSymbol.ContainingNamespace.GetFullNamespace();
            // A top-level namespace has an empty parent, so it returns just its own name with no
            // leading dot.
            if (!string.IsNullOrEmpty(parentNamespace))
            {
                return parentNamespace + "." + namespaceSymbol.Name;
            }

            return namespaceSymbol.Name;
        }

        // <summary>
        // Utility Function. Takes the SyntaxNode and extracts the summary of the leading trivia.
        // </summary>
        public static List<string> GetSummary(this SyntaxNode member)
        {
            if (member == null)
            {
                return InitiateFallback(member);
            }

            var summaries = new List<string>();

            // Only the first summary block in the leading trivia is taken. Singleline lets the
            // lazy group run across line breaks.
            Match summaryMatch = Regex.Match(
                member.GetLeadingTrivia().ToString(),
                @"/// <summary>\s*(.*?)\s*</summary>",
                RegexOptions.Singleline);

            if (summaryMatch.Success)
            {
                string rawSummary = summaryMatch.Groups[1].Value.Trim();
                // Each later line of the captured text still starts with "///". Adding one in
                // front of the first line lets Split cut the text into one piece per line, so
                // "A\n/// B" gives ["A", "B"].
                string[] summaryParts = ("///" + rawSummary).Split("///");

                foreach (string part in summaryParts)
                {
                    string trimmed = part.Trim();
                    if (!string.IsNullOrWhiteSpace(trimmed))
                    {
                        summaries.Add(trimmed);
                    }
                }

                // If the summary is present but empty, this falls through to the comment fallback
                // instead of returning an empty list.
                if (summaries.Any())
                {
                    return summaries;
                }
            }

            return InitiateFallback(member);
        }

        // <summary>
        // Utility Function.
        // Used by GetDescription on EnumMemberDeclarationSyntax.
        // </summary>
        private static List<string> GetEnumMemberSummary(this EnumMemberDeclarationSyntax member)
        {
            if (member == null)
            {
                return new List<string>();
            }

            var summary = new List<string>();
            var comment = member.GetTrailingTrivia();

            foreach (SyntaxTrivia trivia in comment)
            {
                if (trivia.IsKind(SyntaxKind.SingleLineCommentTrivia))
                {
                    // Extract the comment content after the `//`
                    string commentText = trivia.ToString()
                                               .Substring(2)
                                               .Trim();

                    summary.Add(commentText);
                    break;
                }
            }

            // When a trailing // comment exists, the list that is returned is empty. That
            // description is then picked up later in GetDescription by GetTrailingComment.
            if (summary.Count > 0)
            {
                return new List<string>(); // Exit early if comment is found
            }

            // Handle documentation comment (trivia before the member)
            string docCommentSummary = ExtractSummaryFromTrivia(member.GetLeadingTrivia());
            if (!string.IsNullOrEmpty(docCommentSummary))
            {
                summary.Add(docCommentSummary);
            }

            return summary;
        }

        // <summary>
        // Utility Function. Extracts the Enum Value From a INamedTypeSymbol.
        // </summary>
        public static List<ValueParse> ExtractEnumValuesFromMetadata(this INamedTypeSymbol enumType, int startIndex = -1)
        {
            var values = new List<ValueParse>();
            var usedValues = new HashSet<int>();

            var memberList = enumType.GetMembers()
                                     .OfType<IFieldSymbol>()
                                     .Where(f => f.HasConstantValue);

            foreach (var member in memberList)
            {
                string name = member.Name;
                // The constant is boxed as the enum's underlying type, such as byte or long, so it
                // is converted rather than unboxed.
                int value = Convert.ToInt32(member.ConstantValue);

                usedValues.Add(value);

                // Every member read from metadata has its value, so each is marked as defined.
                values.Add(new ValueParse(value.ToString(), name, GetDescription(member), 0));
            }

            // If no startIndex is given, gap filling starts one past the largest value in use.
            // With no members the sequence starts at 1, because the empty set defaults to 0.
            int nextValue = startIndex >= 0 ? startIndex : (usedValues.DefaultIfEmpty(0).Max() + 1);

            // Fill in the gaps for values without an explicit definition
            foreach (var value in values.Where(p => p.Options[0] == -1))
            {
                // Skip any number already taken so that no two members share a value.
                while (usedValues.Contains(nextValue))
                {
                    nextValue++;
                }

                value.Prefix = nextValue.ToString();
                value.AddOptions(0); // Mark as explicitly defined
                usedValues.Add(nextValue);
                nextValue++;
            }

            return values;
        }

        private static string GetDescription(IFieldSymbol field)
        {
            string description;

            // Only the first declaration is used. Members read from metadata have none, so only
            // the XML summary and the attribute steps can produce text for them.
            SyntaxReference? declaringSyntaxReference = field.DeclaringSyntaxReferences.FirstOrDefault();

            if (declaringSyntaxReference is null)
            {
                return GetDescriptionAll(field);
            }

            // A declaration that is not an enum member node falls back to the symbol-based
            // lookups.
            if (declaringSyntaxReference.GetSyntax() is not EnumMemberDeclarationSyntax syntaxNode)
            {
                return GetDescriptionAll(field);
            }
            description = GetDescription(syntaxNode);

            if (string.IsNullOrWhiteSpace(description))
            {
                return GetDescriptionAll(field);
            }

            return description;
        }

        /// <summary>
        /// Sources are tried in order: trailing comment, nearest leading comment, compiled XML
        /// summary, then the Description attribute. The first non-empty one wins.
        /// </summary>
        private static string GetDescriptionAll(IFieldSymbol field)
        {
            // 1. Try to get the trailing comment
            string description = GetTrailingComment(field);
            if (!string.IsNullOrEmpty(description))
            {
                return description;
            }

            // 2. Try to get the leading doc comment
            description = GetLeadingComment(field);
            if (!string.IsNullOrEmpty(description))
            {
                return description;
            }

            // 3. Try to get from XML-style summary comment
            description = GetXmlSummary(field);
            if (!string.IsNullOrEmpty(description))
            {
                return description;
            }

            // 4. Try to get the attribute description
            description = GetDescriptionAttribute(field);
            if (!string.IsNullOrEmpty(description))
            {
                return description;
            }

            return string.Empty;
        }

        private static string GetTrailingComment(EnumMemberDeclarationSyntax syntaxNode)
        {
            if (syntaxNode is null)
            {
                return string.Empty;
            }

            // Find the last token of the enum member declaration, or the comma that follows it
            SyntaxToken lastToken = syntaxNode.GetLastToken();
            if (lastToken.GetNextToken().IsKind(SyntaxKind.CommaToken))
            {
                lastToken = lastToken.GetNextToken();
            }

            // Check the trailing trivia of the last token, so a comment after the comma is seen
            SyntaxTriviaList trailingTrivia = lastToken.TrailingTrivia;

            foreach (SyntaxTrivia trivia in trailingTrivia)
            {
                if (trivia.IsKind(SyntaxKind.SingleLineCommentTrivia) || trivia.IsKind(SyntaxKind.MultiLineCommentTrivia))
                {
                    // TrimStart removes the comment opener, so "// Red" gives "Red".
                    return trivia.ToString().TrimStart('/', '*', ' ').Trim();
                }

                // Check for XML doc comments as well
                if (trivia.IsKind(SyntaxKind.SingleLineDocumentationCommentTrivia))
                {
                    if (trivia.GetStructure() is DocumentationCommentTriviaSyntax docComment)
                    {
                        // Only the plain text tokens of the doc comment are kept, joined with
                        // single spaces, so XML elements inside it are dropped.
                        var commentText = docComment.Content
                            .OfType<XmlTextSyntax>()
                            .SelectMany(t => t.TextTokens)
                            .Select(t => t.Text.Trim());

                        return string.Join(" ", commentText).Trim();
                    }
                }
            }

            return string.Empty; // Return empty if no trailing comment is found
        }

        private static string GetTrailingComment(IFieldSymbol field)
        {
            SyntaxReference? declaringSyntaxReference = field.DeclaringSyntaxReferences.FirstOrDefault();

            if (declaringSyntaxReference is null)
            {
                return string.Empty;
            }

            return GetTrailingComment(declaringSyntaxReference.GetSyntax() as EnumMemberDeclarationSyntax);
        }

        private static string GetLeadingComment(EnumMemberDeclarationSyntax syntaxNode)
        {
            if (syntaxNode is null)
            {
                return string.Empty;
            }

            // Find the first token of the enum member declaration
            SyntaxToken firstToken = syntaxNode.GetFirstToken();

            // Check the leading trivia of the first token
            SyntaxTriviaList leadingTrivia = firstToken.LeadingTrivia;

            // The trivia is walked backwards so that the comment closest to the member is chosen.
            foreach (SyntaxTrivia trivia in leadingTrivia.Reverse())
            {
                if (trivia.IsKind(SyntaxKind.SingleLineCommentTrivia) || trivia.IsKind(SyntaxKind.MultiLineCommentTrivia))
                {
                    return trivia.ToString().TrimStart('/', '*', ' ').Trim();
                }

                if (trivia.IsKind(SyntaxKind.SingleLineDocumentationCommentTrivia))
                {
                    if (trivia.GetStructure() is DocumentationCommentTriviaSyntax docComment)
                    {
                        var commentText = docComment.Content
                            .OfType<XmlTextSyntax>()
                            .SelectMany(t => t.TextTokens)
                            .Select(t => t.Text.Trim());

                        return string.Join(" ", commentText).Trim();
                    }
                }
                else if (!trivia.IsKind(SyntaxKind.WhitespaceTrivia) && !trivia.IsKind(SyntaxKind.EndOfLineTrivia))
                {
                    break; // Stop checking once a non-comment trivia is found
                }
            }

            return string.Empty; // Return empty if no leading comment is found
        }

        private static string GetLeadingComment(IFieldSymbol field)
        {
            SyntaxReference? declaringSyntaxReference = field.DeclaringSyntaxReferences.FirstOrDefault();

            if (declaringSyntaxReference is null)
            {
                return string.Empty;
            }

            return GetLeadingComment(declaringSyntaxReference.GetSyntax() as EnumMemberDeclarationSyntax);
        }

        private static string GetXmlSummary(IFieldSymbol field)
        {
            string? xml = field.GetDocumentationCommentXml();
            if (string.IsNullOrEmpty(xml))
            {
                return string.Empty;
            }

            try
            {
                // The XML comes from the compiler's documentation output. Text that fails to parse
                // is ignored and gives an empty description.
                var xDoc = XElement.Parse(xml);
                var summaryElement = xDoc.Element("summary");
                if (summaryElement != null)
                {
                    return summaryElement.Value.Trim();
                }
            }
            catch { }

            return string.Empty;
        }

        private static string GetDescriptionAttribute(IFieldSymbol field)
        {
            // The attribute is matched by its simple class name only, so any attribute class named
            // DescriptionAttribute in any namespace is accepted.
            var attribute = field.GetAttributes()
                .FirstOrDefault(a => a.AttributeClass?.Name == nameof(System.ComponentModel.DescriptionAttribute));

            if (attribute != null && attribute.ConstructorArguments.Length > 0)
            {
                // The first constructor argument is used. Named arguments are not read.
                return attribute.ConstructorArguments[0].Value?.ToString() ?? string.Empty;
            }

            return string.Empty;
        }

        // <summary>
        // Utility Function. Extracts the Enum Value From a EnumDeclarationSyntax.
        // </summary>
        public static List<ValueParse> ExtractEnumValues(this EnumDeclarationSyntax enumDeclaration, int startIndex = -1)
        {
            var values = new List<ValueParse>();
            foreach (EnumMemberDeclarationSyntax? member in enumDeclaration.Members)
            {
                var name = member.Identifier.Text;
                // -1 in both value and option marks a member with no explicit initializer. The loop
                // below fills these in.
                int value = -1;
                int option = -1;

                if (member.EqualsValue != null)
                {
                    value = (int)EvaluateExpression(member.EqualsValue.Value, enumDeclaration);
                    option = 0;
                }
                values.Add(new ValueParse(value.ToString(), name, GetDescription(member), option));
            }

            // An implicit member is the previous member's value plus one, as in C#; the first one
            // is 0, or startIndex. For example, A = 1, B, C = 0, D gives B = 2 and D = 1.
            int nextValue = (startIndex >= 0) ? startIndex : 0; // start at 0 unless reset

            // Loop through the values and plug the gaps
            foreach (ValueParse value in values)
            {
                // Options[0] holds the option passed to the constructor, so -1 here means the member
                // had no initializer.
                if (value.Options[0] == -1)
                {
                    value.Prefix = nextValue.ToString();
                    value.AddOptions(0);  // Mark as explicitly defined
                }

                nextValue = int.Parse(value.Prefix) + 1;
            }

            return values;
        }

        // <summary> Utility Function. Extracts the Enum Value From a expressions. </summary>
        private static object EvaluateExpression(ExpressionSyntax expression, EnumDeclarationSyntax enumDeclaration)
        {
            // Integer literals, hex ones too, members of the same enum, and the unary, shift,
            // bitwise and arithmetic operators on them are worked out. Any other expression is
            // parsed as a plain integer and throws FormatException.
            int Evaluate(ExpressionSyntax node) => (int)EvaluateExpression(node, enumDeclaration);
            int Member(string name)
            {
                var members = enumDeclaration.Members;
                var index = members.IndexOf(x => x.Identifier.Text == name);
                // A member without an initializer is the previous member plus one, the first one 0.
                return members[index].EqualsValue is { } equals ? Evaluate(equals.Value)
                    : index == 0 ? 0 : Member(members[index - 1].Identifier.Text) + 1;
            }

            return expression switch
            {
                LiteralExpressionSyntax literal => Convert.ToInt32(literal.Token.Value),
                ParenthesizedExpressionSyntax parenthesized => Evaluate(parenthesized.Expression),
                IdentifierNameSyntax identifier => Member(identifier.Identifier.Text),
                MemberAccessExpressionSyntax access => Member(access.Name.Identifier.Text),
                PrefixUnaryExpressionSyntax unary when unary.IsKind(SyntaxKind.UnaryMinusExpression) => -Evaluate(unary.Operand),
                PrefixUnaryExpressionSyntax unary when unary.IsKind(SyntaxKind.BitwiseNotExpression) => ~Evaluate(unary.Operand),
                BinaryExpressionSyntax binary => binary.Kind() switch
                {
                    SyntaxKind.LeftShiftExpression => Evaluate(binary.Left) << Evaluate(binary.Right),
                    SyntaxKind.RightShiftExpression => Evaluate(binary.Left) >> Evaluate(binary.Right),
                    SyntaxKind.BitwiseOrExpression => Evaluate(binary.Left) | Evaluate(binary.Right),
                    SyntaxKind.BitwiseAndExpression => Evaluate(binary.Left) & Evaluate(binary.Right),
                    SyntaxKind.ExclusiveOrExpression => Evaluate(binary.Left) ^ Evaluate(binary.Right),
                    SyntaxKind.AddExpression => Evaluate(binary.Left) + Evaluate(binary.Right),
                    SyntaxKind.SubtractExpression => Evaluate(binary.Left) - Evaluate(binary.Right),
                    SyntaxKind.MultiplyExpression => Evaluate(binary.Left) * Evaluate(binary.Right),
                    _ => int.Parse(expression.ToString())
                },
                _ => int.Parse(expression.ToString())
            };
        }

        private static string GetDescription(this EnumMemberDeclarationSyntax member)
        {
            // Extract the summary from the leading trivia, handling multi-line summaries
            var description = string.Join('\n', GetSummary(member));

            if (!string.IsNullOrWhiteSpace(description))
            {
                return description;
            }

            description = string.Join('\n', GetEnumMemberSummary(member));

            if (!string.IsNullOrWhiteSpace(description))
            {
                return description;
            }

            description = GetTrailingComment(member);

            if (!string.IsNullOrWhiteSpace(description))
            {
                return description;
            }

            description = GetLeadingComment(member);

            if (!string.IsNullOrWhiteSpace(description))
            {
                return description;
            }

            // Check for [Description] attribute
            // This section looks for any attributes attached to this enum member
            // and extracts the description from the [Description] attribute if found.
            description = GetAttributeValue(member, "Description");

            // Return the final description or an empty string if no description was found
            return description;
        }

        // <summary> Utility Function. Extracts the Enum Member Syntax Attribute's string value. </summary>
        private static string GetAttributeValue(EnumMemberDeclarationSyntax member, string attributeName)
        {
            var attribute = member?.AttributeLists
                    .SelectMany(al => al.Attributes)
                    .FirstOrDefault(a => a.Name.ToString() == attributeName);

            // The name is compared as source text, so "Description" matches but
            // "DescriptionAttribute" or a qualified name does not. The surrounding quotes are
            // stripped from the first argument.
            return attribute?.ArgumentList?.Arguments.FirstOrDefault()?.ToString().Trim('\"') ?? "";
        }

        // <summary> Utility Function. Extracts the Enum Value From a string. </summary>
        private static Dictionary<string, int> TryExtractValuesAsIntAndRawBits(List<string> foundValues, bool isFlag = false, bool reCreateValues = false)
        {
            var valuesDictionary = new Dictionary<string, int>();

            if (reCreateValues)
            {
                // When values are recreated, flag enums start at 1 and double for each member,
                // while plain enums count up from 0.
                int currentValue = isFlag ? 1 : 0;
                foreach (var value in foundValues)
                {
                    string name = value.Contains("=") ? value.Split('=')[0].Trim() : value.Trim();
                    // For flag enums, "All" is given a sequential number at first. That
                    // placeholder is overwritten below.
                    if (isFlag && !name.Equals("All"))
                    {
                        valuesDictionary[name] = currentValue;
                        currentValue <<= 1;  // Move to the next power of two for flags
                    }
                    else
                    {
                        // Assign sequentially for non-flag enums
                        valuesDictionary[name] = currentValue++;
                    }
                }

                if (isFlag)  // Automatically add "All" as a combination of all flags for [Flags] enums
                {
                    // "All" becomes the OR of every value, so ["A", "B", "All"] gives A = 1, B =
                    // 2, All = 3.
                    int allFlag = valuesDictionary.Values.Aggregate(0, (current, val) => current | val);  // Combine all flag bits
                    valuesDictionary["All"] = allFlag;
                }
            }
            else
            {
                foreach (var value in foundValues)
                {
                    if (value.Contains("="))
                    {
                        var parts = value.Split('=');
                        string name = parts[0].Trim();
                        var valueText = parts[1].Trim();

                        // Entries without "=" are skipped in this branch, so implicit members get
                        // no value.
                        if (int.TryParse(valueText, out int parsedValue))
                        {
                            valuesDictionary[name] = parsedValue;
                        }
                        else if (valueText.Contains("<<"))
                        {
                            // The shift amount is read from the right of "<<", and the left side
                            // is assumed to be 1, so "X = 1 << 3" gives 8.
                            int shiftAmount = int.Parse(valueText.Split(new[] { "<<" }, StringSplitOptions.RemoveEmptyEntries)[1].Trim());
                            valuesDictionary[name] = 1 << shiftAmount;
                        }
                    }
                }

                // Composite entries are resolved only after every simple value is known, because
                // they look those values up by name.
                if (isFlag)  // Handle Flags enum
                {
                    HandleCompositeValues(foundValues, valuesDictionary);
                }
            }

            return valuesDictionary;
        }

        // <summary> Utility Function. Extracts the Enum Value From a string Flag type where values have been connected with |s. </summary>
        private static void HandleCompositeValues(List<string> foundValues, Dictionary<string, int> flagValues)
        {
            // Entries with "|" or of the form "All = ..." are recomputed from their named parts.
            foreach (var value in foundValues.Where(l => l.Contains('|') || l.Contains("All =")))
            {
                int compositeValue = 0;
                var components = value.Split(new[] { '=', '|' }, StringSplitOptions.RemoveEmptyEntries);
                string name = components[0].Trim();

                foreach (var componentName in components.Skip(1))
                {
                    var componentNameCleaned = componentName.Trim();
                    // Part names that are unknown or are numbers contribute nothing. "All = A | Z"
                    // with only A = 1 known gives 1.
                    if (flagValues.TryGetValue(componentNameCleaned, out int componentValue))
                    {
                        compositeValue |= componentValue;  // Combine the components of the Flags enum
                    }
                }

                // This replaces any value that the first pass gave to the same name.
                flagValues[name] = compositeValue;  // Assign the combined value to the composite name
            }
        }

        // <summary> Utility Function. Extracts the enum summary string from a TriviaList. </summary>
        private static string ExtractSummaryFromTrivia(this SyntaxTriviaList triviaList)
        {
            string description = "";

            // Use reverse iteration to take the nearest SingleLineCommentTrivia
            foreach (var trivia in triviaList.Reverse())
            {
                if (trivia.IsKind(SyntaxKind.SingleLineCommentTrivia))
                {
                    // Only the single // comment nearest to the member is returned. Substring(2)
                    // removes the "//".
                    description = trivia.ToString().Substring(2).Trim();
                    break;
                }
            }

            return description;
        }

        // <summary> Utility Function. This function is used to extract comments from anywhere before the member declaration. </summary>
        private static List<string> InitiateFallback(this SyntaxNode member)
        {
            if (member == null)
            {
                return new List<string>();
            }

            var leadingTrivia = member.GetLeadingTrivia();
            var comments = new List<string>();
            bool foundSummary = false;

            // Trivia is read from the member upwards, so the list holds comments nearest first,
            // which is the reverse of source order.
            foreach (var trivia in leadingTrivia.Reverse())
            {
                // Check for single-line or multi-line comments
                if (trivia.IsKind(SyntaxKind.SingleLineCommentTrivia))
                {
                    string commentText = trivia.ToString().Trim();
                    if (commentText.StartsWith("//") || commentText.StartsWith("///"))
                    {
                        commentText = commentText.StartsWith("///") ? commentText.Substring(3).Trim() : commentText.Substring(2).Trim();

                        comments.Add(commentText);
                        foundSummary = true;
                    }
                }
                else if (!string.IsNullOrWhiteSpace(trivia.ToString()) && foundSummary)
                {
                    break;
                }
            }

            return comments;
        }
    }
}
