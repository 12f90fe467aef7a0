namespace SqlAutoGen.Data.Enums;

/// <summary>
/// Describes the type of generate operation to provide
/// for the file attribute generation in the database generator.
/// </summary>
public enum AttributeGenerateTemplateType
{
    /// <summary>
    /// Only None is pinned to 0. The rest follow as 1, 2, 3 in declaration order.
    /// </summary>
    None = 0,
    DatabaseCreate,
    ProgramCreate,
    TablesCreate
}
