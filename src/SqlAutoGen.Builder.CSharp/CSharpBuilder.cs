using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlAutoGen.Builder.CSharp;

public partial class CSharpBuilder
{
    #region Basics

    /// <summary>
    /// Each indent level is this many spaces, so level 2 gives 8 spaces.
    /// </summary>
    private const int IndentSpaces = 4;

    /// <summary>
    /// Internal <see cref="StringBuilder"/> used to store the text in this instance of <see cref="CSharpBuilder"/>.
    /// <para>Access is limited because adding indentation must always occur at <see cref="AppendLine"/> at least.</para>
    /// </summary>
    private readonly StringBuilder builder = new();

    /// <summary>
    /// True when the builder is at the start of a line: initially, and after AppendLine,
    /// AppendWithNewLine and Reset. Append and AppendLine check it to decide on indentation and
    /// line breaks.
    /// </summary>
    private bool wasLastCallAppendLine = true;

    /// <summary>
    /// True until the first AppendLine or AppendLineBeforeMember call. While it holds, AppendLine
    /// writes no leading line break.
    /// </summary>
    public bool IsFirstMember { get; set; } = true;

    /// <summary>
    /// Internal indentation string. Updated only through:
    /// <para><see cref="IncreaseIndent"/></para>.
    /// <para><see cref="DecreaseIndent"/></para>. 
    /// <para><see cref="SetIndentLevel"/></para>.
    /// <para><see cref="ResetIndentation"/></para>.
    /// </summary>
    protected string Indent { get; private set; } = string.Empty;

    /// <summary>
    /// Base constructor, start indentation at level 0.
    /// </summary>
    protected CSharpBuilder()
    {
    }

    
    /// <summary>
    /// The text is written as is and indentation starts at level 0. The next AppendLine still
    /// writes a line break first, because IsFirstMember is false only after that call.
    /// </summary>
    public CSharpBuilder(string s)
    {
        builder.Append(s);
    }

    /// <summary>
    /// Constructs a new <see cref="CSharpBuilder" /> with a given <see cref="IndentLevel" />.
    /// </summary>
    /// <param name="indentLevel">The indent level.</param>
    public CSharpBuilder(int indentLevel)
    {
        // Negative levels are clamped to 0 by SetIndentLevel.
        SetIndentLevel(indentLevel);
    }


    /// <summary>
    /// Internal indentation level. Updated only through:
    /// <para><see cref="IncreaseIndent"/></para>.
    /// <para><see cref="DecreaseIndent"/></para>.
    /// <para><see cref="SetIndentLevel"/></para>.
    /// <para><see cref="ResetIndentation"/></para>.
    /// </summary>
    protected int IndentLevel { get; private set; }

    /// <summary>
    /// <inheritdoc cref="StringBuilder.Length"/>
    /// </summary>
    protected int Length
    {
        get => this.builder.Length;
        // Setting a shorter length cuts text off the end. The line-state flags are not updated.
        set => this.builder.Length = value;
    }

    #endregion Basics

    #region Append

    /// <summary>
    /// Closes the current line only when the last call was Append. After AppendLine nothing is
    /// written here.
    /// </summary>
    private void AppendSpaceOrNewLineBasedOnSetting()
    {
        if (!wasLastCallAppendLine)
        {
            builder.AppendLine();
        }
    }


    /// <summary>
    /// Increases the indentation level by a given amount of <see cref="IndentSpaces"/> and updates <see cref="Indent"/> accordingly.
    /// Indentation level will always stay positive, so no negative values are accepted.
    /// </summary>
    /// <param name="indentLevel">The indent level.</param>
    /// <returns>The <see cref="CSharpBuilder"/> with an increased indentation.</returns>
    public CSharpBuilder IncreaseIndent(int indentLevel = 1)
    {
        // Negative amounts are treated as 0, so this call never lowers the level.
        IndentLevel += Math.Max(0, indentLevel);
        Indent = new string(' ', IndentSpaces * IndentLevel);
        return this;
    }

