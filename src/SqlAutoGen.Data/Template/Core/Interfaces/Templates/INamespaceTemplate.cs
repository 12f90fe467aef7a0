namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A namespace with the name it qualifies.
    /// </summary>
    public interface INamespaceTemplate
    {
        string NamespaceFull { get; }
    }
}
