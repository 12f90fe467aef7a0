/*
 * Looks up a type template by name: each non-blank name, lowercased, is tried in the loaded
 * defaults and then in TypeStatics.EntityTypeDefaultTemplate, and a copy of the hit is returned,
 * with TypeStatics.Standard() when nothing matches. AddDefaultDict swaps in the whole default
 * table.
 */
using System;
using System.Collections.Generic;
using SqlAutoGen.Data.Template.Database;
using SqlAutoGen.Data.Statics;  


namespace SqlAutoGen.Data.Build.Database;

public class TypesCache
{
    private Dictionary<string, TypeTemplate> defaults = new();

    public void AddDefaultDict(Dictionary<string, TypeTemplate> jsonDefault)
    {
      
        // Replaces the table outright; earlier entries are not merged.
        defaults = jsonDefault;
    }
    public TypeTemplate GetDefaultTemplate(params string[] templateNames)
    {
        var searchNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var name in templateNames)
        {
            if (string.IsNullOrWhiteSpace(name)) continue;

            searchNames.Add(name.ToLower());
        }
        foreach (var templateName in searchNames)
        {
            var searchName = templateName.ToLower();
            if (defaults.TryGetValue(searchName, out var template) ||
                TypeStatics.EntityTypeDefaultTemplate.TryGetValue(searchName, out template))
            {
                return template.Copy();
            }

        }

        // Also reached when every name given is null or blank.
        return TypeStatics.Standard();
    }
   

}
