/*
 * Provides an abstract Syncfusion grid base that colours rows alternately while enabled and uses
 * one colour when disabled, and sizes rows and columns from the grid font. A derived grid must
 * call InitializeEditor before ApplyDefaultRowHight or CalcColWidth, because both read
 * m_gridFontInfo, which is null until then. It must also set DataStartCell: its Y is the first row
 * whose height is left to the base grid, and the cell at (Y, X) supplies the borders and text
 * margins used in every measurement. Pressing an arrow key without Shift clears the selection
 * before the base grid moves the current cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed.SyncfusionWrap.Grid;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    public abstract class BaseGridControl : Mileria.GXW3.Utility.Managed.SyncfusionWrap.Grid.GridControl, IDisposable
    {
        /// <summary>
        /// Built from the current Font by InitializeEditor; ApplyDefaultRowHight and CalcColWidth
        /// use its GdipFont and throw if it is still null.
        /// </summary>
        protected GridFontInfo     m_gridFontInfo = null;

        /// <summary>
        /// Set once the first Dispose call reaches its end, so later calls, including the
        /// finalizer's, do nothing.
        /// </summary>
        private bool m_bDisposed    = false;
        private IContainer components = null;

        /// <summary>
        /// Used for even-numbered rows while the grid is enabled; odd rows use BackColor.
        /// </summary>
        public virtual Color BackColor2
        {
            get;
            set;
        }

        /// <summary>
        /// Replaces both alternating colours on every cell while Enabled is false.
        /// </summary>
        public virtual Color DisableBackColor
        {
            get;
            set;
        }

        /// <summary>
        /// Defaults to (0,0) until a derived class sets it, which makes row 0, column 0 the style
        /// source and pins no rows in OnQueryRowHeight.
        /// </summary>
        protected Point DataStartCell
        {
            get;
            set;
        }

        public BaseGridControl()
        {
            this.BackColor = System.Drawing.Color.White;
            this.BackColor2 = System.Windows.Forms.Control.DefaultBackColor;
            this.DisableBackColor = System.Windows.Forms.Control.DefaultBackColor;

            InitializeComponent();

            // This is a static Syncfusion setting, so it affects every ScrollControl in the
            // process, not only this grid.
            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
        }
        public BaseGridControl(IContainer container)
        {
            this.BackColor = System.Drawing.Color.White;
            this.BackColor2 = System.Windows.Forms.Control.DefaultBackColor;
            this.DisableBackColor = System.Windows.Forms.Control.DefaultBackColor;

            // The container will dispose this grid along with itself; a null container throws
            // here, before InitializeComponent runs.
            container.Add(this);
            InitializeComponent();

            Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
        }

        ~BaseGridControl()
        {
            // Passes false so the finalizer does not touch components, which may already have been
            // finalized.
            Dispose(false);
        }

        #region Dispose
        /// <summary>
        /// components and the base grid are released here; the flag makes later calls do nothing, including the
        /// finalizer after an explicit Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.m_bDisposed)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }

                base.Dispose(disposing);
                // The flag is set only after base.Dispose returns, so if that call throws, a later
                // Dispose call will try again.
                this.m_bDisposed = true;
            }
        }
        #endregion
        #region IDisposable メンバ
        public void Dispose()
        {
            Dispose(true);
            // Stops the finalizer from calling Dispose(false) on an object that is already
            // released.
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns></returns>
        public virtual bool InitializeEditor()
        {
            // The font is captured at this moment; if Font changes later, call this again so that
            // measurements follow the new font. It always returns true.
            this.m_gridFontInfo =
                new GridFontInfo(this.Font);

            return true;
        }

        /// <summary>
        /// Height is the sample text height plus the border margins of the DataStartCell style,
        /// plus its top and bottom text margins, plus 1. For example, text 13 px, borders 1 and 1,
        /// margins 2 and 2 give 13+2+4+1 = 20.
        /// </summary>
        protected void ApplyDefaultRowHight()
        {
            Size contentSize =
                Syncfusion.Windows.Forms.WinFormsUtils.MeasureSampleWString (this.Model.GetGraphicsProvider().Graphics, this.m_gridFontInfo.GdipFont);

            GridStyleInfo controlStyle = this.Model[this.DataStartCell.Y, this.DataStartCell.X];

            Size extendedRowHeight =
                Syncfusion.Windows.Forms.Grid.GridMargins.AddMargins
                    (contentSize,
                     this.StyleInfoBordersToMargins (controlStyle));

            extendedRowHeight.Height += controlStyle.TextMargins.Top + controlStyle.TextMargins.Bottom + 1;

            // Change events are held while DefaultRowHeight is set; Invalidate then repaints the
            // grid once with the new height.
            this.Model.SuspendChangeEvents();
            this.DefaultRowHeight = extendedRowHeight.Height;
            this.Model.ResumeChangeEvents();

            this.Invalidate();
        }

        protected override void OnQueryRowHeight(GridRowColSizeEventArgs e)
        {
            // Rows above the data start are forced to DefaultRowHeight and marked handled; data
            // rows are left to the base grid and any other handler.
            if (e.Index < this.DataStartCell.Y)
            {
                e.Size = this.DefaultRowHeight;
                e.Handled = true;
            }

            base.OnQueryRowHeight(e);
        }

        protected int CalcColWidth(int length)
        {
            Graphics   g = this.Model.GetGraphicsProvider().Graphics;
            // A static Syncfusion setting that MeasureSampleWString measures; for length 4 it
            // becomes "WWWW", 0 gives an empty string, and a negative length throws. It is not
            // restored afterwards, so it stays in effect for later measurements anywhere in the
            // process.
            Syncfusion.Windows.Forms.WinFormsUtils.MeasureEmptyCellString = string.Empty.PadLeft(length, 'W');
            Size contentSize = Syncfusion.Windows.Forms.WinFormsUtils.MeasureSampleWString (g, this.m_gridFontInfo.GdipFont);

            GridStyleInfo colStyle = this.Model[this.DataStartCell.Y, this.DataStartCell.X];

            Size extendedRowHeight =
                Syncfusion.Windows.Forms.Grid.GridMargins.AddMargins
                    (contentSize,
                     this.StyleInfoBordersToMargins (colStyle));

            // Width uses the same rule as the row height, applied across the cell. For example,
            // "WWW" at 10 px per character, borders 1 and 1 and text margins 2 and 2 give 30+2+4+1
            // = 37.
            extendedRowHeight.Width += colStyle.TextMargins.Left + colStyle.TextMargins.Right + 1;

            return extendedRowHeight.Width;
        }

        protected override void OnQueryCellInfo(GridQueryCellInfoEventArgs e)
        {
            // A cell that an earlier handler has already styled keeps its colour, but
            // base.OnQueryCellInfo still runs for it.
            if (!(e.Handled))
            {
                if (this.Enabled)
                {
                    // Row indices count from 0 across the whole grid, header rows included, so row
                    // 0 and row 2 get BackColor2 and row 1 gets BackColor.
                    if ((e.RowIndex % 2) == 0)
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
                    e.Style.BackColor = this.DisableBackColor;
                }
            }

            base.OnQueryCellInfo(e);
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            System.Windows.Forms.Keys key = e.KeyCode;

            if (key == System.Windows.Forms.Keys.Up || key == System.Windows.Forms.Keys.Down ||
                key == System.Windows.Forms.Keys.Left || key == System.Windows.Forms.Keys.Right)
            {
                // Without Shift the old selection is dropped so the move starts fresh; with Shift
                // it is kept, so the base grid can extend it.
                if (e.Shift == false)
                {
                    base.Selections.Clear();
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// InitializeComponent
        /// 必要なデザイナ変数です。
        /// コンストラクタからのみ呼び出してください。
        /// </summary>
        private void InitializeComponent()
        {
            this.BeginInit();
            this.SuspendLayout();
            // 
            // BaseGridControl
            // 
            this.EndInit();
            this.ResumeLayout(false);

        }
    }
}
