namespace SqlAutoGen.Data.Template.Core.Interfaces.Builder;

/// <summary>
/// Builds generated code from a template.
/// </summary>
public interface ITemplateBuilder<TTemplate>
{
}
