namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A name in its singular and plural form.
    /// </summary>
    public interface INamePluralityTemplate
    {
        string Singular { get; }
        string Plural { get; }
    }
}
