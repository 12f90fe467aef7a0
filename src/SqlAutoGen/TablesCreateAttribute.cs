#if SQLAUTOGEN_ABSTRACTS
namespace SqlAutoGen
{
    /// <summary>
    /// Tables of the database declared before it on the same class, e.g. "{User: Name, int.Age, key.Email; query.Status: Open, Closed}".
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    internal sealed class TablesCreateAttribute : System.Attribute
    {
        public TablesCreateAttribute(string scheme)
        {
            Scheme = scheme;
        }

        public string Scheme { get; set; }
    }
}
#endif
