namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A service a program hosts.
    /// </summary>
    public interface IServiceTemplate
    {
    }
}
