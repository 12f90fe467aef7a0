using System.Linq;
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Application;

namespace SqlAutoGen.Builders;

/// <summary>
/// Writes a program class: constants for its name, options, ip and port, the full names of its
/// services, and Run over its commands.
/// </summary>
public class ProgramBuilder(ProgramTemplate template, string className) : GeneratedFileBuilder
{
    public string Build()
    {
        return BuildFile(template.Namespace, className, () =>
        {
            AppendLine($"public const string ProgramName = {Literal(template.Name)};");
            AppendLine($"public const string Options = {Literal(template.Options.ToString())};");
            AppendLine($"public const string Ip = {Literal(template.Ip)};");
            AppendLine($"public const int Port = {template.Port};");
            var services = (template.ApiServices ?? []).Concat(template.ConsoleDatabaseServices ?? []).Select(x => Literal(x.FullName)).Distinct();
            AppendLine($"public static readonly string[] Services = new string[] {{ {string.Join(", ", services)} }};");
            AppendLine();
            AppendRun(template.Methods, origin => origin == MethodOrigin.IModel ? $"{MethodOrigin.IModel}." : string.Empty);
        });
    }
}
