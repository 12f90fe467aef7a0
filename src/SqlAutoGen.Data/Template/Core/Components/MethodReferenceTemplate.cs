/*
 * Builds three views of one method name in the constructor: a lowercase command form, a
 * parent-qualified reference and a namespace-qualified form.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct MethodReferenceTemplate
    {
        public MethodReferenceTemplate(string name, string @namespace, string parentName)
        {
            Method = new NameCommandTemplate(name);
            // ParentReferenceTemplate takes its arguments in a different order (name, parent,
            // namespace) from this constructor.
            ParentReference = new ParentReferenceTemplate(name, parentName, @namespace);
            Namespace = new NamespaceTemplate(name, @namespace);
        }
        public NameCommandTemplate Method { get; }
        public ParentReferenceTemplate ParentReference { get; }
        public NamespaceTemplate Namespace { get; }
    }
}
