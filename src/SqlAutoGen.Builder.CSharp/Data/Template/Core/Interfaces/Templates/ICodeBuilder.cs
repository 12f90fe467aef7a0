/*
 * Declares the fluent writer that templates use to emit C# source: plain appends and line appends,
 * indentation control, brackets and scopes, and helpers that wrap a block in a namespace, class,
 * method, loop, if chain, try, switch or event handler. Each helper takes the block as an Action
 * callback. The callback writes its content through the same builder, so the wrapping call
 * supplies the header and braces while the Action fills the body.
 */
using System;
using System.Collections.Generic;

namespace SqlAutoGen.Data.Template.Core.Interfaces.Templates;

/// <summary>
/// Writes lines of code with indentation; each call returns the builder for chaining.
/// </summary>
public interface ICodeBuilder
{
    ICodeBuilder AppendLine(string line = "");

    ICodeBuilder Append(string stringToAppend);

    ICodeBuilder IncreaseIndent(int indentLevel = 1);

    ICodeBuilder DecreaseIndent(int indentLevel = 1);

    ICodeBuilder OpenBracket(char bracket = '{');

    ICodeBuilder CloseBracket(char bracket = '}');

    ICodeBuilder CloseBracketEnd(char bracket = '}', string appendix = ";");

    ICodeBuilder StartScope(bool appendNewLineBefore = false);

    ICodeBuilder EndScope(char bracket = '}', bool appendNewLineAfter = false);

    /// <summary>
    /// Writes each directive on its own line, as given.
    /// </summary>
    ICodeBuilder AppendImports(IEnumerable<string> directives);

    ICodeBuilder AppendLibraryScope(string namespaceName, Action namespaceContent);

    /// <summary>
    /// classBaseContent defaults to null, and classBaseName and classBaseParameter default to empty
    /// strings, so callers need pass only the prefix, name and content.
    /// </summary>
    ICodeBuilder AppendClass(string classPrefix, string className, Action classContent, Action classBaseContent = null!, string classBaseName = "", string classBaseParameter = "", bool appendNewLineAfter = false);

    ICodeBuilder AppendProperty(string prefix, string type, string name, string defaultValue);

    ICodeBuilder AppendMethod(string prefix, string returnType, string methodName, string parameters, Action methodBody, bool appendNewLineAfter = false);

    ICodeBuilder AppendForeachLoop(string itemName, string collectionName, Action loopBody, string itemType = "var", bool appendNewLineAfter = false);

    /// <summary>
    /// Every part of the loop header except endCondition has a default, giving an int i counted up
    /// from 0 with ++.
    /// </summary>
    ICodeBuilder AppendForLoopIterate(string endCondition, Action loopBody, string iteratorType = "int", string startValue = "0", string iteratorName = "i", string increment = "++", bool appendNewLineAfter = false);

    ICodeBuilder AppendWhileLoop(string whileCondition, Action whileBlock, bool appendNewLineAfter = false);

    /// <summary>
    /// Each elseIfBlocks entry pairs a condition string with the Action for its branch;
    /// elseIfBlocks and elseBlock both default to null.
    /// </summary>
    ICodeBuilder AppendIfElse(string ifCondition, Action ifBlock, Dictionary<string, Action> elseIfBlocks = null!, Action elseBlock = null!, bool appendNewLineAfter = false);

    ICodeBuilder AppendTryCatchMulti(Action tryBlock, Dictionary<string, Action> catchBlocks, Action finallyBlock = null!, bool appendNewLineAfter = false);

    ICodeBuilder AppendTryCatch(Action tryBlock, Action catchBlock, string exceptionType = "System.Exception", string exceptionVariable = "ex", bool appendNewLineAfter = false);

    /// <summary>
    /// caseBlocks maps each case label string to the Action for its body, and defaultBlock may be
    /// left null.
    /// </summary>
    ICodeBuilder AppendSwitchStatement(string switchExpression, Dictionary<string, Action> caseBlocks, Action defaultBlock = null!, bool appendNewLineAfter = false);

    ICodeBuilder AppendFormat(string format, params object[] args);

    ICodeBuilder AppendFormattedLine(string format, params object[] args);

    ICodeBuilder AppendLines(IEnumerable<string> lines);

    ICodeBuilder AppendEventAdd(string className, string parameter, Action eventBody);

    ICodeBuilder AppendProperties(string prefix, Dictionary<string, string> properties);

    ICodeBuilder AppendLogInfo(string message);

    ICodeBuilder AppendLogWarning(string message);

    ICodeBuilder AppendLogError(string message);
}
