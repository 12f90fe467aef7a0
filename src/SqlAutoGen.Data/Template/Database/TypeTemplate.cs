/*
 * Mutable column-type description holding the column kind, the emitted type text and the
 * default-value text for properties and constructors. The parameterless constructor gives a string
 * column that defaults to string.Empty in properties and to an empty string literal in
 * constructors.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Database
{
    public class TypeTemplate : ITypeTemplate
    {
        public TypeTemplate(ColumnType type, string typeString, string propDefault, string constructorDefault)
        {
            Type = type;
            TypeString = typeString;
            PropertyDefault = propDefault;
            ConstructorDefault = constructorDefault;
        }
        /// <summary>
        /// A plain string column.
        /// </summary>
        public TypeTemplate() : this(ColumnType.String, "string", "string.Empty", "\"\"") { }
        public ColumnType Type { get; set; }
        public string TypeString { get; set; }
        public string PropertyDefault { get; set; }
        public string ConstructorDefault { get; set; }
        /// <summary>
        /// Returns a new instance, so later setter calls on either object do not affect the other.
        /// </summary>
        public TypeTemplate Copy()
        {
            return new TypeTemplate(Type, TypeString, PropertyDefault, ConstructorDefault);
        }
        /// <summary>
        /// Has the same effect as assigning TypeString directly.
        /// </summary>
        public void SetTypeString(string typeName)
        {
            TypeString = typeName;
        }
    }
}
