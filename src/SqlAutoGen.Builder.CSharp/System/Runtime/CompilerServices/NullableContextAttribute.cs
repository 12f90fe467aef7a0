namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// The compiler reads this as the default nullability for members in the marked scope; a
    /// NullableAttribute on a member overrides it.
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed class NullableContextAttribute : Attribute
    {
        // Stores the constructor argument from metadata.
        public readonly byte Flag;

        // Appears with a single value based on the declaration.
        public NullableContextAttribute(byte flag) => this.Flag = flag;
    }
}
