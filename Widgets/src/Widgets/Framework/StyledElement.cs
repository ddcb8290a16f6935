namespace Widgets.Framework
{
	using System.ComponentModel.Design;
    using System.Drawing.Design;
	using System.Windows.Forms;
    internal class StyledElement : RadioBoxItem
    {
        /// <summary>
        /// Style element attached to this item; it stays null until SetStyle assigns one.
        /// </summary>
        private VisualElement style;
        /// <summary>
        /// Wraps the text in a one-element array for the base item.
        /// </summary>
        public StyledElement(BrushFactory context, string text) 
            : base(context, new object[] { text })
        {

        }
        

        public StyledElement(string text) 
            : this(null, text)
        {

        }
        public StyledElement()
            : this(null, null)
        {

        }

        public VisualElement GetStyle()
        {
            return this.style;
        }

        /// <summary>
        /// Storing a style also asks the enclosing TabArea to resync its tabs, but only while this
        /// item is checked.
        /// </summary>
        public void SetStyle(VisualElement element)
        {
            this.style = element;
            this.NotifyTabArea();
        }

        private void NotifyTabArea()
        {
            if (this.Checked())
            {
                // The result is cast with as, so a missing ancestor or one of another type skips
                // the sync.
                object obj = this.FindAncestor(typeof(TabArea));
                TabArea tabArea = obj as TabArea;
                if (tabArea != null)
                {
                    tabArea.SyncTabs();
                }
            }
        }

        protected override void UpdateCheckState()
        {
            // The base update runs first, so the Checked test below reads the updated state.
            base.UpdateCheckState();
            this.NotifyTabArea();
        }

        public override VisualElement Clone()
        {
            StyledElement clone = (StyledElement)base.Clone();
            // The style is copied through its own Clone instead of sharing the reference; a null
            // style stays null.
            clone.SetStyle(this.GetStyle() == null ? null : this.GetStyle().Clone());
            return clone;
        }
    }
}
