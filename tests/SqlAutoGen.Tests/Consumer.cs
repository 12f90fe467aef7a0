/*
 * Test helper that builds an in-memory compilation against the shared framework, runs the
 * generator over it, and keeps both the updated compilation and the generated sources keyed by
 * hint name. Tests can then look up symbols, or emit and load the result once to read constants
 * and call the generated Run method by reflection.
 */
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace SqlAutoGen.Tests;

/// <summary>
/// Compiles consumer source with the generator, as the compiler does for a project that loads it.
/// </summary>
internal sealed class Consumer
{
    /// <summary>
    /// Picks the trusted platform assemblies that sit in the same directory as the assembly
    /// defining object, that is, the runtime's own libraries.
    /// </summary>
    private static readonly MetadataReference[] Framework = ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")!)
        .Split(Path.PathSeparator)
        .Where(x => Path.GetDirectoryName(x) == Path.GetDirectoryName(typeof(object).Assembly.Location))
        .Select(x => (MetadataReference)MetadataReference.CreateFromFile(x))
        .ToArray();

    public Consumer(string source, params MetadataReference[] references)
    {
        var input = Compile("Consumer", source, references);
        var driver = CSharpGeneratorDriver.Create(new SqlAutoGenGenerator()).RunGeneratorsAndUpdateCompilation(input, out var output, out _);
        Output = output;
        // Results[0] is the only generator in the driver.
        Sources = driver.GetRunResult().Results[0].GeneratedSources.ToDictionary(x => x.HintName, x => x.SourceText.ToString());
        // Construction fails the test if the generated code leaves any compile error.
        var errors = Output.GetDiagnostics().Where(x => x.Severity == DiagnosticSeverity.Error).Select(x => x.ToString()).ToList();
        Assert.True(errors.Count == 0, string.Join(Environment.NewLine, errors));
    }

    public Compilation Output { get; }
    public Dictionary<string, string> Sources { get; }

    public static CSharpCompilation Compile(string name, string source, params MetadataReference[] references)
    {
        return CSharpCompilation.Create(name, [CSharpSyntaxTree.ParseText(source)], Framework.Concat(references),
            new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary, nullableContextOptions: NullableContextOptions.Enable));
    }

    /// <summary>
    /// Emits a compilation to memory and wraps the image as a reference, so a second consumer can
    /// compile against the first.
    /// </summary>
    public static MetadataReference Emit(Compilation compilation)
    {
        using var stream = new MemoryStream();
        Assert.True(compilation.Emit(stream).Success);
        return MetadataReference.CreateFromImage(stream.ToArray());
    }

    public INamedTypeSymbol Symbol(string name) => Output.GetTypeByMetadataName(name)!;

    public Type Type(string name)
    {
        // The output is emitted and loaded only on first use, and the assembly is reused
        // afterwards.
        if (assembly is null)
        {
            using var stream = new MemoryStream();
            Assert.True(Output.Emit(stream).Success);
            assembly = Assembly.Load(stream.ToArray());
        }

        return assembly.GetType(name, true)!;
    }

    public object? Constant(string type, string name) => Type(type).GetField(name)!.GetValue(null);

    public string? Run(string type, string command, string? argument = null)
    {
        return (string?)Type(type).GetMethod("Run")!.Invoke(null, [command, argument]);
    }

    private Assembly? assembly;
}
