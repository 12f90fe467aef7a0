/*
 * Declares a sample colour enum, a database class and a program class through scheme strings in
 * attributes. It then prints the constants and types generated for them, and sends the first
 * command-line argument, with the optional second as its argument, to the generated Run handlers.
 */
using System.ComponentModel;
using SqlAutoGen;

namespace Demo;

/// <summary>
/// The colours a user may pick; the Color table of ShopDb is backed by this enum.
/// </summary>
public enum Colors
{
    [Description("Bright red")]
    Red = 1,
    /// <summary>
    /// Green takes 2 and Blue takes 3, counting on from Red = 1; only Red and Blue carry a
    /// Description.
    /// </summary>
    Green,
    [Description("Deep blue")]
    Blue,
}

[DatabaseCreate("{Shop=data/shop.db: Api, SingleFile, to, from.Varchar}")]
[TablesCreate("{User: Name, int.Age, key.Email, hash.Password, Role, Color, Tags=Post|Comment; Role: Title; Post: Title; Comment: Text; query.Status: Open, Closed, 5.Archived=Old; enum.Color=Demo.Colors}")]
public partial class ShopDb
{
}

/// <summary>
/// Methods of the database, answered by ShopDb.Run.
/// </summary>
public static class ShopDbContext
{
    /// <summary>
    /// Counts the members of Status, the enum that the query.Status segment of the tables scheme
    /// names.
    /// </summary>
    public static int CountStatuses() => Enum.GetValues<Status>().Length;
}

[ProgramCreate("{app.Shop: SingleInstance; ip.127.0.0.1=5000; db.ShopDb; api.Orders}")]
public partial class ShopApp
{
    private static string Ping() => "pong";

    private static int Twice(int value) => value * 2;

    private static string Greet(string name) => $"Hello, {name}!";
}

public static class Program
{
    public static int Main(string[] args)
    {
        Console.WriteLine($"Program {ShopApp.ProgramName} at {ShopApp.Ip}:{ShopApp.Port}, services: {string.Join(", ", ShopApp.Services)}");
        Console.WriteLine($"Database {ShopDb.DatabaseName} at {ShopDb.DatabasePath}, options {ShopDb.Options}, to {ShopDb.ToConversions}, from {ShopDb.FromConversions}");
        var user = new ShopDb.User { Name = "Ada", Age = 36, Email = "ada@example.org", Role = new ShopDb.Role { Title = "Admin" }, Color = Colors.Blue };
        user.Tags.Add(new ShopDb.Tags { PostId = 1, Post = new ShopDb.Post { Title = "Hello" } });
        Console.WriteLine($"User {user.Name} ({user.Age}), {user.Role.Title}, {user.Color}, {user.Tags.Count} tag(s)");
        Console.WriteLine($"Statuses: {string.Join(", ", Enum.GetValues<Status>().Select(x => $"{x}={(int)x}"))}");
        // With no arguments the program only prints and exits with 0.
        if (args.Length == 0)
        {
            return 0;
        }

        // The program's handler answers first, and the database's Run is asked only when that
        // answer is null; a null from both means the command is unknown, giving exit code 1.
        var answer = ShopApp.Run(args[0], args.Length > 1 ? args[1] : null) ?? ShopDb.Run(args[0], args.Length > 1 ? args[1] : null);
        Console.WriteLine(answer ?? $"Unknown command: {args[0]}");
        return answer is null ? 1 : 0;
    }
}
