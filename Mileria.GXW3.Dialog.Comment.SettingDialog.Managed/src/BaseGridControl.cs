/*
 * A Syncfusion grid base class that gives its cells alternating row colours and a fixed header row
 * height, and keeps the current cell across focus changes. It forwards IME composition to the cell
 * editor and commits any open edit before scrolling, resizing or cell changes. InitializeEditor
 * applies the control's Font to every base style and computes the header height that
 * OnQueryRowHeight later returns. The flag m_moveFocus is set by Tab or Alt+M in OnKeyDown and is
 * read and cleared in OnCurrentCellDeactivating. WindowWrapper presents a raw window handle as an
 * IWin32Window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    #region BaseGridControl

    public class BaseGridControl : GridControl
    {
        #region Constructors

        public BaseGridControl()
        {
            // Both colours start as the default back colour, so even and odd rows look the same
            // until a caller sets BackColor2.
            BackColor2 = DefaultBackColor;
            DisableBackColor = DefaultBackColor;
            m_moveFocus = false;

            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public BaseGridControl(System.ComponentModel.IContainer container)
        {
            BackColor2 = DefaultBackColor;
            DisableBackColor = DefaultBackColor;
            m_moveFocus = false;

            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            /// This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public override void Initialize()
        {
            // This is a static Syncfusion setting, so it affects every ScrollControl in the
            // process and not just this grid.
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
            base.Initialize();
        }

        public virtual bool InitializeEditor(IDataAdapter dataAdapter)
        {
            // A null adapter returns false and leaves the fonts, the adapter and the header height
            // unchanged.
            if (dataAdapter == null)
            {
                return (false);
            }
            m_dataAdapter = dataAdapter;
            // A single GridFontInfo built from the control's Font is shared by every base style,
            // so all cells draw in the grid's font.
            m_gridFontInfo = new GridFontInfo(this.Font);

            foreach (Syncfusion.Windows.Forms.Grid.GridBaseStyle style in this.BaseStylesMap)
            {
                style.StyleInfo.Font = this.m_gridFontInfo;
            }

            // The header height is measured only after the base styles carry the grid font.
            m_headerRowHight = CalcHeaderRowHight();

            return (true);

        }

        #endregion

        #region Protected Methods

        private int CalcHeaderRowHight()
        {
            // The height is a sample string's height, plus the first data cell's borders as
            // margins, plus its top and bottom text margins, plus 5. For example, 12 + 2 + (2 + 2)
            // + 5 gives 23.
            Size size = WinFormsUtils.MeasureSampleWString(Model.GetGraphicsProvider().Graphics, this.Font);
            Syncfusion.Windows.Forms.Grid.GridStyleInfo style = Model[this.DataStartCell.Y, this.DataStartCell.X];
            size = GridMargins.AddMargins(size, StyleInfoBordersToMargins(style));
            size.Height += style.TextMargins.Top + style.TextMargins.Bottom + 5;
            return size.Height;
        }

        protected override void OnQueryRowHeight(GridRowColSizeEventArgs e)
        {
            // Rows above the first data row are header rows and get the height stored by
            // InitializeEditor.
            if (e.Index < this.DataStartCell.Y)
            {
                e.Size = m_headerRowHight;
                e.Handled = true;
            }
            base.OnQueryRowHeight(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // On re-entry the grid returns to the cell saved in OnLeave. On the first entry it
            // goes to DataStartCell.
            if (null != this.OrgCurrentCell)
            {
                this.CurrentCell.MoveTo(this.OrgCurrentCell);
            }
            else
            {
                this.CurrentCell.MoveTo(this.DataStartCell.Y, this.DataStartCell.X);
            }

            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // The position is saved before moving to (-1, -1), so no cell shows as current while
            // focus is elsewhere.
            this.OrgCurrentCell = GridRangeInfo.Cell(CurrentCell.RowIndex, CurrentCell.ColIndex);
            this.CurrentCell.MoveTo(-1, -1);

            base.OnLeave(e);

        }

        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            // Styles already handled by other code keep their colour.
            if (!e.Handled)
            {
                if (Enabled && !e.Style.ReadOnly)
                {
                    // Even row indexes use BackColor2 and odd ones use BackColor. Row 2 gets
                    // BackColor2 and row 3 gets BackColor. A disabled grid or read-only cell gets
                    // DisableBackColor instead.
                    if (e.RowIndex % 2 == 0)
                    {
                        e.Style.BackColor = BackColor2;
                    }
                    else
                    {
                        e.Style.BackColor = this.BackColor;
                    }
                }
                else
                {
                    e.Style.BackColor = DisableBackColor;
                }
            }

            base.OnQueryCellInfo(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // On Tab the code walks up to the root parent and moves to the next tab stop after
                // this grid, searching nested controls and wrapping at the end. Shift reverses the
                // direction. The key is marked handled before base.OnKeyDown runs.
                m_moveFocus = true;

                //get the top most control
                Control topMostControl = this;
                Control parentControl = topMostControl.Parent;
                while (parentControl != null)
                {
                    topMostControl = parentControl;
                    parentControl = topMostControl.Parent;
                }

                //select the next control
                if (topMostControl != null)
                {
                    if (e.Shift)
                    {
                        topMostControl.SelectNextControl(this, false, true, true, true);
                    }
                    else
                    {
                        topMostControl.SelectNextControl(this, true, true, true, true);
                    }
                    e.Handled = true;
                }
            }
            else if (e.Alt == true && e.KeyCode == Keys.M)
            {
                // Alt+M only sets the flag, so the next cell deactivation does not pull focus back
                // to the grid.
                m_moveFocus = true;
            }

            base.OnKeyDown(e);
        }

        protected override void OnControlGotFocus()
        {
            // Whenever a cell control gains focus, the IME is opened for this window, and the
            // context is released again.
            IntPtr IMEContext = NativeMethods.ImmGetContext(this.Handle);
            NativeMethods.ImmSetOpenStatus(IMEContext, true);
            NativeMethods.ImmReleaseContext(this.Handle, IMEContext);

            base.OnControlGotFocus();
        }

        protected void ResizeToFit(int rowIndex)
        {
            // The range covers just the one row.
            RowHeights.ResizeToFit(GridRangeInfo.Rows(rowIndex, rowIndex));
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Set by InitializeEditor. It stays null until a call with a non-null adapter succeeds.
        /// </summary>
        protected IDataAdapter m_dataAdapter { get; set; }
        protected GridFontInfo m_gridFontInfo;

        /// <summary>
        /// Null until the grid has been left once.
        /// </summary>
        protected GridRangeInfo OrgCurrentCell { get; set; }

        /// <summary>
        /// X is the column index and Y is the row index of the first data cell.
        /// </summary>
        protected Point DataStartCell { get; set; }

        #endregion

        #region Properties

        public virtual Color BackColor2 { get; set; }

        public virtual Color DisableBackColor { get; set; }

        #endregion

        #region Attributes

        /// <summary>
        /// The Windows message sent when IME composition begins.
        /// </summary>
        private const int WM_IME_STARTCOMPOSITION = 0x010D;

        private int m_headerRowHight;
        /// <summary>
        /// True while focus is leaving because of Tab or Alt+M. It is cleared on every cell
        /// deactivation.
        /// </summary>
        private bool m_moveFocus;

        #endregion

        #region Windows.Forms Designer generated code
        protected override void WndProc(ref Message msg)
        {
            // The message never reaches the base grid. It is passed on to the editing control only
            // when that control has focus, and is dropped otherwise.
            if (msg.Msg == WM_IME_STARTCOMPOSITION)
            {
                if (CurrentCell.HasControlFocus)
                {
                    NativeMethods.SendMessage(CurrentCell.Renderer.Control.Handle, msg.Msg, msg.WParam, msg.LParam);
                }
                return;
            }

            base.WndProc(ref msg);
        }

        protected override void OnVScroll(object sender, ScrollEventArgs se)
        {
            // An edit in progress is committed before scrolling. Focus moves back to the grid
            // first, and EndEdit follows.
            if (CurrentCell.IsEditing)
            {
                this.Focus();
                EndEdit();
            }
            base.OnVScroll(sender, se);
        }

        protected override void OnHScroll(object sender, ScrollEventArgs se)
        {
            if (CurrentCell.IsEditing)
            {
                this.Focus();
                EndEdit();
            }
            base.OnHScroll(sender, se);
        }

        protected override void OnCurrentCellDeactivating(CancelEventArgs e)
        {
            if (CurrentCell.IsEditing)
            {
                // When the flag is set, focus is not pulled back, so the Tab or Alt+M move can
                // reach its target. The edit is still ended.
                if (!m_moveFocus)
                {
                    this.Focus();
                }
                EndEdit();
            }
            m_moveFocus = false;
            base.OnCurrentCellDeactivating(e);
        }

        protected override void OnColWidthsChanging(GridRowColSizeChangingEventArgs e)
        {
            // An open edit is committed before a column width change, so its editor is not left at
            // a stale width.
            if (CurrentCell.IsEditing)
            {
                this.Focus();
                EndEdit();
            }
            base.OnColWidthsChanging(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Resizing the grid ends an open edit the same way scrolling does.
            if (CurrentCell.IsEditing)
            {
                this.Focus();
                EndEdit();
            }
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナの機能をサポートするために必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // BaseGridControl
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components;
    }
    #endregion

    #region WindowWrapper
    /// <summary>
    /// Wraps a native window handle so it can be passed where an IWin32Window owner is expected.
    /// The handle is fixed at construction.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get
            {
                return _hwnd;
            }
        }

        private IntPtr _hwnd;
    }
    #endregion
}
