using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Database;

namespace SqlAutoGen.Data.Collections.Database
{
    /// <summary>
    /// One column as the scheme names it: name, type prefix, value, option and kind. A column with
    /// neither prefix nor value starts as Artificial, so its name may resolve to a table.
    /// </summary>
    public class ColumnCollect
    {
        public ColumnCollect(string columnName, string prefix, string value, PropertyOptions option, ColumnDataType dataType)
        {
            ColumnName = columnName;
            PrefixString = prefix;
            ValueString = value;
            Options = [option];
            ColumnDataType = dataType;
            BracketType = string.IsNullOrWhiteSpace(prefix) && string.IsNullOrWhiteSpace(value) ? BracketType.Artificial : BracketType.None;
        }

        public string ColumnName { get; }
        public string ValueString { get; }
        public string PrefixString { get; }
        public List<PropertyOptions> Options { get; }
        public ColumnDataType ColumnDataType { get; set; }
        public TypeTemplate TypeTemplate { get; set; } = new TypeTemplate();
        public PackedStructType PackedStructType { get; set; }
        public string TableReference { get; private set; } = string.Empty;
        public BracketType BracketType { get; set; }

        public void SetTableReference(string tableReference)
        {
            TableReference = tableReference;
        }

        /// <summary>
        /// The tables named in the reference, e.g. "Post|Comment" gives Post and Comment.
        /// </summary>
        public IEnumerable<string> GetReferences()
        {
            return TableReference.Split('|').Select(x => x.Trim()).Where(x => x.Length > 0);
        }

        /// <summary>
        /// True when the column references more than one table, which makes it a join.
        /// </summary>
        public bool HasReferences()
        {
            return GetReferences().Count() > 1;
        }
    }
}
