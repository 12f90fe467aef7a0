using System.Collections.Generic;
using System.Linq;
using SqlAutoGen.Data.Template.Core.Components;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions.StringExtensions;

using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Database;

/// <summary>
/// Column settings for a generated property; the modifier is always Public.
/// </summary>
public class ColumnTemplate : IPropertyTemplate
{
    private ITypeTemplate? propertyDefault;
    private Core.Enums.PropertyDataType propertyDataType;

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

        // With a table reference, Reference points at that table under the property name; Column
        // is set the same way in both branches.
        if (!string.IsNullOrWhiteSpace(tableReference))
        {
            Reference = new TypeReferenceTemplate(tableReference, @namespace, propertyName);
            Column = new TypeReferenceTemplate(propertyName, @namespace, parentName);
        }
        else
        {
            Column = new TypeReferenceTemplate(propertyName, @namespace, parentName);
        }
        // Each joined table is kept in JoinedReference with the parent as owner.
        if (tableReferences.Any())
        {


            foreach (var jc in tableReferences)
            {
                JoinedReference.Add(new TypeReferenceTemplate(jc, @namespace, parentName));
            }
        }

        PackedStructType = packedStructType;

        Modifier = ModifierCombo.Public;
        UseDefault = useDefault;
        Default = defaultTemplate;


        // Turns the enum name into keywords by splitting at case changes, e.g. "PublicStatic" to
        // "public static"; falls back to "public" if the result is empty.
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
    public List<ITypeReferenceTemplate> Relationships { get; }
    /// <summary>
    /// The interface view reads a separate field that is never assigned here, so it does not
    /// reflect Default.
    /// </summary>
    ITypeTemplate IPropertyTemplate.Default => propertyDefault!;
    Core.Enums.PropertyDataType IPropertyTemplate.DataType => propertyDataType;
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
