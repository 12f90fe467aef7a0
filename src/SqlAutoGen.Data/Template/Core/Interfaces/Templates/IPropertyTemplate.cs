using SqlAutoGen.Data.Template.Core.Enums;

namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// One property of an entity.
    /// </summary>
    public interface IPropertyTemplate
    {
        ITypeTemplate Default { get; }
        PropertyDataType DataType { get; }
    }
}
