/*
 * Describes one generated property for a table column: type references for the column itself, for
 * a referenced table when one is named, and for each joined table, plus its default type template,
 * data type and access modifier. The constructor sets all of these up, and the explicit interface
 * members expose Default and DataType through IPropertyTemplate.
 */
using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Template.Core.Components;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions.StringExtensions;

using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Database;

public class ColumnTemplate : IPropertyTemplate
{
    public List<TypeReferenceTemplate> JoinedReference { get; set; } = [];
    public ColumnTemplate(
        string propertyName,
        string @namespace,
        string parentName,
        string tableReference,
        string[] tableReferences,
        TypeTemplate defaultTemplate,
        ColumnDataType dataType = ColumnDataType.Standard,
        bool useDefault = false,
        PackedStructType packedStructType = PackedStructType.None)
    {

        // A non-blank tableReference adds a Reference named after that table, with the property
        // name as its third argument; Column is built the same way in both branches.
        if (!string.IsNullOrWhiteSpace(tableReference))
        {
            Reference = new TypeReferenceTemplate(tableReference, @namespace, propertyName);
            Column = new TypeReferenceTemplate(propertyName, @namespace, parentName);
        }
        else
        {
            Column = new TypeReferenceTemplate(propertyName, @namespace, parentName);
        }
        // Property is fixed to this Column instance; assigning Column later does not change
        // Property.
        Property = Column;
        // Each joined table is kept in JoinedReference and Relationships with the parent as owner.
        if (tableReferences.Any())
        {


            foreach (var joinedTable in tableReferences)
            {
                JoinedReference.Add(new TypeReferenceTemplate(joinedTable, @namespace, parentName));
                // Relationships receives the same instance just added to JoinedReference, not a
                // second one.
                Relationships.Add(JoinedReference[JoinedReference.Count - 1]);
            }
        }

        PackedStructType = packedStructType;

        Modifier = ModifierCombo.Public;
        UseDefault = useDefault;
        Default = defaultTemplate;


        // The modifier's enum name is passed through InsertStringBetweenLowerAndUpper(" "), then
        // lowercased and trimmed, with "public" as the fallback when that leaves nothing.
        ModifierString = Modifier.ToString().InsertStringBetweenLowerAndUpper(" ").ToLower().Trim();
        DataType = dataType;
        if (string.IsNullOrWhiteSpace(ModifierString))
        {
            ModifierString = "public";
        }

    }



    public TypeReferenceTemplate Column { get; set; } = new();

    public ITypeReferenceTemplate Property { get; }
    public ITypeReferenceTemplate? Reference { get; set; }
    public List<ITypeReferenceTemplate> Relationships { get; } = [];
    /// <summary>
    /// The interface view reads Default, and DataType as the property data type of the same name,
    /// or Standard where there is none.
    /// </summary>
    ITypeTemplate IPropertyTemplate.Default => Default;
    /// <summary>
    /// Enum.TryParse matches by member name and is case-sensitive here.
    /// </summary>
    Core.Enums.PropertyDataType IPropertyTemplate.DataType => Enum.TryParse(DataType.ToString(), out Core.Enums.PropertyDataType type) ? type : Core.Enums.PropertyDataType.Standard;
    public TypeTemplate Default { get; set; } = new TypeTemplate();
    public ColumnDataType DataType { get; set; } = ColumnDataType.Standard;
    public PackedStructType PackedStructType { get; set; }
    public ModifierCombo Modifier { get; }
    public bool UseDefault { get; set; }

    public bool IsJoinColumn { get; }

    public bool IsNullable { get; }

    public bool Ignore { get; }
    public string ModifierString { get; set; }
}
