/*
 * Adapts CSharpBuilder to the ICodeBuilder interface by hiding or adding members that forward each
 * call to the base builder and then return this same instance. Because every writer returns
 * ICodeBuilder, a template can chain calls, while the text and indent state those calls act on
 * stay in the base class. The hidden members use new rather than override, so code holding a
 * CSharpBuilder-typed reference reaches the base methods and their own return values, not these
 * wrappers.
 */
using System;
using System.Collections.Generic;
using SqlAutoGen.Builder.CSharp;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Builder;

/// <summary>
/// The <see cref="CSharpBuilder"/> behind <see cref="ICodeBuilder"/>: each member writes through it
/// and returns this builder, so calls chain.
/// </summary>
public class BaseCodeBuilder : CSharpBuilder, ICodeBuilder
{
    /// <summary>
    /// No setter is exposed here, so through this type the indentation is changed with
    /// IncreaseIndent and DecreaseIndent.
    /// </summary>
    public new string Indent => base.Indent;

    public new int IndentLevel => base.IndentLevel;

    /// <summary>
    /// Unlike Indent, Length is writable, and both accessors go straight to the base property, so
    /// assigning it changes the base builder's own length.
    /// </summary>
    public new int Length { get => base.Length; set => base.Length = value; }

    /// <summary>
    /// The empty-string default is passed through unchanged, so a bare AppendLine() forwards an
    /// empty line to the base.
    /// </summary>
    public new ICodeBuilder AppendLine(string line = "")
    {
        base.AppendLine(line);
        return this;
    }

    public new ICodeBuilder Append(string stringToAppend)
    {
        base.Append(stringToAppend);
        return this;
    }

    public new ICodeBuilder IncreaseIndent(int indentLevel = 1)
    {
        base.IncreaseIndent(indentLevel);
        return this;
    }

    public new ICodeBuilder DecreaseIndent(int indentLevel = 1)
    {
        base.DecreaseIndent(indentLevel);
        return this;
    }

    public new ICodeBuilder OpenBracket(char bracket = '{')
    {
        base.OpenBracket(bracket);
        return this;
    }

    public new ICodeBuilder CloseBracket(char bracket = '}')
    {
        base.CloseBracket(bracket);
        return this;
    }

    public new ICodeBuilder CloseBracketEnd(char bracket = '}', string appendix = ";")
    {
        base.CloseBracketEnd(bracket, appendix);
        return this;
    }

    public new ICodeBuilder StartScope(bool appendNewLineBefore = false)
    {
        base.StartScope(appendNewLineBefore);
        return this;
    }

