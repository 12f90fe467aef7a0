namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// The type and default values of a property.
    /// </summary>
    public interface ITypeTemplate
    {
    }
}
