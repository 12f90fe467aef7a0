/*
 * Declares an empty internal sealed attribute class named EmbeddedAttribute in the
 * Microsoft.CodeAnalysis namespace.
 */
namespace Microsoft.CodeAnalysis
{
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
}
