using System.Collections.Generic;

namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates;

/// <summary>
/// Writes lines of code with indentation; each call returns the builder for chaining.
/// </summary>
public interface ICodeBuilder
{
    ICodeBuilder AppendLine(string line = "");

    /// <summary>
    /// Writes each directive on its own line, as given.
    /// </summary>
    ICodeBuilder AppendImports(IEnumerable<string> directives);
}