    /// <summary>
    /// Decreases the indentation level by a given amount of <see cref="IndentSpaces"/> and updates <see cref="Indent"/> accordingly.
    /// Indentation level will always stay positive.
    /// </summary>
    /// <returns>The <see cref="CSharpBuilder"/> with a decreased indentation.</returns>
    public CSharpBuilder DecreaseIndent(int indentLevel = 1)
    {
        // A decrease larger than the current level is ignored rather than clamped: level 1 minus 2
        // stays at 1. A negative amount gets past this check and raises the level.
        if (this.IndentLevel < indentLevel)
        {
            return this;
        }

        IndentLevel -= indentLevel;
        Indent = new string(' ', IndentSpaces * IndentLevel);
        return this;
    }

    /// <summary>
    /// Unlike Reset, this always sets the indentation back to level 0.
    /// </summary>
    public void Clear()
    {
        this.builder.Clear();
        ResetIndentation();
    }

    /// <summary>
    /// A level of -1 or lower keeps the current indentation. Only the text and the line-state flags
    /// are reset.
    /// </summary>
    public void Reset(int indentLevel = -1)
    {
        this.builder.Clear();
        this.wasLastCallAppendLine = true;
        this.IsFirstMember = true;
        if (indentLevel > -1)
        {
            this.SetIndentLevel(indentLevel);
        }
    }

    protected CSharpBuilder OpenBracket(char bracket = '{')
    {
        // The bracket is written at the outer level and the indent is raised afterwards, so only
        // the content inside is indented further.
        this.AppendLine(bracket.ToString());
        this.IncreaseIndent();
        return this;
    }

    protected CSharpBuilder CloseBracket(char bracket = '}')
    {
        // The indent is lowered before the bracket is written, so the closing bracket lines up
        // with its opening one.
        this.DecreaseIndent();
        this.AppendLine(bracket.ToString());
        return this;
    }

    protected CSharpBuilder CloseBracketEnd(char bracket = '}', string appendix = ";")
    {
        this.DecreaseIndent();
        this.AppendLine(bracket.ToString());
        // The appendix is written directly to the internal builder, so it gets no indent and
        // follows the bracket on the same line, as in "});".
        this.builder.Append(appendix);
        return this;
    }

    /// <summary>
    /// <inheritdoc cref="StringBuilder.ToString()"/>
    /// </summary>
    public override string ToString()
    {
        return this.builder.ToString();
    }

    private void ResetIndentation()
    {
        this.IndentLevel = 0;
        this.Indent = string.Empty;
        this.wasLastCallAppendLine = true;
        this.IsFirstMember = true;
    }

    public void SetIndentLevel(int indentLevel)
    {
        this.IndentLevel = Math.Max(0, indentLevel);
        this.Indent = new string(' ', IndentSpaces * IndentLevel);
    }

    protected void AppendWithNewLine(string stringToAppend)
    {
        Append(stringToAppend);
        builder.AppendLine();
        wasLastCallAppendLine = true;
    }

    /// <summary>
    /// Writes a separating line break before every member except the first one.
    /// </summary>
    protected void AppendLineBeforeMember()
    {
        if (!this.IsFirstMember)
        {
            this.builder.AppendLine();
        }

        this.IsFirstMember = false;
    }

    /// <summary>
    /// Always pair with EndScope. Each scope raises the indent by one level until EndScope lowers
    /// it again.
    /// </summary>
    protected CSharpBuilder StartScope(bool appendNewLineBefore = false)
    {
        if (appendNewLineBefore)
        {
            this.AppendLineBeforeMember();
        }

        this.OpenBracket();
        return this;
    }

    protected CSharpBuilder EndScope(string append, char bracket = '}', bool appendNewLineAfter = false)
    {
        this.CloseBracket(bracket);

        // The text goes directly after the closing bracket on the same line, with no indent.
        this.builder.Append(append);

        if (appendNewLineAfter)
        {
            // Written directly to the internal builder, so the flags still say AppendLine. The
            // next AppendLine adds its own break as well, which leaves one blank line.
            builder.AppendLine();
        }

        return this;
    }

    protected CSharpBuilder EndScope(char bracket = '}', bool appendNewLineAfter = false)
    {
        this.CloseBracket(bracket);

        if (appendNewLineAfter)
        {
            builder.AppendLine();
        }

        return this;
    }

