using System.Collections.Generic;

namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates
{
    /// <summary>
    /// A method with its parameters.
    /// </summary>
    public interface IMethodTemplate<TParameter>
    {
        List<TParameter> ParameterTypes { get; }
    }
}
