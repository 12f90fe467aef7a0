/*
 * Builds, for one table, the generated method names its API requests use and a constructor call
 * expression assembled from its columns. The constructor does all the work by reading
 * TableStatics.RequestsMappings and each column's data type, so both results are fixed once the
 * object exists. Callers then read MethodAndParameters or look up a name with GetMethod.
 */
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Data.Statics;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Extensions.StringExtensions;
using SqlAutoGen.Data.Enums;

namespace SqlAutoGen.Data.Build.Api
{
    /// <summary>
    /// Represents a cache for request-related information.
    /// </summary>
    public class RequestCache
    {
        /// <summary>
        /// Gets the dictionary of methods.
        /// </summary>
        private Dictionary<MethodType, string> Methods { get; } = [];

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestCache"/> class.
        /// </summary>
        public RequestCache(DatabaseTemplate template,TableTemplate table)
        {
            // Methods

            if (TableStatics.RequestsMappings.TryGetValue(table.TableType, out var methods))
            {
                // Only Standard and Computed table types have entries, so other types get no
                // methods. A mapped type is kept only if its flag is set in ApiRequests.
                foreach (MethodType type in methods)
                {
                    if (!table.ApiRequests.HasFlag(type))
                        continue;
                    var name = table.Table.Name!.ToString().CombineNameAndType(type.ToString(), NameOrder.singularFirst, string.Empty);
                    Methods[type] = name;
                }
            }
            // Constructor
            List<string> methodParameters = [];
           
            foreach (ColumnTemplate column in table.TableColumns)
            {
                if (column.Ignore) continue;
                string columnName = column.Column.ScopedName!.Singular!;
                // Each non-ignored column adds one argument expression, except Standard, which
                // adds none. For example, an Enum column Status on a table whose scoped name
                // renders as Item adds "(int)Item.Status".
                switch (column.DataType)
                {
                    case ColumnDataType.Standard:
                        break;
                    case ColumnDataType.Enum:
                        methodParameters.Add($"(int){table.Table.ScopedName}.{columnName}");
                        break;
                    case ColumnDataType.Enclosed:
                        methodParameters.Add($"{table.Table.ScopedName}.{columnName}.ToEntity()");
                        break;
                    case ColumnDataType.Enumerable:
                        // Enumerable columns use the plural name and a null-conditional call, so
                        // in the emitted code a null collection yields null rather than throwing.
                        methodParameters.Add($"{table.Table.ScopedName}.{column.Column.ScopedName!.Plural}?.ToEntity()!");
                        break;
                    case ColumnDataType.Packed:
                        if(!string.IsNullOrWhiteSpace(columnName))
                            methodParameters.Add($"{table.Table.ScopedName}.{columnName}.ToPacked()");
                        break;
                    default:
                        if(!string.IsNullOrWhiteSpace(columnName))
                            methodParameters.Add($"({column.Default.TypeString}){table.Table.ScopedName}.{columnName}!");
                        break;
                }
            }
            var methodConstructor = table.Table.Name!.ToString().CombineNameAndType(MethodType.Constructor.ToString(), NameOrder.singularFirst, string.Empty);
            // Arguments are joined by commas without spaces inside a $$ raw string, where double
            // braces interpolate. With no arguments the result is the name followed by "()".
            MethodAndParameters = $$"""{{methodConstructor}}({{string.Join(',', methodParameters)}})""";
        }

        /// <summary>
        /// Gets the method and parameters combined.
        /// </summary>
        public string MethodAndParameters { get; }

        /// <summary>
        /// Tries to get the method name based on the specified request type.
        /// </summary>
        public bool GetMethod(MethodType requestType, out string method)
        {
            // Returns false for any type that was not mapped or not flagged, and method is then
            // null.
            return Methods.TryGetValue(requestType, out method!);
        }
    }
}
