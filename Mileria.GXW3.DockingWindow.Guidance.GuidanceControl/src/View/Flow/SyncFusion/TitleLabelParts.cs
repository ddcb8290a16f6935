/*
 * Title shape for a function name that shortens its label to fit a given width. CalcTitleLabelSize
 * writes either the full text or a shortened copy ending in "..." into the label and returns the
 * measured size. It sets IsOmitting to show which of the two was used. ToolTipText always returns
 * the full text, so a shortened title can still be read. SetNodeSize resizes a node around its pin
 * point.
 */
using System.Drawing;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    //--------------------------------
    // 機能タイトルのLabelParts
    //--------------------------------
    internal partial class TitleLabelParts : Syncfusion.Windows.Forms.Diagram.Rectangle, IOmittableLabelNode
    {
        // 省略の手順記述フィールド
        public bool IsOmitting { get; private set; }
        private readonly string fullText;
        public string ToolTipText { get { return fullText; } }
        protected Label m_label;

        //--------------------------------------
        // 省略メソッド
        //--------------------------------------
        public SizeF CalcTitleLabelSize(float maxWidth)
        {
            // メニュー未選択で機能名が選択できたら逆に驚きだわ
            if (string.IsNullOrEmpty(fullText))
            {
                // With no text, the label and IsOmitting are left as they are and a fixed size is
                // returned.
                return GuidanceCommonDef.SafeSize;
            }

            SizeF size;
            using (Font font = m_label.FontStyle.CreateFont())
            {
                // A Graphics for the desktop (window handle zero) is used only to measure text in
                // the label's font.
                using (Graphics g = Graphics.FromHwnd(System.IntPtr.Zero))
                {
                    // 一先ず，"..."を除いた全文の長さで見る
                    m_label.Text = fullText;
                    size = g.MeasureString(fullText, font);

                    // Before the loop, size still holds the full text's width without the dots, so
                    // the first pass always removes one character. For example, an over-wide
                    // ABCDEF becomes ABCDEF..., then ABCDE..., and so on until the measured text
                    // fits.
                    if (maxWidth < size.Width)
                    {
                        // 全文を見て超過していれば，"..." を加える
                        m_label.Text += "...";
                        // 最大幅を一文字分ずつ減らして一番近づける
                        while (maxWidth < size.Width && m_label.Text.Length > 3)
                        {
                            // Length minus 4 is the last real character before the three dots, so
                            // the "..." suffix stays while the text shrinks. If the text shrinks
                            // to just "..." and that still doesn't fit, the loop stops there.
                            m_label.Text = m_label.Text.Remove(m_label.Text.Length - 4, 1);
                            size = g.MeasureString(m_label.Text, font);
                        }
                        // Set whenever the full text was too wide, even if the final text still
                        // is. The returned size is that of the last text measured.
                        IsOmitting = true;
                    }
                    else
                    {
                        IsOmitting = false;
                    }
                }
            }

            return size;
        }
        private void SetNodeSize(Node node, SizeF size)
        {
            // 現在の大きさ
            PointF pt = node.PinPoint;
            SizeF oldSize = node.Size;

            // Shifting the pin point by half the size change keeps the top-left corner in place
            // when the pin point is the node's center. For example, resizing from 100x20 to 140x30
            // moves it by (20, 5).
            float incX = (size.Width - oldSize.Width) / 2;
            float incY = (size.Height - oldSize.Height) / 2;
            pt.X += incX;
            pt.Y += incY;
            // The pin point is set before the size, and both use this shape's measurement unit.
            node.BoundsInfo.SetPinPoint(pt, MeasurementUnit);
            node.BoundsInfo.SetSize(size, MeasurementUnit);
        }
    }
}
