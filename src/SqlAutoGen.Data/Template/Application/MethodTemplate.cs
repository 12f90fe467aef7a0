/*
 * Plain data holders that describe generated code: a method with its parameters and naming
 * variants, a parameter tied to a table, a program with its host and service settings, and a
 * service with its qualified name. MethodTemplate.SetCleanNames and the ServiceTemplate
 * constructor compute values from their inputs; the other members are settable state filled in by
 * callers.
 */
using System.Collections.Generic;
using SqlAutoGen.Data.Template.Core.Components;

using SqlAutoGen.Data.Enums;
using SqlAutoGen.Datatypes.Enums;
using SqlAutoGen.Extensions.TypeExtensions;
using SqlAutoGen.Data.Collections.Database;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Data.Template.Database;


namespace SqlAutoGen.Data.Template.Application;



public class MethodTemplate(string name, string @namespace)
{
    public string Parameters { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Namespace { get; set; } = string.Empty;
    public string NameCleaned { get; set; } = string.Empty;
    public string NameCleanedProperty { get; set; } = string.Empty;
    public string ParameterName { get; set; } = string.Empty;
    public string Return { get; set; } = string.Empty;
    public string Command { get; set; } = string.Empty;
    public string Accessibility { get; set; } = string.Empty;
    public List<ParameterTemplate> ParameterTypes { get; set; } = [];

    /// <summary>
    /// Chains to the primary constructor with an empty name and namespace.
    /// </summary>
    public MethodTemplate() : this(string.Empty, string.Empty) { }

    public bool UseAsync { get; set; } = false;
    public bool IsStatic { get; set; } = false;
    public ParameterType ParameterType { get; set; }
    public ParameterTemplate? ReturnTemplate { get; set; }
    public TypeReferenceTemplate ReturnType { get; set; }
    public AsyncTypes AsyncTypes { get; set; }
    public MethodOrigin MethodOrigin { get; set; }
    public MethodPrefixType MethodPrefix { get; set; }

    /// <summary>
    /// Stores the cleaned name as given and derives two spellings from it through
    /// NameFormattingExtensions.TransformString: an UpperCamelCase one for property names and a
    /// ScreamingCase one kept in Command. Each call therefore overwrites all three properties.
    /// </summary>
    public void SetCleanNames(string cleanNames)
    {
        NameCleaned = cleanNames;
        NameCleanedProperty = NameFormattingExtensions.TransformString(Data.Enums.Builder.NameFormatting.UpperCamelCase, cleanNames);
        Command = NameFormattingExtensions.TransformString(Data.Enums.Builder.NameFormatting.ScreamingCase, cleanNames);
    }
}

    public class ParameterTemplate(string name, string nameSpace, ParameterType parameterType, string tableName, ParameterDataType dataType, TypeCollectionType collectionType)
{

    /// <summary>
    /// Same as the primary constructor with an empty name and namespace.
    /// </summary>
    public ParameterTemplate(ParameterType parameterType, string tableName, ParameterDataType dataType, TypeCollectionType collectionType) : this(string.Empty, string.Empty, parameterType, tableName, dataType, collectionType)
    {
    }

    public string TableName { get; set; } = tableName;
    /// <summary>
    /// Starts equal to the table name; callers may rename it later.
    /// </summary>
    public string ParameterName { get; set; } = tableName;
    public ParameterType ParameterType { get; set; } = parameterType;
    public ParameterDataType ParameterDataType { get; set; } = dataType;
    public TypeCollectionType CollectionType { get; set; } = collectionType;
}



    public class ProgramTemplate : IProgramTemplate<Data.Template.Core.Templates.Program.ProgramMethodTemplate, Data.Template.Core.Templates.Program.ProgramServiceTemplate>
{
    public string Namespace { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    /// <summary>
    /// Both service lists start empty but are nullable and settable, so readers must allow null.
    /// </summary>
    public List<ServiceTemplate>? ApiServices { get; set; } = [];
    public List<ServiceTemplate>? ConsoleDatabaseServices { get; set; } = [];
    /// <summary>
    /// Has no setter, so methods are added to this list and the list itself cannot be replaced.
    /// </summary>
    public List<MethodTemplate> Methods { get; } = [];
    public int Port { get; set; } = 8080;
    public string Ip { get; set; } = "0.0.0.0";
    public bool HasTasks { get; set; } = true;
    public bool UseAutoCorrectScheme { get; set; } = true;
    public bool HasMemoryPacked { get; set; } = true;
    public bool HasStartCommand { get; set; }
    public ProgramOptions Options { get; set; } = ProgramOptions.Reset;
    public bool HasCommandSettings { get; set; }
    public ProgramType Type { get; set; } = ProgramType.Console;
    public FromConversionTypes HasFromConversions { get; set; } = FromConversionTypes.TableColumnsStringExtensions;
    public ToConversionTypes HasToConversions { get; set; } = ToConversionTypes.TableColumnsStringExtensions;
    public DatabaseConnectionTypes HasConnectionTypes { get; set; } = DatabaseConnectionTypes.Standard;
    public bool HasConsoleDatabase { get; set; }
    public bool HasApiDatabase { get; set; }
}

/// <summary>
/// FullName is built once from the constructor's namespace and name, so later changes to Namespace
/// or Name leave it unchanged; for example ("App.Services", "UserService", ...) gives
/// "App.Services.UserService".
/// </summary>
public class ServiceTemplate(string nameSpace, string name, string pathName, ServiceType type = ServiceType.Service)
{
    /// <summary>
    /// The getter is internal, so code outside this assembly can set the namespace but not read it.
    /// </summary>
    public string Namespace { internal get; set; } = nameSpace;
    public string Name { get; set; } = name;
    public string PathName { get; set; } = pathName;
    public string FullName { get; set; } = nameSpace + "." + name;
    public ServiceType Type { get; set; } = type;
}
