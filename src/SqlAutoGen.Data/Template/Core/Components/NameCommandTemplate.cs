/*
 * Keeps a name next to a lowercase command form of it, made by the shared name-formatting
 * transform, with an empty string used when that transform returns null.
 */
using SqlAutoGen.Data.Enums.Builder;
using SqlAutoGen.Extensions.TypeExtensions;
namespace SqlAutoGen.Data.Template.Core.Components
{
    public class NameCommandTemplate
    {
        public NameCommandTemplate(string name)
        {
            Name = name;
            Command = NameFormattingExtensions.TransformString(NameFormatting.lowerCase, name, new char[45]) ?? "";
        }
        public string Name { get; }
        public string Command { get; }
    }
}
