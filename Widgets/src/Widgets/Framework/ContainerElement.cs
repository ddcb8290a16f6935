/*
 * Holds a list of child elements and positions them. When a layout is pending, painting draws the
 * visible children, sizes the container to the area they cover, draws an overlay, and then clears
 * the pending flag. The content size is measured from the children's right and bottom edges,
 * relative to the container's clipped origin. The context inflates that size before it is applied.
 * Two helpers shift a run of children along one axis by the space left over in a given rectangle,
 * according to an alignment; the horizontal one is mirrored for right-to-left.
 */
using System;
using System.Drawing;

namespace Widgets.Framework {

    /// <summary>Provides a base class for visual elements that own and lay out a list of child elements.</summary>
    internal class ContainerElement : VisualElement {
        /// <summary>
        /// The owned list of children. SetChildren only accepts a list whose owner is this element,
        /// so the field and the list's back-reference always stay paired.
        /// </summary>
        protected ElementList ChildList;

        /// <summary>Initializes a new instance of the <see cref="ContainerElement"/> class.</summary>
        /// <param name="context">The context used by the element.</param>
        public ContainerElement(BrushFactory context) {
            SetContext(context);
            SetSelectable(false);
            // The list is created with this element as its owner, which is the same owner check
            // SetChildren applies to any replacement list.
            ChildList = new ElementList(this);
        }

        /// <summary>Initializes a new instance of the <see cref="ContainerElement"/> class without a context.</summary>
        public ContainerElement() :
            this(null)
        {
        }

        /// <summary>Gets the <see cref="ElementList"/> holding the child elements.</summary>
        public override ElementList Children() {
            return ChildList;
        }

        /// <summary>Sets the <see cref="ElementList"/> holding the child elements.</summary>
        /// <param name="value">The new <see cref="ElementList"/> instance.</param>
        public override void SetChildren(ElementList value) {
            // Assigning the current list again does nothing and requests no layout. A null or
            // foreign-owned list is rejected before the field changes.
            if (value != Children()) {
                if (value == null)
                    throw new ArgumentException("ElementList cannot be null.");
                if (value.Owner() != this)
                    throw new ArgumentException("ElementList has invalid owner Element.");

                ChildList = value;
                // Replacing the list invalidates the current arrangement, so a new layout pass is
                // requested.
                RequestLayout();
            }
        }

        /// <summary>
        /// Works only while a layout is pending. Once the flag is cleared at the end, later calls
        /// paint nothing until another layout is requested.
        /// </summary>
        public override void Paint(Graphics g) {
            if (IsLayoutPending()) {
                RenderChildren(g);
                // Measuring runs after the children have painted, so it reads the bounds they hold
                // at that point. The overlay is drawn last, on top of the children.
                MeasureChildren();
                RenderOverlay(g);
                SetLayoutDirty(false);
            }
        }

        /// <summary>
        /// Needs a fixed size and a parent. It copies the parent's clipped width and height into
        /// the bounds, each only when that axis is fixed; with no parent nothing changes.
        /// </summary>
        protected virtual void AdjustToParentSize() {
            if (HasFixedSize()
                && Parent() != null) {
                Rectangle r = Parent().ClippedBounds();

                if (HasFixedWidth()) {
                    BoundsRect.Width = r.Width;
                }
                if (HasFixedHeight()) {
                    BoundsRect.Height = r.Height;
                }
            }
        }

        protected virtual void RenderChildren(Graphics g) {
            foreach (VisualElement elem in Children()) {
                if (elem.IsVisible()) {
                    elem.Paint(g);
                }
            }
        }

        protected virtual void MeasureChildren() {
            if (HasFixedSize()) {
                // Starts at zero, so with no children, or no visible ones, the applied size is
                // just the context's inflation of an empty rectangle.
                Size size = Size.Empty;
                if (Children() != null) {
                    bool hasVisible = false;
                    Rectangle bounds;
                    foreach (VisualElement elem in Children()) {
                        if (elem.IsVisible()) {
                            bounds = elem.Bounds();
                            // Tracks the furthest right and bottom edges. For example, children
                            // ending at Right 120 and Bottom 40 with a clip origin of (20, 10)
                            // give a size of 100 by 30.
                            size.Width = Math.Max(size.Width, bounds.Right);
                            size.Height = Math.Max(size.Height, bounds.Bottom);
                            hasVisible = true;
                        }
                    }
                    // The origin is subtracted only when some child was counted, so an empty
                    // result never goes negative.
                    if (hasVisible) {
                        Rectangle clip = ClippedBounds();
                        size.Width -= clip.X;
                        size.Height -= clip.Y;
                    }
                }
                ApplyContentSize(size);
            }
        }

        /// <summary>
        /// Places a rectangle of the measured size at the origin, inflates it through the resolved
        /// context, and applies the resulting size. Does nothing unless the element has a fixed
        /// size.
        /// </summary>
        protected void ApplyContentSize(Size size) {
            if (HasFixedSize()) {
                Rectangle r = new Rectangle(Point.Empty, size);
                r = ResolvedContext().InflateRectangle(r);
                ApplySizeValue(r.Size);
            }
        }

