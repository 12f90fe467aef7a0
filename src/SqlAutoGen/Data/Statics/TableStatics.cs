using System.Collections.Generic;
using SqlAutoGen.Data.Enums;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// Static constants and mappings for database table code generation.
    /// Contains method names, identifier keywords, parameter names, return types, and type mappings.
    /// </summary>
    public static class TableStatics
    {
        /// <summary>
        /// Error diagnostic ID when a duplicate table name is detected.
        /// </summary>
        public const string ErrorDuplicateTable = "ERR_DUP_TABLE";
        /// <summary>
        /// Error diagnostic ID when a duplicate column name is detected.
        /// </summary>
        public const string ErrorDuplicateColumn = "ERR_DUP_COLUMN";
        /// <summary>
        /// Error diagnostic ID when a remote object does not exist.
        /// </summary>
        public const string ErrorObjectNotExist = "ERR_TABLE_NO_EXIST";
        /// <summary>
        /// Base parameter name for update-style methods.
        /// </summary>
        const string UpdateParameterNameConst = "update";

        /// <summary>
        /// Parameter name used for the existing-update overload of update-style methods.
        /// </summary>
        public const string UpdateExistParameter = UpdateParameterNameConst + "Existing";
        /// <summary>
        /// Variable name used in LINQ lambda expressions (e.g., x => x.Id).
        /// </summary>
        public const string LinqPropName = "x";
        /// <summary>
        /// Variable name for dictionary of records to be added (partially updated).
        /// </summary>
        public const string ToAdd = "toAdd";
        /// <summary>
        /// Variable name for existing/remaining items to add or update.
        /// </summary>
        public const string Existing = "existing";
        /// <summary>
        /// Keyword for when should process cache.
        /// </summary>
        public const string Cache = "cache";
        /// <summary>
        /// Keyword for when should process key.
        /// </summary>
        public const string Key = "key";
        /// <summary>
        /// Variable name for new items to add or update.
        /// </summary>
        public const string New = "new";
        /// <summary>
        /// Variable name for a hashed value.
        /// </summary>
        public const string Hash = "Hash";
        /// <summary>
        /// Keyword for raw data.
        /// </summary>
        public const string Raw = "raw";
        /// <summary>
        /// Suffix for entity names.
        /// </summary>
        public const string Entity = "Entity";
        /// <summary>
        /// Enum suffix for the main database table save definition.
        /// </summary>
        public const string EnumSuffix = "e";
        /// <summary>
        /// Suffix for the database table Data class definition.
        /// </summary>
        public const string Data = "Data";
        /// <summary>
        /// Suffix for the database table blob translation.
        /// </summary>
        public const string Blob = "Blob";
        /// <summary>
        /// Suffix for the database table record struct definition.
        /// </summary>
        public const string RecordStruct = "RecordStruct";
        /// <summary>
        /// Suffix for the database table unsafe struct definition.
        /// </summary>
        public const string Struct = "Structs";
        /// <summary>
        /// Suffix for the database table record definition.
        /// </summary>
        public const string Record = "Records";
        /// <summary>
        /// Suffix for the database table event definition.
        /// </summary>
        public const string Event = "Event";
        /// <summary>
        /// Suffix for the database table result definition.
        /// </summary>
        public const string Result = "Result";
        /// <summary>
        /// Suffix for memory definitions.
        /// </summary>
        public const string Memory = "Memory";
        /// <summary>
        /// Suffix for the database table read only definition.
        /// </summary>
        public const string ReadOnly = "ReadOnly";
        /// <summary>
        /// Suffix for the database table markdown definition.
        /// </summary>
        public const string Markdown = "Markdown";
        /// <summary>
        /// Suffix for the database table scheme definition.
        /// </summary>
        public const string Scheme = "Scheme";
        /// <summary>
        /// Suffix for field variable names.
        /// </summary>
        public const string Field = "_Col";
        /// <summary>
        /// Suffix for Join query variable names.
        /// </summary>
        public const string Join = "Join";
        /// <summary>
        /// Keyword for tracking found/existing items.
        /// </summary>
        public const string Found = "found";
        /// <summary>
        /// Class name for null table (hashed).
        /// </summary>
        public const string TableNoneNameHashed = "TableNoneNameHashed";
        /// <summary>
        /// Class name for null table.
        /// </summary>
        public const string TableNoneName = "TableNoneName";
        /// <summary>
        /// Hashing method name used in conversions.
        /// </summary>
        public const string HashMethod = "ToSha256";
        /// <summary>
        /// Variable name for no data table (hashed).
        /// </summary>
        public const string NoneHashVariable = "noneHashed";
        /// <summary>
        /// Variable name for no data table.
        /// </summary>
        public const string NoneVariable = "none";
        /// <summary>
        /// Variable name for transaction in query method parameters.
        /// </summary>
        public const string TransactionVariable = "transaction";
        /// <summary>
        /// C# property name for the identifier column.
        /// </summary>
        public const string Id = "Id";
        /// <summary>
        /// Database identifier keyword for unique identifier columns.
        /// </summary>
        public const string Identifier = "Identifier";
        /// <summary>
        /// C# type for the parameter accepted by getter methods.
        /// </summary>
        public const string ParameterType = "int[]";
        /// <summary>
        /// C# variable name literal for the parameter.
        /// </summary>
        public const string ParameterName = "ids";
        /// <summary>
        /// Suffix appended to a getter's parameter name for the existing-update variant.
        /// </summary>
        public static readonly string ShouldUpdateParameterAppendix = nameof(UpdateExistParameter);
        /// <summary>
        /// Suffix appended to a getter's constructor parameter name for the existing-update variant.
        /// </summary>
        public static readonly string ShouldUpdateConstructorAppendix = nameof(UpdateExistParameter);
        /// <summary>
        /// Variable name for existing database table data (hashed).
        /// </summary>
        public const string DataVariableName = "existingData";
        /// <summary>
        /// Variable name for newly created database table data (hashed).
        /// </summary>
        public const string DataNewVariableName = "newData";
        /// <summary>
        /// Loop variable name when iterating existing table data.
        /// </summary>
        public const string DataLoopVariableName = "existing";
        /// <summary>
        /// Variable name for cache lookup dictionary (hashed).
        /// </summary>
        public const string LookUpVariableName = "dataLookup";
        /// <summary>
        /// Loop variable name when iterating remaining cached data.
        /// </summary>
        public const string LookUpLoopVariableName = "remaining ";


        /// <summary>
        /// Maps each table type to the record types generated for it.
        /// </summary>
        public static readonly Dictionary<TableType, RecordTypes[]> RecordMappings = new() {
            { TableType.Cache, [
                RecordTypes.SaveNew,
                RecordTypes.ReadCacheEvents
            ] },
            { TableType.Table, [
                RecordTypes.SaveNew,
                RecordTypes.ReadCacheEvents,
                RecordTypes.ReadAll,
                RecordTypes.ReadOnly
            ] },
            { TableType.TextTable, [
                RecordTypes.SaveNew,
                RecordTypes.ReadCacheEvents,
                RecordTypes.ReadAll,
                RecordTypes.ReadOnly,
                RecordTypes.Markdown,
                RecordTypes.Scheme
            ] }
        };

        /// <summary>
        /// Methods that are handled by specific helpers rather than the general
        /// column-based per-method generator.
        /// </summary>
        public static readonly HashSet<MethodType> MultiMethodValid = [
            MethodType.ListAsync,
            MethodType.StreamToResponse,
            MethodType.StreamToResponseAsync,
            MethodType.StreamToResponsePackedAsync
        ];
        /// <summary>
        /// Maps each table type to the API operations generated for it.
        /// </summary>
        public static readonly Dictionary<TableType, MethodType[]> RequestsMappings = new()
        {
            { TableType.Cache, [
                MethodType.ReadCacheEvents,
                MethodType.AddCacheAsync
            ]},
            { TableType.Table, [
                MethodType.ReadCacheEvents,
                MethodType.ReadAll,
                MethodType.SaveNew,
                MethodType.SaveUpdateTransaction,
                MethodType.BulkInsert,
                MethodType.BulkInsertOrUpdate,
                MethodType.AddOrUpdateRange,
                MethodType.AddOrUpdateRangeCache,
                MethodType.DeleteByPrimary,
                MethodType.DeleteByPrimaryTransaction
            ]},
            { TableType.TextTable, [
                MethodType.ReadCacheEvents,
                MethodType.ReadAll,
                MethodType.Markdown,
                MethodType.Scheme,
                MethodType.SaveNew,
                MethodType.SaveUpdateTransaction,
                MethodType.BulkInsert,
                MethodType.BulkInsertOrUpdate,
                MethodType.AddOrUpdateRange,
                MethodType.AddOrUpdateRangeCache,
                MethodType.DeleteByPrimary,
                MethodType.DeleteByPrimaryTransaction
            ]}
        };
        /// <summary>
        /// Maps each method prefix to the fire paths its endpoints respond to.
        /// </summary>
        public static readonly Dictionary<MethodPrefixType, RequestTaskFirePath[]> MethodPrefixMapping = new()
        {
            { MethodPrefixType.ReadCacheEvents, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.ReadAll, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.Markdown, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.Scheme, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.SaveNew, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.SaveUpdateTransaction, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.BulkInsert, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.BulkInsertOrUpdate, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.AddOrUpdateRange, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.DeleteByPrimary, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.DeleteByPrimaryTransaction, [RequestTaskFirePath.Raw, RequestTaskFirePath.Direct] },
            { MethodPrefixType.AddCacheAsync, [RequestTaskFirePath.Raw] }
        };
        /// <summary>
        /// Flag indicating whether DryRun is active (testing without writing files).
        /// </summary>
        public static bool DryRun { get; set; }
        /// <summary>
        /// Flag indicating whether to test with the simple SourceProductionContext.
        /// </summary>
        public static bool TestSource { get; set; }
    }
}
