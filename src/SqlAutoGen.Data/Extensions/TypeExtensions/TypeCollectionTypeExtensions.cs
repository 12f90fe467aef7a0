using System;
using System.Collections.Generic;
using SqlAutoGen.Datatypes.Enums;

namespace SqlAutoGen.Extensions.TypeExtensions
{
    /// <summary>
    /// Provides extension methods for TypeCollectionType enum to create type strings.
    /// </summary>
    public static class TypeCollectionTypeExtensions
    {
        // Dictionary mapping type names to TypeCollectionType enum values.
        private static readonly Dictionary<string, TypeCollectionType> collectionTypeMap = new Dictionary<string, TypeCollectionType>
        {
            { "System.Collections.ArrayList", TypeCollectionType.ArrayList },
            { "ArrayList", TypeCollectionType.ArrayList },
            { "System.Collections.Hashtable", TypeCollectionType.Hashtable },
            { "Hashtable", TypeCollectionType.Hashtable },
            { "System.Collections.Queue", TypeCollectionType.Queue },
            { "Queue", TypeCollectionType.Queue },
            { "System.Collections.Stack", TypeCollectionType.Stack },
            { "Stack", TypeCollectionType.Stack },
            { "System.Collections.SortedList", TypeCollectionType.SortedList },
            { "SortedList", TypeCollectionType.SortedList },
            { "System.Collections.BitArray", TypeCollectionType.BitArray },
            { "BitArray", TypeCollectionType.BitArray },
            { "System.Collections.Generic.List", TypeCollectionType.List },
            { "List", TypeCollectionType.List },
            { "System.Collections.Generic.IEnumerable", TypeCollectionType.IEnumerable },
            { "IEnumerable", TypeCollectionType.IEnumerable },
            { "System.Collections.Generic.ICollection", TypeCollectionType.ICollection },
            { "ICollection", TypeCollectionType.ICollection },
            { "System.Collections.Generic.IList", TypeCollectionType.IList },
            { "IList", TypeCollectionType.IList },
            { "System.Collections.Generic.HashSet", TypeCollectionType.HashSet },
            { "HashSet", TypeCollectionType.HashSet },
            { "System.Collections.Generic.IReadOnlyList", TypeCollectionType.IReadOnlyList },
            { "IReadOnlyList", TypeCollectionType.IReadOnlyList },
            { "System.Collections.Generic.IReadOnlyCollection", TypeCollectionType.IReadOnlyCollection },
            { "IReadOnlyCollection", TypeCollectionType.IReadOnlyCollection },
            { "System.Collections.Generic.ISet", TypeCollectionType.ISet },
            { "ISet", TypeCollectionType.ISet },
            { "System.Collections.Generic.Dictionary", TypeCollectionType.Dictionary },
            { "Dictionary", TypeCollectionType.Dictionary },
            { "System.Collections.Generic.LinkedList", TypeCollectionType.LinkedList },
            { "LinkedList", TypeCollectionType.LinkedList },
            { "System.Collections.Generic.Queue", TypeCollectionType.GenericQueue },
            { "System.Collections.Generic.Stack", TypeCollectionType.GenericStack },
            { "System.Collections.Generic.SortedDictionary", TypeCollectionType.SortedDictionary },
            { "SortedDictionary", TypeCollectionType.SortedDictionary },
            { "System.Collections.Generic.SortedSet", TypeCollectionType.SortedSet },
            { "SortedSet", TypeCollectionType.SortedSet },
            { "System.Collections.Concurrent.ConcurrentDictionary", TypeCollectionType.ConcurrentDictionary },
            { "ConcurrentDictionary", TypeCollectionType.ConcurrentDictionary },
            { "System.Collections.Concurrent.ConcurrentQueue", TypeCollectionType.ConcurrentQueue },
            { "ConcurrentQueue", TypeCollectionType.ConcurrentQueue },
            { "System.Collections.Concurrent.ConcurrentStack", TypeCollectionType.ConcurrentStack },
            { "ConcurrentStack", TypeCollectionType.ConcurrentStack },
            { "System.Collections.Concurrent.ConcurrentBag", TypeCollectionType.ConcurrentBag },
            { "ConcurrentBag", TypeCollectionType.ConcurrentBag },
            { "System.Collections.ObjectModel.ReadOnlyCollection", TypeCollectionType.ReadOnlyCollection },
            { "ReadOnlyCollection", TypeCollectionType.ReadOnlyCollection },
            { "System.Collections.ObjectModel.ReadOnlyDictionary", TypeCollectionType.ReadOnlyDictionary },
            { "ReadOnlyDictionary", TypeCollectionType.ReadOnlyDictionary },
            { "System.Collections.Generic.IReadOnlySet", TypeCollectionType.IReadOnlySet },
            { "IReadOnlySet", TypeCollectionType.IReadOnlySet },
            { "System.Collections.ObjectModel.ReadOnlyObservableCollection", TypeCollectionType.ReadOnlyObservableCollection },
            { "ReadOnlyObservableCollection", TypeCollectionType.ReadOnlyObservableCollection },
            { "System.Collections.Immutable.ImmutableList", TypeCollectionType.ImmutableList },
            { "ImmutableList", TypeCollectionType.ImmutableList },
            { "System.Collections.Immutable.ImmutableDictionary", TypeCollectionType.ImmutableDictionary },
            { "ImmutableDictionary", TypeCollectionType.ImmutableDictionary },
            { "System.Collections.Immutable.ImmutableHashSet", TypeCollectionType.ImmutableHashSet },
            { "ImmutableHashSet", TypeCollectionType.ImmutableHashSet },
            { "System.Collections.Immutable.ImmutableQueue", TypeCollectionType.ImmutableQueue },
            { "ImmutableQueue", TypeCollectionType.ImmutableQueue },
            { "System.Collections.Immutable.ImmutableStack", TypeCollectionType.ImmutableStack },
            { "ImmutableStack", TypeCollectionType.ImmutableStack },
            { "System.Collections.Immutable.ImmutableSortedDictionary", TypeCollectionType.ImmutableSortedDictionary },
            { "ImmutableSortedDictionary", TypeCollectionType.ImmutableSortedDictionary },
            { "System.Collections.Immutable.ImmutableSortedSet", TypeCollectionType.ImmutableSortedSet },
            { "ImmutableSortedSet", TypeCollectionType.ImmutableSortedSet },
            { "System.Collections.ObjectModel.ObservableCollection", TypeCollectionType.ObservableCollection },
            { "ObservableCollection", TypeCollectionType.ObservableCollection },
            { "System.Collections.Concurrent.BlockingCollection", TypeCollectionType.BlockingCollection },
            { "BlockingCollection", TypeCollectionType.BlockingCollection },
            { "System.Collections.Specialized.BitVector32", TypeCollectionType.BitVector32 },
            { "BitVector32", TypeCollectionType.BitVector32 },
            { "System.Collections.ObjectModel.Collection", TypeCollectionType.Collection },
            { "Collection", TypeCollectionType.Collection },
            { "System.Collections.ObjectModel.KeyedCollection", TypeCollectionType.KeyedCollection },
            { "KeyedCollection", TypeCollectionType.KeyedCollection },
            { "System.Collections.Generic.IReadOnlyDictionary", TypeCollectionType.IReadOnlyDictionary },
            { "IReadOnlyDictionary", TypeCollectionType.IReadOnlyDictionary },
            { "System.Collections.Generic.IDictionary", TypeCollectionType.IDictionary },
            { "IDictionary", TypeCollectionType.IDictionary },
            { "System.Collections.Specialized.IListDictionary", TypeCollectionType.IListDictionary },
            { "IListDictionary", TypeCollectionType.IListDictionary },
            { "System.Linq.ILookup", TypeCollectionType.ILookup },
            { "ILookup", TypeCollectionType.ILookup },
            { "System.Collections.Concurrent.IProducerConsumerCollection", TypeCollectionType.IProducerConsumerCollection },
            { "IProducerConsumerCollection", TypeCollectionType.IProducerConsumerCollection },
            { "System.Tuple", TypeCollectionType.Tuple },
            { "Tuple", TypeCollectionType.Tuple },
            { "System.ValueTuple", TypeCollectionType.ValueTuple },
            { "ValueTuple", TypeCollectionType.ValueTuple },
            { "System.Collections.Specialized.NameValueCollection", TypeCollectionType.NameValueCollection },
            { "NameValueCollection", TypeCollectionType.NameValueCollection },
            { "System.Collections.Specialized.StringCollection", TypeCollectionType.StringCollection },
            { "StringCollection", TypeCollectionType.StringCollection },
            { "System.Collections.Specialized.StringDictionary", TypeCollectionType.StringDictionary },
            { "StringDictionary", TypeCollectionType.StringDictionary },
        };

