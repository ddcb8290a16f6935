// 1.11.0  [ProgStructHighSpeed FEP対応]
using System;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Drawing;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    // #173437 ワークユニットの位置表示時の極端に遅い域を改善する
    internal class ProgramStructureLayoutGrid : LayoutGrid
    {
        /// <summary>
        /// All grid settings come from the base LayoutGrid; only Draw is overridden.
        /// </summary>
        public ProgramStructureLayoutGrid(View containerView) : base(containerView)
        {
        }

        /// <summary>
        /// The grid is drawn into an off-screen bitmap and then copied to the target in a single
        /// DrawImage call.
        /// </summary>
        public override void Draw(Graphics grfx, RectangleF rectGrid)
        {
            if (Visible.Equals(true))
            {
                // A zero width or height draws nothing.
                if (!rectGrid.Width.Equals(0.0f) && !rectGrid.Height.Equals(0.0f))
                {
                    // 画像バッファ
                    int bitmapWidth = (int)Math.Round(rectGrid.Width * grfx.PageScale);
                    int bitmapHeight = (int)Math.Round(rectGrid.Height * grfx.PageScale);
                    // Sizes that round to zero are raised to 1 pixel, because a Bitmap needs
                    // positive dimensions. For example, a width of 0.4 at scale 1 rounds to 0 and
                    // becomes 1.
                    if (Math.Round(rectGrid.Width * grfx.PageScale) == 0)
                        bitmapWidth = 1;
                    if (Math.Round(rectGrid.Height * grfx.PageScale) == 0)
                        bitmapHeight = 1;

                    using (Bitmap image = new Bitmap(bitmapWidth, bitmapHeight))
                    {
                        using (Graphics graphics2 = Graphics.FromImage(image))
                        {
                            // Shifting by the rectangle's origin maps rectGrid onto the bitmap's
                            // top-left corner. Copying the scale, unit and rendering modes makes
                            // the grid render as it would directly on grfx.
                            graphics2.TranslateTransform(-rectGrid.X, -rectGrid.Y);
                            graphics2.PageScale = grfx.PageScale;
                            graphics2.PageUnit = grfx.PageUnit;
                            graphics2.InterpolationMode = grfx.InterpolationMode;
                            graphics2.SmoothingMode = grfx.SmoothingMode;

                            // 点線の格子を描画
                            if (base.GridStyle.Equals(GridStyle.Point))
                            {
                                // A GridStyle that is neither Point nor Line leaves the bitmap
                                // blank, but the blank bitmap is still copied.
                                base.DrawPointGrid(graphics2, rectGrid);
                            }
                            // 線の格子を描画
                            else if (base.GridStyle.Equals(GridStyle.Line))
                            {
                                base.DrawLineGrid(graphics2, rectGrid);
                            }
                        }

                        // 背景描画
                        grfx.DrawImage(image, rectGrid.X, rectGrid.Y, rectGrid.Width, rectGrid.Height);
                    }
                }
            }
        }
    }
}
