/*
 * Draws a WPF Visual tree onto a System.Drawing Graphics in two passes. ToDrawing walks the visual
 * tree recursively and builds a matching tree of DrawingGroups, folding each visual's transform,
 * offset, clip and opacity into its group. RenderToGraphics then walks that tree, dispatching on
 * drawing type: geometry is drawn as GDI+ paths and glyph runs as DrawString text. Opacity is
 * never set on the Graphics; it is passed down the recursion as a multiplier and baked into cloned
 * brushes and pens. The public entry point catches any exception, shows it in a message box and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Media.Effects;

namespace Mileria.GXW3.Utility.Managed.WPF
{
    public class WPFToGdiPlusRenderer
    {
        /// <summary>
        /// Returns false without drawing when either argument is null, and false after the error
        /// box when conversion or drawing throws; otherwise it returns true. The caller's Graphics
        /// is drawn into directly.
        /// </summary>
        public static bool RenderToGraphics(Visual visual, ref Graphics graphics)
        {
            if (visual == null || graphics == null)
                return false;

            try
            {
                // The whole visual tree is converted before any drawing starts, and an exception
                // from either pass lands in the catch below.
                RenderToGraphics(ToDrawing(visual), ref graphics);
            }
            catch (System.Exception e)
            {
                // Shows the exception message and stack trace in a modal error box, which blocks
                // until the user dismisses it.
                System.Windows.Forms.MessageBox.Show(
                    string.Format("{0}\nStackTrace:\n{1}", e.Message, e.StackTrace),
                    "ELVIVIA GX Works3",
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        #region WPF Drawingに変換
        /// <summary>
        /// Visual→Drawingに変換する
        /// </summary>
        /// <param name="visual">visual</param>
        /// <returns>drawing</returns>
        private static Drawing ToDrawing(Visual visual)
        {
            // GuidelineSetの取得
            Func<Visual, GuidelineSet> fn_GetGuidelineSet = new Func<Visual, GuidelineSet>((vl) =>
            {
                // The lambda returns null only when the visual has neither horizontal nor vertical
                // snapping guidelines; when just one side is null, that side stays null in the
                // set.
                DoubleCollection x = VisualTreeHelper.GetXSnappingGuidelines(vl);
                DoubleCollection y = VisualTreeHelper.GetYSnappingGuidelines(vl);
                if (x == null && y == null)
                    return null;

                return new GuidelineSet()
                {
                    GuidelinesX = x,
                    GuidelinesY = y,
                };
            });

            // Transformの取得
            Func<Visual, Transform> fn_GetTransform = new Func<Visual, Transform>((vl) =>
            {
                // Folds the visual's own transform and its offset into one transform. It returns
                // null when there is neither a non-identity transform nor a nonzero offset.
                Transform transform = VisualTreeHelper.GetTransform(vl);
                Vector offset = VisualTreeHelper.GetOffset(vl);
                bool exist_transform = false;
                // A transform whose matrix is the identity counts as no transform.
                if ((transform != null) && (transform.Value.IsIdentity == false))
                    exist_transform = true;
                if (IsZero(offset.X) && IsZero(offset.Y))
                {
                    if(exist_transform == false)
                        return null;
                    return transform;
                }
                if (exist_transform == false)
                    return new TranslateTransform(offset.X, offset.Y);

                // Value returns a copy of the Matrix struct, so translating it leaves the visual's
                // transform unchanged. Translate appends the offset, so the transform applies
                // first. With a scale of 2 and an offset of (10, 5), the point (1, 1) becomes (2,
                // 2) and then (12, 7).
                Matrix matrix = transform.Value;
                matrix.Translate(offset.X, offset.Y);
                return new MatrixTransform(matrix);
            });

            // 子供のVisualを取得
            Func<Visual, int, Visual> fn_GetVisualChild = new Func<Visual, int, Visual>((vl, idx) =>
            {
                // GetChild returns a DependencyObject, so a child that is not a Visual, such as a
                // Visual3D, gives null and is skipped by the loop below.
                Visual bvChild = VisualTreeHelper.GetChild(vl, idx)as Visual;
                if (bvChild == null)
                    return null;

                return bvChild;
            });
            


            // dw becomes this visual's node in the drawing tree; the visual's own content and then
            // its converted children are added to it.
            DrawingGroup dw = null;
            int n;
            {
                // GetDrawing returns only the visual's own rendered content, or null when there is
                // none; the children are added separately below.
                DrawingGroup drawing = VisualTreeHelper.GetDrawing(visual);
                BitmapEffect bitmapEffect = VisualTreeHelper.GetBitmapEffect(visual);
                BitmapEffectInput bitmapEffectInput = VisualTreeHelper.GetBitmapEffectInput(visual);
                Geometry clip = VisualTreeHelper.GetClip(visual);
                double opacity = VisualTreeHelper.GetOpacity(visual);
                System.Windows.Media.Brush opacityMask = VisualTreeHelper.GetOpacityMask(visual);
                GuidelineSet guideline = fn_GetGuidelineSet(visual);
                Transform transform = fn_GetTransform(visual);
                // When no effect, clip, mask, guideline or transform is set and opacity is exactly
                // 1, no wrapper is needed: the content group itself, or a new empty group, becomes
                // the node. Otherwise a new group carries those settings and holds the content as
                // its first child.
                if (bitmapEffect == null
                    && bitmapEffectInput == null
                    && clip == null
                    && opacityMask == null
                    && guideline == null
                    && transform == null
                    && IsZero(1.0 - opacity))
                {
                    dw = drawing ?? new DrawingGroup();
                }
                else
                {
                    dw = new DrawingGroup();
                    dw.BitmapEffect = bitmapEffect;
                    dw.BitmapEffectInput = bitmapEffectInput;
                    dw.ClipGeometry = clip;
                    dw.Opacity = opacity;
                    dw.OpacityMask = opacityMask;
                    dw.GuidelineSet = guideline;
                    dw.Transform = transform;
                    // A visual with settings but no content of its own still gets a group, so its
                    // transform, clip and opacity reach its children.
                    if(drawing != null)
                        dw.Children.Add(drawing);
                }
            }

            // Children are appended after the visual's own content, so they draw on top of it, in
            // child-index order. Each child is converted recursively, with its own settings nested
            // inside this group.
            n = VisualTreeHelper.GetChildrenCount(visual);
            for (int i = 0; i < n; ++i)
            {
                Visual child = fn_GetVisualChild(visual, i);
                if (child != null)
                {
                    dw.Children.Add(ToDrawing(child));
                }
            }
            //Children
            return dw;
        }
        #endregion

        #region GDI描画
        /// <summary>
        /// Drawing→Gdiに変換し描画する
        /// </summary>
        /// <param name="drawing">drawing</param>
        /// <param name="graphics">graphics</param>
        /// <param name="opacity">不透明度</param>
        private static void RenderToGraphics(Drawing drawing, ref Graphics graphics, double opacity = 1.0)
        {
            // opacity is the product of all enclosing group opacities, and a subtree whose product
            // is zero is skipped entirely.
            if (IsZero(opacity))
                return;

            DrawingGroup drawingGroup = null;
            GeometryDrawing geometryDrawing = null;
            GlyphRunDrawing gylphRunDrawing = null;
            ImageDrawing imageDrawing = null;
            VideoDrawing videoDrawing = null;
            // The typed overloads are chosen by the static type of the argument, so these casts
            // are what route a drawing to the group, geometry or glyph-run overload instead of
            // back into this method.
            if ((drawingGroup = drawing as DrawingGroup) != null)
                RenderToGraphics(drawingGroup, ref graphics, opacity);
            else if ((geometryDrawing = drawing as GeometryDrawing) != null)
                RenderToGraphics(geometryDrawing, ref graphics, opacity);
            else if ((gylphRunDrawing = drawing as GlyphRunDrawing) != null)
                RenderToGraphics(gylphRunDrawing, ref graphics, opacity);
            else if ((imageDrawing = drawing as ImageDrawing) != null)
            {
            }
            else if ((videoDrawing = drawing as VideoDrawing) != null)
            {
            }
        }

        /// <summary>
        /// DrawingGroupをGdiに変換し描画する
        /// </summary>
        /// <param name="drawing">drawing</param>
        /// <param name="graphics">graphics</param>
        /// <param name="opacity">不透明度</param>
        private static void RenderToGraphics(DrawingGroup drawing, ref Graphics graphics, double opacity = 1.0)
        {
            // The container saves the Graphics state, and EndContainer in the finally restores it.
            // As a result, this group's transform, clip and quality settings reach only its
            // children, and they are undone even if a child throws.
            System.Drawing.Drawing2D.GraphicsContainer graphicsContainer = graphics.BeginContainer();
            try
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // transform
                if (drawing.Transform != null)
                {
                    if (drawing.Transform.Value.IsIdentity == false)
                    {
                        // The group's matrix is converted element for element and combined with
                        // the current world transform.
                        graphics.MultiplyTransform(ToGdiPlus(drawing.Transform.Value), System.Drawing.Drawing2D.MatrixOrder.Append);
                    }
                }

                // clip
                if (drawing.ClipGeometry != null && Geometry.Empty != drawing.ClipGeometry)
                {
                    // The clip path is built in the group's local coordinates and assigned after
                    // the transform is applied, so the transform positions it.
                    graphics.Clip = new Region(ToGdiPlus(drawing.ClipGeometry));
                }

                // Children
                foreach (Drawing child in drawing.Children)
                {
                    // Opacity multiplies down the tree: a group at 0.5 inside a parent already at
                    // 0.5 passes 0.25 to its children. Of the group's settings, only Transform,
                    // ClipGeometry and Opacity are read here.
                    RenderToGraphics(child, ref graphics, drawing.Opacity * opacity);
                }
            }
            finally
            {
                // transform, clip
                graphics.EndContainer(graphicsContainer);
            }
        }

        /// <summary>
        /// GeometryDwrawingをGdiに変換し描画する
        /// </summary>
        /// <param name="drawing">drawing</param>
        /// <param name="graphics">graphics</param>
        /// <param name="opacity">不透明度</param>
        private static void RenderToGraphics(GeometryDrawing drawing, ref Graphics graphics, double opacity = 1.0)
        {
            // Nothing is drawn for a missing or empty geometry, so no empty path is built.
            if (drawing.Geometry == null || drawing.Geometry.IsEmpty())
                return;

            // GraphicsPathに変換
            using (System.Drawing.Drawing2D.GraphicsPath geometryPath = ToGdiPlus(drawing.Geometry))
            {
                // 塗りつぶし
                System.Windows.Media.Brush brush = drawing.Brush;
                // The fill is drawn before the stroke, so the outline lies over the fill. When the
                // inherited opacity is not exactly 1, the brush is cloned so the shared WPF brush
                // keeps its own opacity, and the factor is multiplied into the clone: for example,
                // 0.8 × 0.5 = 0.4.
                if (brush != null)
                {
                    // 不透明度
                    if (IsZero(1.0 - opacity) == false)
                    {
                        // 不透明度を適用
                        brush = brush.Clone();
                        brush.Opacity *= opacity;
                    }
                    // The GDI+ brush is created per fill and disposed as soon as the path is
                    // filled.
                    using (System.Drawing.Brush gbrush = ToGdiPlus(brush))
                    {
                        graphics.FillPath(gbrush, geometryPath);
                    }
                }

                // 枠線
                System.Windows.Media.Pen pen = drawing.Pen;
                if (pen != null)
                {
                    // 不透明度
                    if (IsZero(1.0 - opacity) == false)
                    {
                        // 不透明度を適用
                        pen = pen.Clone();
                        // Cloning the pen also clones its brush, so scaling the brush opacity here
                        // leaves the original pen untouched.
                        pen.Brush.Opacity *= opacity;
                    }
                    // The GDI+ pen is created per stroke and disposed right after the path is
                    // drawn.
                    using (System.Drawing.Pen gpen = ToGdiPlus(pen))
                    {
                        graphics.DrawPath(gpen, geometryPath);
                    }
                }
            }
        }

        /// <summary>
        /// GlyphRunDrawingをGdiに変換し描画する
        /// </summary>
        /// <param name="drawing">drawing</param>
        /// <param name="graphics">graphics</param>
        /// <param name="opacity">不透明度</param>
        private static void RenderToGraphics(GlyphRunDrawing drawing, ref Graphics graphics, double opacity = 1.0)
        {
            // 描画するものがなければ終了
            if (Rect.Empty == drawing.Bounds)
                return;

            // The text comes from the glyph run's Characters, not its glyph indices, and is
            // redrawn with a GDI+ font rather than with the exact glyphs.
            string text = new string(drawing.GlyphRun.Characters.ToArray());
            Font font = null;
            System.Drawing.Brush brush = null;
            {
                // Only the first entry of the typeface's family-name dictionary is used, whatever
                // its culture; First throws if the dictionary is empty.
                KeyValuePair<System.Globalization.CultureInfo, string> familyName = drawing.GlyphRun.GlyphTypeface.FamilyNames.First();

                string familyname = familyName.Value;
                // The em size is taken as a size in pixels, because the font below is created with
                // GraphicsUnit.Pixel.
                float emSize = (float)drawing.GlyphRun.FontRenderingEmSize;

                System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;
                // Weights at or above DemiBold (600) become Bold, so SemiBold counts but Medium
                // (500) does not. Any style other than Normal, italic or oblique, becomes Italic.
                if (0 <= System.Windows.FontWeight.Compare(drawing.GlyphRun.GlyphTypeface.Weight, System.Windows.FontWeights.DemiBold))
                    style |= System.Drawing.FontStyle.Bold;

                if (drawing.GlyphRun.GlyphTypeface.Style != System.Windows.FontStyles.Normal)
                    style |= System.Drawing.FontStyle.Italic;

                font = new System.Drawing.Font(familyname, emSize, style, System.Drawing.GraphicsUnit.Pixel);
                brush = null;
                System.Windows.Media.Brush fontBrush = drawing.ForegroundBrush;

                // 不透明度
                if (IsZero(1.0 - opacity) == false)
                {
                    // 不透明度を適用
                    fontBrush = fontBrush.CloneCurrentValue();
                    fontBrush.Opacity *= opacity;
                }
                // A null ForegroundBrush at full opacity falls through to the fully transparent
                // brush that ToGdiPlus(Brush) returns for unknown input.
                brush = ToGdiPlus(fontBrush);
            }

            // テキストを描く時の書式指定
            StringFormat stringFormat = null;
            // GenericTypographic is cloned, and the clone is the one changed below and disposed
            // after drawing.
            using (StringFormat generic = StringFormat.GenericTypographic)
            {
                stringFormat = generic.Clone() as StringFormat;
            }
            // Clearing LineLimit lets a line that only partly fits the rectangle still be drawn,
            // and NoWrap keeps the run on one line. Centering in both directions places the text
            // in the middle of the rectangle built below.
            stringFormat.FormatFlags &= ~(System.Drawing.StringFormatFlags.LineLimit);
            stringFormat.FormatFlags |= System.Drawing.StringFormatFlags.NoWrap;            // テキストの折り返しを行わない
            stringFormat.Alignment = System.Drawing.StringAlignment.Center;     // 水平方向の中央に配置
            stringFormat.LineAlignment = System.Drawing.StringAlignment.Center; // 垂直方向の中央に配置

            // 文字列を描く矩形
            RectangleF rect = System.Drawing.Rectangle.Empty;

            {
                float verticalPosition = 0.0f;
                {
                    // タイトル分の高さ
                    float height;

                    // タイトルを縦配置する際の下部にマージン的にすき間を作るために使用する
                    double neckUnderMargin = drawing.GlyphRun.GlyphTypeface.Baseline * drawing.GlyphRun.FontRenderingEmSize;
                    // The top of the rectangle is the baseline moved up by the ascent, because
                    // GlyphTypeface.Baseline is a fraction of the em size. With a baseline origin
                    // at y = 20, a Baseline of 0.8 and an em size of 12, the top is 20 − 9.6 =
                    // 10.4.
                    verticalPosition = (float)(drawing.GlyphRun.BaselineOrigin.Y - neckUnderMargin);

                    // The height is the font's line spacing at the Graphics' vertical DPI; x and
                    // width come from the run's bounds.
                    height = font.GetHeight(graphics.DpiY);

                    rect = new RectangleF((float)drawing.Bounds.X, verticalPosition, (float)drawing.Bounds.Width, (float)height);

                    // The font, brush and format created above are disposed once the string is
                    // drawn.
                    using (font)
                    {
                        using (brush)
                        {
                            using (stringFormat)
                            {
                                graphics.DrawString(text, font, brush, rect, stringFormat);
                            }
                        }
                    }
                }
            }
        }
        #endregion
        #region GDI GraphicsPath変換用
        /// <summary>
        /// Geometry→GraphicsPathに変換する
        /// </summary>
        /// <param name="geometry">geometry</param>
        private static System.Drawing.Drawing2D.GraphicsPath ToGdiPlus(Geometry geometry)
        {

            // CreateFromGeometry turns any geometry kind, such as a rectangle, ellipse, group or
            // stream, into figures made of path segments. Only segment types therefore need
            // handling below.
            PathGeometry pathGeometry = PathGeometry.CreateFromGeometry(geometry);

            System.Drawing.Drawing2D.GraphicsPath graphicsPath = new System.Drawing.Drawing2D.GraphicsPath();
            // EvenOdd maps to Alternate and Nonzero to Winding, so holes and overlaps fill as they
            // do in WPF.
            graphicsPath.FillMode = ToGdiPlus(pathGeometry.FillRule);
            foreach (PathFigure figure in pathGeometry.Figures)
            {
                // The current point starts at the figure's StartPoint. Each segment draws from it
                // and returns its own end point, which the next segment starts from.
                System.Drawing.PointF previousPoint = ToGdiPlus(figure.StartPoint);
                foreach (PathSegment segment in figure.Segments)
                {
                    previousPoint = AddToGraphicsPath(segment, previousPoint, ref graphicsPath);
                }

                // 閉じているなら
                if (figure.IsClosed)
                {
                    // CloseFigure joins the figure's last point back to its first.
                    graphicsPath.CloseFigure();
                }
            }

            if (pathGeometry.Transform != null)
            {
                if (pathGeometry.Transform.Value.IsIdentity == false)
                {
                    // The PathGeometry's own Transform is applied to the finished path points
                    // after all figures have been added.
                    graphicsPath.Transform(ToGdiPlus(pathGeometry.Transform.Value));
                }
            }

            return graphicsPath;
        }

        /// <summary>
        /// PathFigureをGraphicsPathに変換しGraphicsPathに渡す
        /// </summary>
        /// <param name="pathSegment"></param>
        /// <param name="startPoint"></param>
        /// <param name="graphicsPath"></param>
        /// <returns></returns>
        private static System.Drawing.PointF AddToGraphicsPath(PathSegment pathSegment, System.Drawing.PointF startPoint, ref System.Drawing.Drawing2D.GraphicsPath graphicsPath)
        {
            // Builds the point array for the GDI+ multi-point calls: the current point followed by
            // the segment's points. For example, a start of (0,0) with points (1,1) and (2,0)
            // gives three points and two lines.
            Func<System.Drawing.PointF, PointCollection, System.Drawing.PointF[]> fn_Tools = new Func<System.Drawing.PointF, PointCollection, System.Drawing.PointF[]>((point1, pointCollection) =>
            {
                System.Drawing.PointF[] point = new System.Drawing.PointF[pointCollection.Count + 1];
                point[0] = point1;

                int n = 1;
                foreach (System.Windows.Point point2 in pointCollection)
                {
                    point[n++] = ToGdiPlus(point2);
                }
                return point;
            });

            LineSegment lineSegment = null;
            PolyLineSegment polyLineSegment = null;
            BezierSegment bezierSegment = null;
            PolyBezierSegment polyBezierSegment = null;
            ArcSegment arcSegment = null;
            QuadraticBezierSegment quadraticBezierSegment = null;
            PolyQuadraticBezierSegment polyQuadraticBezierSegment = null;
            {
                do
                {
                    if ((lineSegment = pathSegment as LineSegment) != null)
                    {
                        System.Drawing.PointF point = ToGdiPlus(lineSegment.Point);
                        // The line runs from the current point to the segment's end point, which
                        // becomes the new current point.
                        graphicsPath.AddLine(startPoint, point);
                        return point;
                    }
                    if ((polyLineSegment = pathSegment as PolyLineSegment) != null)
                    {
                        System.Drawing.PointF[] points = fn_Tools(startPoint, polyLineSegment.Points);
                        // AddLines draws connected lines through every point, and the last point
                        // becomes the new current point.
                        graphicsPath.AddLines(points);
                        return points.Last();
                    }
                    if ((bezierSegment = pathSegment as BezierSegment) != null)
                    {
                        System.Drawing.PointF point1 = ToGdiPlus(bezierSegment.Point1);
                        System.Drawing.PointF point2 = ToGdiPlus(bezierSegment.Point2);
                        System.Drawing.PointF point3 = ToGdiPlus(bezierSegment.Point3);
                        // Start, two control points and end point form one cubic curve; the end
                        // point becomes the new current point.
                        graphicsPath.AddBezier(startPoint, point1, point2, point3);
                        return point3;
                    }
                    if ((polyBezierSegment = pathSegment as PolyBezierSegment) != null)
                    {
                        System.Drawing.PointF[] points = fn_Tools(startPoint, polyBezierSegment.Points);
                        // AddBeziers takes a start point plus three points per curve, so a
                        // PolyBezierSegment with six points gives seven points and two curves.
                        graphicsPath.AddBeziers(points);
                        return points.Last();
                    }
                    if ((arcSegment = pathSegment as ArcSegment) != null)
                    {
                    }
                    if ((quadraticBezierSegment = pathSegment as QuadraticBezierSegment) != null)
                    {
                    }
                    if ((polyQuadraticBezierSegment = pathSegment as PolyQuadraticBezierSegment) != null)
                    {
                    }

                } while (false);
            }

            return startPoint;
        }
        #endregion

        #region GDIブラシ用
        /// <summary>
        /// Brush→Gdiに変換
        /// </summary>
        /// <param name="brush">brush</param>
        /// <returns>Gdiのブラシ</returns>
        private static System.Drawing.Brush ToGdiPlus(System.Windows.Media.Brush brush)
        {
            // The overload is picked by the runtime brush type. A null brush, or any type not
            // listed, falls through to a fully transparent brush, so nothing visible is painted.
            // The caller owns the returned brush and disposes it.
            SolidColorBrush solidColorBrush = null;
            VisualBrush visualBrush = null;
            DrawingBrush drawingBrush = null;
            LinearGradientBrush linearGradientBrush = null;
            RadialGradientBrush radialGradientBrush = null;
            ImageBrush imageBrush = null;

            System.Drawing.Brush result = null;
            {
                do
                {
                    if ((solidColorBrush = brush as SolidColorBrush) != null)
                    {
                        result = ToGdiPlus(solidColorBrush);
                        break;
                    }
                    if ((visualBrush = brush as VisualBrush) != null)
                    {
                        result = ToGdiPlus(visualBrush);
                        break;
                    }
                    if ((drawingBrush = brush as DrawingBrush) != null)
                    {
                        result = ToGdiPlus(drawingBrush);
                        break;
                    }
                    if ((linearGradientBrush = brush as LinearGradientBrush) != null)
                    {
                        result = ToGdiPlus(linearGradientBrush);
                        break;
                    }
                    if ((radialGradientBrush = brush as RadialGradientBrush) != null)
                    {
                        result = ToGdiPlus(radialGradientBrush);
                        break;
                    }
                    if ((imageBrush = brush as ImageBrush) != null)
                    {
                        result = ToGdiPlus(imageBrush);
                        break;
                    }
                    result = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));

                } while (false);
            }

            return result;
        }

        /// <summary>
        /// SolidColorBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(SolidColorBrush brush)
        {
            // The brush's Opacity, including any factor callers multiplied in, ends up in the
            // color's alpha.
            return new System.Drawing.SolidBrush(ToGdiPlus(brush.Color, brush.Opacity));
        }

        /// <summary>
        /// VisualBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(VisualBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
        }

        /// <summary>
        /// DrawingBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(DrawingBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
        }

        /// <summary>
        /// LinearGradientBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(LinearGradientBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
        }

        /// <summary>
        /// RadialGradientBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(RadialGradientBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
        }

        /// <summary>
        /// ImageBrush→Gdiに変換
        /// </summary>
        /// <param name="brush">Gdiのブラシ</param>
        /// <returns></returns>
        private static System.Drawing.SolidBrush ToGdiPlus(ImageBrush brush)
        {
            return new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
        }
        #endregion

        #region 変換関数
        /// <summary>
        /// Color→Colorに変換
        /// </summary>
        /// <param name="color">color</param>
        /// <param name="opacity">不透明度</param>
        /// <returns>Gdiの色</returns>
        private static System.Drawing.Color ToGdiPlus(System.Windows.Media.Color color, double opacity)
        {
            // 不透明度を掛ける
            return System.Drawing.Color.FromArgb(
                (int)Math.Round(color.A * opacity),
                (int)color.R,
                (int)color.G,
                (int)color.B
                );
        }

        /// <summary>
        /// Point→PointFに変換
        /// </summary>
        /// <param name="point">pt</param>
        /// <returns>PointF</returns>
        private static System.Drawing.PointF ToGdiPlus(System.Windows.Point point)
        {
            // The coordinates are narrowed from double to float.
            return new System.Drawing.PointF((float)point.X, (float)point.Y);
        }

        /// <summary>
        /// Rect→RectangleFに変換
        /// </summary>
        /// <param name="rect">rect</param>
        /// <returns>RectangleF</returns>
        private static System.Drawing.RectangleF ToGdiPlus(System.Windows.Rect rect)
        {
            return new System.Drawing.RectangleF((float)rect.X, (float)rect.Y, (float)rect.Width, (float)rect.Height);
        }

        /// <summary>
        /// Matrix→Matrixに変換
        /// </summary>
        /// <param name="matrix">matrix</param>
        /// <returns>Gdiの行列</returns>
        private static System.Drawing.Drawing2D.Matrix ToGdiPlus(Matrix matrix)
        {
            // Both matrix types are 2×3 affine matrices with the same element order, so the
            // elements map one to one, and the offsets become the GDI+ translation.
            return new System.Drawing.Drawing2D.Matrix(
                (float)matrix.M11,
                (float)matrix.M12,
                (float)matrix.M21,
                (float)matrix.M22,
                (float)matrix.OffsetX,
                (float)matrix.OffsetY);
        }

        /// <summary>
        /// PenLineJoin→LineJoinに変換
        /// </summary>
        /// <param name="penLineJoin">pen線結合</param>
        /// <returns>Gdiの線結合</returns>
        private static System.Drawing.Drawing2D.LineJoin ToGdiPlus(PenLineJoin penLineJoin)
        {
            // Any value not listed falls back to Miter.
            if (penLineJoin == PenLineJoin.Miter)
                return System.Drawing.Drawing2D.LineJoin.Miter;
            if (PenLineJoin.Bevel == penLineJoin)
                return System.Drawing.Drawing2D.LineJoin.Bevel;
            if (PenLineJoin.Round == penLineJoin)
                return System.Drawing.Drawing2D.LineJoin.Round;
            return System.Drawing.Drawing2D.LineJoin.Miter;
        }

        /// <summary>
        /// PenLineCap→LineCapに変換
        /// </summary>
        /// <param name="penLineCap">pen線Cap</param>
        /// <returns>Gdiの線Cap</returns>
        private static System.Drawing.Drawing2D.LineCap ToGdiPlus(PenLineCap penLineCap)
        {
            // Any value not listed falls back to Flat.
            if (penLineCap == PenLineCap.Flat)
                return System.Drawing.Drawing2D.LineCap.Flat;
            if (PenLineCap.Square == penLineCap)
                return System.Drawing.Drawing2D.LineCap.Square;
            if (PenLineCap.Round == penLineCap)
                return System.Drawing.Drawing2D.LineCap.Round;
            if (PenLineCap.Triangle == penLineCap)
                return System.Drawing.Drawing2D.LineCap.Triangle;
            return System.Drawing.Drawing2D.LineCap.Flat;
        }

        /// <summary>
        /// FillRule→FillModeに変換
        /// </summary>
        /// <param name="fillRule">塗りつぶし規則</param>
        /// <returns>Gdiのモード</returns>
        private static System.Drawing.Drawing2D.FillMode ToGdiPlus(FillRule fillRule)
        {
            if (fillRule == FillRule.EvenOdd)
                return System.Drawing.Drawing2D.FillMode.Alternate;
            if (FillRule.Nonzero == fillRule)
                return System.Drawing.Drawing2D.FillMode.Winding;
            return System.Drawing.Drawing2D.FillMode.Alternate;
        }
        #endregion

        #region 判定関数
        /// <summary>
        /// doubleの値が0かどうか調べる
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool IsZero(double value)
        {
            // Double.Epsilon is the smallest positive double, so this holds only for 0 and −0.
            // IsZero(1.0 − opacity) is therefore true only for an opacity of exactly 1.
            return (Math.Abs(value) < Double.Epsilon);
        }
        #endregion

        #region 補助関数
        /// <summary>
        /// デバッグ用のExceptionが発生
        /// Debugmodeの時だけ発生させる処理
        /// </summary>
        /// <param name="e">e</param>
        [Conditional("DEBUG")]
        static void DebugThrowException(System.Exception e)
        {
            throw e;
        }
        #endregion

        #region Pen
        #region GDI Penに変換
        /// <summary>
        /// WPFのペンをGDIのペンに変換する
        /// </summary>
        /// <param name="pen">WPF Pen</param>
        /// <returns>GDI Pen</returns>
        private static System.Drawing.Pen ToGdiPlus(System.Windows.Media.Pen pen)
        {
            // DashCap has no square shape, so a WPF Square dash cap is drawn flat; unknown values
            // also fall back to Flat.
            Func<PenLineCap, System.Drawing.Drawing2D.DashCap> fn_PenLineCap2DashCap = new Func<PenLineCap, System.Drawing.Drawing2D.DashCap>((PenLineCap penLineCap) =>
            {
                if (penLineCap == PenLineCap.Flat)
                    return System.Drawing.Drawing2D.DashCap.Flat;
                if (PenLineCap.Square == penLineCap)
                    return System.Drawing.Drawing2D.DashCap.Flat;
                if (PenLineCap.Round == penLineCap)
                    return System.Drawing.Drawing2D.DashCap.Round;
                if (PenLineCap.Triangle == penLineCap)
                    return System.Drawing.Drawing2D.DashCap.Triangle;
                return System.Drawing.Drawing2D.DashCap.Flat;
            });

            // The width comes from Thickness, and the converted brush carries the pen brush's
            // opacity in its alpha.
            System.Drawing.Pen result = new System.Drawing.Pen(ToGdiPlus(pen.Brush), (float)pen.Thickness);
            result.LineJoin = ToGdiPlus(pen.LineJoin);
            result.MiterLimit = (float)pen.MiterLimit;
            result.StartCap = ToGdiPlus(pen.StartLineCap);
            result.EndCap = ToGdiPlus(pen.EndLineCap);

            // 破線だったら
            if (DashStyles.Solid != pen.DashStyle && 0 < pen.DashStyle.Dashes.Count)
            {
                // 0が一つでも入っていないか。
                if (pen.DashStyle.Dashes.Any(data => 0.0 == data))
                {
                    // 実線で描く
                    return result;
                }

                List<float> passParam = null;
                passParam = pen.DashStyle.Dashes.Select<double, float>(style => (float)style).ToList();

                // 要素数が奇数の時は同じものを最後に足しこむ
                if (passParam.Count % 2 != 0)
                {
                    passParam.AddRange(passParam);
                }

                result.DashPattern = passParam.ToArray();
                // The dash offset is copied as given, and the dash cap goes through the lambda
                // above.
                result.DashOffset = (float)pen.DashStyle.Offset;
                result.DashCap = fn_PenLineCap2DashCap(pen.DashCap);
            }

            return result;
        }
        #endregion
        #endregion

    }
}