    /// <summary>
    /// Appends AttributeName and AttributeParameters to StringBuilder in one line but without ";" at the end of the line.
    /// </summary>
    /// <param name="attributeName">The name of the attribute .</param>
    /// <param name="attributeParameters">The parameters of the attribute.</param>
    /// <returns>A <see cref="CSharpBuilder"/> with a new attribute.</returns>
    protected CSharpBuilder AppendAttribute(string attributeName, string attributeParameters = "")
    {
        // An empty parameter string gives "[Name]" with no parentheses.
        AppendLine(
            !string.IsNullOrEmpty(attributeParameters)
                ? $"[{attributeName}({attributeParameters})]"
                : $"[{attributeName}]");
        return this;
    }

    /// <summary> Appends a using directive for each non-empty entry of the given directives. </summary>
    /// <param name="directives"> The directive to use as using directives. </param>
    protected void AppendUsingDirectives(IEnumerable<string> directives)
    {
        // Avoids enumerating the input twice, once for the loop and once for Any below.
        var directivesArray = directives as string[] ?? directives.ToArray();

        foreach (var d in directivesArray)
        {
            if (string.IsNullOrWhiteSpace(d))
            {
                continue;
            }

            AppendLine($"using {d};");
        }

        // Checks the input, not the lines written. A list with only blank entries still calls
        // this.
        if (directivesArray.Any())
        {
            AppendSpaceOrNewLineBasedOnSetting();
        }
    }

    protected void AppendNamespace(string namespaceName, Action namespaceContent)
    {
        AppendLine($"namespace {namespaceName}");
        // The old block-scoped form is generated, so the namespace body is wrapped in braces and
        // indented.
        StartScope();

        namespaceContent();

        EndScope();
    }

    protected void AppendTaskRun(
        Action taskBody,
        string cancellationToken = "",
        string taskCommand = "",
        bool isAsync = false)
    {
        var asyncKeyword = string.Empty;
        if (isAsync)
        {
            asyncKeyword = "async ";
        }

        // The lambda's opening brace goes on its own line after the arrow.
        AppendLine($"Task.Run({asyncKeyword}() => ");
        OpenBracket();

        taskBody();

        var taskCommandGiven = string.Empty;
        if (!string.IsNullOrWhiteSpace(taskCommand))
        {
            taskCommandGiven = $".{taskCommand}()";
        }

        var cancellationTokenString = string.Empty;
        if (!string.IsNullOrWhiteSpace(cancellationToken))
        {
            cancellationTokenString = $",{cancellationToken}";
        }

        // Builds the closing text after the brace. For token "ct" and command "Wait" this gives
        // "},ct).Wait();".
        CloseBracketEnd(appendix: $"{cancellationTokenString})" + taskCommandGiven + ";");
    }

    protected CSharpBuilder AppendClass(
        string className,
        Action classContent,
        string classPrefix = "public partial",
        Action? classBaseContent = null,
        string classBaseName = "",
        string classBaseParameter = "",
        bool appendNewLineAfter = false)
    {
        AppendLine($"{classPrefix} class {className}");
        StartScope();

        // The constructor is emitted only when a body action is given, and it comes before the
        // class content.
        if (classBaseContent != null)
        {
            if (string.IsNullOrWhiteSpace(classBaseName))
            {
                // An empty constructor name falls back to the class name, so a plain constructor
                // is produced.
                classBaseName = className;
            }

            AppendLine($"public {classBaseName}({classBaseParameter})");
            StartScope();

            classBaseContent();

            // The new line setting is applied both after the constructor and after the class.
            EndScope(appendNewLineAfter: appendNewLineAfter);
        }

        classContent();

        EndScope(appendNewLineAfter: appendNewLineAfter);
        return this;
    }

    protected CSharpBuilder AppendProperty(string prefix, string type, string name, string defaultValue)
    {
        // The text is written unchanged, so a string default must include its own quotes.
        AppendLine($"{prefix} {type} {name} {{ get; set; }} = {defaultValue};");
        return this;
    }

