/*
 * Arranges visible children one after another along a single axis: horizontal when the Reserved
 * state flag is set, vertical otherwise. When layout is pending, Paint runs RenderChildren, which
 * paints pending children, positions them with the BrushFactory's spacing and records the content
 * size. Paint then runs RenderOverlay, which applies the context's alignments to those positions.
 * When IsLayoutSuspended() returns true, RenderChildren places children from the right edge
 * instead of the left, and StretchChildren keeps right edges fixed when widening. The Orientation
 * property reads and writes the same Reserved flag and requests a new layout when SetState reports
 * a change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Widgets.Framework
{
    internal class StackPanel : ContainerElement
    {
        /// <summary>
        /// The Reserved state flag holds the orientation, with true meaning horizontal;
        /// Orientation, RenderChildren and RenderOverlay all read it back from there.
        /// </summary>
        public StackPanel(BrushFactory context, bool horizontal)
        {
            SetContext(context);
            this.SetState(VisualElement.ElementState.Reserved, horizontal);
        }
        public StackPanel(bool horizontal) : this((BrushFactory)null, horizontal)
        {
        }
        public StackPanel(BrushFactory context) : this(context, false)
        {
        }
        public StackPanel() : this((BrushFactory)null, false)
        {
        }
        public System.Windows.Forms.Orientation Orientation
        {
            get
            {
                if (!HasState(VisualElement.ElementState.Reserved))
                {
                    return System.Windows.Forms.Orientation.Vertical;
                }
                return System.Windows.Forms.Orientation.Horizontal;
            }
            set
            {
                // Any value other than Horizontal clears the flag, and RequestLayout is called
                // only when SetState returns true.
                if (this.SetState(VisualElement.ElementState.Reserved, value == System.Windows.Forms.Orientation.Horizontal))
                {
                    this.RequestLayout();
                }
            }
        }
        public override void Paint(System.Drawing.Graphics graphics)
        {
            // Children are positioned before RenderOverlay, which moves or resizes them starting
            // from what RenderChildren set; the dirty flag is cleared last.
            if (this.IsLayoutPending())
            {
                RenderChildren(graphics);
                this.RenderOverlay(graphics);
                this.SetLayoutDirty(false);
            }
        }
        protected override void RenderChildren(System.Drawing.Graphics graphics)
        {
            System.Drawing.Rectangle bounds = this.ClippedBounds();
            System.Drawing.Point position = bounds.Location;
            System.Drawing.Size contentSize = System.Drawing.Size.Empty;
            BrushFactory context = this.ResolvedContext();
            int horizontalSpacing;
            int verticalSpacing;
            bool horizontal;
            bool empty;
            bool restoreFixed;
            int leftmost;
            bool restoreFixedReversed;
            int childX;
            int shift;
            // Spacing comes from the resolved context: its width is the gap between horizontal
            // neighbours and its height the gap between vertical ones.
            System.Drawing.Size spacing = context.Spacing();
            horizontalSpacing = spacing.Width;
            verticalSpacing = context.Spacing().Height;
            horizontal = HasState(VisualElement.ElementState.Reserved);
            // When the cross axis is set to Stretch, every child is marked pending, so each is
            // painted again below and can take the panel's cross size.
            if ((horizontal && context.VerticalAlignment() == Alignment.Stretch) || (!horizontal && context.HorizontalAlignment() == Alignment.Stretch))
            {
                foreach (VisualElement child in this.Children())
                {
                    child.SetState(VisualElement.ElementState.LayoutPending, true);
                }
            }
            {
                empty = true;
                // Normal path: children are placed from the top-left of the clipped bounds,
                // advancing along the main axis.
                if (!this.IsLayoutSuspended())
                {
                    foreach (VisualElement child in this.Children())
                    {
                        if (child.IsVisible())
                        {
                            if (child.IsLayoutPending())
                            {
                                restoreFixed = false;
                                // For a horizontal panel stretched vertically, if the panel's
                                // height is not fixed but the child's is, the child is painted at
                                // the panel's height and its HeightFixed flag is set back to true
                                // afterwards.
                                if (horizontal && context.VerticalAlignment() == Alignment.Stretch)
                                {
                                    if (!this.HasFixedHeight() && child.HasFixedHeight())
                                    {
                                        restoreFixed = true;
                                        child.SetHeight(bounds.Height);
                                    }
                                    child.Paint(graphics);
                                    if (restoreFixed)
                                    {
                                        child.SetStateNotify(VisualElement.ElementState.HeightFixed, true, false);
                                    }
                                }
                                else if (!horizontal && context.HorizontalAlignment() == Alignment.Stretch)
                                {
                                    // The same handling on the other axis for a vertical panel
                                    // stretched horizontally, using the width and WidthFixed.
                                    if (!this.HasFixedWidth() && child.HasFixedWidth())
                                    {
                                        restoreFixed = true;
                                        child.SetWidth(bounds.Width);
                                    }
                                    child.Paint(graphics);
                                    if (restoreFixed)
                                    {
                                        child.SetStateNotify(VisualElement.ElementState.WidthFixed, true, false);
                                    }
                                }
                                else
                                {
                                    child.Paint(graphics);
                                }
                            }
                            // Each visible child is placed at the running position whether or not
                            // it was painted in this pass.
                            child.SetLocation(position);
                            if (horizontal)
                            {
                                // Only children with a positive width advance the position and add
                                // spacing, so zero-width children take no gap; the cross size
                                // becomes the largest child height.
                                if (child.Width() > 0)
                                {
                                    empty = false;
                                    position.X += child.Width() + horizontalSpacing;
                                }
                                if (child.Height() > contentSize.Height)
                                {
                                    contentSize.Height = child.Height();
                                }
                            }
                            else
                            {
                                if (child.Height() > 0)
                                {
                                    empty = false;
                                    position.Y += child.Height() + verticalSpacing;
                                }
                                if (child.Width() > contentSize.Width)
                                {
                                    contentSize.Width = child.Width();
                                }
                            }
                        }
                    }
                    // The spacing added after the last sized child is removed. Example: bounds.X
                    // 10, spacing 5 and widths 20, 0 and 30 move the position through 10, 35, 35
                    // and 70; minus 5 gives 65, so the content width is 55, which is 20 + 5 + 30.
                    if (horizontal)
                    {
                        if (!empty)
                        {
                            position.X -= horizontalSpacing;
                        }
                        contentSize.Width = position.X - bounds.X;
                    }
                    else
                    {
                        if (!empty)
                        {
                            position.Y -= verticalSpacing;
                        }
                        contentSize.Height = position.Y - bounds.Y;
                    }
                }
                else
                {
                    // Reversed path: the position starts at the right edge of the bounds and each
                    // child is placed with its right edge on it; leftmost records the smallest
                    // left edge used.
                    position.X += bounds.Width;
                    leftmost = position.X;
                    foreach (VisualElement child in this.Children())
                    {
                        if (child.IsVisible())
                        {
                            if (child.IsLayoutPending())
                            {
                                restoreFixedReversed = false;
                                if (horizontal && context.VerticalAlignment() == Alignment.Stretch)
                                {
                                    if (!this.HasFixedHeight() && child.HasFixedHeight())
                                    {
                                        restoreFixedReversed = true;
                                        child.SetHeight(bounds.Height);
                                    }
                                    child.Paint(graphics);
                                    if (restoreFixedReversed)
                                    {
                                        child.SetStateNotify(VisualElement.ElementState.HeightFixed, true, false);
                                    }
                                }
                                else if (!horizontal && context.HorizontalAlignment() == Alignment.Stretch)
                                {
                                    if (!this.HasFixedWidth() && child.HasFixedWidth())
                                    {
                                        restoreFixedReversed = true;
                                        child.SetWidth(bounds.Width);
                                    }
                                    child.Paint(graphics);
                                    if (restoreFixedReversed)
                                    {
                                        child.SetStateNotify(VisualElement.ElementState.WidthFixed, true, false);
                                    }
                                }
                                else
                                {
                                    child.Paint(graphics);
                                }
                            }
                            // In a vertical panel each child is right-aligned to the bounds while
                            // the position still moves down; in a horizontal panel the position
                            // moves left by the child's width plus spacing.
                            childX = position.X - child.Width();
                            child.SetLocation(new System.Drawing.Point(childX, position.Y));
                            if (childX < leftmost)
                            {
                                leftmost = childX;
                            }
                            if (horizontal)
                            {
                                if (child.Width() > 0)
                                {
                                    empty = false;
                                    position.X -= child.Width() + horizontalSpacing;
                                }
                                if (child.Height() > contentSize.Height)
                                {
                                    contentSize.Height = child.Height();
                                }
                            }
                            else
                            {
                                if (child.Height() > 0)
                                {
                                    empty = false;
                                    position.Y += child.Height() + verticalSpacing;
                                }
                                if (child.Width() > contentSize.Width)
                                {
                                    contentSize.Width = child.Width();
                                }
                            }
                        }
                    }
                    // Example: bounds X 0, width 100, spacing 5, widths 20 and 30. The first child
                    // sits at 80 and the position becomes 75; the second sits at 45 and the
                    // position becomes 40. Adding back 5 gives 45, so the content width is 100 -
                    // 45 = 55.
                    if (horizontal)
                    {
                        if (!empty)
                        {
                            position.X += horizontalSpacing;
                        }
                        contentSize.Width = bounds.Right - position.X;
                    }
                    else
                    {
                        if (!empty)
                        {
                            position.Y -= verticalSpacing;
                        }
                        contentSize.Height = position.Y - bounds.Y;
                    }
                    // With a negative width the start point lies left of bounds.X, so children can
                    // begin left of the bounds. If they do, all visible children move right until
                    // the leftmost edge is at bounds.X. Example: X 0, width -10 and one child of
                    // width 20 lands at -30, so a shift of 30 moves it to 0.
                    if (bounds.Width < 0)
                    {
                        shift = bounds.X - leftmost;
                        if (shift > 0)
                        {
                            foreach (VisualElement child in this.Children())
                            {
                                if (child.IsVisible())
                                {
                                    child.SetLocation(new System.Drawing.Point(child.X() + shift, child.Y()));
                                }
                            }
                        }
                    }
                }
                // Both paths end here, so the content size is applied once per layout, through the
                // base implementation.
                base.ApplyContentSize(contentSize);
            }
        }
        protected override void RenderOverlay(System.Drawing.Graphics graphics)
        {
            // With no children nothing is aligned; on each axis, the zero Alignment value and Near
            // both leave children where RenderChildren put them.
            if (this.HasChildren())
            {
                BrushFactory context = this.ResolvedContext();
                System.Drawing.Rectangle bounds = this.ClippedBounds();
                // Horizontal panel: the cross axis is vertical and is handled first, with each
                // child passed to DistributeVertically on its own with a count of 1.
                if (HasState(VisualElement.ElementState.Reserved))
                {
                    Alignment alignment = context.VerticalAlignment();
                    if (alignment != 0 && alignment != Alignment.Near)
                    {
                        if (alignment == Alignment.Stretch)
                        {
                            this.StretchChildren(graphics, false);
                        }
                        else
                        {
                            for (int index = 0; index < this.Children().Count; index++)
                            {
                                DistributeVertically(bounds, alignment, index, 1);
                            }
                        }
                    }
                    alignment = context.HorizontalAlignment();
                    // On the main axis, Stretch goes to StretchChildren only when there is exactly
                    // one child; any other alignment, and Stretch with several children, passes
                    // the whole child range to DistributeHorizontally in one call.
                    if (alignment != 0 && alignment != Alignment.Near)
                    {
                        if (alignment == Alignment.Stretch && this.Children().Count == 1)
                        {
                            this.StretchChildren(graphics, true);
                            return;
                        }
                        this.DistributeHorizontally(bounds, alignment, 0, this.Children().Count);
                        return;
                    }
                }
                else
                {
                    // Vertical panel: the same steps with the axes swapped, first horizontal
                    // alignment per child, then vertical alignment for the whole range.
                    Alignment alignment = context.HorizontalAlignment();
                    if (alignment != 0 && alignment != Alignment.Near)
                    {
                        if (alignment == Alignment.Stretch)
                        {
                            this.StretchChildren(graphics, true);
                        }
                        else
                        {
                            for (int index = 0; index < this.Children().Count; index++)
                            {
                                this.DistributeHorizontally(bounds, alignment, index, 1);
                            }
                        }
                    }
                    alignment = context.VerticalAlignment();
                    if (alignment != 0 && alignment != Alignment.Near)
                    {
                        if (alignment == Alignment.Stretch && this.Children().Count == 1)
                        {
                            this.StretchChildren(graphics, false);
                            return;
                        }
                        DistributeVertically(bounds, alignment, 0, this.Children().Count);
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Sets each visible child's height, or its width, to that of the panel's clipped bounds
        /// and repaints it at the new bounds; the location from RenderChildren is kept, except in
        /// the reversed width case.
        /// </summary>
        private void StretchChildren(System.Drawing.Graphics graphics, bool stretchWidth)
        {
            System.Drawing.Size size = this.ClippedBounds().Size;
            bool reversed = this.IsLayoutSuspended();
            System.Drawing.Rectangle childBounds;
            int delta;
            foreach (VisualElement child in this.Children())
            {
                if (child.IsVisible())
                {
                    childBounds = child.Bounds();
                    if (!stretchWidth)
                    {
                        childBounds.Height = size.Height;
                    }
                    else if (!reversed)
                    {
                        childBounds.Width = size.Width;
                    }
                    else
                    {
                        // When IsLayoutSuspended() returns true the child grows leftward: X moves
                        // back by as much as the width grows, so the right edge stays put.
                        // Example: panel width 100 and a child at X 60 with width 40 give delta
                        // 60, width 100 and X 0.
                        delta = size.Width - childBounds.Width;
                        childBounds.Width += delta;
                        childBounds.X -= delta;
                    }
                    child.PaintAt(graphics, childBounds);
                }
            }
        }
    }
}