        /// <summary>
        /// Creates a type string representation based on the TypeCollectionType.
        /// </summary>
        /// <param name="collectType">The TypeCollectionType enum value.</param>
        /// <param name="typeName">The type name to be wrapped.</param>
        /// <param name="fullNamespace">Whether to use the full namespace path of the collection type.</param>
        /// <returns>The type string representation.</returns>
        public static string CreateTypeString(this TypeCollectionType collectType, string typeName, bool fullNamespace = false)
        {
            // An empty or null type name yields null rather than a wrapped string, so callers must
            // handle a null result.
            if (string.IsNullOrEmpty(typeName))
            {
                return null;
            }

            // Only None and ArrayList have explicit arms; every other collection kind falls to the
            // default arm and returns the type name unchanged, so the element type is not wrapped
            // for them.
            string returnType = collectType switch
            {
                // Not a collection type, just return the type name as is
                TypeCollectionType.None => typeName,
                // Non-generic collections
                TypeCollectionType.ArrayList => fullNamespace ? "System.Collections.ArrayList" : "ArrayList",

                _ => typeName // Default case, return the type name as is
            };

            // For ArrayList the element type name is discarded, because the non-generic collection
            // carries no type argument.
            return returnType;
        }
        /// <summary>
        /// Attempts to extract the collection type from a return string.
        /// </summary>
        /// <param name="returnString">The return string to analyze.</param>
        /// <param name="isCollection">The extracted collection type, or None if not a collection.</param>
        /// <returns>The type name portion of the string without the collection type suffix.</returns>
        public static string TryExtractCollectionType(string returnString, out TypeCollectionType isCollection)
        {
            // Set first so that every early return, including the null return for blank input,
            // reports None.
            isCollection = TypeCollectionType.None;

            if (string.IsNullOrWhiteSpace(returnString))
            {
                return null;
            }

            // Trimming here means the fallback return at the end hands back the trimmed text, not
            // the caller's original spacing.
            string typeString = returnString.Trim();

            try
            {
                // Check for array notation ([])
                if (typeString.EndsWith("]"))
                {
                    // Find the index of the opening and closing brackets
                    int openBracketIndex = typeString.IndexOf('[');
                    // The last ']' is used with the first '[', so "int[][]" gives bracket content
                    // "][" and is classed as jagged, while "int[,]" contains a comma and is
                    // multidimensional.
                    int closeBracketIndex = typeString.LastIndexOf(']');

                    // A string ending in ']' without an earlier '[' skips array handling and goes
                    // on to the generic and name lookup below.
                    if (openBracketIndex != -1 && closeBracketIndex != -1 && closeBracketIndex > openBracketIndex)
                    {
                        // Everything from the first '[' onward is removed, so "List<int[]>" would
                        // be cut to "List<int" here, because array detection runs before generic
                        // parsing.
                        string bracketContent = typeString.Substring(
                            openBracketIndex + 1,
                            closeBracketIndex - openBracketIndex - 1
                        ).Trim();

                        // Remove the array notation from the typeName
                        typeString = typeString.Substring(0, openBracketIndex).Trim();

                        // Determine array type based on bracket content
                        if (bracketContent.Contains(","))
                        {
                            // Any comma counts, so "[,,]" (three dimensions) is also reported as
                            // multidimensional without recording the rank.
                            isCollection = TypeCollectionType.MultidimensionalArray;
                        }
                        else if (string.IsNullOrEmpty(bracketContent))
                        {
                            // Empty brackets, as in "string[]", mark a plain one-dimensional
                            // array.
                            isCollection = TypeCollectionType.SingleDimensionalArray;
                        }
                        else
                        {
                            // Any other non-empty content without a comma, such as "][" from
                            // "int[][]", is classed as jagged.
                            isCollection = TypeCollectionType.JaggedArray;
                        }

                        // Array results return the element type only, e.g. "int[,]" gives "int"
                        // with MultidimensionalArray.
                        return typeString;
                    }
                }

                // Parse the type name and extract generic arguments if present
                if (!TryParseTypeName(typeString, out string typeName, out string genericArgs))
                {
                    // Reached only for blank input, since TryParseTypeName otherwise always
                    // returns true.
                    isCollection = TypeCollectionType.None;
                    return typeString;
                }

                // A short name with type arguments, such as "Queue<int>", is the generic collection.
                if (!string.IsNullOrEmpty(genericArgs) && collectionTypeMap.ContainsKey("System.Collections.Generic." + typeName))
                {
                    typeName = "System.Collections.Generic." + typeName;
                }

                // Check for direct match with the collection type map
                if (collectionTypeMap.TryGetValue(typeName, out isCollection))
                {
                    // For a generic collection the caller gets the inner arguments, e.g.
                    // "List<int>" gives "int"; a non-generic match like "ArrayList" returns the
                    // whole string.
                    return !string.IsNullOrEmpty(genericArgs) ? genericArgs : typeString;
                }

                // Check for partial match (if the typeName is different than its full type name)
                // Possible for partial or non namespaced collection types to have been handled already
                // as the key will be the full name.
                int lastDotIndex = typeName.LastIndexOf('.');
                // Strips any namespace so that names with an unmapped prefix, e.g. "MyNs.List",
                // still match the short key.
                string shortTypeName = lastDotIndex != -1 ? typeName.Substring(lastDotIndex + 1) : typeName;

                // The map lookup is case-sensitive, so "list" does not match "List".
                if (collectionTypeMap.TryGetValue(shortTypeName, out isCollection))
                {
                    // Nested arguments are returned whole, e.g. "Dictionary<string, List<int>>"
                    // gives "string, List<int>".
                    return !string.IsNullOrEmpty(genericArgs) ? genericArgs : typeString;
                }
            }
            catch
            {
                // If any parsing exception occurs, silently fail and return the original string
            }

            // Fallback - return as is
            isCollection = TypeCollectionType.None;
            // Unmatched names, and any exception above, end here with None and the trimmed string.
            return typeString;
        }

