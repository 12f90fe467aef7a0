using System.Collections.Generic;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Application;
using SqlAutoGen.Parser;

namespace SqlAutoGen.Data.Collections.Application;

/// <summary>
/// What the program attribute of one class names, with the methods and services it hosts.
/// </summary>
public class ProgramCollect
{
    private readonly List<ServiceCollect> services = [];

    public string Namespace { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Ip { get; set; } = string.Empty;
    public int Port { get; set; }
    public ProgramOptions Option { get; set; } = ProgramOptions.Reset;
    public ProgramType Type { get; set; }
    public List<MethodCollect> Methods { get; } = [];
    public IEnumerable<ServiceCollect> Services => services;

    /// <summary>
    /// A "db." value is a database service, an "api." value an API service, both in the program's
    /// namespace.
    /// </summary>
    public void AddService(ValueParse service)
    {
        var type = service.Options.Contains((int)ValueOptions.DatabaseService) ? ServiceType.DataBase : ServiceType.API;
        AddService(Namespace, service.Name, service.Prefix, type);
    }

    public void AddService(string @namespace, string name, string pathName, ServiceType type)
    {
        AddService(new ServiceCollect(@namespace, name, pathName, type));
    }

    public void AddService(ServiceCollect service)
    {
        services.Add(service);
    }

    public ProgramTemplate Get()
    {
        return new ProgramTemplate
        {
            Namespace = Namespace,
            Name = Name,
            Ip = Ip,
            Port = Port,
            Options = Option,
            Type = Type
        };
    }
}
