/*
 * Shows the statements of one ladder body as a searchable, filterable two-column grid (step number
 * and statement text) in a single modeless dialog. GetDialogInstance creates the one shared
 * instance, and an InitializeDialog* call binds it to a body id and a PlatformAdapter, fetches
 * that body's ladder storage and registers storage, POU, PC-parameter and system-status callbacks.
 * Those callbacks and the filter controls call UpDatestatemendList, which rebuilds m_statementList
 * from the storage blocks. The grid is virtual: OnQueryCellInfo, QueryRowCount and
 * OnQueryRowHeight read m_statementList on demand, with list element i shown at grid row i+1.
 * Closing or Escape hides the form instead of disposing it, so search history and layout survive
 * between uses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Label = System.Windows.Forms.Label;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Utility.Managed.Translator.Lang.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
	/// <summary>
	/// Kept as one static instance, so every caller shares the same bound body, search state and
	/// filter settings.
	/// </summary>
	internal class AllStatementView : ModelessDialogBase
	{
		/// <summary>
		/// Resource strings are loaded once, when the type is initialized; Step_No is a format with
		/// the step number as {0}.
		/// </summary>
		private static readonly string Title_StepNo = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_STEP_TITLE);

		private static readonly string Title_Statement = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_TITLE);

		private static readonly string Step_No = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_STEP_NO);

		/// <summary>
		/// Pixels added to the measured text height of each data row in OnQueryRowHeight.
		/// </summary>
		private static readonly int Top_bottom_margin = 2;

		/// <summary>
		/// Format string that takes the parent POU name as {0} in SetWindowTitle.
		/// </summary>
		private static readonly string Window_Title_String = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_WIN_TITLE);

		private static readonly string Complete_Search = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_SEARCH_COMPLETE);

		private static readonly string Not_Found_Search = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_SEARCH_NOTFOUND);

		private static readonly string Non_Search_Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_SEARCH_NON);

		private static readonly string CAN_NOT_JUMP = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_WANNOT_JUMP);

		/// <summary>
		/// Cell type given to every data cell so the grid shows text without an editor.
		/// </summary>
		private static readonly string Static_Cell = "Static";

		/// <summary>
		/// Column 0 is given width 0 in InitializeComponent, so only these two columns are visible.
		/// </summary>
		private readonly int Col_Step = 1;

		private readonly int Col_Statement = 2;

		/// <summary>
		/// Also used as MaxLength of the search combo box.
		/// </summary>
		protected readonly int MAX_STATEMENT_STRING_LENGTH = 5000;

		/// <summary>
		/// QueryRowCount never reports fewer rows than this; rows past the list end are drawn
		/// empty.
		/// </summary>
		private readonly int Min_Row = 10;

		/// <summary>
		/// Never assigned, so it is 0: grid row 0 is the header and data rows start at 1.
		/// </summary>
		private readonly int Row_Header;

		/// <summary>
		/// Cleared in Dispose so that the next GetDialogInstance builds a fresh form.
		/// </summary>
		private static AllStatementView m_allStatementView = null;

		/// <summary>
		/// These four indices must match the order of the items added to m_nopTmpComboBox in
		/// InitializeComponent.
		/// </summary>
		private static int m_filterNopTmpCbIndex_All = 0;

		private static int m_filterNopTmpCbIndex_Start = 1;

		private static int m_filterNopTmpCbIndex_Modify = 2;

		private static int m_filterNopTmpCbIndex_End = 3;

		/// <summary>
		/// Search text of the current pass; a different text makes SearchGrid start a new pass.
		/// </summary>
		private string m_OldSearchWord = "";

		private PlatformAdapter m_platformAdapter;

		private List<LadderBlock> m_statementBockList;

		private ILadderStorage m_storage;

		/// <summary>
		/// Pairs of block Id and statement text. Element i is grid row i+1, which is why the
		/// handlers index with RowIndex - 1.
		/// </summary>
		private List<Tuple<Id, string>> m_statementList;

		/// <summary>
		/// 0 means no body is bound. SystemStatusCallBack resets it so the next InitializeDialog
		/// skips RemoveEvent.
		/// </summary>
		private ulong m_ldBodyId;

		/// <summary>
		/// Row where the current search pass began; the wrap-around scans stop at it.
		/// </summary>
		private int m_startRow;

		/// <summary>
		/// Row of the last hit. If the caret is still there, the next search continues the same
		/// pass.
		/// </summary>
		private int m_lastRow;

		private Search_Direction m_SearchDirection;

		private readonly int ComboBox_Max = 10;

		/// <summary>
		/// Slot ids returned by the adapter's connect calls, kept so the same connections can be
		/// removed later.
		/// </summary>
		private ulong m_pouSlotId;

		private ulong m_systemStatusSlotId;

		private ulong m_pcparameterSlotId;

		/// <summary>
		/// Whether the filter group is expanded; layout code shifts the grid and form height by 140
		/// pixels on this flag.
		/// </summary>
		private bool m_isShowConditions;

		private bool _isDisposed;

		private IContainer components;

		private GridControl m_allStatementViewGrid;

		private Label m_SearchText;

		private ComboBox m_searchComboBox;

		private Button m_CancelButton;

		private Button m_searchUpButton;

		private Button m_searchDownButton;

		private Button m_detailCondButton;

		private ImageList m_detailCondImageList;

		private GroupBox m_filterCondGroup;

		private RadioButton m_allRadioButton;

		private RadioButton m_nopTmpRadioButton;

		private Label m_nopTmpText;

		private ComboBox m_nopTmpComboBox;

		private RadioButton m_naviDispRadioButton;

		private enum Search_Direction
		{
			Up,
			Down,
			None
		}

		/// <summary>
		/// Private, so instances come only from GetDialogInstance.
		/// </summary>
		private AllStatementView()
		{
			this.InitializeComponent();
			// Static property, so the setting applies to every ScrollControl, not just this grid.
			ScrollControl.DiscardPaintMessagesAfterBeginUpdate = true;
			this.m_platformAdapter = null;
			this.m_ldBodyId = 0uL;
			this.m_SearchDirection = Search_Direction.None;
			this.m_startRow = 0;
			this.m_pouSlotId = 0uL;
			this.m_systemStatusSlotId = 0uL;
			this.m_lastRow = 0;
			this.m_pcparameterSlotId = 0uL;
			this.m_statementList = new List<Tuple<Id, string>>();
			this.m_allStatementViewGrid.ResetVolatileData();
			// The grid holds no data of its own: cell text, row count and row heights come from
			// these handlers.
			this.m_allStatementViewGrid.QueryCellInfo += this.OnQueryCellInfo;
			this.m_allStatementViewGrid.QueryRowCount += this.QueryRowCount;
			this.m_allStatementViewGrid.QueryRowHeight += this.OnQueryRowHeight;
			this.m_allStatementViewGrid.CellDoubleClick += this.OnCellDoubleClick;
			this.m_searchComboBox.KeyPress += this.OnsearchComboBoxEnter;
			this.m_searchComboBox.TextChanged += this.OnComboBoxTextChanged;
			this.m_allStatementViewGrid.CurrentCellKeyDown += this.OnCurrentCellKeyDown;
			this.m_searchUpButton.Click += this.OnsearchUpButtonClick;
			this.m_searchDownButton.Click += this.OnsearchDownButtonClick;
			// Disabled until the search box holds text; OnComboBoxTextChanged toggles them.
			this.m_searchUpButton.Enabled = false;
			this.m_searchDownButton.Enabled = false;
			this.m_searchUpButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_UP);
			this.m_searchDownButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_DOWN);
			this.m_CancelButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_CANCEL);
			this.m_SearchText.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_SEARCH);
			this.m_detailCondButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_DETAIL);
			this.m_filterCondGroup.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_GROUP_FILTERING);
			this.m_allRadioButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_ALLSTATEMENT);
			this.m_nopTmpRadioButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_NOPTMP);
			this.m_nopTmpText.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_RRFINEINCONDITIONS);
			// The filter combo is placed 30 pixels past the localized label, whose width depends
			// on the translated text.
			this.m_nopTmpComboBox.Location = new Point(this.m_nopTmpText.Width + 30, 66);
			// Items are replaced by index, so the four placeholder items from InitializeComponent
			// must already exist.
			this.m_nopTmpComboBox.Items[m_filterNopTmpCbIndex_All] = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_COMBO_ALLSTEP);
			this.m_nopTmpComboBox.Items[m_filterNopTmpCbIndex_Start] = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_COMBO_TEMPSTEP);
			this.m_nopTmpComboBox.Items[m_filterNopTmpCbIndex_Modify] = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_COMBO_CHANGESTEP);
			this.m_nopTmpComboBox.Items[m_filterNopTmpCbIndex_End] = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_COMBO_ENDSTEP);
			this.m_naviDispRadioButton.Text = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWTI_ID_STATEMENT_BUTTON_NAVISTATEMENT);
			this.m_searchComboBox.MaxLength = this.MAX_STATEMENT_STRING_LENGTH;
			base.Shown += this.AllStatementView_Shown;
			base.SizeChanged += this.OnFormSizeChange;
			this.m_allStatementViewGrid.ControllerOptions = (GridControllerOptions.ClickCells | GridControllerOptions.SelectCells);
			this.m_allStatementViewGrid.ActivateToolTip += this.m_allStatementViewGrid_ActivateToolTip;
			// Starts the caret on the first data row (row 1) in the statement column.
			this.m_allStatementViewGrid.CurrentCell.MoveTo(this.Row_Header + 1, this.Col_Statement, GridSetCurrentCellOptions.ScrollInView);
			FontSizeAdjustment.ChangeFontInControl(this, ResourceControllerFactory.Instance.Create().GetFontName());
		}

		~AllStatementView()
		{
			this.Dispose(false);
		}

		/// <summary>
		/// Only the system-status slot is disconnected here; RemoveEvent drops the POU and
		/// PC-parameter connections when the body changes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!this._isDisposed)
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
				AllStatementView.m_allStatementView = null;
				if (this.m_systemStatusSlotId != 0)
				{
					// The adapter's return value is stored back into the slot id.
					this.m_systemStatusSlotId = this.m_platformAdapter.DisconnectSystemStasusCallback(this.m_systemStatusSlotId);
				}
				base.Dispose(disposing);
			}
			this._isDisposed = true;
		}

		/// <summary>
		/// KeyPreview is on, so this sees keys before the focused control does.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Hide rather than Close keeps the shared instance alive.
			if (Keys.Escape == e.KeyData)
			{
				e.Handled = true;
				base.Hide();
			}
			// Tab handling is skipped while the search box has focus.
			if (!this.m_searchComboBox.Focused)
			{
				if (Keys.Tab == e.KeyData)
				{
					e.Handled = true;
					this.ProcessTabKey(true);
				}
				else if ((Keys.LButton | Keys.Back | Keys.Shift) == e.KeyData)
				{
					e.Handled = true;
					this.ProcessTabKey(false);
				}
			}
			if (e.Alt)
			{
				this.SetAccessKey(e);
			}
			// Enter triggers the focused button directly; the detail button also suppresses the
			// key press.
			if (Keys.Return == e.KeyData)
			{
				if (this.m_searchDownButton.Focused)
				{
					e.Handled = true;
					this.m_searchDownButton.PerformClick();
				}
				else if (this.m_searchUpButton.Focused)
				{
					e.Handled = true;
					this.m_searchUpButton.PerformClick();
				}
				else if (this.m_CancelButton.Focused)
				{
					e.Handled = true;
					base.Hide();
				}
				else if (this.m_detailCondButton.Focused)
				{
					e.SuppressKeyPress = true;
					this.m_detailCondButton.PerformClick();
				}
			}
			// When this support query returns 1, arrow keys move between the all and navigation
			// radio buttons and skip the NOP-temporary one, which ShowFilterGroup disables in that
			// case.
			IHWInfoProvider service;
			new ServiceProvider().ProvideService<IHWInfoProvider>(out service);
			var supportInfo = service.GetSupportInfo(0x01uL, 17500uL);
			if (1 == supportInfo)
			{
				if (this.m_allRadioButton.Focused && Keys.Down == e.KeyCode)
				{
					e.SuppressKeyPress = true;
					this.m_naviDispRadioButton.Focus();
				}
				else if (this.m_naviDispRadioButton.Focused && Keys.Up == e.KeyCode)
				{
					e.SuppressKeyPress = true;
					this.m_allRadioButton.Focus();
				}
			}
			else if (this.m_allRadioButton.Focused && Keys.Down == e.KeyCode)
			{
				e.SuppressKeyPress = true;
				this.m_nopTmpRadioButton.Focus();
			}
			else if (this.m_nopTmpRadioButton.Focused && Keys.Up == e.KeyCode)
			{
				e.SuppressKeyPress = true;
				this.m_allRadioButton.Focus();
			}
			else if (this.m_nopTmpRadioButton.Focused && Keys.Down == e.KeyCode)
			{
				e.SuppressKeyPress = true;
				this.m_naviDispRadioButton.Focus();
			}
			else if (this.m_naviDispRadioButton.Focused && Keys.Up == e.KeyCode)
			{
				e.SuppressKeyPress = true;
				this.m_nopTmpRadioButton.Focus();
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// Alt+letter shortcuts matching the mnemonics in the control captions; Alt+U and Alt+D do
		/// nothing while the search box is focused.
		/// </summary>
		private void SetAccessKey(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.N)
			{
				e.Handled = true;
				this.m_searchComboBox.Focus();
			}
			else if (e.KeyCode == Keys.U && !this.m_searchComboBox.Focused)
			{
				e.Handled = true;
				this.m_searchUpButton.Focus();
				this.m_searchUpButton.PerformClick();
			}
			else if (e.KeyCode == Keys.D && !this.m_searchComboBox.Focused)
			{
				e.Handled = true;
				this.m_searchDownButton.Focus();
				this.m_searchDownButton.PerformClick();
			}
			else if (e.KeyCode == Keys.L)
			{
				e.SuppressKeyPress = true;
				this.m_detailCondButton.Focus();
				this.m_detailCondButton.PerformClick();
			}
			else if (e.KeyCode == Keys.A)
			{
				e.SuppressKeyPress = true;
				this.m_allRadioButton.Focus();
				this.m_allRadioButton.PerformClick();
			}
			else if (e.KeyCode == Keys.C)
			{
				e.SuppressKeyPress = true;
				this.m_nopTmpRadioButton.Focus();
				this.m_nopTmpRadioButton.PerformClick();
			}
			else if (e.KeyCode == Keys.F)
			{
				e.SuppressKeyPress = true;
				this.m_nopTmpComboBox.Focus();
			}
			else if (e.KeyCode == Keys.V)
			{
				e.SuppressKeyPress = true;
				this.m_naviDispRadioButton.Focus();
				this.m_naviDispRadioButton.PerformClick();
			}
		}

		private void AllStatementView_Shown(object sender, EventArgs e)
		{
			this.m_searchComboBox.Focus();
			this.ResizeRightColumn();
		}

		/// <summary>
		/// Ctrl+C copies the selected rows, Ctrl+A selects all rows, and Enter jumps to the caret
		/// row. Copy errors are reported, and that branch returns before GridKeyParser runs.
		/// </summary>
		private void OnCurrentCellKeyDown(object sender, KeyEventArgs e)
		{
			if ((Keys.C | Keys.Control) == e.KeyData)
			{
				try
				{
					this.Copy();
					e.Handled = true;
					return;
				}
				catch (LDSystemException lDSystemException)
				{
					LDEditorErrorMessage.ShowErrorMessage(lDSystemException);
					return;
				}
				catch (OutOfMemoryException ex)
				{
					LDEditorErrorMessage.ShowErrorMessage(ex);
					return;
				}
			}
			if ((Keys.A | Keys.Control) == e.KeyData)
			{
				this.SelectAll();
				e.Handled = true;
			}
			else if (Keys.Return == e.KeyData)
			{
				this.JumpLadderEditor(this.m_allStatementViewGrid.CurrentCell.RowIndex);
				e.Handled = true;
			}
			this.GridKeyParser(sender, e);
		}

		/// <summary>
		/// Lets Tab and Shift+Tab leave the grid for the next control instead of moving between
		/// cells, and passes Alt shortcuts through.
		/// </summary>
		private void GridKeyParser(object sender, KeyEventArgs e)
		{
			if (!(sender is Control))
			{
				return;
			}
			if (Keys.Tab == e.KeyData)
			{
				this.ProcessTabKey(true);
				e.Handled = true;
			}
			else if ((Keys.LButton | Keys.Back | Keys.Shift) == e.KeyData)
			{
				this.ProcessTabKey(false);
				e.Handled = true;
			}
			else if (e.Alt)
			{
				this.SetAccessKey(e);
			}
		}

		/// <summary>
		/// The search word goes into the history list before the search runs.
		/// </summary>
		private void OnsearchUpButtonClick(object sender, EventArgs e)
		{
			this.SetSearchComboList();
			this.SearchGrid(Search_Direction.Up);
		}

		private void OnsearchDownButtonClick(object sender, EventArgs e)
		{
			this.SetSearchComboList();
			this.SearchGrid(Search_Direction.Down);
		}

		private void OnCellDoubleClick(object sender, GridCellClickEventArgs e)
		{
			this.JumpLadderEditor(e.RowIndex);
		}

		/// <summary>
		/// Reports whether the statement shown on a display row still exists in storage, comparing
		/// block ids by their ToString forms; for example, row 3 checks m_statementList[2]. Rows
		/// outside the list range count as existing, and errors give false.
		/// </summary>
		private bool IsExistTagetStatement(int dispRowIndex)
		{
			bool flag = false;
			try
			{
				if (dispRowIndex > 0 && dispRowIndex <= this.m_statementList.Count)
				{
					using (List<LadderBlock>.Enumerator enumerator = this.m_storage.GetStatementBlockItemsList().GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							var target = enumerator.Current;
							if (this.m_statementList[dispRowIndex - 1].Item1.ToString() == target.Id.ToString())
							{
								flag = true;
								break;
							}
						}
						return flag;
					}
				}
				flag = true;
			}
			catch (LDSystemException lDSystemException)
			{
				LDEditorErrorMessage.ShowErrorMessage(lDSystemException);
			}
			catch (OutOfMemoryException ex)
			{
				LDEditorErrorMessage.ShowErrorMessage(ex);
			}
			catch
			{
			}
			return flag;
		}

		/// <summary>
		/// The header row is ignored. An empty statement cell, as on a padding row past the list
		/// end, gives no id and no jump. Otherwise statement display is turned on in the ladder
		/// options before jumping to grid position (0,0) of that block, and a failing jump is
		/// silently ignored.
		/// </summary>
		private void JumpLadderEditor(int rowIndex)
		{
			try
			{
				if (this.Row_Header == rowIndex)
				{
					return;
				}
				string text = this.m_allStatementViewGrid[this.m_allStatementViewGrid.CurrentCell.RowIndex, this.Col_Statement].Text;
				Id id = null;
				if (!string.IsNullOrEmpty(text))
				{
					id = this.m_statementList[rowIndex - 1].Item1;
				}
				if (id != null)
				{
					try
					{
						if (!this.m_platformAdapter.LadderOptionAccessor.ShowStatementOption)
						{
							this.m_platformAdapter.LadderOptionAccessor.ShowStatementOption = true;
						}
						this.m_platformAdapter.Jump(this.m_ldBodyId, id, new GridPos(0, 0));
						return;
					}
					catch
					{
						return;
					}
				}
			}
			catch (LDSystemException lDSystemException)
			{
				LDEditorErrorMessage.ShowErrorMessage(lDSystemException);
			}
			catch (OutOfMemoryException ex)
			{
				LDEditorErrorMessage.ShowErrorMessage(ex);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Both search buttons are enabled exactly when the search box has text.
		/// </summary>
		private void OnComboBoxTextChanged(object sender, EventArgs e)
		{
			bool flag = false;
			if (string.Empty != this.m_searchComboBox.Text)
			{
				flag = true;
			}
			this.m_searchDownButton.Enabled = flag;
			this.m_searchUpButton.Enabled = flag;
		}

		/// <summary>
		/// Only Enter acts here: empty text shows a message, otherwise the word is recorded and
		/// searched downward.
		/// </summary>
		private void OnsearchComboBoxEnter(object sender, KeyPressEventArgs e)
		{
			if ('\r' != e.KeyChar)
			{
				return;
			}
			if (string.Empty == this.m_searchComboBox.Text)
			{
				this.ShowMessage(AllStatementView.Non_Search_Text);
				return;
			}
			this.SetSearchComboList();
			this.SearchGrid(Search_Direction.Down);
		}

		/// <summary>
		/// History list, most recent first: the current text moves to index 0, and when an insert
		/// makes 11 items the one at index 10 is dropped. The text is set again after the reorder
		/// so the box still shows the searched word.
		/// </summary>
		private void SetSearchComboList()
		{
			if (!this.m_searchComboBox.Items.Contains(this.m_searchComboBox.Text))
			{
				this.m_searchComboBox.Items.Insert(0, this.m_searchComboBox.Text);
			}
			else
			{
				string text = this.m_searchComboBox.Text;
				this.m_searchComboBox.Items.Remove(text);
				this.m_searchComboBox.Items.Insert(0, text);
				this.m_searchComboBox.Text = text;
			}
			if (this.ComboBox_Max < this.m_searchComboBox.Items.Count)
			{
				this.m_searchComboBox.Items.RemoveAt(this.ComboBox_Max);
			}
		}

		/// <summary>
		/// A new pass starts when the direction changes, the caret has moved from the last hit, or
		/// the word changed; the current row then becomes m_startRow. Without a hit, the message
		/// depends on whether the caret is still at the start row: if so, it reports completion
		/// only when that row itself contains the word, otherwise not found.
		/// </summary>
		private void SearchGrid(Search_Direction direction)
		{
			if (this.m_SearchDirection != direction || this.m_allStatementViewGrid.CurrentCell.RowIndex != this.m_lastRow || this.m_OldSearchWord != this.m_searchComboBox.Text)
			{
				this.m_startRow = this.m_allStatementViewGrid.CurrentCell.RowIndex;
				this.m_lastRow = 0;
				this.m_OldSearchWord = this.m_searchComboBox.Text;
			}
			bool flag = false;
			if (direction == Search_Direction.Up)
			{
				flag = this.SearchGridUp();
			}
			else if (Search_Direction.Down == direction)
			{
				flag = this.SearchGridDown();
			}
			else
			{
				return;
			}
			if (!flag)
			{
				if (this.m_allStatementViewGrid.CurrentCell.RowIndex == this.m_startRow)
				{
					int startIndex = this.m_allStatementViewGrid[this.m_startRow, this.Col_Statement].Text.IndexOf(this.m_searchComboBox.Text, GXW3StringComparison.CurrentCultureIgnoreCase);
					if (-1 != startIndex)
					{
						this.ShowMessage(AllStatementView.Complete_Search);
					}
					else
					{
						this.ShowMessage(AllStatementView.Not_Found_Search);
					}
				}
				else
				{
					this.ShowMessage(AllStatementView.Complete_Search);
				}
				// After a finished pass both markers are set to row 1.
				this.m_startRow = 1;
				this.m_lastRow = 1;
			}
			this.m_SearchDirection = direction;
		}

		/// <summary>
		/// Two phases. First it scans from caret-1 up to row 1, but only if the caret is at or
		/// above m_startRow; if nothing matches, it wraps to the last row and scans up to just
		/// below m_startRow. Example: start 5, caret 5, 12 rows scans 4..1, then 12..6. A caret
		/// already below the start, after a wrap, runs only the second phase.
		/// </summary>
		private bool SearchGridUp()
		{
			int num = this.m_allStatementViewGrid.CurrentCell.RowIndex - 1;
			bool flag = false;
			int num2 = 0;
			if (this.m_allStatementViewGrid.CurrentCell.RowIndex <= this.m_startRow)
			{
				for (int i = num; i > this.Row_Header; i--)
				{
					// Culture-aware, case-insensitive substring match on the statement column.
					flag = (-1 != this.m_allStatementViewGrid[i, this.Col_Statement].Text.IndexOf(this.m_searchComboBox.Text, GXW3StringComparison.CurrentCultureIgnoreCase));
					if (flag)
					{
						num2 = i;
						break;
					}
				}
				if (!flag)
				{
					num = this.m_allStatementViewGrid.RowCount;
				}
			}
			if (!flag)
			{
				for (int i = num; i > this.m_startRow; i--)
				{
					flag = (-1 != this.m_allStatementViewGrid[i, this.Col_Statement].Text.IndexOf(this.m_searchComboBox.Text, GXW3StringComparison.CurrentCultureIgnoreCase));
					if (flag)
					{
						num2 = i;
						break;
					}
				}
			}
			if (flag)
			{
				this.m_allStatementViewGrid.CurrentCell.MoveTo(num2, this.Col_Statement, GridSetCurrentCellOptions.ScrollInView);
				this.m_lastRow = num2;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Mirror of SearchGridUp. Example: start 5, caret 5, 12 rows scans 6..12, then 1..4. If
		/// the caret is above the start, only the second phase runs, from caret+1 to start-1.
		/// </summary>
		private bool SearchGridDown()
		{
			int num = this.m_allStatementViewGrid.CurrentCell.RowIndex + 1;
			bool flag = false;
			int num2 = 0;
			if (this.m_allStatementViewGrid.CurrentCell.RowIndex >= this.m_startRow)
			{
				for (int i = num; i <= this.m_allStatementViewGrid.RowCount; i++)
				{
					flag = (-1 != this.m_allStatementViewGrid[i, this.Col_Statement].Text.IndexOf(this.m_searchComboBox.Text, GXW3StringComparison.CurrentCultureIgnoreCase));
					if (flag)
					{
						num2 = i;
						break;
					}
				}
				if (!flag)
				{
					num = this.Row_Header + 1;
				}
			}
			if (!flag)
			{
				for (int i = num; i < this.m_startRow; i++)
				{
					flag = (-1 != this.m_allStatementViewGrid[i, this.Col_Statement].Text.IndexOf(this.m_searchComboBox.Text, GXW3StringComparison.CurrentCultureIgnoreCase));
					if (flag)
					{
						num2 = i;
						break;
					}
				}
			}
			if (flag)
			{
				this.m_allStatementViewGrid.CurrentCell.MoveTo(num2, this.Col_Statement, GridSetCurrentCellOptions.ScrollInView);
				this.m_lastRow = num2;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Data cells right of the step column get their full text as a tooltip, so long statements
		/// can be read.
		/// </summary>
		private void m_allStatementViewGrid_ActivateToolTip(object sender, GridActivateToolTipEventArgs e)
		{
			try
			{
				if (this.Row_Header < e.RowIndex && this.Col_Step < e.ColIndex)
				{
					e.Style.CellTipText = e.Style.Text;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Header cells get the localized column titles. Data cells are read-only, and even rows
		/// are shaded for striping. The step number is asked from the adapter on every query, using
		/// the parent POU id and block id, and -1 shows as blank. Rows past the list end stay
		/// empty.
		/// </summary>
		private void OnQueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
		{
			try
			{
				if (this.Row_Header == e.RowIndex)
				{
					e.Style.Font.Bold = false;
					if (this.Col_Step == e.ColIndex)
					{
						e.Style.Text = AllStatementView.Title_StepNo;
					}
					else if (this.Col_Statement == e.ColIndex)
					{
						e.Style.Text = AllStatementView.Title_Statement;
					}
					e.Handled = true;
				}
				else if (this.Row_Header < e.RowIndex)
				{
					e.Style.CellType = AllStatementView.Static_Cell;
					if (e.RowIndex % 2 == 0)
					{
						e.Style.BackColor = Color.AliceBlue;
					}
					if (this.Col_Step == e.ColIndex)
					{
						if (this.m_statementList.Count > e.RowIndex - 1)
						{
							int stepNo = this.m_platformAdapter.GetStepNo(this.m_platformAdapter.GetParentPouId(this.m_ldBodyId), this.m_statementList[e.RowIndex - 1].Item1);
							e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
							if (-1 != stepNo)
							{
								e.Style.Text = string.Format(AllStatementView.Step_No, stepNo);
							}
							else
							{
								e.Style.Text = string.Empty;
							}
						}
					}
					else if (this.Col_Statement == e.ColIndex && this.m_statementList.Count > e.RowIndex - 1)
					{
						e.Style.VerticalAlignment = GridVerticalAlignment.Middle;
						e.Style.Text = this.m_statementList[e.RowIndex - 1].Item2;
					}
					e.Handled = true;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The row count is the larger of the list size and Min_Row; for example, 3 statements give
		/// 10 rows, with rows 4..10 empty.
		/// </summary>
		private void QueryRowCount(object sender, GridRowColCountEventArgs e)
		{
			if (this.Min_Row < this.m_statementList.Count)
			{
				e.Count = this.m_statementList.Count;
			}
			else
			{
				e.Count = this.Min_Row;
			}
			e.Handled = true;
		}

		/// <summary>
		/// Height is the measured text height in the cell's font plus the margin, so multi-line
		/// statements get taller rows and empty text gets one font line. Rows past the list are not
		/// handled and keep the default height.
		/// </summary>
		private void OnQueryRowHeight(object sender, GridRowColSizeEventArgs e)
		{
			try
			{
				if (this.Row_Header != e.Index && this.m_statementList.Count > e.Index - 1)
				{
					string item = this.m_statementList[e.Index - 1].Item2;
					using (Font font = new Font(this.m_allStatementViewGrid[e.Index, this.Col_Statement].Font.Facename, this.m_allStatementViewGrid[e.Index, this.Col_Statement].Font.Size))
					{
						if (!string.IsNullOrEmpty(item))
						{
							using (Graphics graphics = this.m_allStatementViewGrid.CreateGridGraphics())
							{
								e.Size = (int)graphics.MeasureString(item, font).Height + AllStatementView.Top_bottom_margin;
							}
						}
						else
						{
							e.Size = font.Height + AllStatementView.Top_bottom_margin;
						}
						e.Handled = true;
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Any failure, such as having no bound adapter, leaves an empty title.
		/// </summary>
		private void SetWindowTitle()
		{
			try
			{
				string parentPouName = this.m_platformAdapter.GetParentPouName(this.m_ldBodyId);
				this.Text = string.Format(AllStatementView.Window_Title_String, parentPouName);
			}
			catch
			{
				this.Text = string.Empty;
			}
		}

		/// <summary>
		/// True only for the "all statements" filter; callers pass this as UpDatestatemendList's
		/// flag.
		/// </summary>
		public bool IsUpdateDispStatementList()
		{
			return this.m_allRadioButton.Checked;
		}

		/// <summary>
		/// The list is cleared only for a full rebuild; false leaves it untouched.
		/// </summary>
		public void ClrDispStatement(bool bUpdateDispStatementList)
		{
			if (bUpdateDispStatementList)
			{
				this.m_statementList.Clear();
				return;
			}
		}

		/// <summary>
		/// Replaces the text of an entry whose Id matches and whose text differs; statements not
		/// already listed are not added.
		/// </summary>
		public void RenameDispStatement(StatementGrid statement)
		{
			int num = this.m_statementList.FindIndex((Tuple<Id, string> a) => a.Item1.Equals(statement.Id) && !a.Item2.Equals(statement.Statement.Text));
			if (0 <= num)
			{
				this.m_statementList[num] = new Tuple<Id, string>(statement.Id, statement.Statement.Text);
			}
		}

		/// <summary>
		/// Returns false while the dialog is hidden. With true, it rebuilds the list from every
		/// storage block that has script data and passes IsDispStatement. With false, the list's
		/// membership is kept and only the texts of rows already listed are refreshed. Each block
		/// script is translated to a grid model, and only StatementGrid results count.
		/// </summary>
		public bool UpDatestatemendList(bool bIsUpdateDispStatement)
		{
			bool flag = false;
			try
			{
				if (!base.Visible)
				{
					return flag;
				}
				this.m_statementBockList = this.m_storage.GetStatementBlockItemsList();
				EntityTranslatorContext context = new EntityTranslatorContext();
				ScriptToGridTranslator scriptToGridTranslator = new ScriptToGridTranslator(this.m_platformAdapter.LabelDatabase, this.m_platformAdapter.FunctionBlockDatabase, this.m_platformAdapter.FunctionDatabase, context);
				this.ClrDispStatement(bIsUpdateDispStatement);
				foreach (LadderBlock ladderBlock in this.m_statementBockList)
				{
					Id id = ladderBlock.Id;
					string data = ladderBlock.Data;
					if (!string.IsNullOrEmpty(data) && (!bIsUpdateDispStatement || this.IsDispStatement(ladderBlock)))
					{
						LadderBlockGrid ladderBlockGrid = scriptToGridTranslator.Translate(id, data, "Project");
						ladderBlockGrid.Id = id;
						if (ladderBlockGrid is StatementGrid)
						{
							StatementGrid statementGrid = ladderBlockGrid as StatementGrid;
							if (!bIsUpdateDispStatement)
							{
								this.RenameDispStatement(statementGrid);
							}
							else
							{
								this.m_statementList.Add(new Tuple<Id, string>(statementGrid.Id, statementGrid.Statement.Text));
							}
						}
					}
				}
				this.m_allStatementViewGrid.Refresh();
				flag = true;
				// If the caret landed on an empty row after the refresh, it moves to the last
				// statement row, which for an empty list is header row 0.
				if (string.Empty == this.m_allStatementViewGrid[this.m_allStatementViewGrid.CurrentCell.RowIndex, this.Col_Statement].Text)
				{
					this.m_allStatementViewGrid.CurrentCell.MoveTo(this.m_statementList.Count, this.Col_Statement, GridSetCurrentCellOptions.ScrollInView);
				}
			}
			catch
			{
			}
			return flag;
		}

		/// <summary>
		/// NOP-temporary filter: the block's id text must appear in the start, modify or end field
		/// of some record, as chosen by the combo; index 0, "all", checks all three. Navigation
		/// filter: only blocks of type STATEMENT. Otherwise every block is shown.
		/// </summary>
		private bool IsDispStatement(LadderBlock statementBlock)
		{
			bool result = false;
			if (this.m_nopTmpRadioButton.Checked)
			{
				List<NopTemporaryRecord> noPTemporaryRecord = this.m_storage.GetNopTemporaryRecord();
				string text = statementBlock.Id.ToString();
				using (List<NopTemporaryRecord>.Enumerator enumerator = noPTemporaryRecord.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						NopTemporaryRecord current = enumerator.Current;
						if (AllStatementView.m_filterNopTmpCbIndex_Start == this.m_nopTmpComboBox.SelectedIndex)
						{
							if (current.StartGUID.Contains(text))
							{
								result = true;
							}
						}
						else if (AllStatementView.m_filterNopTmpCbIndex_Modify == this.m_nopTmpComboBox.SelectedIndex)
						{
							if (current.ModifyGUID.Contains(text))
							{
								result = true;
							}
						}
						else if (AllStatementView.m_filterNopTmpCbIndex_End == this.m_nopTmpComboBox.SelectedIndex)
						{
							if (current.EndGUID.Contains(text))
							{
								result = true;
							}
						}
						else if (current.StartGUID.Contains(text) || current.ModifyGUID.Contains(text) || current.EndGUID.Contains(text))
						{
							result = true;
						}
					}
					return result;
				}
			}
			if (this.m_naviDispRadioButton.Checked)
			{
				if (Convert.ToInt32(BlockType.STATEMENT) == statementBlock.BlockType)
				{
					result = true;
				}
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// The narrowing combo is only usable with the NOP-temporary filter; every filter change
		/// rebuilds the list.
		/// </summary>
		private void OnFilterRadioButtonClick(object sender, EventArgs e)
		{
			this.m_nopTmpComboBox.Enabled = this.m_nopTmpRadioButton.Checked;
			this.UpDatestatemendList(true);
		}

		private void SelectNopTmpComboBox(object sender, EventArgs e)
		{
			this.UpDatestatemendList(true);
		}

		/// <summary>
		/// Toggles the expanded state, then lets ShowFilterGroup change the height; layout is
		/// suspended so the moves appear at once.
		/// </summary>
		private void OnCondtionButtonClick(object sender, EventArgs e)
		{
			base.SuspendLayout();
			this.m_isShowConditions = !this.m_isShowConditions;
			this.ShowFilterGroup(true);
			base.ResumeLayout(true);
		}

		/// <summary>
		/// bIsFold says whether to grow or shrink the client height by 140 pixels for the group.
		/// The grid moves below the group (y 175) or back under the search bar (y 42), and the
		/// minimum size follows. OnSizeChanged is raised so OnFormSizeChange recomputes the grid
		/// size.
		/// </summary>
		private void ShowFilterGroup(bool bIsFold)
		{
			if (this.m_isShowConditions)
			{
				this.m_detailCondButton.ImageIndex = 1;
				this.m_filterCondGroup.Visible = true;
				if (bIsFold)
				{
					base.ClientSize = new Size(base.ClientSize.Width, base.ClientSize.Height + 140);
				}
				base.MinimumSize = new Size(668, 415);
				this.m_allStatementViewGrid.Location = new Point(12, 175);
				IHWInfoProvider service;
				new ServiceProvider().ProvideService<IHWInfoProvider>(out service);
				var supportInfo = service.GetSupportInfo(0x01uL, 17500uL);
				if (1 == supportInfo)
				{
					this.m_nopTmpRadioButton.Enabled = false;
				}
				else
				{
					this.m_nopTmpRadioButton.Enabled = true;
				}
			}
			else
			{
				this.m_detailCondButton.ImageIndex = 0;
				this.m_filterCondGroup.Visible = false;
				base.MinimumSize = new Size(668, 275);
				if (bIsFold)
				{
					base.ClientSize = new Size(base.ClientSize.Width, base.ClientSize.Height - 140);
				}
				this.m_allStatementViewGrid.Location = new Point(12, 42);
			}
			this.OnSizeChanged(new EventArgs());
		}

		/// <summary>
		/// Lazily creates the shared instance; after Dispose clears the field, a new one is built.
		/// </summary>
		public static AllStatementView GetDialogInstance()
		{
			if (AllStatementView.m_allStatementView == null)
			{
				AllStatementView.m_allStatementView = new AllStatementView();
			}
			return AllStatementView.m_allStatementView;
		}

		/// <summary>
		/// Previous POU and PC-parameter connections are removed only if a body was bound. Storage
		/// callbacks are removed before m_storage is replaced, because they are registered on the
		/// old storage object.
		/// </summary>
		public void InitializeDialog(ulong ldBodyId, PlatformAdapter adapter)
		{
			if (AllStatementView.m_allStatementView.m_ldBodyId != 0uL)
			{
				AllStatementView.m_allStatementView.RemoveEvent();
			}
			AllStatementView.m_allStatementView.RemoveLDStorageCallBack();
			this.m_platformAdapter = adapter;
			this.m_ldBodyId = ldBodyId;
			ILdBody ldBodyElement = this.m_platformAdapter.GetLdBodyElement(this.m_ldBodyId);
			this.m_storage = ldBodyElement.GetLadderStorage();
			AllStatementView.m_allStatementView.SetWindowTitle();
			AllStatementView.m_allStatementView.SetEvent();
			AllStatementView.m_allStatementView.SetLdStorageCallback();
		}

		/// <summary>
		/// Resets the filter to all statements and always leaves the group collapsed: the saved
		/// flag is passed as bIsFold, so an expanded dialog shrinks by 140 and a collapsed one
		/// keeps its height.
		/// </summary>
		public void InitializeDialogFromSearchMenu(ulong ldBodyId, PlatformAdapter adapter)
		{
			this.InitializeDialog(ldBodyId, adapter);
			this.m_allRadioButton.Checked = true;
			this.m_nopTmpComboBox.Enabled = false;
			this.m_nopTmpComboBox.SelectedIndex = AllStatementView.m_filterNopTmpCbIndex_All;
			bool isShowConditions = this.m_isShowConditions;
			this.m_isShowConditions = false;
			this.ShowFilterGroup(isShowConditions);
			base.ActiveControl = this.m_searchComboBox;
			this.m_searchComboBox.Focus();
		}

		/// <summary>
		/// Same as InitializeDialogFromSearchMenu, but selects the NOP-temporary filter with the
		/// "all" narrowing item.
		/// </summary>
		public void InitializeDialogFromNopTmpMenu(ulong ldBodyId, PlatformAdapter adapter)
		{
			this.InitializeDialog(ldBodyId, adapter);
			this.m_nopTmpRadioButton.Checked = true;
			this.m_nopTmpComboBox.Enabled = true;
			this.m_nopTmpComboBox.SelectedIndex = AllStatementView.m_filterNopTmpCbIndex_All;
			bool isShowConditions = this.m_isShowConditions;
			this.m_isShowConditions = false;
			this.ShowFilterGroup(isShowConditions);
			base.ActiveControl = this.m_searchComboBox;
			this.m_searchComboBox.Focus();
		}

		private void RemoveLDStorageCallBack()
		{
			if (this.m_storage != null)
			{
				this.m_storage.RemoveCallLadderStorageChangeForStatement(Update);
				this.m_storage.RemoveCallLadderStorageChangeBlockList(Update);
			}
		}

		private void SetLdStorageCallback()
		{
			if (this.m_storage != null)
			{
				this.m_storage.SetCallLadderStorageChangeForStatement(Update);
				this.m_storage.SetCallLadderStorageChangeBlockList(Update);
			}
		}

		/// <summary>
		/// Called by both storage callbacks; any change other than kNone refreshes the list,
		/// rebuilding it only under the "all" filter.
		/// </summary>
		private void Update(ulong elementId, Id blockID, ModificationType type)
		{
			if (type != ModificationType.kNone)
			{
				this.UpDatestatemendList(this.IsUpdateDispStatementList());
			}
		}

		private void OnCloseButtonClick(object sender, EventArgs e)
		{
			base.Hide();
		}

		/// <summary>
		/// Cancels the close and hides the form, so the shared instance survives.
		/// </summary>
		private void OnFormCloseButtonClick(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			base.Hide();
		}

		private new void ShowMessage(string messageStr)
		{
			MessageBoxButtons buttons = MessageBoxButtons.OK;
			MessageBoxIcon icon = MessageBoxIcon.Asterisk;
			MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1;
			MessageBox.Show(messageStr, ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWDI_ID_NAME_MESSAGE_CAPTION), buttons, icon, defaultButton);
		}

		/// <summary>
		/// A POU connection, used only to refresh the title, is made only when a parent POU exists.
		/// The system-status connection is made once, while its slot is still 0, because
		/// RemoveEvent does not drop it.
		/// </summary>
		private void SetEvent()
		{
			try
			{
				ulong parentPouId = this.m_platformAdapter.GetParentPouId(this.m_ldBodyId);
				if (parentPouId != 0uL)
				{
					this.m_pouSlotId = this.m_platformAdapter.SetElementConnect(PouCallBack, parentPouId);
				}
			}
			catch
			{
			}
			this.m_pcparameterSlotId = this.m_platformAdapter.SetPCParameterConnect(PcParameterCallBack);
			if (this.m_systemStatusSlotId == 0uL)
			{
				this.m_systemStatusSlotId = this.m_platformAdapter.SetSystemStasusCallback(SystemStatusCallBack);
			}
		}

		private bool PcParameterCallBack(IElement e, SignalArgs args)
		{
			return this.UpDatestatemendList(this.IsUpdateDispStatementList());
		}

		/// <summary>
		/// On the window-close signal the dialog unbinds (body id 0) and hides.
		/// </summary>
		private bool SystemStatusCallBack(IElement e, SignalArgs args)
		{
			if (args != null && ((IDictionary<string, string>)args).ContainsKey("StartOfCloseWindowProcess"))
			{
				this.m_ldBodyId = 0uL;
				base.Hide();
			}
			return true;
		}

		private bool PouCallBack(IElement e, SignalArgs args)
		{
			bool result;
			try
			{
				this.SetWindowTitle();
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}

		private void RemoveEvent()
		{
			try
			{
				ulong parentPouId = this.m_platformAdapter.GetParentPouId(this.m_ldBodyId);
				if (parentPouId != 0uL)
				{
					this.m_platformAdapter.RemoveElementConnect(this.m_pouSlotId, parentPouId);
				}
				this.m_platformAdapter.RemovePCParameterConnect(this.m_pcparameterSlotId);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Walks every selected range row by row, adding the step and statement of each non-empty
		/// row through a resource format. Passing true to SetDataObject keeps the text on the
		/// clipboard after the application exits. Clipboard failures become a paste error code and
		/// any other failure a programming error; OnCurrentCellKeyDown shows them.
		/// </summary>
		private void Copy()
		{
			try
			{
				string text = string.Empty;
				foreach (GridRangeInfo current in this.m_allStatementViewGrid.Model.Selections)
				{
					int num = current.Top;
					while (num <= current.Bottom)
					{
						if (string.Empty != this.m_allStatementViewGrid[num, this.Col_Statement].Text)
						{
							string @string = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.LDWDI_ID_NAME_STATEMENT_COPY_CLIPBOARD);
							text += string.Format(@string, this.m_allStatementViewGrid[num, this.Col_Step].Text, this.m_allStatementViewGrid[num, this.Col_Statement].Text);
						}
						num++;
					}
				}
				if (!string.IsNullOrEmpty(text))
				{
					Clipboard.SetDataObject(text, true);
				}
			}
			catch (ExternalException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PASTETOCLIPBOARD_ERROR);
			}
			catch
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
		}

		/// <summary>
		/// Starts at row 1 so the header row is not selected.
		/// </summary>
		private void SelectAll()
		{
			GridRangeInfo range = GridRangeInfo.Rows(1, this.m_allStatementViewGrid.RowCount);
			this.m_allStatementViewGrid.Model.Selections.SelectRange(range, true);
		}

		/// <summary>
		/// The grid fills the client area minus 84 pixels of surrounding controls, and 140 more
		/// when the filter group is shown.
		/// </summary>
		private void OnFormSizeChange(object sender, EventArgs e)
		{
			if (!this.m_isShowConditions)
			{
				this.m_allStatementViewGrid.Height = base.ClientSize.Height - 84;
			}
			else
			{
				this.m_allStatementViewGrid.Height = base.ClientSize.Height - 84 - 140;
			}
			this.m_allStatementViewGrid.Width = base.ClientSize.Width - 16;
			this.ResizeRightColumn();
		}

		/// <summary>
		/// The last column takes the width the other columns leave: for example, a client width of
		/// 620 with columns 0 and 1 at 0 and 50 gives the statement column 570 minus the frame
		/// border width.
		/// </summary>
		private void ResizeRightColumn()
		{
			int num = 0;
			foreach (GridColWidth current in this.m_allStatementViewGrid.ColWidthEntries)
			{
				if (current.ColIndex != this.m_allStatementViewGrid.ColCount)
				{
					num += current.Width;
				}
			}
			this.m_allStatementViewGrid.ColWidthEntries[this.m_allStatementViewGrid.ColCount].Width = this.m_allStatementViewGrid.ClientSize.Width - num - SystemInformation.FixedFrameBorderSize.Width;
		}

		/// <summary>
		/// Builds the controls and their default layout. The four narrowing-combo items are added
		/// in the order the index constants expect, and KeyPreview is enabled so OnKeyDown can
		/// route keys.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_allStatementViewGrid = new GridControl();
			this.m_SearchText = new Label();
			this.m_searchComboBox = new ComboBox();
			this.m_CancelButton = new Button();
			this.m_searchUpButton = new Button();
			this.m_searchDownButton = new Button();
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AllStatementView));
			this.m_detailCondButton = new Button();
			this.m_detailCondImageList = new ImageList(this.components);
			this.m_filterCondGroup = new GroupBox();
			this.m_allRadioButton = new RadioButton();
			this.m_nopTmpRadioButton = new RadioButton();
			this.m_nopTmpText = new Label();
			this.m_nopTmpComboBox = new ComboBox();
			this.m_naviDispRadioButton = new RadioButton();
			((ISupportInitialize)this.m_allStatementViewGrid).BeginInit();
			base.SuspendLayout();
			this.m_allStatementViewGrid.Anchor = (AnchorStyles.Top | AnchorStyles.Left);
			this.m_allStatementViewGrid.AllowSelection = (GridSelectionFlags.Row | GridSelectionFlags.Cell | GridSelectionFlags.Multiple | GridSelectionFlags.Shift | GridSelectionFlags.AlphaBlend);
			this.m_allStatementViewGrid.ColCount = 2;
			this.m_allStatementViewGrid.ColWidthEntries.AddRange(new GridColWidth[]
			{
				new GridColWidth(0, 0),
				new GridColWidth(1, 50),
				new GridColWidth(2, 568)
			});
			this.m_allStatementViewGrid.EnterKeyBehavior = GridDirectionType.None;
			this.m_allStatementViewGrid.GridVisualStyles = GridVisualStyles.Office2007Silver;
			this.m_allStatementViewGrid.Location = new Point(12, 42);
			this.m_allStatementViewGrid.Margin = new Padding(0);
			this.m_allStatementViewGrid.Name = "m_allStatementViewGrid";
			this.m_allStatementViewGrid.SerializeCellsBehavior = GridSerializeCellsBehavior.SerializeAsRangeStylesIntoCode;
			this.m_allStatementViewGrid.Size = new Size(638, 153);
			this.m_allStatementViewGrid.SmartSizeBox = false;
			this.m_allStatementViewGrid.SmoothControlResize = false;
			this.m_allStatementViewGrid.TabIndex = 8;
			this.m_allStatementViewGrid.Text = "gridControl1";
			this.m_allStatementViewGrid.ThemesEnabled = true;
			this.m_allStatementViewGrid.UseRightToLeftCompatibleTextBox = true;
			this.m_allStatementViewGrid.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
			this.m_allStatementViewGrid.VScrollBehavior = GridScrollbarMode.Enabled;
			this.m_allStatementViewGrid.HScrollBehavior = GridScrollbarMode.Disabled;
			this.m_SearchText.AutoSize = true;
			this.m_SearchText.Location = new Point(5, 18);
			this.m_SearchText.Name = "m_SearchText";
			this.m_SearchText.Size = new Size(45, 12);
			this.m_SearchText.Text = "検索(&N)";
			this.m_searchComboBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_searchComboBox.FormattingEnabled = true;
			this.m_searchComboBox.Location = new Point(53, 15);
			this.m_searchComboBox.Name = "m_searchComboBox";
			this.m_searchComboBox.Size = new Size(301, 20);
			this.m_searchComboBox.TabIndex = 0;
			this.m_CancelButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.m_CancelButton.Location = new Point(550, 203);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new Size(75, 25);
			this.m_CancelButton.TabIndex = 9;
			this.m_CancelButton.Text = "閉じる";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			this.m_CancelButton.Click += this.OnCloseButtonClick;
			this.m_searchUpButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_searchUpButton.Location = new Point(356, 7);
			this.m_searchUpButton.Name = "m_searchUpButton";
			this.m_searchUpButton.Size = new Size(84, 35);
			this.m_searchUpButton.TabIndex = 1;
			this.m_searchUpButton.Text = "上検索(&U)";
			this.m_searchUpButton.UseVisualStyleBackColor = true;
			this.m_searchDownButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_searchDownButton.Location = new Point(441, 7);
			this.m_searchDownButton.Name = "m_searchDownButton";
			this.m_searchDownButton.Size = new Size(97, 35);
			this.m_searchDownButton.TabIndex = 2;
			this.m_searchDownButton.Text = "下検索(&D)";
			this.m_searchDownButton.UseVisualStyleBackColor = true;
			this.m_detailCondButton.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.m_detailCondButton.Location = new Point(539, 7);
			this.m_detailCondButton.ImageList = this.m_detailCondImageList;
			this.m_detailCondButton.Name = "m_detailCondButton";
			this.m_detailCondButton.Size = new Size(110, 35);
			this.m_detailCondButton.TabIndex = 3;
			this.m_detailCondButton.Text = "詳細条件(&L)";
			this.m_detailCondButton.TextAlign = ContentAlignment.MiddleCenter;
			this.m_detailCondButton.ImageAlign = ContentAlignment.MiddleRight;
			this.m_detailCondButton.ImageIndex = 0;
			this.m_detailCondButton.UseVisualStyleBackColor = true;
			this.m_detailCondButton.Click += this.OnCondtionButtonClick;
			this.m_detailCondImageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("m_detailCondImageList.ImageStream");
			this.m_detailCondImageList.TransparentColor = Color.Magenta;
			this.m_detailCondImageList.Images.SetKeyName(0, "Expand_large.bmp");
			this.m_detailCondImageList.Images.SetKeyName(1, "Collapse_large.bmp");
			this.m_filterCondGroup.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.m_filterCondGroup.Controls.Add(this.m_allRadioButton);
			this.m_filterCondGroup.Controls.Add(this.m_nopTmpRadioButton);
			this.m_filterCondGroup.Controls.Add(this.m_nopTmpText);
			this.m_filterCondGroup.Controls.Add(this.m_nopTmpComboBox);
			this.m_filterCondGroup.Controls.Add(this.m_naviDispRadioButton);
			this.m_filterCondGroup.Location = new Point(6, 50);
			this.m_filterCondGroup.Name = "m_filterCondGroup";
			this.m_filterCondGroup.Size = new Size(637, 117);
			this.m_filterCondGroup.TabStop = false;
			this.m_filterCondGroup.Text = "フィルタ条件";
			this.m_filterCondGroup.Visible = false;
			this.m_allRadioButton.AutoSize = true;
			this.m_allRadioButton.Location = new Point(6, 22);
			this.m_allRadioButton.Name = "m_allRadioButton";
			this.m_allRadioButton.Size = new Size(65, 12);
			this.m_allRadioButton.TabIndex = 4;
			this.m_allRadioButton.Text = "全てのステートメント(&A)";
			this.m_allRadioButton.Checked = true;
			this.m_allRadioButton.Click += this.OnFilterRadioButtonClick;
			this.m_nopTmpRadioButton.AutoSize = true;
			this.m_nopTmpRadioButton.Location = new Point(6, 44);
			this.m_nopTmpRadioButton.Name = "m_nopTmpRadioButton";
			this.m_nopTmpRadioButton.Size = new Size(65, 12);
			this.m_nopTmpRadioButton.TabIndex = 5;
			this.m_nopTmpRadioButton.Text = "回路一時変更時に自動挿入されたステートメント(&C)";
			this.m_nopTmpRadioButton.Click += this.OnFilterRadioButtonClick;
			this.m_nopTmpText.AutoSize = true;
			this.m_nopTmpText.Location = new Point(20, 68);
			this.m_nopTmpText.Name = "m_nopTmpText";
			this.m_nopTmpText.Size = new Size(100, 12);
			this.m_nopTmpText.Text = "絞り込み条件(&F)";
			this.m_nopTmpComboBox.AutoSize = true;
			this.m_nopTmpComboBox.Location = new Point(206, 66);
			this.m_nopTmpComboBox.Name = "m_nopTmpComboBox";
			this.m_nopTmpComboBox.Size = new Size(110, 12);
			this.m_nopTmpComboBox.TabIndex = 6;
			this.m_nopTmpComboBox.Items.Add("全て");
			this.m_nopTmpComboBox.Items.Add("開始位置");
			this.m_nopTmpComboBox.Items.Add("変更位置");
			this.m_nopTmpComboBox.Items.Add("終了位置");
			this.m_nopTmpComboBox.SelectedIndex = 0;
			this.m_nopTmpComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_nopTmpComboBox.SelectedIndexChanged += this.SelectNopTmpComboBox;
			this.m_naviDispRadioButton.AutoSize = true;
			this.m_naviDispRadioButton.Location = new Point(6, 88);
			this.m_naviDispRadioButton.Name = "m_naviDispRadioButton";
			this.m_naviDispRadioButton.Size = new Size(65, 12);
			this.m_naviDispRadioButton.TabIndex = 7;
			this.m_naviDispRadioButton.Text = "ナビゲーションウィンドウに表示するステートメント(&V)";
			this.m_naviDispRadioButton.Click += this.OnFilterRadioButtonClick;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.None;
			base.ClientSize = new Size(652, 237);
			base.Controls.Add(this.m_SearchText);
			base.Controls.Add(this.m_searchComboBox);
			base.Controls.Add(this.m_searchUpButton);
			base.Controls.Add(this.m_searchDownButton);
			base.FormClosing += this.OnFormCloseButtonClick;
			base.Controls.Add(this.m_detailCondButton);
			base.Controls.Add(this.m_filterCondGroup);
			base.Controls.Add(this.m_allStatementViewGrid);
			base.Controls.Add(this.m_CancelButton);
			base.FormBorderStyle = FormBorderStyle.Sizable;
			base.SizeGripStyle = SizeGripStyle.Show;
			this.Font = new Font("Tahoma", 8f, FontStyle.Regular, GraphicsUnit.Point, 128);
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "AllStatementView";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			this.Text = "AllStatementView";
			((ISupportInitialize)this.m_allStatementViewGrid).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
