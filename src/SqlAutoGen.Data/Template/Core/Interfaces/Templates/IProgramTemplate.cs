namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A program with its methods and services.
    /// </summary>
    public interface IProgramTemplate<TMethod, TService>
    {
    }
}
