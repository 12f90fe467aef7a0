/*
 * Holds an entity whose name is sanitized into class form before a type reference is built from
 * it, together with an empty property list that callers fill. Modifier is None, UseDefault is
 * false and ModifierString is null, all fixed in the constructor.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Data.Enums;
using System.Collections.Generic;

using SqlAutoGen.Data.Template.Core.Components;
using SqlAutoGen.Extensions.StringExtensions;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Datatypes.Enums;

namespace SqlAutoGen.Data.Template.Core.Templates.Entity
{
    /// <summary>
    /// Entity description whose type is built from its name; Type and the internal Entity member
    /// give the same reference.
    /// </summary>
    public readonly struct EntityTemplate : IEntityTemplate<EntityPropertyTemplate, Components.TypeReferenceTemplate>
    {
        readonly Components.TypeReferenceTemplate _entity;
        /// <summary>
        /// The list is created once and exposed through Properties, so callers can add to it even
        /// though the struct is readonly, and every copy of the struct shares the same list.
        /// </summary>
        readonly IList<EntityPropertyTemplate> _properties;
        readonly ModifierCombo _modifier;
        readonly bool _useDefault;
        readonly string _modifierString;
        internal Components.TypeReferenceTemplate Entity => _entity;
        public EntityTemplate(string name, string @namespace, string parentName)
        {
            _modifier = ModifierCombo.None;
            _useDefault = false;
            // ModifierString stays null, so anything that reads it must handle null.
            _modifierString = null;
            
            // The name is overwritten with its sanitized form, so the type reference and its
            // namespace use the cleaned name rather than the input.
            name.SanitizeForClass(false, out name);

            _entity = new Components.TypeReferenceTemplate(name, @namespace, parentName, TypeCollectionType.None);
            _properties = new List<EntityPropertyTemplate>();
        }
        public Components.TypeReferenceTemplate Type => _entity;
        public IList<EntityPropertyTemplate> Properties => _properties;
        public Data.Enums.Builder.ModifierCombo Modifier => _modifier;
        public bool UseDefault => _useDefault;
        public string ModifierString => _modifierString;
    }
}
