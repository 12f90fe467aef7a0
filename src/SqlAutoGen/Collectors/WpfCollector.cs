/*
 * Declares WpfCollector, a public class with no members.
 */
namespace SqlAutoGen.Collectors;
public class WpfCollector
{
}
