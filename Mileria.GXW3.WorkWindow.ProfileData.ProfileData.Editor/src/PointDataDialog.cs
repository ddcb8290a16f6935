/*
 * Shows point data in a resizable dialog. The constructor builds a FlexGrid for the given profile
 * type inside a panel, and SetResolutionInfo passes the records and display settings straight to
 * it. The Resize and Shown handlers re-lay out the panel and Close button. With KeyPreview on,
 * Escape closes the form and Ctrl+C copies the grid selection.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public class PointDataDialog : System.Windows.Forms.Form
    {
        // Methods
        public PointDataDialog(int iProfileType)
        {
            // Must come first, because it creates CloseButton, whose caption is set next from the
            // string table.
            this.InitializeComponent(iProfileType);
            Mileria.GXW3.Resource.StringTable.Managed.StringTable resController
                = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();
            this.CloseButton.Text = resController.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_BUTTON_CLOSE);
            this.MinimumSize = new System.Drawing.Size(WIN_MIN_WIDTH, WIN_MIN_HEIGHT);
        }
        public void SetResolutionInfo(short sInputType, PosDatStruct[] PosDatLst, int iRes, string szCycleLenUnit, string szStrokeUnit, string szUintVelocity, string szUintAccelerate, string szUintJump, ushort w1CycleDecLen, ushort wStrokeDecLen, ushort wUnitOut)
        {
            this.objFlexGridPosData.SetGridUnit(sInputType, iRes, PosDatLst, szCycleLenUnit, szStrokeUnit, szUintVelocity, szUintAccelerate, szUintJump, w1CycleDecLen, wStrokeDecLen, wUnitOut);
        }

        public System.Drawing.Printing.PrintDocument GetFlexGridPrintDocument()
        {
            return objFlexGridPosData.GetFlexGridPrintDocument();
        }

        void PointDataDialog_Resize(object sender, EventArgs e)
        {
            this.ResizeWinodw();
        }

        /// <summary>
        /// Places the panel inside 5-pixel margins and puts the button under its right edge. With a
        /// 910×341 client area and a 23-pixel-high button, the panel is 900×303 at (5,5) and the
        /// button lands at (830,313).
        /// </summary>
        private void ResizeWinodw()
        {
            this.PointDataPanel.Left = WIN_MARGIN;
            this.PointDataPanel.Top = WIN_MARGIN;
            this.PointDataPanel.Width = this.ClientSize.Width - (WIN_MARGIN * 2);
            this.PointDataPanel.Height = this.ClientSize.Height - ((WIN_MARGIN * 3) + this.CloseButton.Height);

            this.CloseButton.Left = this.PointDataPanel.Right - this.CloseButton.Width;
            this.CloseButton.Top = this.PointDataPanel.Bottom + WIN_MARGIN;
        }

        /// <summary>
        /// Lays out once on first display, because InitializeComponent places the controls at fixed
        /// positions that do not follow the margins.
        /// </summary>
        private void PointDataDialog_Shown(object sender, EventArgs e)
        {
            this.ResizeWinodw();
        }

        /// <summary>
        /// KeyPreview routes keys here before the grid sees them. Escape returns right after
        /// closing, so no copy follows.
        /// </summary>
        private void PointDataDialog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
                return;
            }

            if ((e.Control == true) && (e.KeyCode == Keys.C))
            {
                this.objFlexGridPosData.CopySelectionCells();
            }
        }
        
        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();        
        }

        /// <summary>
        /// The profile type is used only to construct the FlexGrid, which fills the panel.
        /// </summary>
        private void InitializeComponent(int iProfileType)
        {
            this.PointDataPanel = new System.Windows.Forms.Panel();
            this.CloseButton = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.SuspendLayout();

            this.objFlexGridPosData = new FlexGrid(iProfileType);
            this.objFlexGridPosData.Dock = System.Windows.Forms.DockStyle.Fill;

            this.PointDataPanel.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.PointDataPanel.Location = new System.Drawing.Point(13, 7);
            this.PointDataPanel.Name = "PointDataPanel";
            this.PointDataPanel.Size = new System.Drawing.Size(910, 307);
            this.PointDataPanel.TabIndex = 1;
            this.PointDataPanel.Controls.Add(this.objFlexGridPosData);

            this.CloseButton.Location = new System.Drawing.Point(680, 316);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(75, 23);
            this.CloseButton.TabIndex = 2;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new EventHandler(this.CloseButton_Click);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(910, 341);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.PointDataPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(this.PointDataDialog_KeyDown);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "PointDataDialog";
            this.Text = "ポイントデータ表示";
            this.Shown += new EventHandler(this.PointDataDialog_Shown);
            this.Resize += new EventHandler(this.PointDataDialog_Resize);
            this.ResumeLayout(false);
        }

        // Fields
        private const int WIN_MARGIN = 5;
        private const int WIN_MIN_WIDTH = 930;
        private const int WIN_MIN_HEIGHT = 400;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel PointDataPanel;
        protected Mileria.GXW3.Standard.Managed.ButtonEx CloseButton;
        private FlexGrid objFlexGridPosData;

        /// <summary>
        /// One point record. FlexGrid columns 1 to 7 show its fields in declaration order, with
        /// iInterpolayion shown as a function name.
        /// </summary>
        public struct PosDatStruct
        {
            public double dCycleLen;
            public double dStroke;
            public double dVel;
            public double dAcc;
            public double dJerk;
            public int iInterpolayion;
            public int iCamData;
        }

        /// <summary>
        /// Unhooks the four handlers attached in InitializeComponent before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.CloseButton.Click -= new EventHandler(this.CloseButton_Click);
                this.KeyDown -= new KeyEventHandler(this.PointDataDialog_KeyDown);
                this.Shown -= new EventHandler(this.PointDataDialog_Shown);
                this.Resize -= new EventHandler(this.PointDataDialog_Resize);

                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }        
    }
}
