/*
 * A WinForms user control that shows a title label and a tree grid of items, with a read-only rich
 * text details pane beside or below them, and lets the user drag a row's Tag object out as a copy.
 * Initialize and Terminate hand off to virtual protocol hooks for subclasses to override. The
 * three mouse handlers share the press point and row index: a left press on a draggable row arms a
 * drag, and moving outside the system drag rectangle starts it. Entering the control or clicking
 * the title turns the title orange, and leaving turns it grey.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Mileria.SOLNORIA.Common
{
    public class SOLNORIAUnitCatalog : UserControl
    {
        [
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
        ]
        protected SplitContainer m_cListAndDetailsSplitContainer;
        [
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
        ]
        protected RichTextBox m_cRichTextBox;
        [
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
        ]
        protected SplitContainer m_cTitleAndGridSplitContainer;
        private Label m_cTitle;
        [
        System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields"),
        ]
        protected SOLNORIATreeGridView m_cUnitGrid;
        /// <summary>
        /// Press position of an armed drag; Point.Empty also serves as the not-armed marker.
        /// </summary>
        private Point m_MouseDownPoint = Point.Empty;
        /// <summary>
        /// Row index of the armed press, or -1; OnMouseMove needs both fields set, so they are set
        /// and cleared together.
        /// </summary>
        private int m_MouseDownRowIndex = -1;

        protected SOLNORIAUnitCatalog()
        {
            InitializeComponent();
            // Replaces the orange that InitializeComponent sets, so the title starts grey
            // (inactive).
            m_cTitle.BackColor = Color.FromArgb(226, 226, 238);
        }

        /// <summary>
        /// Returns the hook's code unchanged, and any exception thrown by the hook becomes
        /// SYSTEM_ERROR.
        /// </summary>
        public uint Initialize(SOLNORIAUnitCatalogDataCtrl cSOLNORIAUnitCatalogDataCtrl)
        {
            try
            {
				uint iResult = InitializeForProtocol(cSOLNORIAUnitCatalogDataCtrl);
				
				if(SOLNORIAReturnCode.SUCCESS != iResult)
				{
					return iResult;
				}
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// The base returns NOT_IMPLEMENTED, so Initialize fails unless a subclass overrides this.
        /// </summary>
        protected virtual uint InitializeForProtocol(SOLNORIAUnitCatalogDataCtrl cSOLNORIAUnitCatalogDataCtrl)
        {
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
		
        public void Terminate()
        {
        	TerminateForProtocol();
        }
        
        protected virtual void TerminateForProtocol()
        {
     	}

        protected void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (null == e)
            {
                return;
            }

            try
            {    
                // Returns before the reset below, so a press while a resize cursor is showing
                // leaves any earlier armed state as it was.
                if (Cursors.SizeWE == Cursor.Current) 
                {
    				return;
				}

                // Each new press clears the previous armed drag before checking the new one.
                m_MouseDownPoint = Point.Empty;
                m_MouseDownRowIndex = -1;

                if (MouseButtons.Left == e.Button)
                {
                    DataGridView.HitTestInfo info = m_cUnitGrid.HitTest(e.X, e.Y);

                    // Only a press on a cell of a real row arms a drag; headers and empty space
                    // leave it cleared.
                    if ((DataGridViewHitTestType.Cell == info.Type) && (0 <= info.RowIndex))
                    {                        
                        if (IsDraggable(info.RowIndex))
                        {
                            m_MouseDownPoint.X = e.X; 
                            m_MouseDownPoint.Y = e.Y; 
                            m_MouseDownRowIndex = info.RowIndex;
                        }                        
                    }
                }
            }
            catch
            {
                m_MouseDownPoint = Point.Empty;
                m_MouseDownRowIndex = -1;
            }
        }

        /// <summary>
        /// By default a row is draggable when its Tag is non-null; an out-of-range index throws and
        /// yields false.
        /// </summary>
        protected virtual bool IsDraggable(int iItemIndex)
        {
            try
            {
                object cItem = m_cUnitGrid.Rows[iItemIndex].Tag;

                if (cItem == null)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (null == e)
            {
                return;
            }

            try
            {
                // Example: with a 4 by 4 DragSize and a press at (100,50), the rectangle covers x
                // 98–101 and y 48–51, so a move to (102,50) starts the drag.
                if ((Point.Empty != m_MouseDownPoint) && (-1 != m_MouseDownRowIndex))
                {
                    Rectangle Rect = new Rectangle(m_MouseDownPoint.X - (SystemInformation.DragSize.Width / 2),
                                                   m_MouseDownPoint.Y - (SystemInformation.DragSize.Height / 2),
                                                   SystemInformation.DragSize.Width,
                                                   SystemInformation.DragSize.Height);

                    if(!Rect.Contains(e.X, e.Y))
                    {
                        // DoDragDrop runs until the drop ends; clearing afterwards stops the same
                        // press from starting a second drag.
                        DoDrag(m_MouseDownRowIndex);
                        
                        m_MouseDownPoint = Point.Empty;
                        m_MouseDownRowIndex = -1;
                    }
                }
            }
            catch{}
        }

        private void DoDrag(int iItemIndex)
        {
            try
            {
                object cItem = m_cUnitGrid.Rows[iItemIndex].Tag;
                // The Tag object itself is the drag payload, offered only with the Copy effect.
                m_cUnitGrid.DoDragDrop(cItem, DragDropEffects.Copy);
            }
            catch{}
        }

        /// <summary>
        /// Releasing the button disarms a press that never moved outside the drag rectangle.
        /// </summary>
        protected void OnMouseUp(object sender, MouseEventArgs e)
        {
            m_MouseDownPoint = Point.Empty;
            m_MouseDownRowIndex = -1;
        }

        private void OnEnter(object sender, EventArgs e)
        {
            m_cTitle.BackColor = Color.FromArgb(255, 181, 96);
        }

        private void OnLeave(object sender, EventArgs e)
        {
            m_cTitle.BackColor = Color.FromArgb(226, 226, 238);
        }

        private void OnUnitCatalogClick(object sender, EventArgs e)
        {
            m_cTitle.BackColor = Color.FromArgb(255, 181, 96);
            // Focusing the control also raises Enter, which sets the same orange.
            this.Focus();
        }

        private void OnDetailsRichTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyData must equal Return exactly, so Return with a modifier key still reaches
                // the box.
                if (Keys.Return == e.KeyData)
                {
            	    e.SuppressKeyPress = true;
                }
            }
            catch{}
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLNORIAUnitCatalog));
            this.m_cListAndDetailsSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_cTitleAndGridSplitContainer = new System.Windows.Forms.SplitContainer();
            this.m_cTitle = new System.Windows.Forms.Label();
            this.m_cUnitGrid = new SOLNORIATreeGridView();
            this.m_cRichTextBox = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_cListAndDetailsSplitContainer)).BeginInit();
            this.m_cListAndDetailsSplitContainer.Panel1.SuspendLayout();
            this.m_cListAndDetailsSplitContainer.Panel2.SuspendLayout();
            this.m_cListAndDetailsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cTitleAndGridSplitContainer)).BeginInit();
            this.m_cTitleAndGridSplitContainer.Panel1.SuspendLayout();
            this.m_cTitleAndGridSplitContainer.Panel2.SuspendLayout();
            this.m_cTitleAndGridSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_cListAndDetailsSplitContainer
            // 
            resources.ApplyResources(this.m_cListAndDetailsSplitContainer, "m_cListAndDetailsSplitContainer");
            this.m_cListAndDetailsSplitContainer.Name = "m_cListAndDetailsSplitContainer";
            // 
            // m_cListAndDetailsSplitContainer.Panel1
            // 
            this.m_cListAndDetailsSplitContainer.Panel1.Controls.Add(this.m_cTitleAndGridSplitContainer);
            // 
            // m_cListAndDetailsSplitContainer.Panel2
            // 
            this.m_cListAndDetailsSplitContainer.Panel2.Controls.Add(this.m_cRichTextBox);
            resources.ApplyResources(this.m_cListAndDetailsSplitContainer.Panel2, "m_cListAndDetailsSplitContainer.Panel2");
            // 
            // m_cTitleAndGridSplitContainer
            // 
            resources.ApplyResources(this.m_cTitleAndGridSplitContainer, "m_cTitleAndGridSplitContainer");
            this.m_cTitleAndGridSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_cTitleAndGridSplitContainer.Name = "m_cTitleAndGridSplitContainer";
            // 
            // m_cTitleAndGridSplitContainer.Panel1
            // 
            this.m_cTitleAndGridSplitContainer.Panel1.Controls.Add(this.m_cTitle);
            // 
            // m_cTitleAndGridSplitContainer.Panel2
            // 
            this.m_cTitleAndGridSplitContainer.Panel2.Controls.Add(this.m_cUnitGrid);
            resources.ApplyResources(this.m_cTitleAndGridSplitContainer.Panel2, "m_cTitleAndGridSplitContainer.Panel2");
            this.m_cTitleAndGridSplitContainer.TabStop = false;
            // 
            // m_cTitle
            // 
            this.m_cTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(181)))), ((int)(((byte)(96)))));
            resources.ApplyResources(this.m_cTitle, "m_cTitle");
            this.m_cTitle.Name = "m_cTitle";
            this.m_cTitle.Click += new System.EventHandler(this.OnUnitCatalogClick);
            // 
            // m_cUnitGrid
            // 
            this.m_cUnitGrid.AllowUserToAddRows = false;
            this.m_cUnitGrid.AllowUserToDeleteRows = false;
            this.m_cUnitGrid.AllowUserToResizeRows = false;
            this.m_cUnitGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_cUnitGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_cUnitGrid.ColumnHeadersVisible = false;
            resources.ApplyResources(this.m_cUnitGrid, "m_cUnitGrid");
            this.m_cUnitGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.m_cUnitGrid.ImageList = null;
            this.m_cUnitGrid.MultiSelect = false;
            this.m_cUnitGrid.Name = "m_cUnitGrid";
            this.m_cUnitGrid.RowHeadersVisible = false;
            this.m_cUnitGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_cUnitGrid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.m_cUnitGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.m_cUnitGrid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            // 
            // m_cRichTextBox
            // 
            resources.ApplyResources(this.m_cRichTextBox, "m_cRichTextBox");
            this.m_cRichTextBox.Name = "m_cRichTextBox";
            this.m_cRichTextBox.ReadOnly = true;
            this.m_cRichTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnDetailsRichTextBoxKeyDown);
            // 
            // SOLNORIAUnitCatalog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_cListAndDetailsSplitContainer);
            this.Name = "SOLNORIAUnitCatalog";
            this.Enter += new System.EventHandler(this.OnEnter);
            this.Leave += new System.EventHandler(this.OnLeave);
            this.m_cListAndDetailsSplitContainer.Panel1.ResumeLayout(false);
            this.m_cListAndDetailsSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cListAndDetailsSplitContainer)).EndInit();
            this.m_cListAndDetailsSplitContainer.ResumeLayout(false);
            this.m_cTitleAndGridSplitContainer.Panel1.ResumeLayout(false);
            this.m_cTitleAndGridSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cTitleAndGridSplitContainer)).EndInit();
            this.m_cTitleAndGridSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_cUnitGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