    protected void AppendProperty(string prefix, string type, string name, Action valueGetter,
        Action? valueSetter = null)
    {
        AppendLine($"{prefix} {type} {name}");
        OpenBracket();
        // A null getter leaves out the get accessor. Null for both produces an empty property
        // body.
        if (valueGetter != null)
        {
            AppendLine("get");
            OpenBracket();
            valueGetter();
            CloseBracket();
        }

        if (valueSetter != null)
        {
            AppendLine("set");
            OpenBracket();
            valueSetter();
            CloseBracket();
        }

        CloseBracket();
    }

    protected CSharpBuilder AppendMethod(string returnType, string methodName, string parameters,
        Action methodBody, string prefix = "public", bool appendNewLineAfter = false)
    {
        AppendLine($"{prefix} {returnType} {methodName}({parameters})");
        StartScope();

        methodBody();

        EndScope(appendNewLineAfter: appendNewLineAfter);
        return this;
    }

    protected CSharpBuilder AppendForeachLoop(string itemName, string collectionName, Action loopBody,
        string itemType = "var",
        bool appendNewLineAfter = false)
    {
        AppendLine($"foreach ({itemType} {itemName} in {collectionName})");

        StartScope();

        loopBody();

        EndScope(appendNewLineAfter: appendNewLineAfter);
        return this;
    }

    protected CSharpBuilder AppendForLoopIterate(string endCondition, Action loopBody, string iteratorType = "int",
        string startValue = "0", string iteratorName = "i", string increment = "++",
        bool appendNewLineAfter = false)
    {
        AppendLine($"for ({iteratorType} {iteratorName} = {startValue}; {iteratorName} {endCondition}; {iteratorName}{increment})");

        StartScope();

        loopBody();

        EndScope(appendNewLineAfter: appendNewLineAfter);
        return this;
    }

