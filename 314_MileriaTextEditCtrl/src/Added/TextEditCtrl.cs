using System;
using System.Windows.Forms;

namespace Mileria.TextEditCtrl
{
    /// <summary>
    /// The text edit control the programs place on their forms: it hosts the editor (TextEditImpl)
    /// and shows the document of a DocumentHolder.
    /// </summary>
    public class TextEditCtrl : UserControl
    {
        private readonly TextEditImpl editor;

        public TextEditCtrl()
        {
            this.editor = new TextEditImpl();
            this.editor.Dock = DockStyle.Fill;
            this.Controls.Add(this.editor);
        }

        /// <summary>The document shown; setting it hands the holder's document to the editor.</summary>
        public DocumentHolder DocumentHolder
        {
            get { return this.editor.DocumentHolder; }
            set { this.editor.DocumentHolder = value; }
        }

        public bool IsReadOnly
        {
            get { return this.DocumentHolder != null && this.DocumentHolder.ReadOnly; }
            set { if (this.DocumentHolder != null) this.DocumentHolder.ReadOnly = value; }
        }

        public IAnalyzer GetAnalyzer()
        {
            return this.DocumentHolder == null ? null : this.DocumentHolder.GetAnalyzer();
        }

        /// <summary>Escapes the characters of quick info / tooltip markup (&amp;, &lt;, &gt;, &quot;).</summary>
        public static string EscapeMarkupText(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
        }
    }
}
