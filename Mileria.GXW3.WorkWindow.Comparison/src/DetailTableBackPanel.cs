/*
 * Paints the panel background as a left-to-right gradient from blue-gray to white across the whole
 * client area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.WorkWindow.Comparison
{
    /// <summary>
    /// 照合結果テーブル画面の背景Panel（詳細表示用）
    /// </summary>
    public class DetailTableBackPanel : Panel
    {
        /// <summary>
        /// 背景をグレードカラーで塗る
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            // Built per paint from the current client rectangle, so each paint spans the current
            // size; using disposes it afterwards.
            using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle,
                Color.FromArgb(188, 199, 216), Color.White, LinearGradientMode.Horizontal))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
