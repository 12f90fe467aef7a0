using System;
using System.Collections.Generic;
using SqlAutoGen.Data.Template.Core.Interfaces.Templates;

namespace SqlAutoGen.Data.Template.Core.Builder;

/// <summary>
/// Every member here is an empty body: void methods do nothing and each ICodeBuilder method returns
/// null, so a chained call such as AppendLine(...).Append(...) throws a NullReferenceException on
/// the second call.
/// </summary>
public class BaseCodeBuilder : ICodeBuilder
{
    public bool IsFirstMember { get; set; }

    /// <summary>
    /// Indent and IndentLevel have getters only and no initializer, so they stay null and 0 for
    /// every instance.
    /// </summary>
    public string Indent { get; }

    public int IndentLevel { get; }

    public int Length { get; set; }

    public void Clear()
    {
    }

    public void Reset(int indentLevel = -1)
    {
    }

    public void RemoveLastComma(bool withSpace = true)
    {
    }

    public void Remove(int startIndex, int length)
    {
    }

    public ICodeBuilder AppendLine(string line = "")
    {
        // The null-forgiving operator only silences the nullable warning; callers still receive
        // null at run time.
        return null!;
    }

    public ICodeBuilder Append(string stringToAppend)
    {
        return null!;
    }

    public ICodeBuilder IncreaseIndent(int indentLevel = 1)
    {
        return null!;
    }

    public ICodeBuilder DecreaseIndent(int indentLevel = 1)
    {
        return null!;
    }

    public ICodeBuilder OpenBracket(char bracket = '{')
    {
        return null!;
    }

    public ICodeBuilder CloseBracket(char bracket = '}')
    {
        return null!;
    }

    public ICodeBuilder CloseBracketEnd(char bracket = '}', string appendix = ";")
    {
        return null!;
    }

    public ICodeBuilder StartScope(bool appendNewLineBefore = false)
    {
        return null!;
    }

    public ICodeBuilder EndScope(char bracket = '}', bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendImports(IEnumerable<string> directives)
    {
        return null!;
    }

    public ICodeBuilder AppendLibraryScope(string namespaceName, Action namespaceContent)
    {
        return null!;
    }

    /// <summary>
    /// classBaseContent defaults to null, so any body that invokes it must check for null first.
    /// </summary>
    public ICodeBuilder AppendClass(string classPrefix, string className, Action classContent, Action classBaseContent = null!, string classBaseName = "", string classBaseParameter = "", bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendProperty(string prefix, string type, string name, string defaultValue)
    {
        return null!;
    }

    public ICodeBuilder AppendMethod(string prefix, string returnType, string methodName, string parameters, Action methodBody, bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendForeachLoop(string itemName, string collectionName, Action loopBody, string itemType = "var", bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendForLoopIterate(string endCondition, Action loopBody, string iteratorType = "int", string startValue = "0", string iteratorName = "i", string increment = "++", bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendWhileLoop(string whileCondition, Action whileBlock, bool appendNewLineAfter = false)
    {
        return null!;
    }

    /// <summary>
    /// elseIfBlocks and elseBlock default to null, so omitting them passes null rather than an
    /// empty dictionary or a no-op action.
    /// </summary>
    public ICodeBuilder AppendIfElse(string ifCondition, Action ifBlock, Dictionary<string, Action> elseIfBlocks = null!, Action elseBlock = null!, bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendTryCatchMulti(Action tryBlock, Dictionary<string, Action> catchBlocks, Action finallyBlock = null!, bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendTryCatch(Action tryBlock, Action catchBlock, string exceptionType = "System.Exception", string exceptionVariable = "ex", bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendSwitchStatement(string switchExpression, Dictionary<string, Action> caseBlocks, Action defaultBlock = null!, bool appendNewLineAfter = false)
    {
        return null!;
    }

    public ICodeBuilder AppendFormat(string format, params object[] args)
    {
        return null!;
    }

    public ICodeBuilder AppendFormattedLine(string format, params object[] args)
    {
        return null!;
    }

    public ICodeBuilder AppendLines(IEnumerable<string> lines)
    {
        return null!;
    }

    public ICodeBuilder AppendEventAdd(string className, string parameter, Action eventBody)
    {
        return null!;
    }

    public ICodeBuilder AppendProperties(string prefix, Dictionary<string, string> properties)
    {
        return null!;
    }

    public ICodeBuilder AppendLogInfo(string message)
    {
        return null!;
    }

    public ICodeBuilder AppendLogWarning(string message)
    {
        return null!;
    }

    public ICodeBuilder AppendLogError(string message)
    {
        return null!;
    }
}
