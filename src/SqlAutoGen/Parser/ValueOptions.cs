namespace SqlAutoGen.Parser;

/// <summary>
/// What a program's value names: a database service (db.) or an API service (api.).
/// </summary>
public enum ValueOptions
{
    DatabaseService = 1,
    ApiService,
}
