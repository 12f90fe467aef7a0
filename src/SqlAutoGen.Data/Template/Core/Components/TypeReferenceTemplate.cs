/*
 * Groups the naming views of one type: its parent reference, its namespace form, a sanitized
 * singular/plural name, and a second plural-aware name built from an uppercase transform of the
 * input. It also records the collection kind the type is used as.
 */
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Datatypes.Enums;

using SqlAutoGen.Extensions.TypeExtensions;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct TypeReferenceTemplate : ITypeReferenceTemplate
    {
        public TypeReferenceTemplate(string name, string @namespace, string parentName, TypeCollectionType collectionType = TypeCollectionType.None)
        {
            CollectionType = collectionType;
            // The namespace and parent arguments are swapped here to match the order
            // ParentReferenceTemplate expects.
            ParentReference = new ParentReferenceTemplate(name, parentName, @namespace);
            Namespace = new NamespaceTemplate(name, @namespace);
            Name = new NamePluralityTemplate(name, false);
            // The uppercase result is sanitized with isLower set to true before it is pluralized,
            // and a null transform result becomes an empty string first.
            ScopedName = new NamePluralityTemplate(NameFormattingExtensions.TransformString(NameFormatting.upperCase, name, new char[95]) ?? "", true);
        }
        public TypeCollectionType CollectionType { get; }
        public IParentReferenceTemplate ParentReference { get; }
        public INamespaceTemplate Namespace { get; }
        public INamePluralityTemplate Name { get; }
        public INamePluralityTemplate ScopedName { get; }
    };
}
