namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A named type with its namespace.
    /// </summary>
    public interface ITypeReferenceTemplate
    {
        INamePluralityTemplate Name { get; }
        INamespaceTemplate Namespace { get; }
    }
}
