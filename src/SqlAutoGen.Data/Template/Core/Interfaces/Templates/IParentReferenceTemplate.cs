namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A name qualified by the type that holds it.
    /// </summary>
    public interface IParentReferenceTemplate
    {
        string ParentFullName { get; }
    }
}
