/*
 * Holds the settings for generating one data layer: its namespace, enums and tables keyed by name,
 * feature switches (several on by default), conversion choices and which method kinds to produce.
 */
using System.Collections.Generic;
using SqlAutoGen.Data.Build.Database;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Template.CSharp;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Database;
public class DataTemplate
{
    public INamespaceTemplate Namespace { get; set; }
    public bool HasEnums { get; set; }
    public bool HasMockDataGeneration { get; set; }
    /// <summary>
    /// Enums has no setter, unlike Tables, so it can only be changed in place.
    /// </summary>
    public Dictionary<string, EnumTemplate> Enums { get; } = [];

    public Dictionary<string, TableTemplate> Tables { get; set; } = [];
    public string Name { get; set; } = string.Empty;
    public bool UseApi { get; set; } = true;
    public bool HasTasks { get; set; } = true;
    public bool HasMemoryPacked { get; set; } = true;
    public DatabaseOptions Options { get; set; }
    public string DatabaseName { get; set; } = string.Empty;
    /// <summary>
    /// The default is two double-quote characters, not an empty string.
    /// </summary>
    public string DatabasePath { get; set; } = "\"\"";
    public FromConversionTypes FromConversions { get; set; } = FromConversionTypes.All;
    public ToConversionTypes ToConversions { get; set; } = ToConversionTypes.All;
    public DatabaseConnectionTypes ConnectionTypes { get; set; } = DatabaseConnectionTypes.Standard;
    /// <summary>
    /// Conversion is a separate setting from ToConversions, though it has the same default.
    /// </summary>
    public ToConversionTypes Conversion { get; set; } = ToConversionTypes.All;
    public bool UseLogger { get; set; } = true;

    /// <summary>
    /// Each instance owns its own TypesCache, which can be filled through AddDefaultDict but not
    /// replaced.
    /// </summary>
    public TypesCache StandardTables { get; } = new();
    
    public MethodType ApiRequests { get; set; } = MethodType.All;

    public MethodType DbMethods { get; set; } = MethodType.All;

    private HashSet<string> AlreadyAdded { get; set; } = [];
    public string RawScheme { get; set; } = string.Empty;
    public string CorrectedScheme { get; set; } = string.Empty;

  

   
}
