/*
 * Renders an FBD network onto a Graphics surface through VerifyImageManager, extending the
 * inherited part drawing. Draw runs the base drawing first, then returns, coils and action blocks
 * in that order, so later passes paint over earlier ones where they overlap. Each action block
 * becomes a filled rectangle with a bevel-like inner frame and, when its action has an inline
 * worksheet name, a label above it.
 */
using System;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using System.Drawing;
using Mileria.Taldero.VerifyData.PcsXmlDraw;

namespace Mileria.Taldero.VerifyData.FbdDraw
{
    /// <summary>
    /// FBD要素の図形描画クラスです。
    /// </summary>
    class DrawFbdParts : DrawPcsXmlParts
    {
        #region-Public Method-

        /// <summary>
        /// 画像を描画します。
        /// </summary>
        /// <param name="manager">画像イメージマネージャ</param>
        /// <param name="graphics">対象グラフィックス</param>
        /// <param name="network">ネットワークデータ</param>
        public override void Draw(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // Base drawing goes first so the FBD elements below are painted on top of it.
            base.Draw(manager, graphics, network);

            DrawReturns(manager, graphics, network);
            DrawCoils(manager, graphics, network);
            DrawActionBlocks(manager, graphics, network);
        }

        
        #endregion

        #region-Private Method-

        /// <summary>
        /// アクションブロック要素の情報を描画します。
        /// </summary>
        /// <param name="manager">画像イメージマネージャ</param>
        /// <param name="graphics">対象グラフィックス</param>
        /// <param name="network">データ元となるネットワーク</param>
        private void DrawActionBlocks(VerifyImageManager manager, Graphics graphics, NetworkIF network)
        {
            // An empty action block collection draws nothing.
            foreach (FbdActionBlockIF actionBlock in network.ActionBlocks)
            {
                // Fills the block's full bounds in light beige with a thin black outline, before
                // the inner frame is drawn over it.
                manager.DrawRect(graphics, new RectangleF(actionBlock.Position.X, actionBlock.Position.Y,
                    actionBlock.Width, actionBlock.Height), Color.Black, Color.FromArgb(250, 235, 215), 0.1f);

                // The inner frame is inset by one unit times the manager scale, so with Scale 2
                // each line sits 2 units inside the block's edge.
                float size = 1f * manager.Scale;
                // At zero it adds nothing; raising it moves all four frame lines further inward.
                float pos = 0;//形状補正用
                // Top and left edges are dark gray and bottom and right edges lighter gray, giving
                // the block a raised look.
                manager.DrawLine(graphics, new PointF(actionBlock.Position.X + size + pos, actionBlock.Position.Y + size + pos)
                    , new PointF(actionBlock.Position.X + actionBlock.Width - size - pos, actionBlock.Position.Y + size + pos)
                    , Color.FromArgb(50, 50, 50), 1.5f);
                manager.DrawLine(graphics, new PointF(actionBlock.Position.X + size + pos, actionBlock.Position.Y + size + pos)
                    , new PointF(actionBlock.Position.X + size + pos, actionBlock.Position.Y + actionBlock.Height - size - pos)
                    , Color.FromArgb(50, 50, 50), 1.5f);
                manager.DrawLine(graphics, new PointF(actionBlock.Position.X + size + pos, actionBlock.Position.Y + actionBlock.Height - size - pos)
                    , new PointF(actionBlock.Position.X + actionBlock.Width - size - pos, actionBlock.Position.Y + actionBlock.Height - size - pos)
                    , Color.FromArgb(150, 150, 150), 1.5f);
                manager.DrawLine(graphics, new PointF(actionBlock.Position.X + actionBlock.Width - size - pos, actionBlock.Position.Y + size + pos)
                    , new PointF(actionBlock.Position.X + actionBlock.Width - size - pos, actionBlock.Position.Y + actionBlock.Height - size - pos)
                    , Color.FromArgb(150, 150, 150), 1.5f);

                // Action goes through object so it can be tested and cast to FbdActionIF; any
                // other action type, or a missing Inline, gets no label.
                if ((object)actionBlock.Action is FbdActionIF && ((FbdActionIF)(object)actionBlock.Action).Inline != null)
                {
                    string inlineWorksheetName = ((FbdActionIF)(object)actionBlock.Action).Inline.WorksheetName;
                    // A null or empty worksheet name skips the label.
                    if (!string.IsNullOrEmpty(inlineWorksheetName))
                    {
                        // The name fills a strip of the inherited Height directly above the block,
                        // as wide as the block, bottom-aligned and centered.
                        manager.DrawText(graphics, inlineWorksheetName, new RectangleF(actionBlock.Position.X, actionBlock.Position.Y - Height, actionBlock.Width, Height),
                            VerifyImageManager.DirectionVertical.Bottom, VerifyImageManager.DirectionHorizontal.Middle,
                                new SizeF(actionBlock.Width, Height), Color.Black, FontStyle.Regular);
                    }
                }
            }
        }
        #endregion
    }
}
