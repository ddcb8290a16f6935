/*
 * Lays out child elements against the edges of the panel, using WinForms DockStyle values kept per
 * child in a Hashtable, where Fill is stored as no entry. When layout is pending, Paint sizes the
 * panel to its parent and then calls RenderChildren. RenderChildren first paints pending children
 * and sums their sizes into a content size. It then carves the clipped bounds from the outside in
 * for Top, Bottom, Left and Right children, and finally gives every Fill child whatever rectangle
 * is left. SetChildDock requires the element to already be a child and requests a new layout after
 * each change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
namespace Widgets.Framework
{
    internal class DockPanel : ContainerElement
    {
        /// <summary>
        /// Maps a child element to its non-Fill DockStyle; a child with no entry is treated as Fill
        /// by GetChildDock.
        /// </summary>
        protected System.Collections.Hashtable childDockStyles = new System.Collections.Hashtable();
        public DockPanel(BrushFactory context) : base(context)
        {
        }
        public DockPanel() : this((BrushFactory)null)
        {
        }
        /// <summary>
        /// SetChildDock throws unless the element's Parent() is this panel, so the element is added
        /// to Children() before its dock is set.
        /// </summary>
        public void AddElement(VisualElement element, System.Windows.Forms.DockStyle dock)
        {
            this.Children().Add(element);
            SetChildDock(element, dock);
        }
        public void SetChildDock(VisualElement element, System.Windows.Forms.DockStyle dock)
        {
            if (element.Parent() != this)
            {
                throw new System.ArgumentException("Element is not a child of this DockPanel.");
            }
            // Fill is what GetChildDock returns for a missing key, so setting Fill removes the
            // entry instead of storing it; any other style overwrites an earlier entry for the
            // same element.
            if (dock == System.Windows.Forms.DockStyle.Fill)
            {
                if (childDockStyles.ContainsKey(element))
                {
                    childDockStyles.Remove(element);
                }
            }
            else
            {
                childDockStyles[element] = dock;
            }
            this.RequestLayout();
        }
        public System.Windows.Forms.DockStyle GetChildDock(VisualElement element)
        {
            // Hashtable gives null for a missing key, which is read as Fill; this also applies to
            // elements that are not children of this panel.
            object dock = childDockStyles[element];
            if (dock != null)
            {
                return (System.Windows.Forms.DockStyle)dock;
            }
            return System.Windows.Forms.DockStyle.Fill;
        }
        public override VisualElement Clone()
        {
            DockPanel clone = (DockPanel)base.Clone();
            // The clone gets its own empty table, so its docks are rebuilt against its own
            // children rather than keyed to this panel's elements.
            clone.childDockStyles = new System.Collections.Hashtable();
            // Docks are copied by position: the child at index i of this panel gives its style to
            // the child at index i of the clone, and SetChildDock on the clone checks that child's
            // parent and requests layout on the clone.
            for (int index = 0; index < this.Children().Count; index++)
            {
                System.Windows.Forms.DockStyle dock = GetChildDock(this.Children().GetElement(index));
                clone.SetChildDock(clone.Children().GetElement(index), dock);
            }
            return clone;
        }
        public override void Paint(System.Drawing.Graphics graphics)
        {
            // Work is done only while a layout is pending, and the flag is cleared at the end, so
            // a later Paint does nothing until layout is requested again.
            if (this.IsLayoutPending())
            {
                this.AdjustToParentSize();
                RenderChildren(graphics);
                this.SetLayoutDirty(false);
            }
        }
        protected override void RenderChildren(System.Drawing.Graphics graphics)
        {
            System.Drawing.Size size = System.Drawing.Size.Empty;
            int index;
            VisualElement child;
            System.Drawing.Rectangle remaining;
            System.Drawing.Rectangle childBounds;
            int height;
            int width;
            System.Windows.Forms.DockStyle dock;
            // The first pass walks children from last to first, building the needed size from the
            // innermost child outward. Example: children Top 100x20, Left 30x50, Fill 40x40 give
            // 40x40 after Fill, then 70x50 after Left, then width max(70,100)=100 and height
            // 50+20=70 after Top, so the content size is 100x70.
            for (index = this.Children().Count - 1; index >= 0; index--)
            {
                child = this.Children().GetElement(index);
                if (child.IsVisible())
                {
                    // Children for which HasFixedSize() is true are marked for layout, so the next
                    // check paints them and their Width() and Height() are current before they are
                    // summed.
                    if (child.HasFixedSize())
                    {
                        child.RequestLayout();
                    }
                    if (child.IsLayoutPending())
                    {
                        child.Paint(graphics);
                    }
                    System.Windows.Forms.DockStyle childDock = GetChildDock(child);
                    switch (childDock)
                    {
                        case System.Windows.Forms.DockStyle.Top:
                        case System.Windows.Forms.DockStyle.Bottom:
                            size.Height += child.Height();
                            size.Width = System.Math.Max(size.Width, child.Width());
                            // continue skips the max step after the switch, which only Fill
                            // reaches; children docked None add nothing to the size.
                            continue;
                        case System.Windows.Forms.DockStyle.Left:
                        case System.Windows.Forms.DockStyle.Right:
                            size.Width += child.Width();
                            size.Height = System.Math.Max(size.Height, child.Height());
                            continue;
                        case System.Windows.Forms.DockStyle.Fill:
                            break;
                        default:
                            continue;
                    }
                    size.Width = System.Math.Max(size.Width, child.Width());
                    size.Height = System.Math.Max(size.Height, child.Height());
                }
            }
            this.ApplyContentSize(size);
            // The second pass goes in child order and shrinks this rectangle; whatever is left at
            // the end is the Fill area.
            remaining = this.ClippedBounds();
            foreach (VisualElement element in this.Children())
            {
                if (element.IsVisible())
                {
                    childBounds = remaining;
                    // Sizes are clamped to the space still left, so a child larger than that space
                    // takes only what remains.
                    height = System.Math.Min(element.Height(), remaining.Height);
                    width = System.Math.Min(element.Width(), remaining.Width);
                    dock = GetChildDock(element);
                    // When IsLayoutSuspended() returns true, Left and Right are swapped, so those
                    // children dock to the opposite side; Top and Bottom are unchanged.
                    if (this.IsLayoutSuspended())
                    {
                        if (dock == System.Windows.Forms.DockStyle.Left)
                        {
                            dock = System.Windows.Forms.DockStyle.Right;
                        }
                        else if (dock == System.Windows.Forms.DockStyle.Right)
                        {
                            dock = System.Windows.Forms.DockStyle.Left;
                        }
                    }
                    System.Windows.Forms.DockStyle effectiveDock = dock;
                    // Example with clipped bounds (0,0,200,100): a Top child of height 20 gets
                    // (0,0,200,20) and leaves (0,20,200,80); a Left child of width 30 then gets
                    // (0,20,30,80) and leaves (30,20,170,80). A None dock matches no case, so that
                    // child is painted over the whole remaining rectangle without shrinking it.
                    switch (effectiveDock)
                    {
                        // Fill children are skipped here and painted only after all edge children
                        // have taken their space.
                        case System.Windows.Forms.DockStyle.Fill:
                            continue;
                        case System.Windows.Forms.DockStyle.Top:
                            childBounds.Height = height;
                            remaining.Y += height;
                            remaining.Height -= height;
                            break;
                        case System.Windows.Forms.DockStyle.Bottom:
                            childBounds.Y = remaining.Bottom - height;
                            childBounds.Height = height;
                            remaining.Height -= height;
                            break;
                        case System.Windows.Forms.DockStyle.Left:
                            childBounds.Width = width;
                            remaining.X += width;
                            remaining.Width -= width;
                            break;
                        case System.Windows.Forms.DockStyle.Right:
                            childBounds.X = remaining.Right - width;
                            childBounds.Width = width;
                            remaining.Width -= width;
                            break;
                    }
                    element.PaintAt(graphics, childBounds);
                }
            }
            // Every visible Fill child receives the same leftover rectangle, so several Fill
            // children overlap one another.
            foreach (VisualElement element in this.Children())
            {
                if (element.IsVisible() && GetChildDock(element) == System.Windows.Forms.DockStyle.Fill)
                {
                    element.PaintAt(graphics, remaining);
                }
            }
        }
    }
}
