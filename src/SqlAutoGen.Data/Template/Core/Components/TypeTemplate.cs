/*
 * Immutable record of a property's type kind, the type text to emit, and the default-value text
 * for property and constructor initializers.
 */
using SqlAutoGen.Data.Template.Core.Enums;
namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct TypeTemplate
    {
        public TypeTemplate(PropertyType type, string typeString, string propDefault, string constructorDefault)
        {
            Type = type;
            TypeString = typeString;
            PropertyDefault = propDefault;
            ConstructorDefault = constructorDefault;
        }
        public PropertyType Type { get;  }
        public string TypeString { get; }
        public string PropertyDefault { get;  }
        public string ConstructorDefault { get; }
        public TypeTemplate Copy()
        {
            // Passes the four members straight back to the constructor, so the copy holds the same
            // string instances.
            return new TypeTemplate(Type, TypeString, PropertyDefault, ConstructorDefault);
        }
    }
}
