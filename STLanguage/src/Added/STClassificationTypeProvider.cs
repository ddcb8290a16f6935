/*
 * Defines the ST language's sixteen highlighting categories as classification types, one get-only
 * property each. They are created once per provider instance with a key and, for most, a display
 * description. RegisterAll pairs each type with a default foreground colour, bold face or
 * background fill and passes the pair, through the private Register helper, to the registry chosen
 * at construction. RegisterAll must run on the registry the editor actually paints from. The
 * SyntaxEditor in this document paints from its own HighlightingStyleRegistry, not the ambient
 * one, so its colours appear only when that editor's registry is given to the second constructor.
 */
using System.Drawing;
using ActiproSoftware.Text;
using ActiproSoftware.Text.Implementation;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Highlighting.Implementation;

namespace Mileria.TextEditCtrl.STLanguage.Parser
{
    /// <summary>
    /// The ST classification types, and their highlighting styles registered in a registry (the
    /// ambient one unless an editor's is given). The keys are the ones the parser and the span
    /// highlights use ("ReservedWord", "Device", "GlobalLabel", "MonitorValue", ...).
    /// </summary>
    public class STClassificationTypeProvider : ISTClassificationTypeProvider
    {
        /// <summary>
        /// Set once by a constructor and used only by RegisterAll; it is not checked, so a null
        /// registry given to the second constructor fails only when RegisterAll runs.
        /// </summary>
        private readonly IHighlightingStyleRegistry registry;

        public STClassificationTypeProvider() : this(AmbientHighlightingStyleRegistry.Instance) { }
        public STClassificationTypeProvider(IHighlightingStyleRegistry registry) { this.registry = registry; }

        /// <summary>
        /// These initializers run for every new instance, so two providers hold separate
        /// ClassificationType objects that carry the same keys; Device, Number and Operator pass
        /// only a key.
        /// </summary>
        public IClassificationType BracketHighlighting { get; } = new ClassificationType("BracketHighlighting", "Bracket Highlighting");
        public IClassificationType CollapsibleText { get; } = new ClassificationType("CollapsibleText", "Collapsible Text");
        public IClassificationType CommentDefault { get; } = new ClassificationType("CommentDefault", "Comment");
        public IClassificationType CommentDelimiter { get; } = new ClassificationType("CommentDelimiter", "Comment Delimiter");
        public IClassificationType Device { get; } = new ClassificationType("Device");
        public IClassificationType GlobalLabel { get; } = new ClassificationType("GlobalLabel", "Global Label");
        public IClassificationType LocalLabel { get; } = new ClassificationType("LocalLabel", "Local Label");
        public IClassificationType MonitorValue { get; } = new ClassificationType("MonitorValue", "Monitor Value");
        public IClassificationType MonitorValueFill { get; } = new ClassificationType("MonitorValueFill", "Monitor Value Fill");
        public IClassificationType Number { get; } = new ClassificationType("Number");
        public IClassificationType Operator { get; } = new ClassificationType("Operator");
        public IClassificationType ReservedWord { get; } = new ClassificationType("ReservedWord", "Reserved Word");
        public IClassificationType StandardSafety { get; } = new ClassificationType("StandardSafety", "Standard Safety");
        public IClassificationType StringDefault { get; } = new ClassificationType("StringDefault", "String");
        public IClassificationType StringDelimiter { get; } = new ClassificationType("StringDelimiter", "String Delimiter");
        public IClassificationType SyntaxError { get; } = new ClassificationType("SyntaxError", "Syntax Error");

        /// <summary>Registers every type with its default style; styles already registered stay.</summary>
        public void RegisterAll()
        {
            // The foreground is null here, so only the background is set, a light grey with each
            // channel 0xDD (221); every other call below passes a foreground colour.
            Register(BracketHighlighting, new HighlightingStyle(null, Color.FromArgb(0xDD, 0xDD, 0xDD)));
            Register(CollapsibleText, new HighlightingStyle(Color.Gray));
            // Comment text and its delimiters get the same green so a comment reads as one run;
            // strings do the same in brown further down.
            Register(CommentDefault, new HighlightingStyle(Color.Green));
            Register(CommentDelimiter, new HighlightingStyle(Color.Green));
            Register(Device, new HighlightingStyle(Color.DarkMagenta));
            Register(GlobalLabel, new HighlightingStyle(Color.DarkCyan));
            Register(LocalLabel, new HighlightingStyle(Color.Teal));
            Register(MonitorValue, new HighlightingStyle(Color.Blue));
            // The one-colour constructor sets the foreground, so this fill type is drawn as light
            // sky blue text, not as a background like the bracket style above.
            Register(MonitorValueFill, new HighlightingStyle(Color.LightSkyBlue));
            Register(Number, new HighlightingStyle(Color.DarkRed));
            Register(Operator, new HighlightingStyle(Color.Black));
            // The third argument makes reserved words bold and the nulls leave background and
            // italics unset, which keeps them apart from MonitorValue, drawn in the same blue
            // without bold.
            Register(ReservedWord, new HighlightingStyle(Color.Blue, null, true, null));
            Register(StandardSafety, new HighlightingStyle(Color.OrangeRed));
            Register(StringDefault, new HighlightingStyle(Color.Brown));
            Register(StringDelimiter, new HighlightingStyle(Color.Brown));
            Register(SyntaxError, new HighlightingStyle(Color.Red));
        }

        private void Register(IClassificationType type, IHighlightingStyle style)
        {
            registry.Register(type, style);
        }
    }
}