        /// <summary>
        /// Parses a type string into its base type name and generic arguments if present.
        /// </summary>
        /// <param name="typeString">The type string to parse.</param>
        /// <param name="typeName">Output parameter for the base type name.</param>
        /// <param name="genericArguments">Output parameter for the generic arguments string, if any.</param>
        /// <returns>True if parsing was successful, false otherwise.</returns>
        private static bool TryParseTypeName(string typeString, out string typeName, out string genericArguments)
        {
            // Outputs are cleared first so a false return leaves both null.
            typeName = null;
            genericArguments = null;

            // Blank input is the only case that returns false.
            if (string.IsNullOrWhiteSpace(typeString))
            {
                return false;
            }

            // Trimming keeps the '<' index and substring offsets consistent with the text that is
            // scanned.
            typeString = typeString.Trim();

            try
            {
                // Check for generic type notation
                int genericStart = typeString.IndexOf('<');
                // Only the first '<' is used; characters after the matching '>' are ignored.
                if (genericStart != -1)
                {
                    // The base name excludes any arity suffix only if one is absent; "List`1<int>"
                    // would keep the backtick part and miss the map.
                    typeName = typeString.Substring(0, genericStart).Trim();

                    // Find the matching closing '>'
                    int nestLevel = 1;
                    // Scanning starts after the opening '<' with depth 1, so nested generics such
                    // as "A<B<C>>" close at the last '>'.
                    int genericEnd = genericStart + 1;

                    while (genericEnd < typeString.Length && nestLevel > 0)
                    {
                        if (typeString[genericEnd] == '<')
                        {
                            nestLevel++;
                        }
                        else if (typeString[genericEnd] == '>')
                        {
                            nestLevel--;
                        }
                        genericEnd++;
                    }

                    if (nestLevel == 0)
                    {
                        // genericEnd has moved one past the closing '>', hence the minus 2; for
                        // "List<int>" start is 4, end is 9, giving length 3, "int".
                        genericArguments = typeString.Substring(genericStart + 1, genericEnd - genericStart - 2).Trim();
                        return true;
                    }

                    // If we reach here, we couldn't find the closing bracket
                    typeName = typeString;
                    // Unbalanced input like "List<int" is treated as a plain name with no
                    // arguments, and still reports success.
                    return true;
                }

                // No generic arguments, just return the type name
                typeName = typeString;
                return true;
            }
            catch
            {
                // If anything goes wrong, assume it's just a type name
                typeName = typeString;
                // Any exception is also reported as success with the whole string as the name, so
                // callers never see a parse failure here.
                return true;
            }
        }
    }
}
