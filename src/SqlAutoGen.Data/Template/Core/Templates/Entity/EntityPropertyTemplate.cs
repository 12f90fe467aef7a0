/*
 * Describes one generated entity property. It holds the property's own type reference scoped under
 * the parent, an optional reference to another entity scoped under the property, and one reference
 * for each related entity. The modifier is fixed to Public, and a lowercase, space-separated
 * modifier text is derived from the enum name, with "public" used when that text is blank.
 */
using SqlAutoGen.Data.Template.Core.Enums;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Extensions.StringExtensions;
using System.Collections.Generic;
using System.Linq;

namespace SqlAutoGen.Data.Template.Core.Templates.Entity
{
    public readonly struct EntityPropertyTemplate : IPropertyTemplate
    {
        public EntityPropertyTemplate(string propertyName, string @namespace, string parentName, string entityReference, string[] entitiesReferences, ITypeTemplate defaultTemplate, PropertyDataType dataType = PropertyDataType.Standard, bool useDefault = false)
        {
            // A struct constructor must assign every member, so Reference is set first; it stays
            // default when entityReference is blank.
            Reference = default;
            Relationships = new List<ITypeReferenceTemplate>();

            if (!string.IsNullOrWhiteSpace(entityReference))
            {
                // The referenced entity is scoped under propertyName, not parentName, so a
                // property "Owner" that references "User" gets a parent full name of "Owner.User".
                Reference = new Components.TypeReferenceTemplate(entityReference, @namespace, propertyName);
                Property = new Components.TypeReferenceTemplate(propertyName, @namespace, parentName);
            }
            else
            {
                Property = new Components.TypeReferenceTemplate(propertyName, @namespace, parentName);
            }

            // entitiesReferences must be non-null; Any throws on null.
            if (entitiesReferences.Any())
            {
                // Each related entity gets its own reference, also scoped under the property name;
                // a duplicate name is added a second time.
                foreach (var relatedEntity in entitiesReferences)
                {
                    Relationships.Add(new Components.TypeReferenceTemplate(relatedEntity, @namespace, propertyName));
                }
            }

            DataType = dataType;
            Modifier = Data.Enums.Builder.ModifierCombo.Public;
            UseDefault = useDefault;
            Default = defaultTemplate;
            // Modifier is always Public here, so the blank check only comes into play if the
            // string transform returns whitespace.
            ModifierString = Modifier.ToString().InsertStringBetweenLowerAndUpper(" ").ToLower().Trim();
            if (string.IsNullOrWhiteSpace(ModifierString))
            {
                ModifierString = "public";
            }
        }
        public ITypeReferenceTemplate Property { get; }
        public ITypeReferenceTemplate Reference { get; }

        public List<ITypeReferenceTemplate> Relationships { get; }
        public ITypeTemplate Default { get; }
        public PropertyDataType DataType { get; }

        public Data.Enums.Builder.ModifierCombo Modifier { get; }
        public bool UseDefault { get; }
        public string ModifierString { get; }
    }
}
