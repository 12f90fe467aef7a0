/*
 * Holds one enum member: its name, optional number, description, composite flag and the priority
 * used when members are merged.
 */
using System;

namespace SqlAutoGen.Data.Template.CSharp;

public class EnumValueTemplate
{
    public EnumValueTemplate(string name, long? intValue, string desc = "", bool isComposite = false, int priority = 0)
    {
        // Ensure the name does not start with a digit
        if (!string.IsNullOrEmpty(name) && Char.IsDigit(name[0]))
        {
            // Member names cannot start with a digit, so "3D" becomes "_3D".
            name = "_" + name;  // Add underscore at the beginning
        }

        Name = name;
        // A null description is stored as empty.
        Description = desc ?? string.Empty;
        IntValue = intValue;
        IsComposite = isComposite;
        Priority = priority;
    }


    public string Name { get; }
    public string Description { get; set; } = string.Empty;
    public long? IntValue { get; set; }
    public bool IsComposite { get; set; }
    public int Priority { get; set; }

}
