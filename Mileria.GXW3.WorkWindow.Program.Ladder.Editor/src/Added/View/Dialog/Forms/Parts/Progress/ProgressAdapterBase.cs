// Written from its callers (the statement/note edit dialog's progress): the values a progress window shows.
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress
{
    /// <summary>
    /// The values of a progress window: a title, the name of the running process and a bar from
    /// Minimum to Maximum at Value. The base only keeps them; a derived adapter shows them.
    /// </summary>
    public class ProgressAdapterBase
    {
        private string m_title = string.Empty;
        private string m_processName = string.Empty;
        private int m_minimum;
        private int m_maximum = 100;
        private int m_value;

        public virtual string Title
        {
            get { return m_title; }
            set { m_title = value ?? string.Empty; }
        }

        public virtual string ProcessName
        {
            get { return m_processName; }
            set { m_processName = value ?? string.Empty; }
        }

        public virtual int Minimum
        {
            get { return m_minimum; }
            set { m_minimum = value; }
        }

        public virtual int Maximum
        {
            get { return m_maximum; }
            set { m_maximum = value; }
        }

        public virtual int Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>Shows the progress window; the caller goes on with its work.</summary>
        public virtual void Show()
        {
        }

        /// <summary>Closes the progress window.</summary>
        public virtual void Close()
        {
        }
    }
}
