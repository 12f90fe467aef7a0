using System.Collections.Generic;

namespace SqlAutoGen.Data.Statics
{
    /// <summary>
    /// Static collection of SQL database templates.
    /// </summary>
    public static class DatabaseStatics
    {
        /// <summary>
        /// Dictionary containing database type names mapped to their code-generation templates.
        /// </summary>
        public static readonly Dictionary<string, string> DatabaseTemplates = [];
    }
}
