namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// An entity type with its properties.
    /// </summary>
    public interface IEntityTemplate<TProperty, TType>
        where TProperty : IPropertyTemplate
        where TType : ITypeReferenceTemplate
    {
        TType Type { get; }
    }
}
