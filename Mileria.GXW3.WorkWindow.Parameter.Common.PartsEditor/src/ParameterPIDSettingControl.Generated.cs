/*
 * Lays out the control as one docked, owner-drawn tree grid whose selection, edit, key, mouse and
 * drawing events go to the control's handlers, with a context menu of undo, redo, cut, copy and
 * paste items. The menu and image list belong to the components container, which Dispose releases
 * before calling the base class.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    partial class ParameterPIDSettingControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Context menu images.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnCut = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.btnPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.btnUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRedo = new System.Windows.Forms.ToolStripMenuItem();
            this.FlexGrid = new Mileria.GXW3.WorkWindow.Parameter.Common.C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.FlexGrid.ContextMenuStrip = this.ContextMenuStrip;
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "9,1,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnterEx = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.FlexGrid.Location = new System.Drawing.Point(0, 0);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 1;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.AlwaysVisible;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(377, 256);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((C1.Win.C1FlexGrid.TreeStyleFlags.Lines | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
            this.FlexGrid.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterResizeColumn);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.ParameterGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_StartEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_LeaveEdit);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_CellButtonClick);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.ParameterGrid_SetupEditor);
            this.FlexGrid.ValidateEdit += new C1.Win.C1FlexGrid.ValidateEditEventHandler(this.ParameterGrid_ValidateEdit);
            this.FlexGrid.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.ParameterGrid_KeyPressEdit);
            this.FlexGrid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.ParameterGrid_OwnerDraw);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ParameterGrid_KeyUp);
            this.FlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.FlexGrid_MouseDoubleClick);
            this.FlexGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ParameterGrid_MouseUp);
            this.FlexGrid.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.ParameterGrid_BeforeMouseDown);
            // 
            // ContextMenuStrip
            // 
            this.ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnUndo,
            this.btnRedo,
            this.MenuSeparator,
            this.btnCut,
            this.btnCopy,
            this.btnPaste});
            this.ContextMenuStrip.Name = "contextMenuStrip1";
            this.ContextMenuStrip.Size = new System.Drawing.Size(66, 98);
            this.ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateContextMenuItems);
            // 
            // btnCut
            // 
            this.btnCut.Name = "Cut";
            this.btnCut.Size = new System.Drawing.Size(65, 22);
            this.btnCut.Click += new System.EventHandler(this.Cut_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.Name = "Copy";
            this.btnCopy.Size = new System.Drawing.Size(65, 22);
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // btnPaste
            // 
            this.btnPaste.Name = "Paste";
            this.btnPaste.Size = new System.Drawing.Size(65, 22);
            this.btnPaste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // MenuSeparator
            // 
            this.MenuSeparator.Name = "toolStripSeparator1";
            this.MenuSeparator.Size = new System.Drawing.Size(62, 6);
            // 
            // btnUndo
            // 
            this.btnUndo.Name = "Undo";
            this.btnUndo.Size = new System.Drawing.Size(65, 22);
            this.btnUndo.Click += new System.EventHandler(this.Undo_Click);
            // 
            // btnRedo
            // 
            this.btnRedo.Name = "Redo";
            this.btnRedo.Size = new System.Drawing.Size(65, 22);
            this.btnRedo.Click += new System.EventHandler(this.Redo_Click);
            // 
            // ParameterPIDSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "ParameterPIDSettingControl";
            this.Size = new System.Drawing.Size(377, 256);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChannelParameterControl));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            this.imageList1.Images.SetKeyName(0, "Cut");
            this.imageList1.Images.SetKeyName(1, "Paste");
            this.imageList1.Images.SetKeyName(2, "Copy");
            this.imageList1.Images.SetKeyName(3, "Undo");
            this.imageList1.Images.SetKeyName(4, "Redo");

            this.btnCut.Image = this.imageList1.Images["Cut"];
            this.btnCopy.Image = this.imageList1.Images["Copy"];
            this.btnPaste.Image = this.imageList1.Images["Paste"];
            this.btnUndo.Image = this.imageList1.Images["Undo"];
            this.btnRedo.Image = this.imageList1.Images["Redo"];
        }

        #endregion
    }
}
