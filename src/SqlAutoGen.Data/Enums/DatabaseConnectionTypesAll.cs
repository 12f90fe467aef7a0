/*
 * Values don't match DatabaseConnectionTypes by name: MicrosoftSqlite is 6 here, 3 there.
 */
namespace SqlAutoGen.Data.Enums;

public enum DatabaseConnectionTypesAll
{
    SqlServer,
    Sqlite,
    MySql,
    PostgreSQL,
    MariaDB,
    Oracle,
    MicrosoftSqlite,
    SystemSqlite,
    RavenDB,
    Couchbase,
    Redis,
    Elasticsearch,
    SqliteInMemory
}
