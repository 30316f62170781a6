namespace Bridelor.Core
{
    /// <summary>
    /// Structured-text expression parser handed to IBridelorExpressionItem.TryParseExpression.
    /// Nothing in this version implements that interface, so the parser has no members yet.
    /// </summary>
    public class PlcOpenParser
    {
    }
}
