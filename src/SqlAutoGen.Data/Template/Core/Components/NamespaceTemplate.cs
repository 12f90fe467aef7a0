/*
 * Splits a namespace and a name into parts: both are trimmed, the first dotted segment becomes
 * Root, and the joined full form is what ToString returns.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using System;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct NamespaceTemplate : INamespaceTemplate
    {
        public NamespaceTemplate(string name, string nameSpace)
        {
            // Root stays null unless the namespace contains a dot; "App.Data" gives Root "App",
            // while "App" alone leaves it null.
            Root = default;
            // Both arguments must be non-null, because Trim is called on each.
            name = name.Trim();
            nameSpace = nameSpace.Trim();

            if (nameSpace.Contains("."))
            {
                var ns = nameSpace.Split(".", 2, StringSplitOptions.RemoveEmptyEntries);
                if (ns.Length > 0)
                {
                    Root = ns[0];
                }
            }
            Namespace = nameSpace;
            Name = name;
        }
        public string Root { get; }
        public string Namespace { get; }
        public string Name { get; }
        /// <summary>
        /// Namespace "App.Data" with name "User" gives "App.Data.User".
        /// </summary>
        public string NamespaceFull => $"{Namespace}.{Name}";

        public override string ToString() => NamespaceFull;
        public INamespaceTemplate Copy()
        {
            return default;
        }
    }
}
