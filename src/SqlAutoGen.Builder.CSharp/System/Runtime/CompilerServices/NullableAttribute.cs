namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// A copy of the compiler's nullable marker, so nullable metadata can be emitted on a .NET
    /// Standard 2.1 target without relying on the framework's definition.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.GenericParameter | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        // Stores the constructor arguments from metadata.
        public readonly byte[] NullableFlags;

        // Appears with a single value based on the declaration.
        public NullableAttribute(byte flag) => this.NullableFlags = new byte[] { flag };

        // Appears with an array containing values based on the declaration.
        public NullableAttribute(byte[] flags) => this.NullableFlags = flags;
    }
}
