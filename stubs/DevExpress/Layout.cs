// Stand-in for the DevExpress layout items (not served by NuGet): the fields of a card and the card template.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>An item placed on a card: its position, size and caption settings.</summary>
    public class BaseLayoutItem : Component
    {
        public BaseLayoutItem()
        {
            TextVisible = true;
        }

        public string Name { get; set; }
        public string Text { get; set; }
        public string CustomizationFormText { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; }
        public bool TextVisible { get; set; }
    }

    /// <summary>The items of a group, in the order they were added.</summary>
    public class LayoutItemCollection : List<BaseLayoutItem>
    {
    }

    /// <summary>Caption settings shared by a group's items.</summary>
    public class OptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    /// <summary>Tool tip settings of a group.</summary>
    public class OptionsToolTip
    {
        public bool EnableIconToolTip { get; set; }
    }

    /// <summary>A group of items with a caption.</summary>
    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        public LayoutControlGroup()
        {
            Items = new LayoutItemCollection();
            OptionsItemText = new OptionsItemText();
            OptionsToolTip = new OptionsToolTip();
        }

        public LayoutItemCollection Items { get; private set; }
        public GroupElementLocation ExpandButtonLocation { get; set; }
        public OptionsItemText OptionsItemText { get; private set; }
        public OptionsToolTip OptionsToolTip { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
