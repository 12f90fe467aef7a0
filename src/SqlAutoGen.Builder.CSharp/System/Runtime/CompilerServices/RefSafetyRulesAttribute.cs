/*
 * Defines an attribute that can be placed only on a module, at most once, and carries one integer.
 */
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Module, AllowMultiple = false, Inherited = false)]
    internal sealed class RefSafetyRulesAttribute : Attribute
    {
        /// <summary>
        /// Set once by the constructor and fixed afterwards.
        /// </summary>
        public readonly int Version;

        // Appears with a value from metadata.
        public RefSafetyRulesAttribute(int version) => this.Version = version;
    }
}
