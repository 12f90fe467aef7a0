using System;
using System.Collections.Generic;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Data.Statics;  


namespace SqlAutoGen.Data.Build.Database;

/// <summary>
/// Resolves default type templates by name, checking the loaded defaults before the built-in table
/// and falling back to the standard template.
/// </summary>
public class TypesCache
{

    private readonly Dictionary<string, string> bogusGenerateDoubleFormat = new();
    private readonly Dictionary<string, string> bogusGenerateTripleFormat = new();
    private Dictionary<string, string> bogusGenerate = new();
    private Dictionary<string, string> bogusGenerateFormat = new();
    private Dictionary<string, TypeTemplate> defaults = new();

    public void AddDefaultDict(Dictionary<string, TypeTemplate> jsonDefault)
    {
      
        // Replaces the whole dictionary rather than merging, so earlier defaults are dropped.
        defaults = jsonDefault;
    }
     public TypeTemplate GetDefaultTemplate(params string[] templateNames)
    {
        var tempHash = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var name in templateNames)
        {
            if (string.IsNullOrWhiteSpace(name)) continue;



            _ = tempHash.Add(name.ToLower());

        }
        // HashSet order is not the argument order, so with several matching names which one wins
        // is not fixed.
        foreach (var templateName in tempHash)
        {
            var searchName = templateName.ToLower();
            if (defaults.TryGetValue(searchName, out var template) ||
                TypeStatics.EntityTypeDefaultTemplate.TryGetValue(searchName, out template))
            {
                // Returns a copy so callers can change the template without touching the shared
                // default.
                return template.Copy();
            }

        }

        return TypeStatics.Standard();
    }
   

}
