/*
 * Service flags; API and DataBase are only aliases of Api (1) and Database (2).
 */
using System;

namespace SqlAutoGen.Data.Enums;

[Flags]
public enum ServiceType
{
    None = 0,
    Api = 1 << 0,         // 1
    Database = 1 << 1,    // 2
    Service = 1 << 2,     // 4
    API = Api,
    DataBase = Database,
};