    protected CSharpBuilder AppendWhileLoop(string whileCondition, Action whileBlock,
        bool appendNewLineAfter = false)
    {
        AppendLine($"while ({whileCondition})");
        StartScope();

        whileBlock();

        EndScope(appendNewLineAfter: appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// Appends a if else statement if/else if (multiple)/else.
    /// </summary>
    /// <param name="ifCondition">The if condition.</param>
    /// <param name="ifBlock">The if block.</param>
    /// <param name="elseIfBlocks">The else if blocks if existing.</param>
    /// <param name="elseBlock">The else block if existing.</param>
    /// <param name="appendNewLineAfter">If new line should be added after.</param>
    /// <returns>A <see cref="CSharpBuilder"/> with an if else statement.</returns>
    protected CSharpBuilder AppendIfElse(string ifCondition, Action ifBlock,
        Dictionary<string, Action>? elseIfBlocks = null,
        Action? elseBlock = null, bool appendNewLineAfter = false)
    {
        AppendLine($"if ({ifCondition})");
        StartScope();

        ifBlock();

        EndScope(appendNewLineAfter: appendNewLineAfter);

        if (elseIfBlocks != null)
        {
            // Branches come out in the dictionary's enumeration order, and each key is used as the
            // condition text.
            foreach (var (key, value) in elseIfBlocks)
            {
                AppendLine($"else if ({key})");
                StartScope();

                value();

                EndScope(appendNewLineAfter: appendNewLineAfter);
            }
        }

        if (elseBlock != null)
        {
            AppendLine("else");
            StartScope();

            elseBlock();

            EndScope(appendNewLineAfter: appendNewLineAfter);
        }

        return this;
    }

    /// <summary>
    /// Appends a try catch finally expression.
    /// </summary>
    /// <param name="tryBlock">The try block.</param>
    /// <param name="catchBlocks">The catch blocks; key is the exception type, value is the catch block.</param>
    /// <param name="finallyBlock">The finally block.</param>
    /// <param name="appendNewLineAfter">If new line should be added after.</param>
    /// <returns>A <see cref="CSharpBuilder"/> with a try catch (finally).</returns>
    protected CSharpBuilder AppendTryCatchMulti(Action tryBlock, Dictionary<string, Action> catchBlocks,
        Action? finallyBlock = null,
        bool appendNewLineAfter = false)
    {
        AppendLine("try");
        StartScope();

        tryBlock();

        EndScope(appendNewLineAfter: appendNewLineAfter);

        foreach (var (key, value) in catchBlocks)
        {
            // A blank key gives a general "catch". Any other key gets a variable named "ex". An
            // empty dictionary produces a try with no catch.
            AppendLine(string.IsNullOrWhiteSpace(key) ? "catch" : $"catch ({key} ex)");
            StartScope();

            value();

            EndScope(appendNewLineAfter: appendNewLineAfter);
        }

        if (finallyBlock != null)
        {
            AppendLine("finally");
            StartScope();

            finallyBlock();

            EndScope(appendNewLineAfter: appendNewLineAfter);
        }

        return this;
    }

    /// <summary>
    /// Appends a try catch statement.
    /// </summary>
    /// <param name="tryBlock">The try block.</param>
    /// <param name="catchBlock">The catch block.</param>
    /// <param name="exceptionType">The exception type.</param>
    /// <param name="exceptionVariable">The name of the variable of the exception.</param>
    /// <param name="appendNewLineAfter">If new line should be added after.</param>
    /// <returns>A <see cref="CSharpBuilder"/> with a try catch.</returns>
    protected CSharpBuilder AppendTryCatch(Action tryBlock, Action catchBlock,
        string exceptionType = "System.Exception", string exceptionVariable = "ex", bool appendNewLineAfter = false)
    {
        AppendLine("try");
        StartScope();

        tryBlock();

        EndScope(appendNewLineAfter: appendNewLineAfter);

        // A blank type gives a general "catch", and the variable name is then left out.
        AppendLine(string.IsNullOrWhiteSpace(exceptionType) ? "catch" : $"catch ({exceptionType} {exceptionVariable})");
        StartScope();

        catchBlock();

        EndScope(appendNewLineAfter: appendNewLineAfter);

        return this;
    }

    /// <summary>
    /// Appends a switch statement.
    /// </summary>
    /// <param name="switchExpression">The switch expression.</param>
    /// <param name="caseBlocks">The blocks of the switch statement.</param>
    /// <param name="defaultBlock">The default block.</param>
    /// <param name="appendNewLineAfter">If new line should be added after.</param>
    /// <returns>A <see cref="CSharpBuilder"/> with a switch statement.</returns>
    protected CSharpBuilder AppendSwitchStatement(string switchExpression, Dictionary<string, Action> caseBlocks,
        Action? defaultBlock = null,
        bool appendNewLineAfter = false)
    {
        AppendLine($"switch ({switchExpression})");
        StartScope();

        // Case labels are not wrapped in braces. Their bodies are indented by one level by hand,
        // and a "break;" is always added.
        foreach (var (key, value) in caseBlocks)
        {
            AppendLine($"case {key}:");
            // Each increase must be matched by the decrease below, or the closing brace of the
            // switch ends up misaligned.
            this.IncreaseIndent();

            value();
            AppendLine("break;");
            
            this.DecreaseIndent();
        }

        if (defaultBlock != null)
        {
            AppendLine("default:");
            this.IncreaseIndent();

            defaultBlock();
            AppendLine("break;");

            this.DecreaseIndent();
        }

        EndScope(appendNewLineAfter: appendNewLineAfter);

        return this;
    }

    #endregion Append


    #region Additional Methods

    /// <summary>
    /// Appends a formatted string to the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="format">The format of the string.</param>
    /// <param name="args">The arguments.</param>
    public void AppendFormat(string format, params object[] args)
    {
        // Adds no line break or line-start indent of its own, just like Append.
        Append(string.Format(format, args));
    }

    /// <summary>
    /// Removes a range of characters from the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="startIndex">The index to start removing characters.</param>
    /// <param name="length">The length of characters to remove.</param>
    public void Remove(int startIndex, int length)
    {
        builder.Remove(startIndex, length);
    }

    /// <summary>
    /// Appends multiple lines to the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="lines">The lines to add.</param>
    public void AppendLines(IEnumerable<string> lines)
    {
        foreach (var line in lines)
        {
            AppendLine(line);
        }
    }

    /// <summary>
    /// Appends a formatted line to the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="format">The format of the string.</param>
    /// <param name="args">The arguments.</param>
    public void AppendFormattedLine(string format, params object[] args)
    {
        AppendLine(string.Format(format, args));
    }
    
    public CSharpBuilder AppendEventAdd(string className, string parameter, Action eventBody)
    {
        AppendLine($"{className} += ({parameter}) => ");
        OpenBracket();
        eventBody();
        CloseBracketEnd(appendix: ";");
        return this;
    }
    
    /// <summary>
    /// Appends a summary block to the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="summaryLines">The summary lines.</param>
    public void AppendSummary(params string[] summaryLines)
    {
        AppendLine("/// <summary>");
        foreach (var line in summaryLines)
        {
            AppendLine($"/// {line}");
        }

        AppendLine("/// </summary>");
    }

    /// <summary>
    /// Appends properties of a class with keys as property names and values as types.
    /// </summary>
    /// <param name="properties">The properties (Name, type).</param>
    /// <param name="prefix">The prefix of the property e.g. public.</param>
    public void AppendProperties(Dictionary<string, string> properties, string prefix = "public")
    {
        foreach (var (name, type) in properties)
        {
            AppendLine($"{prefix} {type} {name} {{ get; set; }}");
        }
    }

    /// <summary>
    /// Removes the last comma from the <see cref="StringBuilder"/>.
    /// </summary>
    /// <param name="withSpace">Removes also the space after the comma.</param>
    public void RemoveLastComma(bool withSpace = true)
    {
        if (withSpace)
        {
            // Only a comma at the very end counts. A comma followed by a line break or an indent
            // is left in place.
            if (builder.Length > 0 && builder.ToString().EndsWith(", "))
            {
                builder.Remove(builder.Length - 2, 2);
            }
        }
        else
        {
            if (builder.Length > 0 && builder.ToString().EndsWith(","))
            {
                builder.Remove(builder.Length - 1, 1);
            }
        }
    }

    /// <summary>
    /// Appends a raw string to the <see cref="StringBuilder"/> with prefix and appendix.
    /// </summary>
    /// <param name="rawString">The string that should be treated as raw.</param>
    /// <param name="prefix">The prefix, which is optional (space, @$).</param>
    /// <param name="appendix">The appendix, which is optional (;).</param>
    /// <returns>A <see cref="CSharpBuilder"/> with an appended raw string.</returns>
    public CSharpBuilder AppendRawString(string rawString, string prefix, string appendix)
    {
        // Backslashes are doubled first, then every quote gets a backslash. The input a"b becomes
        // a\"b.
        var strToAppend = rawString.Replace("\\", "\\\\").Replace("\"", "\\\"");

        // Text containing a line feed is written as a triple-quoted raw literal, one source line
        // per input line, without escapes. A carriage return stays at the end of its line.
        if (strToAppend.Contains('\n'))
        {
            AppendLine(prefix + "\"\"\"");

            foreach (var line in rawString.Split('\n'))
            {
                AppendLine(line);
            }

            // The appendix follows the closing quotes directly, as in """;.
            AppendLine($"\"\"\"{appendix}");
        }
        else
        {
            AppendLine($"{prefix}\"{strToAppend}\"{appendix}");
        }

        return this;
    }
    

    /// <summary>
    /// Appends documentation tags.
    /// </summary>
    /// <param name="tag">The tag that should be appended.</param>
    /// <param name="sentences">The lines that should be appended (optional).</param>
    /// <param name="additionalTags">Tags with a single name value pair that should be appended (optional).</param>
    /// <returns>A <see cref="CSharpBuilder"/> with the appended tags.</returns>
    public CSharpBuilder AppendTags(string tag, List<string> sentences, List<(string tag, string name, string value)>? additionalTags = null,
        string pre = "///")
    {
        AppendLine($"{pre} <{tag}>");

        foreach (var sentence in sentences)
        {
            AppendLine($"{pre} {sentence}");
        }

        AppendLine($"{pre} </{tag}>");

        if (additionalTags == null)
        {
            return this;
        }

        foreach (var (additionalTag, name, value) in additionalTags)
        {
            // Each extra tag is written on one line with a name attribute, for example a param
            // tag.
            AppendLine($"{pre} <{additionalTag} name=\"{name}\">{value}</{additionalTag}>");
        }

        return this;
    }
    #endregion Additional Methods
}
