namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// One parameter of a method.
    /// </summary>
    public interface IMethodParameterTemplate
    {
    }
}
