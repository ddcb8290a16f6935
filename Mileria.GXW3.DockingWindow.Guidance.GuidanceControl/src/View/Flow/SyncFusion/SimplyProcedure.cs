/*
 * Draws one procedure as a full-width rectangle with wrapped text inside a resizable diagram
 * group. The constructor builds the rectangle and label and sizes the rectangle to the label's
 * line count. Reposition moves the group by the change from the last stored position and refits it
 * to a new parent width. RectBottom reports where the next node can start. prevX and prevY hold
 * the last position given, so every move is applied as a delta from it.
 */
using System.Drawing;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    //--------------------------------
    // Simply手順クラス
    //--------------------------------
    internal class SimplyProcedure : ResizeGroupControl
    {
        //--------------------------------------
        // メンバ変数
        //--------------------------------------
        // 手順矩形
        private GuideFlowRectangle m_simplyRect;
        // テキストLabel
        private GuideFlowLabel m_label;
        // 配置位置-座標
        private float prevX;
        private float prevY;

        //--------------------------------------
        // パブリックメソッド
        //--------------------------------------
        // コンストラクタ
        public SimplyProcedure(float x, float y, IProcedureData data, SizeF parentSize, MeasureUnits measureUnits)
        {
            // 配置位置を保存する
            prevX = x;
            prevY = y;
            // With null data only the position is stored, and no rectangle or label is built.
            if (data == null)
            {
                return;
            }

            // 編集を明示的に分けていないため
            // グループのみに対するロックを行う
            GroupNodePosition = GroupNodePositions.Middle;
            // Selection is turned off for the group itself.
            EditStyle.AllowSelect = false;

            // 描画情報（X）
            float leftTopX = LayoutConstants.InitialPosition.X;
            // The rectangle spans the parent with an equal margin on each side. For example, a
            // parent 400 wide with a margin of 10 gives a width of 380.
            float width = parentSize.Width - (leftTopX * 2.0f);
            // 矩形
            m_simplyRect = new GuideFlowRectangle(x, y, width, LayoutConstants.ProcedureSize.Height, MeasurementUnit);
            m_simplyRect.FillStyle.Color = LayoutConstants.DetailFillColor;
            m_simplyRect.LineStyle.LineColor = LayoutConstants.ProcedureOuterLineColor;

            // Controlの状態をセットする（サイズ以外）
            // 編集に関するものはControl内でだけ制御することとしました
            // Canvasで制御することを基本にしていますが、Canvasで制御すると色々不都合が……
            AppendChild(m_simplyRect);

            // テキスト
            m_label = new GuideFlowLabel(m_simplyRect, data.Sentence, m_simplyRect.BoundingRectangle.Width,
                                new PointF(LayoutConstants.ProcedureLineWidth, 0),
                                LayoutConstants.FontName,
                                LayoutConstants.ProcedureLabelFontSize);
            // The label is attached to the rectangle and starts ProcedureLineWidth in from its
            // left edge.
            m_simplyRect.Labels.Add(m_label);

            // Contorlサイズ更新
            UpdateSimplyProcedureControlSize();
        }

        //--------------------------------------
        // プライベートメソッド
        //--------------------------------------
        private void UpdateSimplyProcedureControlSize()
        {
            // 記述領域の高さを補正する
            int numLine = 0;                // ラベルの描画行数
            float labelHeight = 0.0f;     // ラベルの描画高さ
            // The line count depends on the rectangle's current width, so the width must be set
            // before this runs.
            numLine = m_label.CalculateLineNumber(m_simplyRect.BoundingRectangle.Width);
            // Empty text or zero lines leave the height at 0. For example, 3 lines with a line
            // height of 14 give 42.
            if(0 < numLine && string.Empty != m_label.Text)
            {
                labelHeight = numLine * m_label.OneStrHeight;
            }
            
            // 記述領域のサイズ調整
            m_label.WrapText = true;
            // Word wrap is turned on, and the label is matched to the rectangle's width and the
            // computed height.
            m_label.Size = new SizeF(m_simplyRect.Size.Width, labelHeight);

            // 矩形の高さを調整する
            // （ラベルのサイズが変わったのでちょっと更新しないと本体とズレる）
            // 行数を見て記述領域のサイズを決定する
            SetNodeSize(m_simplyRect, new SizeF(m_simplyRect.Size.Width, labelHeight));
            
        }

        // 採番時の座標移動
        public override void Reposition(float x, float y, SizeF parentSize)
        {
            // 配置位置をため込む
            float offsetX = x - prevX;
            // The offset is taken against the last stored position before that position is
            // replaced. Moving from (10, 50) to (10, 120) gives an offset of (0, 70).
            float offsetY = y - prevY;
            prevX = x;
            prevY = y;

            // 描画情報（余白情報）
            float leftTopX = LayoutConstants.InitialPosition.X;

            // 座標更新
            SetNodePositionOffset(this, offsetX, offsetY);
            
            // リサイズ
            SetNodeSize(m_simplyRect, new SizeF(parentSize.Width - (leftTopX * 2.0f), LayoutConstants.ProcedureSize.Height));
            // The height was just reset to the default, so it is refit here to the line count at
            // the new width.
            UpdateSimplyProcedureControlSize();
        }

        // 配置の帰りに必要
        public override float RectBottom
        {
            get
            {
                // The bottom is the stored y plus the rectangle's current height, so it reflects
                // the last refit.
                return prevY + m_simplyRect.BoundingRectangle.Height;
            }
        }
    }
}
