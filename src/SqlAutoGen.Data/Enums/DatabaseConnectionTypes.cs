/*
 * Enumerates connection kinds; implicit values start with SqlServer at zero.
 */
namespace SqlAutoGen.Data.Enums;

public enum DatabaseConnectionTypes
{
    SqlServer,
    Sqlite,
    MySql,
    MicrosoftSqlite,
    SystemSqlite,
    Memory,
    Couchbase,
    Elasticsearch,
    Standard
}
