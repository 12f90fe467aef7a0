/*
 * Checks the string, integer and type helpers with concrete inputs: flag and enum parsing with
 * their fallbacks, bit indexing, splitting collection type names, and cutting command prefixes
 * from method names.
 */
using SqlAutoGen.Data.Enums;
using SqlAutoGen.Datatypes.Enums;
using SqlAutoGen.Extensions.EnumExtensions;
using SqlAutoGen.Extensions.IntExtensions;
using SqlAutoGen.Extensions.TypeExtensions;

namespace SqlAutoGen.Tests;

/// <summary>
/// The helper extensions the collectors and templates rest on.
/// </summary>
public class ExtensionsTests
{
    [Fact]
    public void Flags_parse_names_and_numbers_and_fall_back_on_unknown_text()
    {
        // Names match regardless of case and a number is read as the raw flag value; one unknown
        // name turns the whole result into None rather than keeping the known part.
        Assert.Equal(DatabaseOptions.Api | DatabaseOptions.SingleFile, "api, SingleFile".StringToFlag<DatabaseOptions>());
        Assert.Equal(DatabaseOptions.SingleFile | DatabaseOptions.Api, "3".StringToFlag<DatabaseOptions>());
        Assert.Equal(DatabaseOptions.None, "Api, Nope".StringToFlag<DatabaseOptions>());
        Assert.Equal(RecordEnumTranslation.UseInteger, "use-integer".StringToEnum(RecordEnumTranslation.UseString));
        Assert.Equal(RecordEnumTranslation.UseString, "nope".StringToEnum(RecordEnumTranslation.UseString));
        Assert.Equal(TypeCollectionType.Queue_Generic, "queue_generic".StringToEnum(TypeCollectionType.None));
        // Numeric text is taken even when no member has that value, unlike IntToEnum below, which
        // falls back for the undefined 9.
        Assert.Equal((ProgramType)(-2), "-2".StringToEnum(ProgramType.None));
    }

    [Fact]
    public void Bit_lists_the_set_bits_and_maps_defined_numbers_only()
    {
        // 180 is 10110100 in binary, so bits 2, 4, 5 and 7 are set; with 5 only the lowest two
        // bits are looked at, leaving bit 0.
        Assert.Equal([2, 4, 5, 7], 180.GetSingleActiveBitsIndex(8));
        Assert.Equal([0], 5.GetSingleActiveBitsIndex(2));
        Assert.Equal(ProgramType.App, 2.IntToEnum(ProgramType.None));
        Assert.Equal(ProgramType.None, 9.IntToEnum(ProgramType.None));
    }

    [Fact]
    public void TypeCollectionTypeExtensions_split_collections_and_arrays()
    {
        Assert.Equal("int", TypeCollectionTypeExtensions.TryExtractCollectionType("int[,]", out var multi));
        Assert.Equal(TypeCollectionType.MultiDimensionalArray, multi);
        Assert.Equal("string", TypeCollectionTypeExtensions.TryExtractCollectionType("string[]", out var single));
        Assert.Equal(TypeCollectionType.SingleDimensionalArray, single);
        Assert.Equal("int", TypeCollectionTypeExtensions.TryExtractCollectionType("List<int>", out var list));
        Assert.NotEqual(TypeCollectionType.None, list);
        Assert.Equal("Demo.User", TypeCollectionTypeExtensions.TryExtractCollectionType("Demo.User", out var none));
        Assert.Equal(TypeCollectionType.None, none);
        Assert.Equal("User", TypeCollectionType.None.CreateTypeString("User"));
        Assert.Equal("System.Collections.ArrayList", TypeCollectionType.ArrayList.CreateTypeString("User", true));
        Assert.Equal("User", TypeCollectionType.Queue_Generic.CreateTypeString("User"));
    }

    [Fact]
    public void MethodPrefixTypeExtensions_cut_the_prefix_from_either_end()
    {
        // A prefix is cut from both the start and the end, so "RunTaskRun" leaves "Task"; a name
        // that is only the prefix is rejected and returned whole.
        Assert.True(MethodPrefixType.Run.IsPrefixed("RunTaskRun", out var both));
        Assert.Equal("Task", both);
        Assert.True(MethodPrefixType.Run.IsPrefixed("JobRun", out var suffix));
        Assert.Equal("Job", suffix);
        Assert.False(MethodPrefixType.Run.IsPrefixed("Run", out var only));
        Assert.Equal("Run", only);
        Assert.False(MethodPrefixType.Command.IsPrefixed("Ping", out var plain));
        Assert.Equal("Ping", plain);
        // When the name lacks the prefix, the out value is the whole name for Command but empty
        // for GET.
        Assert.False(MethodPrefixType.GET.IsPrefixed("GetUser", out var unknown));
        Assert.Equal(string.Empty, unknown);
    }
}
