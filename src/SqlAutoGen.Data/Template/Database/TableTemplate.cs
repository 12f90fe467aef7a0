/*
 * Describes a database table for generation: a sanitized type reference, the column list, the
 * requested database methods and API requests, a recursion limit, and feature flags that are set
 * after construction. SetCache must be called with the owning database template before Crud or
 * Request is used, because both start null.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Data.Enums;
using System.Collections.Generic;
using SqlAutoGen.Data.Build.Database;
using SqlAutoGen.Data.Build.Api;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions.StringExtensions;
using SqlAutoGen.Data.Template.Application;
using SqlAutoGen.Data.Template.Core.Components;
using SqlAutoGen.Datatypes.Enums;
using System;

namespace SqlAutoGen.Data.Template.Database
{
    public class TableTemplate : IEntityTemplate<ColumnTemplate, TypeReferenceTemplate>
    {
        /// <summary>
        /// These three lists start empty for each instance and are filled by callers; the
        /// properties are get-only, so the list references cannot be replaced.
        /// </summary>
        public List<MethodTemplate> DatabaseMethods { get; } = new List<MethodTemplate>();
        public List<string> PropertyChecks { get; } = new List<string>();
        public List<string> PropertyChecksHash { get; } = new List<string>();
        /// <summary>
        /// Private flag set of conversion targets.
        /// </summary>
        ToConversionTypes Conversions { get; set; } = ToConversionTypes.To;
        public TableTemplate(string tableName, string @namespace, string parentName, TableType tableType, List<ColumnTemplate> additionalParameters, MethodType dbMethods, MethodType apiRequests, int maxRecursion)
        {
            tableName.SanitizeForClass(false, out string name);

            // Built from the sanitized name rather than tableName, so Table and Type carry the
            // cleaned class name.
            Table = new TypeReferenceTemplate(name, @namespace, parentName, TypeCollectionType.None);
            // Type is get-only and holds a copy of this struct value, so assigning Table later
            // leaves Type unchanged.
            Type = Table;
            TableType = tableType;
            TableColumns = additionalParameters;
            // Both setters can later replace their list on its own, after which columns added
            // through one no longer show in the other.
            Properties = additionalParameters;
            DbMethods = dbMethods;
            ApiRequests = apiRequests;
            MaxRecursion = maxRecursion;

            Modifier = ModifierCombo.Public;
            UseDefault = true;
            // The enum name is spaced at lower-to-upper case changes, lowercased and trimmed, and
            // "public" is used if the result is blank.
            ModifierString = Modifier.ToString().InsertStringBetweenLowerAndUpper(" ").ToLower().Trim();
            if (string.IsNullOrWhiteSpace(ModifierString))
            {
                ModifierString = "public";
            }
        }
        public TableType TableType { get; }
        public TypeReferenceTemplate Table { get; set; }
        public TypeReferenceTemplate Type { get; }
        /// <summary>
        /// The same list as TableColumns.
        /// </summary>
        public IList<ColumnTemplate> Properties { get; set; }

        public IList<ColumnTemplate> TableColumns { get; set; }
        public MethodType ApiRequests { get; }
        public MethodType DbMethods { get; set; }
        public CrudCache Crud { get; private set; }
        public RequestCache Request { get; private set; }
        public int MaxRecursion { get; set; }
        public bool HasHash { get; set; }
        public bool HasMockDataGeneration { get; set; }
        public bool HasChecks { get; set; }
        public bool HasPacks { get; set; }
        public bool HasStringChecks { get; set; }
        public bool HasJoins { get; set; }
        public bool IsSingleJoin { get; set; }
        public bool IsPrimitive { get; set; }
        public bool HasObjects { get; set; }
        public bool HasEnums { get; set; }
        TableOptions Option { get; set; }
        public ModifierCombo Modifier { get; }
        public bool UseDefault { get; }
        public string ModifierString { get; }
        /// <summary>
        /// Both caches get the database template and this table; calling this again replaces both
        /// with fresh instances.
        /// </summary>
        public void SetCache(DatabaseTemplate template)
        {
            Crud = new CrudCache(template, this);
            Request = new RequestCache(template, this);
        }
    }
}
