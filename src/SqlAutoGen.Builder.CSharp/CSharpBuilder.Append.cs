/*
 * Writes lines and fragments into the shared builder. The wasLastCallAppendLine flag tells Append
 * whether it is starting a fresh line that needs the current indent.
 */
namespace SqlAutoGen.Builder.CSharp;

public partial class CSharpBuilder
{
    public CSharpBuilder AppendLine(string line = "")
    {
        // A line break goes before every line except the very first one, written while both flags
        // are still in their starting state.
        if (!wasLastCallAppendLine || !IsFirstMember)
        {
            builder.AppendLine();
        }

        builder.Append(this.Indent + line);

        wasLastCallAppendLine = true;
        IsFirstMember = false;
        this.AppendSpaceOrNewLineBasedOnSetting();
        return this;
    }

    public CSharpBuilder Append(string stringToAppend)
    {
        if (wasLastCallAppendLine && !string.IsNullOrEmpty(stringToAppend))
        {
            builder.Append(this.Indent);
        }

        this.builder.Append(stringToAppend);
        this.wasLastCallAppendLine = false;
        return this;
    }
}
