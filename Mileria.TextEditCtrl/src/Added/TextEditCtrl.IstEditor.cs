// Written from its callers (the ladder editor's IST statement editor): the change events it listens
// to, the line count with every outline block counted, and the redraw of the views' scroll and split
// bars after the editor is moved. The views here have no scroll bars of their own, so showing, hiding
// and refreshing them repaints the view.
using System;
using ActiproSoftware.UI.WinForms.Controls.SyntaxEditor.Outlining;

namespace Mileria.TextEditCtrl
{
    public partial class TextEditCtrl
    {
        private EventHandler outlineExpandedChanged;

        /// <summary>Raised after the text of the main view's document changed.</summary>
        public event EventHandler DocumentTextChanged
        {
            add { this.Holder(ViewColumn.Left).TextChanged += value; }
            remove { this.Holder(ViewColumn.Left).TextChanged -= value; }
        }

        /// <summary>Raised after an outline block of the main view was collapsed or expanded.</summary>
        public event EventHandler OutlineExpandedChanged
        {
            add
            {
                if (this.outlineExpandedChanged == null) this.Outlining(ViewColumn.Left).CollapsedStateChanged += this.OnOutlineCollapsedStateChanged;
                this.outlineExpandedChanged += value;
            }
            remove { this.outlineExpandedChanged -= value; }
        }

        private void OnOutlineCollapsedStateChanged(object sender, CollapsedStateChangedEventArgs e)
        {
            this.outlineExpandedChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The number of lines of the main view's document, the ones in collapsed blocks included.</summary>
        public int GetLineCountExpandedOutline()
        {
            return this.Holder(ViewColumn.Left).DocumentEx.CurrentSnapshot.Lines.Count;
        }

        public void HideScrollBar(ViewColumn column) { this.Editor(column).Invalidate(); }

        public void RefreshScrollBar(ViewColumn column) { this.Editor(column).Invalidate(); }

        public void RefreshSplitBar()
        {
            this.editor.Invalidate();
            this.subEditor?.Invalidate();
        }
    }
}
