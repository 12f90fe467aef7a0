/*
 * Declares the parameter and method descriptions used for program methods. ProgramMethodTemplate
 * implements the method interface for two parameter types at once. Its public ParameterTypes
 * returns the list of interface-typed parameters, while the explicit interface member returns a
 * separate list of ProgramMethodPropertyTemplate values.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Templates.Program
{
    /// <summary>
    /// A mutable struct: the three kind properties can be set after creation, while Type is
    /// get-only.
    /// </summary>
    public struct ProgramMethodPropertyTemplate : IMethodParameterTemplate
    {
        public ITypeReferenceTemplate Type { get; }
        public ParameterType ParameterType { get; set; }
        public ParameterDataType ParameterDataType { get; set; }
        public CollectionType CollectionType { get; set; }
    }


    public readonly struct ProgramMethodTemplate : IMethodTemplate<IMethodParameterTemplate>, IMethodTemplate<ProgramMethodPropertyTemplate>
    {
        readonly IMethodReferenceTemplate _method;
 
        readonly ITypeReferenceTemplate _returnType;

        readonly System.Collections.Generic.List<IMethodParameterTemplate> _parameterTypes;

        readonly ParameterType _parameterType;

        readonly AsyncTypes _asyncTypes;

        readonly MethodOrigin _methodOrigin;

        readonly MethodPrefixType _methodPrefix;

        readonly string _accessibility;

        readonly bool _useAsync;

        readonly bool _isStatic;

        /// <summary>
        /// This list is separate from _parameterTypes and can only be reached through the explicit
        /// IMethodTemplate&lt;ProgramMethodPropertyTemplate&gt; implementation.
        /// </summary>
        readonly System.Collections.Generic.List<ProgramMethodPropertyTemplate> parameterTypes;

        public IMethodReferenceTemplate Method => _method;

        public ITypeReferenceTemplate ReturnType => _returnType;

        System.Collections.Generic.List<ProgramMethodPropertyTemplate> IMethodTemplate<ProgramMethodPropertyTemplate>.ParameterTypes => parameterTypes;

        /// <summary>
        /// This is the member that callers using the struct directly, or
        /// IMethodTemplate&lt;IMethodParameterTemplate&gt;, will see.
        /// </summary>
        public System.Collections.Generic.List<IMethodParameterTemplate> ParameterTypes => _parameterTypes;

        public ParameterType ParameterType => _parameterType;

        public AsyncTypes AsyncTypes => _asyncTypes;

        public MethodOrigin MethodOrigin => _methodOrigin;

        public MethodPrefixType MethodPrefix => _methodPrefix;

        public string Accessibility => _accessibility;

        public bool UseAsync => _useAsync;

        public bool IsStatic => _isStatic;
    }
}
