/*
 * Draws a diagram connection point as a filled path, coloured by its connection state, and records
 * where it sits relative to its parent node. ConnectState recolours only when the value actually
 * changes: Normal gives the normal colour and any other state gives the not-connectable colour.
 * Render fills the base class's GraphicsPath after translating it to the point's position, so the
 * path is drawn in local coordinates around the origin.
 */
using Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// プログラム構成ブロックの接続ポイント
    /// </summary>
    internal class ProgramStructureConnectionPoint : ConnectionPoint
    {
        /// <summary>
        /// 接続状態メンバ
        /// </summary>
        private ConnectStates m_connectSate;

        /// <summary>
        /// 接続状態プロパティ
        /// </summary>
        public ConnectStates ConnectState
        {
            get { return m_connectSate; }
            set
            {
                //現在値と異なったときだけ接続状態を変更する
                if (value != m_connectSate)
                {
                    // m_color is recomputed only here, so the drawn colour follows the state only
                    // through this setter; writing the field directly would leave the old colour.
                    m_connectSate = value;
                    //接続状態によって色を変更
                    m_color = m_connectSate == ConnectStates.Normal ? DataStructureConstants.NormalConnectionPointColor : DataStructureConstants.NotConnectableConnectionPointColor;
                }
            }
        }

        /// <summary>
        /// 相対位置プロパティ
        /// </summary>
        public RelativePosition RelativePosition
        {
            get
            {
                //相対位置
                return m_relativePosition;
            }
            set
            {
                //相対位置
                m_relativePosition = value;
            }
        }
        /// <summary>
        /// 相対位置メンバ
        /// </summary>
        private RelativePosition m_relativePosition = RelativePosition.Right;
        /// <summary>
        /// 描画色メンバ
        /// </summary>
        private Color m_color = DataStructureConstants.NormalConnectionPointColor;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="relativePosition">相対位置</param>
        public ProgramStructureConnectionPoint(RelativePosition relativePosition)
        {
            //プロパティ初期設定
            this.RelativePosition = relativePosition;               // 相対位置 親ノードに相対的な位置
            // Both the visual type and the connection area size fall back to their enum defaults.
            VisualType = default(PortVisualType);                   // 接続ポイントの見た目の図形
            ConnectionPointSize = default(ConnectionPointSize);     // 接続領域サイズ
        }

        /// <summary>
        /// Render の オーバーライド
        /// </summary>
        /// <param name="gfx">Graphics</param>
        protected override void Render(Graphics gfx)
        {
            if (Visible && gfx != null)
            {
                PointF position = this.GetPosition();
                // The matrix (1,0,0,1,x,y) is a pure translation: a position of (40,25) moves
                // every path vertex 40 right and 25 down, with no scaling or rotation.
                using (Matrix matrix = new Matrix(1f, 0f, 0f, 1f, position.X, position.Y))
                {
                    // Saving the state first lets Restore undo both the pixel offset mode and the
                    // multiplied transform, so later elements drawn on the same Graphics are not
                    // shifted.
                    GraphicsState gfxState = gfx.Save();
                    gfx.PixelOffsetMode = PixelOffsetMode.Half;
                    gfx.MultiplyTransform(matrix);
                    using (Brush brush = new SolidBrush(m_color))
                    {
                        gfx.FillPath(brush, base.GraphicsPath);
                    }
                    gfx.Restore(gfxState);
                }
            }
        }
    }
}
