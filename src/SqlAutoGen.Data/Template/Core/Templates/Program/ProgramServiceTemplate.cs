/*
 * Pairs a service's method reference with its service kind; both are get-only, and no constructor
 * sets them.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Templates.Program
{
    public readonly struct ProgramServiceTemplate : IServiceTemplate
    {
        public IMethodReferenceTemplate Service { get; }
        public ServiceType Type { get; }
    }
}
