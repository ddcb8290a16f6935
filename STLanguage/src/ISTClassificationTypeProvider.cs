namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    using ActiproSoftware.Text;
    using System.CodeDom.Compiler;

    [GeneratedCode("LanguageDesigner", "19.1.683.0")]
    public interface ISTClassificationTypeProvider
    {
        IClassificationType BracketHighlighting { get; }
        IClassificationType CollapsibleText { get; }
        IClassificationType CommentDefault { get; }
        IClassificationType CommentDelimiter { get; }
        IClassificationType Device { get; }
        IClassificationType GlobalLabel { get; }
        IClassificationType LocalLabel { get; }
        IClassificationType MonitorValue { get; }
        IClassificationType MonitorValueFill { get; }
        IClassificationType Number { get; }
        IClassificationType Operator { get; }
        IClassificationType ReservedWord { get; }
        IClassificationType StandardSafety { get; }
        IClassificationType StringDefault { get; }
        IClassificationType StringDelimiter { get; }
        IClassificationType SyntaxError { get; }
    }
}
