using System;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.SyncfusionWrap;
using Mileria.GXW3.Utility.Managed.SyncfusionWrap.Grid;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
	public class BaseGridControl : GridControl
	{
		/// <summary>	Font information applied to the grid. </summary>
		protected Syncfusion.Windows.Forms.Grid.GridFontInfo m_gridFontInfo;

		/// <summary>	Whether the IME is opened automatically on focus. </summary>
		private bool m_bAutoIME;

		/// <summary>	Designer components. </summary>
		private System.ComponentModel.IContainer components;

		#region Constructor
		public BaseGridControl()
			: base()
		{
			this.BackColor2 = Control.DefaultBackColor;
			this.DisableBackColor = Control.DefaultBackColor;
			InitializeComponent();
		}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
		public BaseGridControl(System.ComponentModel.IContainer container)
		{
			this.BackColor2 = Control.DefaultBackColor;
			this.DisableBackColor = Control.DefaultBackColor;

			/// <summary>
			/// Required for Windows.Forms Class Composition Designer support
			/// </summary>
			container.Add(this);
			InitializeComponent();
		}
		#endregion


		#region Public method
		/// <summary>	Initialization process. </summary>
        /// <remarks> Should call this method after settled event handler. </remarks>
		public override void Initialize()
        {
			// This is set before base.Initialize so paint messages are discarded from the first
			// BeginUpdate onward. It is a static flag, so it affects every ScrollControl in the
			// process.
			Syncfusion.Windows.Forms.ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
			base.Initialize();
		}

		/// <summary>	Initializes the editor. </summary>
		/// <param name="dataAdapter"> set editor unique behavior. </param>
		/// <returns>
		/// <see langword="true"/> to success initialize, otherwise <see langword="false"/>.
		/// </returns>
		/// <remarks> Should call this method after settled event handler. </remarks>
		public virtual bool InitializeEditor(IDataAdapter dataAdapter)
		{
			// A null adapter leaves the grid with no adapter. Zoom and ReloadFontInfo dereference
			// m_dataAdapter, so they must not run until this succeeds.
			if (dataAdapter == null)
			{
				return false;
			}

			m_dataAdapter = dataAdapter;
			m_bAutoIME = dataAdapter.GetAutoIME();
			// The handler is subscribed on every call and never removed. Calling this more than
			// once with the same adapter adds duplicate handlers.
			dataAdapter.UpdateAutoIMEEventHandler += new EventHandler<EventArgs>(dataAdapter_UpdateAutoIMEEventHandler);

			m_gridFontInfo = new Syncfusion.Windows.Forms.Grid.GridFontInfo(this.Font);
			// Every base style receives the same GridFontInfo instance, so the styles share one
			// font object.
			foreach (object style in this.BaseStylesMap)
			{
				((Syncfusion.Windows.Forms.Grid.GridBaseStyle)style).StyleInfo.Font = m_gridFontInfo;
			}

			return true;
		}

		private void dataAdapter_UpdateAutoIMEEventHandler(object sender, EventArgs e)
		{
			m_bAutoIME = m_dataAdapter.GetAutoIME();
		}

		/// <summary>	Reloads the font information. </summary>
		/// <returns>
		/// <see langword="true"/> to success reload font info, otherwise <see langword="false"/>.
		/// </returns>
		protected bool ReloadFontInfo()
		{
			FontInfo fontInfo;

			// The existing font is kept unchanged when the adapter gives no font info. This method
			// needs InitializeEditor to have run first, because m_dataAdapter is dereferenced here
			// without a check.
			if (!m_dataAdapter.GetFontInfo(out fontInfo))
			{
				return false;
			}

			// The old font info is disposed before it is replaced, so its GDI font handle is
			// released.
			if (m_gridFontInfo != null)
			{
                m_gridFontInfo.Dispose();
				m_gridFontInfo = null;
			}
			m_gridFontInfo = new Syncfusion.Windows.Forms.Grid.GridFontInfo(fontInfo.Font);
			foreach (object style in this.BaseStylesMap)
			{
				((Syncfusion.Windows.Forms.Grid.GridBaseStyle)style).StyleInfo.Font = m_gridFontInfo;
			}

			ApplyDefaultRowHight();
			
			return true;
		}

		/// <summary>	Applies the default row hight. </summary>
		protected void ApplyDefaultRowHight()
		{
			// The sample text is measured with the grid's own graphics provider, so the height
			// matches how the cells are drawn. m_gridFontInfo must be set before this call,
			// because a null value throws here.
			System.Drawing.Size DefaultTextSize = Syncfusion.Windows.Forms.WinFormsUtils.MeasureSampleWString(this.Model.GetGraphicsProvider().Graphics, m_gridFontInfo.GdipFont);

			Syncfusion.Windows.Forms.Grid.GridStyleInfo styleInfo = this.Model[this.DataStartCell.Y, this.DataStartCell.X];
			// The row height is the sample text height plus the border margins of the first data
			// cell, plus its top and bottom text margins, plus one. For example, text of 12,
			// borders of 1 and 1, and text margins of 2 and 2 give 12+2+4+1 = 19.
			System.Drawing.Size stipSize = Syncfusion.Windows.Forms.Grid.GridMargins.AddMargins(DefaultTextSize, this.StyleInfoBordersToMargins(styleInfo));
			stipSize.Height += styleInfo.TextMargins.Top + styleInfo.TextMargins.Bottom + 1;

			// DefaultRowHeight is set while change events are suspended, so handlers do not fire
			// for this change. ResumeChangeEvents must always follow, or the model stays silent
			// for every later change.
			this.Model.SuspendChangeEvents(); // suppress DefaultRowHeight changing events 
			base.DefaultRowHeight = stipSize.Height;
			this.Model.ResumeChangeEvents();

			this.Invalidate();
		}    
		#endregion


		#region Overridables
		#region Overridable properties
		/// <summary>	Gets or sets the back color 2. </summary>
		/// <value>	The color of the back color 2. </value>
		public virtual System.Drawing.Color BackColor2
		{
			get;
			set;
		}

		/// <summary>	Gets or sets the color of the disable back. </summary>
		/// <value>	The color of the disable back. </value>
		public virtual System.Drawing.Color DisableBackColor
		{
			get;
			set;
		}

		/// <summary>	Gets or sets the data adapter. </summary>
		/// <value>	The Data Adapter. </value>
		protected IDataAdapter m_dataAdapter
		{
			get;
            set;
		}

		/// <summary>	Gets or sets the data start cell. </summary>
		/// <value>	The data start cell. </value>
		protected System.Drawing.Point DataStartCell
		{
			get;
            set;
		}
		#endregion Overridable properties


		#region Overridable methods
		/// <summary>	Query whether use bit comment. </summary>
		/// <returns>
		/// <see langword="true"/> to use bit comment, otherwise <see langword="false"/>.
		/// </returns>
        protected virtual bool DispBitComment()
        {
            return false;
        }
		#endregion Overridable methods
		#endregion Overridables


		#region Protected methods
		/// <summary>
		/// Shows the current cell border when the grid is entered.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(EventArgs e)
		{
			this.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.AlwaysVisible;
			base.OnEnter(e);
		}

		/// <summary>
		/// Hides the current cell border when the grid is left.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeave(EventArgs e)
		{
			this.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.HideAlways;
			base.OnLeave(e);
		}

		/// <summary>
		/// Processes the File of Mouse wheel.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseWheelZoom(Syncfusion.Windows.Forms.MouseWheelZoomEventArgs e)
		{
			if (this.CurrentCell.Renderer == null
				|| this.CurrentCell.Renderer.Control == null
				|| this.CurrentCell.Renderer.Control.Focused == false
				|| this.CurrentCell.IsEditing == false)
			{
				// The wheel zooms only when no cell editor has focus and is editing. Otherwise the
				// wheel stays with the editor. One standard wheel notch is 120, so the delta
				// counts notches, and a partial notch rounds toward zero.
				m_dataAdapter.IncreaseZoom(e.Delta / 120);
			}
			base.OnMouseWheelZoom(e);
		}

		/// <summary>
		/// Processes OnCurrentCellKeyDown.
		/// </summary>
		/// <param name="e"></param>
		public override void OnCurrentCellKeyDown(KeyEventArgs e)
		{
			if (!e.Handled)
			{
				if (e.KeyCode == Keys.Return)
				{
					CurrentCellKeyDownEnter(e);
				}
			}
			base.OnCurrentCellKeyDown(e);
		}

		/// <summary>
		/// Processes the Enter Key of CurrentCell.
		/// </summary>
		/// <param name="e"></param>
		protected virtual void CurrentCellKeyDownEnter(KeyEventArgs e)
		{
			if (!e.Shift && !e.Control && !e.Alt)
			{
				// If the cursor has focus in the cell, it terminates editing.
				if (this.CurrentCell.IsEditing)
				{
                    // Focus goes back to the grid before EndEdit so the editor's value is
                    // committed while the editor still exists.
                    this.Focus();
                    this.CurrentCell.EndEdit();
				}

                // The current cell is moved except to have a comment in a bit.
                if (!this.DispBitComment() && this.CurrentCell.RowIndex < this.RowCount) 
                {
                    this.CurrentCell.MoveDown();
                }
				// Enter without modifiers is always marked handled, so the base grid does not
				// apply its own Enter behavior as well.
				e.Handled = true;
			}
		}

        /// <summary>
        /// Sets the back color of each cell.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnQueryCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e)
        {
			if (!e.Handled)
			{
				if (this.Enabled)
				{
					// Set color to a cell in every one line.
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

		/// <summary>
		/// Processes the Tab or Cursor Key of KeyDown.
		/// </summary>
		/// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab) 
            {
                // Tab moves focus from the topmost ancestor, so focus can leave the grid to any
                // control on the form instead of moving between cells. The null check on topParent
                // always passes, because topParent starts as this.
                Control topParent = this;
                Control tempParent = topParent.Parent;
                // Search to be highest Control. 
                while (tempParent != null)
                {
                    topParent = tempParent;
                    tempParent = topParent.Parent;
                }

                if(topParent != null)
                {
					if (e.Shift)
					{
						topParent.SelectNextControl(this, false, true, true, true);
					}
					else
					{
						topParent.SelectNextControl(this, true, true, true, true);
					}
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                // Delete the selection, because existing bug in Syncfusion.
                if (!e.Shift && !e.Control && !e.Alt)
                {
                    // Plain arrow keys clear the selection before the move. Shift-arrow keeps it,
                    // so the selection can still be extended.
                    this.Selections.Clear();
                }
            }
            else if (e.KeyCode == Keys.F2) 
            {
                // F2 puts the caret at the end of the text with nothing selected. Renderer is
                // assumed to be non-null here.
                if (this.CurrentCell.Renderer.Control is TextBoxBase)
                {
                    TextBoxBase tb = (TextBoxBase)this.CurrentCell.Renderer.Control;
                    tb.SelectionLength = 0;
                    tb.SelectionStart = tb.TextLength;
                }
            }

			base.OnKeyDown(e);
        }

		/// <summary>	Control got focus when call specific method. </summary>
		protected override void OnControlGotFocus()
		{
			if (m_bAutoIME)
			{
				// The input method context taken here is released with the same handle, so none
				// leak. The input method is opened only when auto IME is enabled, but it is always
				// closed on losing focus.
				IntPtr hIMC = NativeMethods.ImmGetContext(this.Handle);
				NativeMethods.ImmSetOpenStatus(hIMC, true);
				NativeMethods.ImmReleaseContext(this.Handle, hIMC);
			}
			base.OnControlGotFocus();
		}

		/// <summary>	Control lost focus when call specific method. </summary>
		protected override void OnControlLostFocus()
		{
			IntPtr hIMC = NativeMethods.ImmGetContext(this.Handle);
			NativeMethods.ImmSetOpenStatus(hIMC, false);
			NativeMethods.ImmReleaseContext(this.Handle, hIMC);
			base.OnControlLostFocus();
		}

		/// <summary>
		/// Resize to fit the selected row.
		/// </summary>
		/// <param name="rowIndex"></param>
		protected void ResizeToFit(int rowIndex)
		{
			this.RowHeights.ResizeToFit(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Rows(rowIndex, rowIndex));
		}
		#endregion Protected methods


		#region WndProc
		/// <summary>This override allows us to acquire the message queue</summary>
		/// <param name="msg">A reference to the current message</param>
		protected override void WndProc(ref Message msg) 
		{
			// Message 0x10D is not passed to the grid's base window procedure. It goes to the
			// cell's editing control only while that control has focus, and otherwise it is
			// dropped. Routing it through base.WndProc would let the grid itself handle it and
			// bypass the editing control.
			if(msg.Msg == 0x10D)
			{
				if(this.CurrentCell.HasControlFocus)
				{
					NativeMethods.SendMessage(this.CurrentCell.Renderer.Control.Handle, msg.Msg, msg.WParam, msg.LParam);
				}
				return;
			}

			base.WndProc(ref msg);
		}
		#endregion WndProc

		#region OnVScroll
		/// <summary>
		/// Processes OnVScroll.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="se"></param>
		protected override void OnVScroll(object sender, ScrollEventArgs se)
		{
			// An active edit is committed before scrolling, resizing a column, resizing the
			// control, or leaving the current cell. This keeps an open editor from staying at a
			// stale position.
			if (this.CurrentCell.IsEditing)
			{
				this.Focus();
				this.EndEdit();
			}
			base.OnVScroll(sender, se);
		}
		#endregion OnVScroll

		#region OnHScroll
		/// <summary>
		/// Processes OnHScroll.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="se"></param>
		protected override void OnHScroll(object sender, ScrollEventArgs se)
		{
			if (this.CurrentCell.IsEditing)
			{
				this.Focus();
				this.EndEdit();
			}
			base.OnHScroll(sender, se);
		}
		#endregion OnHScroll

		#region OnCurrentCellDeactivating
		/// <summary>
		/// Processes OnCurrentCellDeactivating.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnCurrentCellDeactivating(System.ComponentModel.CancelEventArgs e)
		{
			if (this.CurrentCell.IsEditing)
			{
				this.Focus();
				this.EndEdit();
			}
			base.OnCurrentCellDeactivating(e);
		}
		#endregion OnCurrentCellDeactivating

		#region ColWidthsChanging
		/// <summary>
		/// Processes OnColWidthsChanging.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnColWidthsChanging(Syncfusion.Windows.Forms.Grid.GridRowColSizeChangingEventArgs e)
		{
			if (this.CurrentCell.IsEditing)
			{
				this.Focus();
				this.EndEdit();
			}
			base.OnColWidthsChanging(e);
		}
		#endregion ColWidthsChanging

		#region OnSizeChanged
		/// <summary>
		/// Processes OnSizeChanged.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			if (this.CurrentCell.IsEditing)
			{
				this.Focus();
				this.EndEdit();
			}
			base.OnSizeChanged(e);
		}
		#endregion OnSizeChanged

		#region Environment Generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
