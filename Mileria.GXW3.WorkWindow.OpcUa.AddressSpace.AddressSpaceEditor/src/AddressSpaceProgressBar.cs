/*
 * A progress bar that paints itself: SetCurrentValue picks a fill colour and clamps the value, and
 * OnPaint draws the themed background and then a filled rectangle sized by Value over Maximum. The
 * brush chosen by the last SetCurrentValue call is shared state that every later paint uses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor
{
    /// <summary>
    /// 進捗をプログレスバーで分かりやすく表示するためのコントロールです。
    /// </summary>
    class AddressSpaceProgressBar : ProgressBar
    {
        /// <summary>
        /// Green is used only until SetCurrentValue is first called, which replaces it with Red or
        /// LimeGreen.
        /// </summary>
        private Brush _drawingBrush = Brushes.Green;

        /// <summary>
        /// With UserPaint set, OnPaint does all the drawing, and double buffering keeps repaints
        /// from flickering.
        /// </summary>
        public AddressSpaceProgressBar()
        {
            // コントロールの色を完全に設定する
            SetStyle(ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// プログレスカレントバリューを更新します
        /// 超過したら赤表示
        /// </summary>
        /// <param name="value"></param>
        public void SetCurrentValue(long value)
        {
            // A value above Maximum is clamped and shown red; otherwise it is cast to int and
            // assigned, and the ProgressBar setter throws ArgumentOutOfRangeException for values
            // below Minimum.
            if (value > Maximum)
            {
                _drawingBrush = Brushes.Red;
                Value = Maximum;
            }
            else
            {
                _drawingBrush = Brushes.LimeGreen;
                Value = (int)value;
            }
        }

        /// <summary>
        /// Progress描画
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;

            // Check that ProgressBarRenderer is supported.
            if (ProgressBarRenderer.IsSupported)
                // Draw the ProgressBar using the ProgressBarRenderer.
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, rec);

            // At zero nothing is filled, leaving only the themed background.
            if (Value > 0)
            {
                // Shrinking by 2 pixels on each side keeps the fill inside the drawn border.
                rec.Inflate(-2, -2);

                // Here Value is positive and at most Maximum, so Maximum is positive; for example
                // Value 50, Maximum 200 and an inner width of 96 give a fill 24 pixels wide.
                Rectangle fillRec = new Rectangle(rec.X, rec.Y,
                    (int)Math.Round(((float)Value / (float)Maximum) * rec.Width), rec.Height);
                // Draw the ProgressBar custom. super colorful

                e.Graphics.FillRectangle(_drawingBrush, fillRec);
            }
        }
    }
}
