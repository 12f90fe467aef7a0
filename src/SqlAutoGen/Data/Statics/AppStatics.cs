using System.Collections.Generic;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// Static dictionary of application using statement templates for code generation.
    /// Maps using statement keys to code-generation template strings.
    /// </summary>
    public static class AppStatics
    {
        /// <summary>
        /// Dictionary of using statement template keys mapped to code-generation fragments.
        /// </summary>
        public static readonly Dictionary<string, string> AppTemplates = [];
    }
}
