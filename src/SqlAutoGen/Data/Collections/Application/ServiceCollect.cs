/*
 * Holds a service's four values until IsValid turns them into a template and checks the name.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Application;

namespace SqlAutoGen.Data.Collections.Application;

/// <summary>
/// A service a program names, before validation.
/// </summary>
public class ServiceCollect(string @namespace, string name, string pathName, ServiceType type)
{
    public bool IsValid(out ServiceTemplate serviceTemplate)
    {
        // The template is built before the check, so it is set even when a blank name makes the
        // result false.
        serviceTemplate = new ServiceTemplate(@namespace, name, pathName, type);
        return !string.IsNullOrWhiteSpace(name);
    }
}
