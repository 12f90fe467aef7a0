using System.Collections.Generic;

namespace SqlAutoGen.Parser;

/// <summary>
/// One [prefix.]name[=value] entry; the first option is the one given to the constructor.
/// </summary>
public class ValueParse
{
    public ValueParse(string prefix, string name, string value, int option = -1)
    {
        Prefix = prefix;
        Name = name;
        Value = value;
        Options = [option];
    }

    public string Prefix { get; set; }
    public string Name { get; }
    public string Value { get; }
    public List<int> Options { get; }

    public void AddOptions(ValueOptions option)
    {
        Options.Add((int)option);
    }
}
