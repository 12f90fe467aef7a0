/*
 * Holds what the collector reads from one class's database and tables attributes, which the
 * generator then copies into a DatabaseTemplate.
 */
using System.Collections.Generic;
using SqlAutoGen.Data.Collections.Application;
using SqlAutoGen.Data.Enums;

namespace SqlAutoGen.Data.Collections.Database;

/// <summary>
/// What the database and table attributes of one class name.
/// </summary>
public class DatabaseCollect
{
    /// <summary>
    /// Name is the class name the generator passes in, while DatabaseName is read from the scheme,
    /// such as "Plain" from "{Plain}".
    /// </summary>
    public string Name { get; set; } = string.Empty;
    public string Namespace { get; set; } = string.Empty;
    public string DatabaseName { get; set; } = string.Empty;
    public string DatabasePath { get; set; } = string.Empty;
    public ToConversionTypes ToConversions { get; set; }
    public FromConversionTypes FromConversions { get; set; }
    public DatabaseOptions Options { get; set; }
    public string RawScheme { get; set; } = string.Empty;
    public List<TableCollect> TablesCollected { get; } = [];
    public List<MethodCollect> MethodsCollected { get; } = [];
}
