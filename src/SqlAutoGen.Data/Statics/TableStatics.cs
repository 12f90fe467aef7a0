/*
 * Holds the fixed identifiers, suffixes and error codes used by the generator. It also holds
 * lookup tables that decide which records, request methods and task paths each table type or
 * method prefix gets. RequestCache reads RequestsMappings to choose the methods it names.
 * Everything is static and shared across the process, and DryRun and TestSource are the only
 * settable members.
 */
using SqlAutoGen.Data.Enums;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// A static class for the base table.
    /// </summary>
    public static class TableStatics
    {
        #region Error Handling

        /// <summary>
        /// Error codes are plain strings, one each for a duplicate table, a duplicate column and a
        /// missing object.
        /// </summary>
        public const string ErrorDuplicateTable = "ERR_DUP_TABLE";
        public const string ErrorDuplicateColumn = "ERR_DUP_COLUMN";
        public const string ErrorObjectNotExist = "ERR_TABLE_NO_EXIST";

        #endregion
        // Update

        private const string UpdateParameterNameConst = "update";

        /// <summary>
        /// Both appendix strings below use this parameter name, so renaming it keeps the declared
        /// parameter and the forwarded argument in step.
        /// </summary>
        public const string UpdateExistParameter = "updateExisting";

        // Lambda

        public const string LinqPropName = "x";
       
        // StandardNames

        public const string ToAdd = "toAdd";
        public const string Existing = "existing";
        public const string Cache = "cache";
        public const string Key = "key";
        public const string New = "new";

        // Suffixes

        public const string Hash = "Hash";
        public const string Raw = "raw";
        public const string Entity = "Entity";
        public const string EnumSuffix = "e";
        public const string Data = "Data";
        public const string Blob = "Blob";

        // Mapping

        public const string RecordStruct = "RecordStruct";
        public const string Struct = "Structs";
        public const string Record = "Records";

        // Requests

        public const string Event = "Event";

        #region Methods

        public const string Result = "Result";
        public const string Memory = "Memory";
        public const string ReadOnly = "ReadOnly";
        public const string Markdown = "Markdown";
        public const string Scheme = "Scheme";
        #endregion
        public const string Field = "_Col";
        public const string Join = "Join";
        public const string Found = "found";

        //Hashed Files

        public const string TableNoneNameHashed = "TableNoneNameHashed";
        public const string TableNoneName = "TableNoneName";
        public const string HashMethod = "ToSha256";
        public const string NoneHashVariable = "noneHashed";
        public const string NoneVariable = "none";

        // Transactions
        public const string TransactionVariable = "transaction";

        // Standard IDs

        public const string Id = "Id";
        public const string Identifier = "Identifier";

        // Methods
        public const string ParameterType = "int[]";
        /// <summary>
        /// ParameterType and ParameterName together form an int array parameter named ids.
        /// </summary>
        public const string ParameterName = "ids";

        // Update
        public const string DataVariableName = "existingData";
        /// <summary>
        /// These are variable names for the update path. DataLoopVariableName has the same value as
        /// Existing.
        /// </summary>
        public const string DataNewVariableName = "newData";
        public const string DataLoopVariableName = "existing";
        /// <summary>
        /// Evaluates to ", bool updateExisting = false", so it can be appended after existing
        /// parameters as an optional boolean that defaults to false.
        /// </summary>
        public static readonly string ShouldUpdateParameterAppendix = $", bool {UpdateExistParameter} = false";
        /// <summary>
        /// Evaluates to ", update: updateExisting", a named argument that passes the flag on to a
        /// parameter called update.
        /// </summary>
        public static readonly string ShouldUpdateConstructorAppendix = $", {UpdateParameterNameConst}: {UpdateExistParameter}";

        // Lookup
        public const string LookUpVariableName = "dataLookup";
        public const string LookUpLoopVariableName = "remaining ";

        #region Mappings


        #region Record Mapping

        /// <summary>
        /// Lists the record kinds for each table type. Computed gets eight, NonExportable drops
        /// ResultData, and Event and Log drop ReadOnly. Validation and Settings map to empty
        /// arrays, so they have an entry but get no records.
        /// </summary>
        public static readonly Dictionary<TableType, RecordTypes[]> RecordMappings =
            new()
            {
                {
                    TableType.Standard, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData,
                        RecordTypes.ReadOnly,
                    ]
                },
                {
                    TableType.Computed, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData,
                        RecordTypes.ReadOnly,
                        RecordTypes.ReadMemory,
                        RecordTypes.ReadMarkdown,
                        RecordTypes.ReadResult,
                        RecordTypes.ReadScheme,
                        RecordTypes.JoinResult
                    ]
                },
                {
                    TableType.Detail, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData,
                        RecordTypes.ReadOnly
                    ]
                },
                {
                    TableType.NonExportable, [
                        RecordTypes.EntityData,
                        RecordTypes.ReadOnly
                    ]
                },
                {
                    TableType.Event, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData
                    ]
                },
                {
                    TableType.Log, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData
                    ]
                },
                {
                    TableType.Join, [
                        RecordTypes.EntityData,
                        RecordTypes.ResultData,
                        RecordTypes.ReadOnly
                    ] 
                },
                {
                    TableType.Validation,
                    []
                },
                {
                    TableType.Settings,
                    []
                }
            };

        #endregion

        #region Method Mappings

        /// <summary>
        /// Contains the four methods Add, Upsert, Update and Delete. Get and Compute are not
        /// members, so a membership check rejects them.
        /// </summary>
        public static readonly HashSet<MethodType> MultiMethodValid =
            [
                MethodType.Add,
                MethodType.Upsert,
                MethodType.Update,
                MethodType.Delete
            ];
        /// <summary>
        /// Lists the request methods per table type, in the order RequestCache iterates them. Only
        /// Standard and Computed have keys, so TryGetValue fails for every other table type, and
        /// such a table gets no methods even if its ApiRequests flags are set.
        /// </summary>
        public static readonly Dictionary<TableType, MethodType[]> RequestsMappings =
            new()
            {
                {
                    TableType.Standard, [
                        MethodType.Add,
                        MethodType.Upsert,
                        MethodType.Update,
                        MethodType.Get,
                        MethodType.Delete]
                },
                {
                    TableType.Computed, [
                        MethodType.Compute]
                }
            };

        #endregion

        #region Method Task Mappings
        /// <summary>
        /// Lists the task paths per method prefix. Standard and Event each map to one path, while
        /// VoidEventHandler maps to two, SyncVoid and AsyncVoid.
        /// </summary>
        public static readonly Dictionary<MethodPrefixType, RequestTaskFirePath[]> MethodPrefixMapping =
            new()
            {
                {
                    MethodPrefixType.Standard,
                    [
                        RequestTaskFirePath.Default
                    ]
                },
                {
                    MethodPrefixType.Event,
                    [
                        RequestTaskFirePath.Async
                    ]
                },
                {
                    MethodPrefixType.VoidEventHandler,
                    [
                        RequestTaskFirePath.SyncVoid,
                        RequestTaskFirePath.AsyncVoid
                    ]
                }
            };
        #endregion

        #endregion

        #region Assembly Statics

        /// <summary>
        /// These are process-wide settable switches. Because they are static, setting one affects
        /// every reader in the same process.
        /// </summary>
        public static bool DryRun { get; set; }
        public static bool TestSource { get; set; }
        #endregion
    }
}
