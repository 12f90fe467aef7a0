using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct ParentReferenceTemplate : IParentReferenceTemplate
    {
        public ParentReferenceTemplate(string name, string parentName, string @namespace)
        {
            // A null parentName gives ".User" here, while ParentName below becomes "".
            ParentFullName = $"{parentName}.{name}";
            ParentFullNamespace = $"{@namespace}.{parentName}.{name}";
            ParentName = parentName ?? "";
        }
        public string ParentFullName { get; }
        public string ParentFullNamespace { get; }
        public string ParentName { get; }
        /// <summary>
        /// Returns a default struct with null fields, not a copy.
        /// </summary>
        public IParentReferenceTemplate Copy()
        {
            return default;
        }
    }
}
