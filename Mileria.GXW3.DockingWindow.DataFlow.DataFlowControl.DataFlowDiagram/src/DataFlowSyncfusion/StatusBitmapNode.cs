/*
 * A bitmap node whose image follows a NodeStatus: Expanded, Collapsed and Loop each map to a
 * bitmap, and setting Status swaps the image only when it changes, raising OnPropertyChanging with
 * the new image first.
 */
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// トグルで展開・折りたたみを行う機能を実現するノード
    /// </summary>
    class StatusBitmapNode : BitmapNode
    {
        /// <summary>
        /// ボタンの状態
        /// </summary>
        private NodeStatus m_status = NodeStatus.Collapsed;

        /// <summary>
        /// ステータスに対する画像変換テーブル
        /// </summary>
        private Dictionary<NodeStatus, Bitmap> m_bitmapDictionary;

        /// <summary>
        /// ボタンの状態
        /// </summary>
        public NodeStatus Status
        {
            get
            {
                return m_status;
            }
            set
            {
                // The status is stored before the lookup, so any status not among the three
                // registered ones throws KeyNotFoundException here.
                m_status = value;
                if (this.Image != m_bitmapDictionary[m_status])
                {
                    // The change notice is raised before Image is assigned, and only when the
                    // image actually differs.
                    this.OnPropertyChanging("", "Image", m_bitmapDictionary[m_status]);
                    this.Image = m_bitmapDictionary[m_status];
                }
            }
        }


        /// <summary>
        /// プラス・マイナスボタン用のBitmapノードクラスのコンストラクタ
        /// </summary>
        /// <param name="x">X座標</param>
        /// <param name="y">Y座標</param>
        /// <param name="status">ボタンの状態</param>
        public StatusBitmapNode(float x, float y, NodeStatus status = NodeStatus.Collapsed)
            : base(StatusBitmapData.CollapseBitmap, new RectangleF(x, y,
                    BlockConstants.ExpandButtonSize.Width,
                    BlockConstants.ExpandButtonSize.Height))
        {
            // The button cannot be selected, so clicking it does not start a selection.
            this.EditStyle.AllowSelect = false;

            //ルーティングパスからの当たり判定距離を補正
            this.LineHitTestPadding = BlockConstants.VariableRouteLineWidth;

            //画像を配列に保存
            m_bitmapDictionary = new Dictionary<NodeStatus, Bitmap>();
            // One bitmap is registered for each of the three states the Status setter can look up.
            m_bitmapDictionary.Add(NodeStatus.Expanded, StatusBitmapData.ExpandBitmap);
            m_bitmapDictionary.Add(NodeStatus.Collapsed, StatusBitmapData.CollapseBitmap);
            m_bitmapDictionary.Add(NodeStatus.Loop, StatusBitmapData.LoopBitmap);
            
            // MakeTransparent changes the bitmap objects returned by StatusBitmapData in place,
            // turning their Fuchsia pixels transparent.
            m_bitmapDictionary[NodeStatus.Expanded].MakeTransparent(Color.Fuchsia);
            m_bitmapDictionary[NodeStatus.Collapsed].MakeTransparent(Color.Fuchsia);
            m_bitmapDictionary[NodeStatus.Loop].MakeTransparent(Color.Fuchsia);

            //LineWidthが0でないと選択時に枠が描画されるのでそれを消す
            this.LineStyle.LineWidth = 0;

            //スタータスの状態を格納
            Status = status;
        }      
    }
}
