namespace Mileria.GXW3.Standard.Managed
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A breadcrumb bar. The crumbs are given from the current level up (Prepare, Add..., Perform)
    /// and shown from the top level down; clicking a crumb or one of its drop-down items raises
    /// BreadCrumbClick with that item as sender.
    /// </summary>
    public class BreadCrumbList : ToolStrip
    {
        private readonly List<BreadCrumbSplitButton> m_pending = new List<BreadCrumbSplitButton>();

        public EventHandler BreadCrumbClick;

        public void Prepare()
        {
            m_pending.Clear();
        }

        public BreadCrumbSplitButton Add(string text, Image image, object tag)
        {
            BreadCrumbSplitButton button = new BreadCrumbSplitButton(this, text, image, tag);
            m_pending.Add(button);
            return button;
        }

        public void Perform()
        {
            this.Items.Clear();
            for (int i = m_pending.Count - 1; i >= 0; i--)
            {
                this.Items.Add(m_pending[i]);
            }
            m_pending.Clear();
        }

        internal void OnBreadCrumbClick(object sender, EventArgs e)
        {
            if (BreadCrumbClick != null)
            {
                BreadCrumbClick(sender, e);
            }
        }
    }

    /// <summary>One crumb; its drop-down lists the items of its level.</summary>
    public class BreadCrumbSplitButton : ToolStripSplitButton
    {
        private readonly BreadCrumbList m_owner;

        internal BreadCrumbSplitButton(BreadCrumbList owner, string text, Image image, object tag)
            : base(text, image)
        {
            m_owner = owner;
            this.Tag = tag;
            this.ButtonClick += owner.OnBreadCrumbClick;
        }

        public ToolStripMenuItem Add(string text, Image image, object tag)
        {
            ToolStripMenuItem item = new ToolStripMenuItem(text, image, m_owner.OnBreadCrumbClick);
            item.Tag = tag;
            this.DropDownItems.Add(item);
            return item;
        }
    }
}
