#if SQLAUTOGEN_ABSTRACTS
namespace SqlAutoGen
{
    /// <summary>
    /// The program of a partial class: its name, address and services, e.g. "{app.Shop: SingleInstance; ip.127.0.0.1=5000; db.ShopDb}".
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = false)]
    internal sealed class ProgramCreateAttribute : System.Attribute
    {
        public ProgramCreateAttribute(string scheme)
        {
            Scheme = scheme;
        }

        public string Scheme { get; set; }
    }
}
#endif
