// Stand-in for the in-place text editing of Syncfusion.Windows.Forms.Diagram: a text box laid over
// the text node being edited; ending the edit writes the text back to the node.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Diagram
{
    /// <summary>
    /// Edits a text node in place through a text box. TextEditor.BeginEdit first ends any edit
    /// already running, saving it, then, only for a TextNode, makes a TextEdit sized to the node's
    /// client bounds and adds it to the controller's viewer if there is one. EndEdit writes the
    /// box's text back when asked, then removes and disposes the box.
    /// </summary>
    public interface ITextEditor
    {
        bool IsEditing { get; }

        void BeginEdit(Node nodeToEdit, bool bAutoResize);

        void EndEdit(bool bSaveChanges);
    }

    /// <summary>The edit box shown over a text node.</summary>
    public partial class TextEdit : TextBox
    {
        public TextEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public TextEdit(View view, bool autoResize)
            : this()
        {
            View = view;
            AutoResize = autoResize;
            Multiline = true;
        }

        public View View { get; private set; }

        public bool AutoResize { get; private set; }

        /// <summary>The node being edited.</summary>
        public Node Node { get; protected set; }

        /// <summary>Shows the editor over <paramref name="node"/> with its text.</summary>
        public virtual void BeginEdit(Node node)
        {
            Node = node;
            TextNode text = node as TextNode;
            Text = text != null ? text.Text : string.Empty;
            Visible = true;
            Focus();
        }
    }

    /// <summary>Edits the text of text nodes in place.</summary>
    public partial class TextEditor : ITextEditor
    {
        private Node m_NodeEditing;

        public TextEditor(DiagramController controller)
        {
            Controller = controller;
        }

        public DiagramController Controller { get; private set; }

        public bool IsEditing
        {
            get { return m_NodeEditing != null; }
        }

        public TextEdit EditBox { get; private set; }

        public string CurrentText
        {
            get { return EditBox != null ? EditBox.Text : null; }
        }

        public virtual void BeginEdit(Node nodeToEdit, bool bAutoResize)
        {
            if (IsEditing)
            {
                EndEdit(true);
            }
            StartEditing(nodeToEdit, bAutoResize);
        }

        protected virtual ITextEditor StartEditing(Node nodeToEdit, bool bAutoResize)
        {
            TextNode text = CheckForTextNode(nodeToEdit) as TextNode;
            return text == null ? null : StartTextNodEdit(text, bAutoResize);
        }

        protected virtual Node CheckForTextNode(Node nodeToEdit)
        {
            return nodeToEdit as TextNode;
        }

        protected virtual ITextEditor StartTextNodEdit(TextNode nodeText, bool bAutoResize)
        {
            m_NodeEditing = nodeText;
            EditBox = new TextEdit(Controller.View, bAutoResize);
            EditBox.Text = nodeText.Text;
            if (Controller.Viewer != null)
            {
                EditBox.Bounds = Controller.ConvertFromModelToClientCoordinates(nodeText.BoundingRectangle);
                Controller.Viewer.Controls.Add(EditBox);
                EditBox.Focus();
            }
            return this;
        }

        public virtual void EndEdit(bool bSaveChanges)
        {
            TextNode text = m_NodeEditing as TextNode;
            if (text != null && bSaveChanges && EditBox != null)
            {
                text.Text = EditBox.Text;
            }
            if (EditBox != null)
            {
                if (EditBox.Parent != null)
                {
                    EditBox.Parent.Controls.Remove(EditBox);
                }
                EditBox.Dispose();
                EditBox = null;
            }
            m_NodeEditing = null;
        }
    }
}
