namespace SqlAutoGen.Data.Template.Core.Templates.Utils;

/// <summary>
/// Represents code for a single file. To render.
/// It can also contain a custom <see cref="HintName"/>
/// and <see cref="Imports"/>.
/// </summary>
public readonly struct GeneratedTemplate(
    string code, string name, string @namespace, string hintName, string[]? imports = null,
    string[]? rawImports = null, string filePath = "")
{
    /// <summary>
    /// Gets the code. Text content of the file.
    /// </summary>
    public string Code { get; } = code;

    /// <summary>
    /// Gets the hint name. Custom name that is loaded
    /// in the custom Source Generator or generated.
    /// </summary>
    public string HintName { get; } = hintName;

    /// <summary>
    /// Gets the name of the file. Needs to have the
    /// same name as the class or struct inside.
    /// </summary>
    public string Name { get; } = name;

    /// <summary>
    /// Gets the namespace for the code. Will be
    /// the namespace for the file.
    /// </summary>
    public string Namespace { get; } = @namespace;

    /// <summary>
    /// Gets the desired routes for the file. Only
    /// used if the code should be included something
    /// else than from the Hint Name.
    /// </summary>
    public string FilePath { get; } = filePath;

    /// <summary>
    /// Gets the general usable or required imports for the code.
    /// </summary>
    public string[]? Imports { get; } = imports;

    /// <summary>
    /// Gets unformatted raw imports for the code.
    /// Will not change according to the object backend.
    /// </summary>
    public string[]? RawImports { get; } = rawImports;
}
