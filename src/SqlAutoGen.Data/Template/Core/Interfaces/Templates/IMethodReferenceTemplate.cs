namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A reference to a method or service.
    /// </summary>
    public interface IMethodReferenceTemplate
    {
    }
}
