/*
 * Holds the singular and plural forms of a name. The constructor passes the input through
 * SanitizeForClass with the isLower flag to get the singular, then derives the plural from that
 * singular with ValidatePlural.
 */
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;
using SqlAutoGen.Extensions.StringExtensions;
using static SqlAutoGen.Extensions.StringExtensions.String;

namespace SqlAutoGen.Data.Template.Core.Components
{
    public readonly struct NamePluralityTemplate : INamePluralityTemplate
    {
        public NamePluralityTemplate(string name, bool isLower)
        {
            name.SanitizeForClass(isLower, out string singular);
            Singular = singular;
            Plural = ValidatePlural(singular);
        }
        public string Singular { get; }
        public string Plural { get; }

        /// <summary>
        /// Picks one of the two stored forms; the parameterless ToString always gives the singular.
        /// </summary>
        public string ToString(bool plural)
        {
            if (plural) return Plural;
            return Singular;
        }
        public override string ToString() => Singular;
    }
}