        protected virtual void RenderOverlay(Graphics g) {
        }

        /// <summary>
        /// Shifts the children in [beginIndex, beginIndex + count) horizontally by the width r has
        /// beyond the span from the first to the last visible child. Leading and trailing hidden
        /// children are trimmed first; an empty list or a fully hidden range leaves everything
        /// unchanged.
        /// </summary>
        protected void DistributeHorizontally(
            Rectangle r,
            Alignment alignment,
            int beginIndex,
            int count)
        {
            if (Children().Count <= 0) {
                return;
            }

            for (; count > 0
                && Children().Item(beginIndex).IsVisible() == false;
                ++beginIndex, --count)
                ;
            if (count <= 0) {
                return;
            }

            // Needs no count check, because the loop above left a visible child at beginIndex, so
            // this loop stops there at the latest.
            for (; Children().Item(beginIndex + count - 1).IsVisible() == false;
                --count)
                ;

            // Starts at 1 because the trimmed range begins with a visible child.
            int visibleCellCount = 1;
            for (int i = 1; i < count; ++i) {
                if (Children().Item(beginIndex + i).IsVisible()) {
                    ++visibleCellCount;
                }
            }

            VisualElement firstElem = Children().Item(beginIndex);
            VisualElement lastElem = Children().Item(beginIndex + count - 1);
            // The span runs from the first visible child's left edge to the last visible child's
            // right edge. The leftover width is clamped at zero, so an over-full range gets no
            // extra offset.
            Rectangle dimensions = Rectangle.Union(
                firstElem.Bounds(),
                lastElem.Bounds());
            int extra = Math.Max(0, r.Width - dimensions.Width);
            if (!HasState(ElementState.RightToLeft)) {
                switch (alignment) {
                    case Alignment.Near:
                        Children().SetLocationRange(extra, 0, beginIndex, count);
                        break;
                    case Alignment.Center:
                        Children().SetLocationRange(extra / 2, 0, beginIndex, count);
                        break;
                    case Alignment.Far:
                        // Spreads the leftover across the gaps: the child at offset i moves by
                        // extra * i / (visibleCellCount - 1). For example, extra 30 with four
                        // visible children moves them by 0, 10, 20 and 30.
                        for (int i = 1; i < count; ++i) {
                            VisualElement js = Children().Item(beginIndex + i);
                            if (js.IsVisible()) {
                                js.Offset(extra * i / (visibleCellCount - 1), 0);
                            }
                        }
                        break;
                    default:
                        break;
                }
                return;
            }

            // Right-to-left uses the same cases with the offsets negated, so children move
            // leftwards.
            switch (alignment)
            {
                case Alignment.Near:
                    Children().SetLocationRange(-extra, 0, beginIndex, count);
                    break;
                case Alignment.Center:
                    Children().SetLocationRange(-(extra / 2), 0, beginIndex, count);
                    break;
                case Alignment.Far:
                    for (int i = 1; i < count; ++i) {
                        VisualElement js = Children().Item(beginIndex + i);
                        if (js.IsVisible()) {
                            js.Offset(-(extra * i / (visibleCellCount - 1)), 0);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The vertical counterpart of DistributeHorizontally, using heights and Y offsets, with no
        /// right-to-left mirroring.
        /// </summary>
        protected void DistributeVertically(
            Rectangle r,
            Alignment alignment,
            int beginIndex,
            int count)
        {
            if (Children().Count <= 0) {
                return;
            }

            for (; count > 0
                && Children().Item(beginIndex).IsVisible() == false;
                ++beginIndex, --count)
                ;
            if (count <= 0) {
                return;
            }

            for (; Children().Item(beginIndex + count - 1).IsVisible() == false;
                --count)
                ;

            int visibleCellCount = 1;
            for (int i = 1; i < count; ++i) {
                if (Children().Item(beginIndex + i).IsVisible()) {
                    ++visibleCellCount;
                }
            }

            VisualElement firstElem = Children().Item(beginIndex);
            VisualElement lastElem = Children().Item(beginIndex + count - 1);
            Rectangle dimensions = Rectangle.Union(
                firstElem.Bounds(),
                lastElem.Bounds());
            // For example, r.Height 100 and a span of 70 give extra 30, so Center moves the range
            // down by 15.
            int extra = Math.Max(0, r.Height - dimensions.Height);
            switch (alignment) {
                case Alignment.Near:
                    Children().SetLocationRange(0, extra, beginIndex, count);
                    break;
                case Alignment.Center:
                    Children().SetLocationRange(0, extra / 2, beginIndex, count);
                    break;
                case Alignment.Far:
                    for (int i = 1; i < count; ++i) {
                        VisualElement js = Children().Item(beginIndex + i);
                        if (js.IsVisible()) {
                            js.Offset(0, extra * i / (visibleCellCount - 1));
                        }
                    }
                    break;
                default:
                    break;
           }
        }
    }
}