    public new ICodeBuilder EndScope(char bracket = '}', bool appendNewLineAfter = false)
    {
        base.EndScope(bracket, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// The unqualified AppendLines call binds to this class's hiding AppendLines, which forwards to
    /// the base; its ICodeBuilder result is dropped because this method returns this itself.
    /// </summary>
    public ICodeBuilder AppendImports(IEnumerable<string> directives)
    {
        AppendLines(directives);
        return this;
    }

    public ICodeBuilder AppendLibraryScope(string namespaceName, Action namespaceContent)
    {
        // AppendNamespace is not redeclared in this class, so the call reaches the inherited
        // CSharpBuilder member directly.
        AppendNamespace(namespaceName, namespaceContent);
        return this;
    }

    /// <summary>
    /// classBaseContent defaults to null, so any body that invokes it must check for null first.
    /// </summary>
    public ICodeBuilder AppendClass(string classPrefix, string className, Action classContent, Action classBaseContent = null!, string classBaseName = "", string classBaseParameter = "", bool appendNewLineAfter = false)
    {
        // The base call takes className first and classPrefix third, an order that differs from
        // this method's own parameter list, so the two must not be swapped when editing this line.
        base.AppendClass(className, classContent, classPrefix, classBaseContent, classBaseName, classBaseParameter, appendNewLineAfter);
        return this;
    }

    public new ICodeBuilder AppendProperty(string prefix, string type, string name, string defaultValue)
    {
        base.AppendProperty(prefix, type, name, defaultValue);
        return this;
    }

    public ICodeBuilder AppendMethod(string prefix, string returnType, string methodName, string parameters, Action methodBody, bool appendNewLineAfter = false)
    {
        // Here prefix moves from first place to after methodBody, again differing from this
        // method's parameter order.
        base.AppendMethod(returnType, methodName, parameters, methodBody, prefix, appendNewLineAfter);
        return this;
    }

    public new ICodeBuilder AppendForeachLoop(string itemName, string collectionName, Action loopBody, string itemType = "var", bool appendNewLineAfter = false)
    {
        base.AppendForeachLoop(itemName, collectionName, loopBody, itemType, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// With the defaults, a call such as AppendForLoopIterate("i &lt; n", body) forwards iterator
    /// type int, start value 0, name i and increment ++ to the base in that same order.
    /// </summary>
    public new ICodeBuilder AppendForLoopIterate(string endCondition, Action loopBody, string iteratorType = "int", string startValue = "0", string iteratorName = "i", string increment = "++", bool appendNewLineAfter = false)
    {
        base.AppendForLoopIterate(endCondition, loopBody, iteratorType, startValue, iteratorName, increment, appendNewLineAfter);
        return this;
    }

    public new ICodeBuilder AppendWhileLoop(string whileCondition, Action whileBlock, bool appendNewLineAfter = false)
    {
        base.AppendWhileLoop(whileCondition, whileBlock, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// elseIfBlocks and elseBlock default to null, so omitting them passes null rather than an
    /// empty dictionary or a no-op action.
    /// </summary>
    public new ICodeBuilder AppendIfElse(string ifCondition, Action ifBlock, Dictionary<string, Action> elseIfBlocks = null!, Action elseBlock = null!, bool appendNewLineAfter = false)
    {
        base.AppendIfElse(ifCondition, ifBlock, elseIfBlocks, elseBlock, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// catchBlocks has no default and must be supplied; finallyBlock defaults to null like the
    /// other optional blocks.
    /// </summary>
    public new ICodeBuilder AppendTryCatchMulti(Action tryBlock, Dictionary<string, Action> catchBlocks, Action finallyBlock = null!, bool appendNewLineAfter = false)
    {
        base.AppendTryCatchMulti(tryBlock, catchBlocks, finallyBlock, appendNewLineAfter);
        return this;
    }

    public new ICodeBuilder AppendTryCatch(Action tryBlock, Action catchBlock, string exceptionType = "System.Exception", string exceptionVariable = "ex", bool appendNewLineAfter = false)
    {
        base.AppendTryCatch(tryBlock, catchBlock, exceptionType, exceptionVariable, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// Omitting defaultBlock passes null to the base rather than an empty action.
    /// </summary>
    public new ICodeBuilder AppendSwitchStatement(string switchExpression, Dictionary<string, Action> caseBlocks, Action defaultBlock = null!, bool appendNewLineAfter = false)
    {
        base.AppendSwitchStatement(switchExpression, caseBlocks, defaultBlock, appendNewLineAfter);
        return this;
    }

    /// <summary>
    /// Because args is params, a call with no arguments passes an empty array, not null, to the
    /// base.
    /// </summary>
    public new ICodeBuilder AppendFormat(string format, params object[] args)
    {
        base.AppendFormat(format, args);
        return this;
    }

    public new ICodeBuilder AppendFormattedLine(string format, params object[] args)
    {
        base.AppendFormattedLine(format, args);
        return this;
    }

    public new ICodeBuilder AppendLines(IEnumerable<string> lines)
    {
        base.AppendLines(lines);
        return this;
    }

    public new ICodeBuilder AppendEventAdd(string className, string parameter, Action eventBody)
    {
        base.AppendEventAdd(className, parameter, eventBody);
        return this;
    }

    public ICodeBuilder AppendProperties(string prefix, Dictionary<string, string> properties)
    {
        // The base receives the dictionary first and the prefix second, the reverse of this
        // method's signature.
        base.AppendProperties(properties, prefix);
        return this;
    }

    /// <summary>
    /// The log helpers forward the message unchanged; any formatting of it is left to the base.
    /// </summary>
    public new ICodeBuilder AppendLogInfo(string message)
    {
        base.AppendLogInfo(message);
        return this;
    }

    public new ICodeBuilder AppendLogWarning(string message)
    {
        base.AppendLogWarning(message);
        return this;
    }

    public new ICodeBuilder AppendLogError(string message)
    {
        base.AppendLogError(message);
        return this;
    }
}
