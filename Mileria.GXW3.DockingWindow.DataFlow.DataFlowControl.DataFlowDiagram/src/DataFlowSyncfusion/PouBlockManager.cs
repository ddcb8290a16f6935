/*
 * Manages POU blocks. Each is a group node drawn as a rounded frame, with an icon and a name
 * label, around a set of variable blocks; a dictionary maps each variable block to the POU block
 * registered for it. AddPouBlock builds a block, inserts it into the model and registers its
 * variable blocks. UpdateLayout later maps changed variable blocks back to their POU blocks and
 * refits each of those blocks once. A PouBlock sizes itself to the union of its visible variable
 * blocks plus margins, hides when none are visible, and forwards mouse enter, leave and
 * double-click to IDataFlowNotify. ClearDictionary disposes every registered block and empties the
 * map.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// POUブロック管理クラス
    /// </summary>
    class PouBlockManager
    {
        /// <summary>
        /// ブロック辞書
        /// </summary>
        private Dictionary<VariableBlock, PouBlock> m_pouBlockDictonary;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PouBlockManager()
        {
            m_pouBlockDictonary = new Dictionary<VariableBlock, PouBlock>();
        }

        /// <summary>
        /// POUブロック追加
        /// </summary>
        /// <param name="pouID">POUブロックID</param>
        /// <param name="pouName">POUブロック名</param>
        /// <param name="icon">POUブロックアイコン</param>
        /// <param name="variableBlockList">POUブロックに含まれる変数ブロックリスト</param>
        /// <param name="dataFlowNotify">データ通信コントロール</param>
        /// <param name="dispProperty">データ通信の表示情報</param>
        /// <param name="model">タスクブロックのModelクラス</param>
        public void AddPouBlock(int pouID, string pouName, Bitmap icon, HashSet<VariableBlock> variableBlockList,
                          IDataFlowNotify dataFlowNotify, DataFlowDispProperty dispProperty,  Model model)
        {
            // The model's measurement units are passed in so the frame's coordinates match the
            // variable blocks' bounds.
            var pouBlock = new PouBlock(pouID, pouName, icon, variableBlockList, dataFlowNotify, dispProperty, model.MeasurementUnits);
            // Inserting at index 0 puts the POU block first in the model's child order, ahead of
            // the nodes already there.
            model.InsertChild(pouBlock, 0);

            foreach (VariableBlock variableBlock in variableBlockList)
            {
                // A variable block that is already mapped keeps its first POU block. A later POU
                // that contains it is not registered under it, so UpdateLayout will not refit that
                // POU through this block.
                if (!m_pouBlockDictonary.ContainsKey(variableBlock))
                {
                    m_pouBlockDictonary.Add(variableBlock, pouBlock);
                }
            }
        }

        /// <summary>
        /// レイアウト更新
        /// </summary>
        /// <param name="updatedVariableBlocks">レイアウトを更新する変数ブロックリスト</param>
        public void UpdateLayout(IEnumerable<VariableBlock> updatedVariableBlocks)
        {
            // This list keeps a POU block from being laid out twice when several of its variable
            // blocks changed.
            var updatedPouList = new List<PouBlock>();

            foreach (VariableBlock variableBlock in updatedVariableBlocks)
            {
                PouBlock pouBlock = null;
                // Variable blocks with no registered POU block give null and are skipped.
                m_pouBlockDictonary.TryGetValue(variableBlock, out pouBlock);
                if (pouBlock != null && !updatedPouList.Contains(pouBlock))
                {
                    pouBlock.UpdateLayout();
                    updatedPouList.Add(pouBlock);
                }
            }
        }

        /// <summary>
        /// 辞書中の全POUブロックのDispose
        /// </summary>
        public void ClearDictionary()
        {
            // A POU block appears as a value once for each of its variable blocks, so Dispose runs
            // several times; the m_disposed flag makes the repeat calls return at once.
            foreach (PouBlock pouBlock in m_pouBlockDictonary.Values)
            {
                pouBlock.Dispose();
            }
            m_pouBlockDictonary.Clear();
        }

        /// <summary>
        /// 辞書から指定した変数ブロックを削除
        /// </summary>
        /// <param name="key">キー(変数ブロック)</param>
        public void RemoveDictionary(VariableBlock key)
        {
            // Only the mapping is removed. The POU block still lists the variable block and stays
            // in the model.
            m_pouBlockDictonary.Remove(key);
        }

        /// <summary>
        /// GroupNo(pouID)から辞書中のGroupNo(pouID)と一致するPOUブロックの変数ブロックリストを取得
        /// </summary>
        /// <param name="pouId">POUブロックID</param>
        /// <returns>pouIdに紐づくPOUに含まれる変数ブロックのリスト</returns>
        public HashSet<VariableBlock> GetVariableBlockList(int pouId)
        {
            // Distinct collapses the repeated values; the first block whose GroupNo matches is
            // taken, and null is returned when none matches.
            PouBlock pouBlock = m_pouBlockDictonary.Values.Distinct().FirstOrDefault(pb => pb.GroupNo == pouId);

            // The caller gets a new set, so changing it does not affect the block's own list.
            return pouBlock == null ? null : new HashSet<VariableBlock>(pouBlock.GroupNodes.Cast<VariableBlock>());
        }


        /// <summary>
        /// POUブロック
        /// </summary>
        private class PouBlock : Group, IToolTipBlock, IDisposable, IDataFlowGroup
        {
            /// <summary>
            /// データ通信コントロール
            /// </summary>
            private IDataFlowNotify m_dataFlowNotify = null;

            /// <summary>
            /// POUブロックに属する変数ブロックリスト
            /// </summary>
            private HashSet<VariableBlock> m_variableBlockList = null;
            
            /// <summary>
            /// POUブロックID
            /// </summary>
            private int m_pouID;

            /// <summary>
            /// POUブロック領域の矩形
            /// </summary>
            private RoundRect m_rect = null;
            
            /// <summary>
            /// POUブロックのアイコン
            /// </summary>
            private BitmapNode m_icon = null;

            /// <summary>
            /// POUブロック名
            /// </summary>
            private DataFlowLabel m_pouNameLabel = null;

            /// <summary>
            /// 解放済み
            /// </summary>
            private bool m_disposed = false;
            
            /// <summary>
            /// ツールチップのテキスト
            /// </summary>
            public string ToolTipText
            {
                get
                {
                    // The tooltip shows the same text as GroupName, the label's text.
                    return m_pouNameLabel.Text;
                }
            }

            /// <summary>
            /// POUに属する変数ブロックのリスト
            /// </summary>
            public HashSet<Node> GroupNodes
            {
                get
                {
                    // A new set is built on each call; it holds the same node objects as the
                    // block's list.
                    return new HashSet<Node>(m_variableBlockList.Cast<Node>());
                }
            }

            /// <summary>
            /// グループ名
            /// </summary>
            public string GroupName
            {
                get
                {
                    return m_pouNameLabel.Text;
                }
            }

            /// <summary>
            /// グループID
            /// </summary>
            public int GroupNo
            {
                get
                {
                    return m_pouID;
                }
            }

            /// <summary>
            /// マウスが入った時にポインタを変更
            /// </summary>
            /// <param name="e">イベントパラメータ</param>
            protected override void OnMouseEnter(EventArgs e)
            {
                // The base handler runs first. The notify target is told only when one is set and
                // the block is visible; leave and double-click follow the same rule.
                base.OnMouseEnter(e);
                if (m_dataFlowNotify == null ||
                    !this.Visible)
                {
                    return;
                }
                m_dataFlowNotify.OnMouseEnter(this);
            }

            /// <summary>
            /// マウスから離れるときにポインタを変更
            /// </summary>
            /// <param name="e">イベントパラメータ</param>
            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                if (m_dataFlowNotify == null ||
                    !this.Visible)
                {
                    return;
                }
                m_dataFlowNotify.OnMouseLeave(this);
            }

            /// <summary>
            /// マウスダブルクリック
            /// </summary>
            /// <param name="e">イベントパラメータ</param>
            protected override void OnMouseDoubleClick(EventArgs e)
            {
                // The base handler runs first; the target is notified only if it is set and the
                // block is visible.
                base.OnMouseDoubleClick(e);
                if (m_dataFlowNotify == null)
                {
                    return;
                }
                if (!this.Visible)
                {
                    return;
                }
                m_dataFlowNotify.OnMouseDoubleClick(this);
            }
            
            /// <summary>
            /// PouBlockのコンストラクタ
            /// </summary>
            /// <param name="pouID">POUID</param>
            /// <param name="pouName">POU名</param>
            /// <param name="icon">Pouのアイコン画像</param>
            /// <param name="variableBlockList">ブロックに紐づく変数ブロック</param>
            /// <param name="dataFlowNotify">データ通信コントロールlクラス</param>
            /// <param name="dispProprerty">データ通信の表示情報クラス</param> 
            /// <param name="measureUnits">データ通信で使用する単位</param>
            public PouBlock(int pouID, string pouName, Bitmap icon, HashSet<VariableBlock> variableBlockList, 
                                      IDataFlowNotify dataFlowNotify, DataFlowDispProperty dispProprerty, MeasureUnits measureUnits)
            {
                this.GroupNodePosition = (GroupNodePositions)1;
                // The block cannot be selected, so clicks do not make it the select tool's active
                // node.
                this.EditStyle.AllowSelect = false;
                m_dataFlowNotify = dataFlowNotify;
                m_pouID = pouID;

                this.MeasurementUnit = measureUnits;

                //POUブロック枠作成
                m_rect = new DataFlowRoundRect(0, 0,
                                               BlockConstants.VariableWidth, 50,
                                               BlockConstants.PouCurveRadius, this.MeasurementUnit);
                // The frame begins at VariableWidth by 50 at the origin; UpdateLayout gives it its
                // real size and place.
                m_rect.CurveRadius = BlockConstants.PouCurveRadius;
                m_rect.FillStyle.Color = BlockConstants.PouColor;
                // A line width of 0 leaves the frame without an outline, so only the POU fill
                // colour shows.
                m_rect.LineStyle.LineWidth = 0;

                //POUブロック名作成
                m_pouNameLabel = new DataFlowLabel(m_rect, pouName,
                                                   BlockConstants.VariableWidth,
                                                   new PointF(BlockConstants.PouCurveRadius + BlockConstants.PouIconSize.Width + 2, 0),
                                                   BlockConstants.FontName, BlockConstants.PouFontSize);
                // The name is one line, anchored top-left and placed 2 units to the right of the
                // icon; UpdateLayout sets its width.
                m_pouNameLabel.WrapText = false;
                m_pouNameLabel.HorizontalAlignment = StringAlignment.Near;
                m_pouNameLabel.VerticalAlignment = StringAlignment.Near;

                m_rect.Labels.Add(m_pouNameLabel);

                //POUブロック枠をBlockに追加
                this.AppendChild(m_rect);

                //POUブロックのアイコン作成
                m_icon = new DataFlowBitmapNode(icon, new RectangleF(BlockConstants.PouCurveRadius, 0, BlockConstants.PouIconSize.Width, BlockConstants.PouIconSize.Height));
                // The icon is drawn without an outline.
                m_icon.LineStyle.LineWidth = 0;
                
                //POUブロックのアイコンをBlockに追加
                this.AppendChild(m_icon);

                //POUブロックに属する変数ブロックリストを保持
                m_variableBlockList = variableBlockList;

                // UpdateLayout reads the list, frame, icon and label, so it must run only after
                // all of them are set.
                UpdateLayout();
            }

            /// <summary>
            /// Dispose
            /// </summary>
            public void Dispose()
            {
                // A second call returns at once. After Dispose, m_rect and m_icon are null, so
                // UpdateLayout must not be called again.
                if (m_disposed == true)
                {
                    return;
                }
                m_dataFlowNotify = null;
            
                // The stored list is the HashSet passed to AddPouBlock, so clearing it empties the
                // caller's set as well, and GroupNodes becomes empty.
                m_variableBlockList.Clear();
                m_rect = null;
                m_icon = null;
                m_disposed = true;
            }

            /// <summary>
            /// レイアウト更新
            /// </summary>
            public void UpdateLayout()
            {
                // This is a deferred query, evaluated again by Any, First and foreach, so it
                // reflects visibility at the time of the call.
                var showVariableBlocks = m_variableBlockList.Where(block => block.Visible);
                if(showVariableBlocks.Any())
                {
                    this.Visible = true; 
                }
                else
                {
                    // With no visible variable block the POU block is hidden and keeps its last
                    // frame and position.
                    this.Visible = false; 
                    return;
                }

                // Seeding with the first bound keeps the union from stretching to (0,0): bounds
                // (100,50,80,40) and (100,120,80,40) join to (100,50,80,110).
                RectangleF pouRectBound = showVariableBlocks.First().VariableBound;
                foreach (VariableBlock mb in showVariableBlocks)
                {
                    pouRectBound = RectangleF.Union(pouRectBound, mb.VariableBound);
                }

                // The frame extends PouHorizonalSpace to each side, PouTopSpace above and
                // PouBottomSpace below the union.
                pouRectBound.X -= BlockConstants.PouHorizonalSpace;
                pouRectBound.Width +=  BlockConstants.PouHorizonalSpace * 2;
                pouRectBound.Y -= BlockConstants.PouTopSpace;
                pouRectBound.Height += BlockConstants.PouTopSpace + BlockConstants.PouBottomSpace;

                //Blockの位置・サイズ
                PointF blockPinpoint = new PointF();
                // The block's pin point is set to the centre of the padded rectangle.
                blockPinpoint.X = pouRectBound.Left + pouRectBound.Width / 2;
                blockPinpoint.Y = pouRectBound.Top + pouRectBound.Height / 2;
                this.BoundsInfo.SetPinPoint(blockPinpoint, this.MeasurementUnit);

                //POUブロック枠のサイズ
                m_rect.BoundsInfo.SetSize(pouRectBound.Size, this.MeasurementUnit);

                //POUブロックのアイコンの位置
                PointF rectPinpoint = new PointF(
                    m_rect.BoundingRectangle.Left + BlockConstants.PouCurveRadius + BlockConstants.PouIconSize.Width / 2,
                    m_rect.BoundingRectangle.Top + BlockConstants.PouIconSize.Height / 2);
                // Placing the icon's centre here puts its top-left corner at one curve radius in
                // from the frame's left edge, on the frame's top edge.
                m_icon.BoundsInfo.SetPinPoint(rectPinpoint, this.MeasurementUnit);

                //POUブロックの名前
                var width = m_rect.BoundingRectangle.Width - BlockConstants.PouCurveRadius * 2 - m_icon.BoundingRectangle.Width;
                // The label gets the frame width minus two curve radii and the icon width, and the
                // height of one text line.
                m_pouNameLabel.Size = new SizeF(width,m_pouNameLabel.OneStrHeight);
            
                // The group's bounds are recomputed from its moved and resized children.
                this.UpdateCompositeBounds();
            }
        }
    }
}
