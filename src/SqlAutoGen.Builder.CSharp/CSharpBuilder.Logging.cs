/*
 * Emits logging code in the output, with each statement on its own indented line through
 * AppendLine.
 */
namespace SqlAutoGen.Builder.CSharp;

public partial class CSharpBuilder
{
    public CSharpBuilder AppendLogService(string service)
    {
        AppendLine($"private readonly ILogger<{service}> _logger;");
        return this;
    }

    public CSharpBuilder AppendLogInfo(string message)
    {
        // The message lands inside an interpolated literal, so text such as {id} becomes a runtime
        // expression in the emitted code.
        AppendLine($"_logger.LogInformation($\"{message}\");");
        return this;
    }

    public CSharpBuilder AppendLogWarning(string message)
    {
        AppendLine($"_logger.LogWarning($\"{message}\");");
        return this;
    }

    public CSharpBuilder AppendLogError(string message)
    {
        AppendLine($"_logger.LogError($\"{message}\");");
        return this;
    }
}
