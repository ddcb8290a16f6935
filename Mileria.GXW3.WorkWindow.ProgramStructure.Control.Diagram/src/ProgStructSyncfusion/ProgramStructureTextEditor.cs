using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// The in-place editor of block labels; gives the text being typed to the controller, which
    /// decides at the end of the edit whether it is written.
    /// </summary>
    internal class ProgramStructureTextEditor : TextEditor
    {
        public ProgramStructureTextEditor(DiagramController controller)
            : base(controller)
        {
        }

        /// <summary>The text in the edit box (empty when no edit is open).</summary>
        public string Text
        {
            get { return EditBox != null ? EditBox.Text : string.Empty; }
        }
    }
}
