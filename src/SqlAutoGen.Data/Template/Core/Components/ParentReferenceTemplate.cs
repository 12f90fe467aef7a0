/*
 * Derives parent-qualified forms of a name: a dotted parent.name form, a namespace.parent.name
 * form, and the parent name itself with null turned into an empty string.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct ParentReferenceTemplate : IParentReferenceTemplate
    {
        public ParentReferenceTemplate(string name, string parentName, string @namespace)
        {
            // A null or empty parentName gives "User" here, and ParentName below becomes "".
            ParentFullName = string.IsNullOrEmpty(parentName) ? name : $"{parentName}.{name}";
            // This form has no empty-parent check: namespace "App", parent "Orders" and name
            // "Line" give "App.Orders.Line", and a null or empty parent leaves two adjacent dots.
            ParentFullNamespace = $"{@namespace}.{parentName}.{name}";
            ParentName = parentName ?? "";
        }
        public string ParentFullName { get; }
        public string ParentFullNamespace { get; }
        public string ParentName { get; }
        public IParentReferenceTemplate Copy()
        {
            return default;
        }
    }
}
