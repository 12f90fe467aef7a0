#if SQLAUTOGEN_ABSTRACTS
namespace SqlAutoGen
{
    /// <summary>
    /// The database of a partial class: its name, path, options and conversions, e.g. "{Shop=data/shop.db: Api, SingleFile, to}".
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    internal sealed class DatabaseCreateAttribute : System.Attribute
    {
        public DatabaseCreateAttribute(string scheme)
        {
            Scheme = scheme;
        }

        public string Scheme { get; set; }
    }
}
#endif
