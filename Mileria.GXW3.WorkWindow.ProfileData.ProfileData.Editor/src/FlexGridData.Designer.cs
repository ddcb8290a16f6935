using System;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public partial class FlexGridData
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// フレックスグリッド
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid m_flexGrid;

        /// <summary>
        /// 見出し表示用のツールチップ
        /// </summary>
        private System.Windows.Forms.ToolTip m_ToolTip;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_flexGrid.OwnerDrawCell -= new OwnerDrawCellEventHandler(this.FlexGrid_OwnerDraw);
                m_flexGrid.KeyPressEdit -= new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
                m_flexGrid.KeyUp -= new KeyEventHandler(this.m_flexGrid_KeyUp);
                m_flexGrid.KeyDownEdit -= new KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
                m_flexGrid.AfterEdit -= new RowColEventHandler(this.FlexGrid_AfterEdit);
                m_flexGrid.BeforeEdit -= new RowColEventHandler(this.FlexGrid_BeforeEdit);
                m_flexGrid.AfterSelChange -= new RangeEventHandler(this.FlexGrid_AfterSelChange);
                m_flexGrid.GotFocus -= new EventHandler(this.FlexGrid_OnGotFocus);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_flexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_flexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_flexGrid
            // 
            this.m_flexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_flexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_flexGrid.AutoGenerateColumns = false;
            this.m_flexGrid.Styles.Normal.Trimming = System.Drawing.StringTrimming.Character;
            this.m_flexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.m_flexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_flexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_flexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.m_flexGrid.ExtendLastCol = false;
            this.m_flexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.m_flexGrid.Location = new System.Drawing.Point(0, 0);
            this.m_flexGrid.Name = "FlexGrid";
            this.m_flexGrid.Rows.Count = 1;
            this.m_flexGrid.Rows.DefaultSize = 16;
            this.m_flexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)((C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll | C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips)));
            this.m_flexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.m_flexGrid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Default;
            this.m_flexGrid.TabIndex = 0;
            this.m_flexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.m_flexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.m_flexGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_BeforeEdit);
            // 
            // FlexGridData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_flexGrid);
            this.Name = "C1FlexGridControl";
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.ComponentModel.ISupportInitialize)(this.m_flexGrid)).EndInit();
            this.ResumeLayout(false);

            this.m_flexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.FlexGrid_OwnerDraw);
            this.m_flexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
            this.m_flexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_flexGrid_KeyUp);
            this.m_flexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.m_flexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseEnterCell);
            this.m_flexGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseLeaveCell);
            this.m_flexGrid.GotFocus += new System.EventHandler(this.FlexGrid_OnGotFocus);
        }
    }
}
