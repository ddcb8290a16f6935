// Written from its callers (the statement/note edit dialog writing its changes): the progress window with the POU name.
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress
{
    /// <summary>
    /// The standard progress window with one more line: the name of the program (POU) being
    /// written.
    /// </summary>
    public class StatementProgressAdapter : GXWorks3StandardProgressAdapter
    {
        private string m_fileName = string.Empty;

        public StatementProgressAdapter(Form owner)
            : base(owner)
        {
        }

        /// <summary>The program (POU) name the window shows under the process name.</summary>
        public string FileName
        {
            get { return m_fileName; }
            set { m_fileName = value ?? string.Empty; Apply(); }
        }

        protected override string SubText
        {
            get { return m_fileName; }
        }
    }
}
