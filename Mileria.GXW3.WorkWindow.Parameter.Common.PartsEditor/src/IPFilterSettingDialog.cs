/*
 * Edits an IPv4 packet filter setting: a target address range in two address boxes and a grid of
 * exclusion addresses, one address per data row. The constructor copies the limits from the item
 * info, loads the strings, builds the controls, colors and rows, then fills them from the setting
 * passed in. Every edit passes through m_szBackUpString: it is captured when editing starts,
 * replaced by normalized or previous text during validation, and written back to the cell or box
 * afterwards. OK runs the checks in a fixed order and writes the begin, end and compacted
 * exclusion list into the setting's lists only when all of them pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// NetE IPフィルタ設定ダイアログ。
	/// </summary>
	public class IPFilterSettingDialog : Form
	{
		#region member

		/// <summary>
		/// These string arrays are indexed by the constant classes at the end of the class
		/// (FormCapType, IPFilterSettingDialog_ColType, LabelType, ErrorValue), and the constructor
		/// sizes each one by that class's Max member.
		/// </summary>
		private string[] m_szArrayFormCap;      // 表示文言(ウィンドウ見出し)
		private string[] m_szArrayGridHeder;    // 表示文言(フックス行ヘッダ)
		private string[] m_szArrayGridItem;     // 表示文言(フックス列ヘッダ)
		private string[] m_szArrayLabel;        // 表示文言(ラベル)
		private string[] m_szArrayMsg;          // エラーメッセージ
		/// <summary>
		/// Shared by the grid edit handlers and both address boxes. It holds the text to write back
		/// after a grid edit, or to restore after a failed box validation. Whichever of StartEdit
		/// or Enter ran last decides its content.
		/// </summary>
		private string m_szBackUpString;        // Backup文字列

		/// <summary>
		/// Filled by InitialCellStyle and read by SetCellStyleObject and SetMaskedTextBoxColor. It
		/// must exist before BuildForm runs, because BuildForm colors the address boxes.
		/// </summary>
		private Dictionary<CellType, CellStyleDef> m_CellStyleDef; // Cell色定義
		
		/// <summary>
		/// Assigned as the editor of every FilterIp cell style in BuildFlexGridRow.
		/// FlexGrid_StartEdit then gives the cell being edited a fresh editor of its own.
		/// </summary>
		private IPAddressControl m_IPAddressControl; // グリッド展開用コントロール

		/// <summary>
		/// A value of 0 selects hexadecimal and any other value selects decimal. m_baseNumber holds
		/// the result, and Parse and IpConvertString use it for both parsing and display.
		/// </summary>
		private char m_CardinalNumber;          // 基数
		/// <summary>
		/// Inclusive bounds for every typed address, checked in CheckIpInput. CheckBeginEndCompare
		/// also uses the maximum.
		/// </summary>
		private uint m_IpRangeMin;              // IP帯域MIN(BigEndian制)
		private uint m_IpRangeMax;              // IP帯域MAX(BigEndian制)
		/// <summary>
		/// One more than the exclusion count because grid row 0 is the heading row. Data rows run
		/// from 1 to m_RowMaxCount-1. Example: an exclusion maximum of 16 gives 17 grid rows, 16 of
		/// them editable.
		/// </summary>
		private uint m_RowMaxCount;             // 最大表示行数
		/// <summary>
		/// Read by InitialData to fill the form. OK_Click writes into its lists only after
		/// CheckEditValue passes.
		/// </summary>
		private ST_PARAM_IPFILTER_SETTING m_stSettingInfoList;  // 編集定義情報
		private BaseNumber m_baseNumber;       // 基数

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelFlexGridErea;
		private System.Windows.Forms.Panel BottomPanel;
		private System.Windows.Forms.Button OK;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Panel TargetIpPanel;
		private System.Windows.Forms.Label labelTargetIp;
		private System.Windows.Forms.Label labelHyphen;
		private IPAddressControl textBeginIp;
		private IPAddressControl textEndIp;
		private C1FlexGridEx FlexGrid;

		#endregion

		#region public 関数

		/// <summary>
		/// NetE IPフィルタ設定ダイアログを生成する。
		/// </summary>
		/// <param name="stSettingInfoList">編集定義情報</param>
		/// <param name="itemInfo">各パラメータ固有情報</param>
		/// <returns>IPフィルタ設定ダイアログクラスのインスタンス</returns>
		public IPFilterSettingDialog(ST_PARAM_IPFILTER_SETTING stSettingInfoList, NetEIPFilterItemInfo itemInfo)
		{
			m_stSettingInfoList = stSettingInfoList;

			m_CardinalNumber = itemInfo.CardinalNumber;
			m_IpRangeMin = itemInfo.IpAddressMin;
			m_IpRangeMax = itemInfo.IpAddressMax;
			m_RowMaxCount = itemInfo.IPFilterExclusionSettingMaxNum+1;
			// The same rule is repeated in FlexGrid_StartEdit: a CardinalNumber of 0 means
			// hexadecimal, any other value means decimal.
			m_baseNumber = (itemInfo.CardinalNumber == 0) ? BaseNumber.Hex : BaseNumber.Dec;
			m_IPAddressControl = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
			m_szArrayFormCap = new string[FormCapType.Max];
			m_szArrayGridHeder = new string[IPFilterSettingDialog_ColType.Max];
			m_szArrayGridItem = new string[m_RowMaxCount];
			m_szArrayLabel = new string[LabelType.Max];
			m_szArrayMsg = new string[(int)ErrorValue.Max];
			m_szBackUpString = string.Empty;

			// The order matters. InitializeResource fills the arrays that BuildForm reads through
			// InitialString. InitializeComponent builds the address boxes with m_baseNumber, so
			// that value must be set above. InitialCellStyle must run before BuildForm, because
			// SetMaskedTextBoxColor looks up the dictionary it creates.
			InitializeResource();
			InitializeComponent();
			InitialCellStyle();
			BuildForm();
		}

		#endregion

		#region private 関数

		/// <summary>
		/// Cellの表示色を初期化する。
		/// </summary>
		private void InitialCellStyle()
		{
			// Cell色設定
			m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
				{
					{CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)},
					{CellType.Default, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)},
					{CellType.Mask, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)},
					{CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)},
					{CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total)},
				};
		}

		/// <summary>
		/// 画面表示に使用する文字リソースを取得する。
		/// </summary>
		private void InitializeResource()
		{
			// タイトル表示文言
			m_szArrayFormCap[FormCapType.Title] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_IPFILTER_TITLE);                             // パケットフィルタ(IPアドレス(v4))
			m_szArrayFormCap[FormCapType.Ok] = StringResource.Instance.GetString((GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);                      // OK
			m_szArrayFormCap[FormCapType.Cancel] = StringResource.Instance.GetString((GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);              // キャンセル
			m_szArrayFormCap[FormCapType.AppTitle] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_APP_TITLE_MESSAGE);

      // グリッド見出し
			m_szArrayGridHeder[IPFilterSettingDialog_ColType.No] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_IPFILTER_COLUMN_NO);  // No.
			m_szArrayGridHeder[IPFilterSettingDialog_ColType.FilterIp] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_IPFILTER_COLUMN_FILTERIP); // ふるIPアドレス(v4)

			// ラベル表示文言
			m_szArrayLabel[LabelType.TargetIp] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_IPFILTER_LABEL_TARGETIP);     // 対象IPアドレス(v4)
			m_szArrayLabel[LabelType.Hyphen] = "~";

			// エラーメッセージ表示文言
			m_szArrayMsg[(int)ErrorValue.RangeOverVal] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_OUTRANGE_ERROR);          // 1～65535の範囲で入力してください。
			// This kind uses the same string ID as RangeOverVal. It is the only kind that
			// DispErrMsg passes through string.Format, with the begin and end addresses as
			// arguments.
			m_szArrayMsg[(int)ErrorValue.RangeOverValEx] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_OUTRANGE_ERROR);        // 1～65535の10進数の範囲で入力してください。
			m_szArrayMsg[(int)ErrorValue.Duplication] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_POINT_OVERLAP_ERROR);   // 該当項目は、既に入力されています。
			m_szArrayMsg[(int)ErrorValue.ParamOver] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_APPROPRIATE_VALUE_ERROR);       // 対象IPアドレスの指定が不正です。
			m_szArrayMsg[(int)ErrorValue.ParamUnder] = StringResource.Instance.GetString(GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_APPROPRIATE_RANGE_ERROR);   // 対象IPアドレスの値が正しくありません。
		}

		/// <summary>
		/// 画面表示に使用する文字データを初期化する。
		/// </summary>
		private void InitialString()
		{
			// フォーム初期化
			this.Text = m_szArrayFormCap[FormCapType.Title];
			OK.Text = m_szArrayFormCap[FormCapType.Ok];
			Cancel.Text = m_szArrayFormCap[FormCapType.Cancel];

			// タイトル文言
			FlexGrid[0, 0] = m_szArrayGridHeder[IPFilterSettingDialog_ColType.No];
			// After BuildForm, row 0 is the only fixed row, so these two cells are the column
			// headings.
			FlexGrid[0, 1] = m_szArrayGridHeder[IPFilterSettingDialog_ColType.FilterIp];

			// ラベル文言
			labelTargetIp.Text = m_szArrayLabel[LabelType.TargetIp];
			labelHyphen.Text = m_szArrayLabel[LabelType.Hyphen];
		}

		/// <summary>
		/// 受け取ったデータで初期展開する。
		/// </summary>
		private void InitialData()
		{
			// One instance is reused for every row and for both boxes. All four octets are
			// overwritten each time, so no value carries over between rows.
			IPAddress ip = new IPAddress();

			// 実行制限 IPアドレス
			for (int i = 1; i < m_RowMaxCount; i++)
			{
				// Grid row i shows slot i-1 of ExcludeIPAddress, so that collection must hold at
				// least m_RowMaxCount-1 entries of four octets each.
				FlexGrid[i, 0] = (i).ToString();
				ip.Octet1 = m_stSettingInfoList.ExcludeIPAddress[RowToIndex(i)][(int)IPAddress.IPAddressOctet.FirstOctet];
				ip.Octet2 = m_stSettingInfoList.ExcludeIPAddress[RowToIndex(i)][(int)IPAddress.IPAddressOctet.SecondOctet];
				ip.Octet3 = m_stSettingInfoList.ExcludeIPAddress[RowToIndex(i)][(int)IPAddress.IPAddressOctet.ThirdOctet];
				ip.Octet4 = m_stSettingInfoList.ExcludeIPAddress[RowToIndex(i)][(int)IPAddress.IPAddressOctet.FourthOctet];
				// An all-zero address is shown as the empty placeholder. Grid cells use unpadded
				// text, while the two address boxes below use padded text.
				FlexGrid[i, 1] = IpConvertString(ip);
			}

			// 対象 IPアドレス(Begin)
			ip.Octet1 = m_stSettingInfoList.StartIPAddress[0];
			ip.Octet2 = m_stSettingInfoList.StartIPAddress[1];
			ip.Octet3 = m_stSettingInfoList.StartIPAddress[2];
			ip.Octet4 = m_stSettingInfoList.StartIPAddress[3];
			textBeginIp.Text = IpConvertString(ip, true);

			// 対象 IPアドレス(End)
			ip.Octet1 = m_stSettingInfoList.EndIPAddress[0];
			ip.Octet2 = m_stSettingInfoList.EndIPAddress[1];
			ip.Octet3 = m_stSettingInfoList.EndIPAddress[2];
			ip.Octet4 = m_stSettingInfoList.EndIPAddress[3];
			textEndIp.Text = IpConvertString(ip, true);
		}

		#region イベント登録処理
		/// <summary>
		/// Cell編集開始時のイベント
		/// </summary>
		private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// The null check also protects the ToString call at the end of this handler. Fixed
			// cells are those in row 0 or column 0.
			if ((null == FlexGrid[e.Row, e.Col]) || (IsFixedCell(e.Row, e.Col)))
			{
				return;
			}

			if (IPFilterSettingDialog_ColType.FilterIp == e.Col)
			{
				// IPInputControler
				BaseNumber baseNumber = (m_CardinalNumber == 0) ? BaseNumber.Hex : BaseNumber.Dec;
				CellStyle cellStyle = FlexGrid.GetCellStyle(e.Row, e.Col);
				// Every edit of an address cell gets a new editor built with the dialog's base,
				// replacing the shared one set up in BuildFlexGridRow.
				cellStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, baseNumber);
				FlexGrid.SetCellStyle(e.Row, e.Col, cellStyle);
			}

			if (FlexGrid.Editor != null)
			{
				// An empty context menu stops the right-click menu from appearing on the active
				// editor.
				FlexGrid.Editor.ContextMenu = new ContextMenu();
			}

			// The text before editing is kept so that a rejected value can be put back by the
			// write-back in FlexGrid_AfterEdit.
			m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();
		}

		/// <summary>
		/// Cell編集終了時のイベント
		/// </summary>
		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			// Both LeaveEdit and AfterEdit write m_szBackUpString into the cell. The cell
			// therefore ends up with the normalized new text, the placeholder, or the text from
			// before the edit.
			FlexGrid_AfterEdit(sender, e);
		}

		/// <summary>
		/// Cell編集終了時のイベント。
		/// </summary>
		private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			// No validation runs and no message box appears while the form is not visible.
			if (!this.Visible)
			{
				return;
			}

			// Fixedセルの場合は編集できない。
			if ((null == FlexGrid[e.Row, e.Col]) || (IsFixedCell(e.Row, e.Col)))
			{
				// For a fixed or null cell, the editor text itself becomes the value that is
				// written back.
				m_szBackUpString = FlexGrid.Editor.Text;
				return;
			}

			string strValue = FlexGrid.Editor.Text;
			if (!IPAddress.EmptyParse(strValue, 1u))
			{
				IPAddress ip = Parse(strValue);

				// 必要に応じて入力AdressがMin or Maxを補正する
				if (CheckIpInput(ip))
				{
					// An accepted value is stored in unpadded form, the same form InitialData uses
					// for grid cells.
					m_szBackUpString = IpConvertString(ip);
				}
				else
				{
					// '0.0.0.0'の場合もここにくる。
					DispErrMsg((int)ErrorValue.RangeOverVal);
					// On rejection m_szBackUpString still holds the text captured in
					// FlexGrid_StartEdit, so the write-back restores the previous value.
					// FinishEditing(true) then discards the editor.
					e.Cancel = true;
					FlexGrid.FinishEditing(true);
				}
			}
			else
			{
				//各項目が空欄の場合は初期化
				m_szBackUpString = IPAddressControl.EmptyIPAddress;
			}

			// 変更フラグ初期化
			SetCellStyle(e.Row, IPFilterSettingDialog_ColType.FilterIp, (ushort)CellType.Normal);
		}

		/// <summary>
		/// Cell編集後のイベント。
		/// </summary>
		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Overwrites the cell with whatever validation left in m_szBackUpString, so the cell
			// never keeps the raw editor text.
			FlexGrid[e.Row, e.Col] = m_szBackUpString;
		}

		/// <summary>
		/// カレントセルが変化前のイベント
		/// </summary>
		private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
		{
			int iFixID = 0;

			// 固定列・固定行
			if (iFixID < e.OldRange.TopRow)
			{
				// Clears the bold italic row marker from the row being left. Row 0, the heading
				// row, is never touched.
				FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
			}
		}

		/// <summary>
		/// カレントセルが変化後のイベント
		/// </summary>
		private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
		{
			int iFixID = 0;

			// 固定列・固定行
			if (iFixID < e.OldRange.TopRow)
			{
				// Marks the row number cell of the newly selected top row in bold italic, in the
				// same way BuildForm marks the first row.
				FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, (FontStyle.Bold | FontStyle.Italic));
			}
		}

		#endregion

		#region 画面独自イベント
		/// <summary>
		/// FlexGridでのキーイベント
		/// </summary>
		private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyCode)
			{
				CellRange cellRange = FlexGrid.Selection;
				// The loop runs over data rows only, so a selection that includes the heading row
				// clears data rows alone. Example: a selection of rows 0 to 3 clears rows 1, 2 and
				// 3.
				for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
				{
					if ((iRow >= cellRange.r1) && (iRow <= cellRange.r2))
					{
						SetDefaultValue(iRow);
					}
				}
			}
		}
		#endregion

		#region 画面コントロールイベント
		/// <summary>
		/// Validation前のEnterイベント
		/// </summary>
		private void IPBeginEnd_Enter(object sender, EventArgs e)
		{
			IPAddressControl textObject = sender as IPAddressControl;
			// Saves the box text on entry so that IPBeginEnd_Validating can restore it if the new
			// value is rejected.
			m_szBackUpString = textObject.Text;
		}

		/// <summary>
		/// Validationイベント
		/// </summary>
		private void IPBeginEnd_Validating(object sender, CancelEventArgs e)
		{
			IPAddressControl textObject = sender as IPAddressControl;
			string strValue = textObject.Text;
			// Text that counts as empty is left as it is. The empty-box case is reported later,
			// when OK is pressed, by IsTargetIpEmpty.
			if (!IPAddress.EmptyParse(strValue, 1u))
			{
				IPAddress ip = Parse(strValue);

				if (!CheckIpInput(ip))
				{
					// A rejected value is replaced by the text saved on entry, which is then shown
					// padded.
					ip = Parse(m_szBackUpString);
					DispErrMsg((int)ErrorValue.RangeOverVal);
					// Cancelling the validation keeps the focus in this box.
					e.Cancel = true;
				}

				strValue = IpConvertString(ip, true);
			}

			textObject.Text = strValue;
			// Resets the Error colors that OK-time checks may have set on this box.
			SetMaskedTextBoxColor(textObject, CellType.Normal);
		}

		/// <summary>
		/// Enter・ESCキー入力時のイベント
		/// </summary>
		private void IPBeginEnd_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter・ESCキー入力
			if ((Keys.Enter == (Keys)e.KeyChar) ||
				(Keys.Escape == (Keys)e.KeyChar))
			{
				// Enterキー：次のコントロールへ移動
				if (Keys.Enter == (Keys)e.KeyChar)
				{
					// Moving focus this way raises Validating on the box, just as leaving it with
					// Tab does.
					this.ProcessTabKey(true);
				}

				// Enter・ESCキー入力でキーを無効化
				e.Handled = true;
			}
		}
		#endregion

		#endregion

		#region 画面構築

		/// <summary>
		/// 各フォームコントロールの初期化を行います。
		/// </summary>
		private void BuildForm()
		{
			// 右クリックメニュー無効
			this.ContextMenu = new ContextMenu();
			// Empty context menus disable right-click on the form and on the grid.
			FlexGrid.ContextMenu = new ContextMenu();

			// グリッドセル 行数・列数初期化
			FlexGrid.Rows.Count = 1;                                    // 見出し行初期化
			// These settings replace the two fixed rows set up in InitializeComponent with a
			// single heading row. The data rows are added below.
			FlexGrid.Rows.Fixed = 1;
			FlexGrid.Cols.Count = IPFilterSettingDialog_ColType.Max;    // フィックス列初期化
			FlexGrid.Cols.Fixed = 1;

			// グリッドセル スタイル初期化
			FlexGrid.Rows[0].TextAlign = TextAlignEnum.CenterTop;
			FlexGrid.Rows[0].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

			// Adds m_RowMaxCount-1 data rows and gives each row's fixed number cell control colors
			// with horizontal borders.
			for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
			{
				Row row = FlexGrid.AddItem(string.Empty);
				row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
				row.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
				row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
				// Gives each cell of the new row its own style, so later color changes affect only
				// that cell.
				BuildFlexGridRow(iRow);
			}

			// 対象IpAddress Ctrl
			textBeginIp.ShortcutsEnabled = false;
			// Disabling shortcuts turns off the box's built-in editing shortcuts, such as copy and
			// paste keys.
			textEndIp.ShortcutsEnabled = false;

			// Depends on m_CellStyleDef, which the constructor creates before calling BuildForm.
			SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
			SetMaskedTextBoxColor(textEndIp, CellType.Normal);

			// データ初期化
			InitialString();
			// Must run after the rows have been added, because it writes into every data row.
			InitialData();

			FlexGrid.Cols[IPFilterSettingDialog_ColType.No].AllowEditing = false;
			// The number column is auto-sized here, after InitialData has filled in the row
			// numbers it measures.
			FlexGrid.AutoSizeCol(IPFilterSettingDialog_ColType.No);

			// Selects the first data cell and marks its row number directly, in the same way
			// FlexGrid_AfterSelChange does for later moves.
			FlexGrid.Select(FixType.Row, FixType.Col);
			FlexGrid.Rows[FixType.Row].StyleFixedNew.Font = new Font(Control.DefaultFont, (FontStyle.Bold | FontStyle.Italic));
		}

		/// <summary>
		/// 指定行の各セルの書式を初期化する
		/// </summary>
		private void BuildFlexGridRow(int iRow)
		{
			for (int iCol = 0; iCol < IPFilterSettingDialog_ColType.Max; iCol++)
			{
				// A new style is added for each cell rather than shared, so SetCellStyle can
				// recolor one cell without affecting the others.
				CellStyle cellStyle = FlexGrid.Styles.Add(string.Empty);	// 書式設定
				switch (iCol)
				{
				case IPFilterSettingDialog_ColType.No:
					cellStyle.DataType = typeof(System.String);
					cellStyle.TextAlign = TextAlignEnum.CenterCenter;
					cellStyle.BackColor = ColorDefine.BackColor_Control;
					cellStyle.Border.Color = ColorDefine.BackColor_Control;
					break;
        case IPFilterSettingDialog_ColType.FilterIp:
					cellStyle.TextAlign = TextAlignEnum.LeftCenter;
					cellStyle.BackColor = ColorDefine.BackColor_Default;
					cellStyle.Border.Color = ColorDefine.BackColor_Control;
					// Every address cell starts out with the shared editor; FlexGrid_StartEdit
					// replaces it when that cell is edited.
					cellStyle.Editor = m_IPAddressControl;
					break;
				}

				FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
			}
		}

		#endregion

		#region 画面汎用処理

		/// <summary>
		/// Cellの表示色を更新する
		/// </summary>
		/// <param name="iRow">更新する行位置</param>
		/// <param name="iCol">更新する列位置</param>
		/// <param name="wCellType">更新するセルタイプ(入力可能、不可能、エラー、合計)</param>
		private void SetCellStyle(int iRow, int iCol, ushort wCellType)
		{
			CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
			// A cell that has no style is left unchanged.
			if ((null == cellStyle))
			{
				return;
			}

			// wCellType is cast back to CellType. A value that is not in m_CellStyleDef leaves the
			// colors as they are.
			SetCellStyleObject((CellType)wCellType, ref cellStyle);

			FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
		}

		/// <summary>
		/// CellStyleのオブジェクトを更新する
		/// </summary>
		private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
		{
			CellStyleDef styleDef;
			// Only the fore and back colors change. Alignment, editor and borders set in
			// BuildFlexGridRow are kept.
			if (m_CellStyleDef.TryGetValue(cellType, out styleDef))
			{
				cellStyle.ForeColor = styleDef.ForeColor;
				cellStyle.BackColor = styleDef.BackColor;
			}
		}

		/// <summary>
		/// TextBoxの表示色を更新する。
		/// </summary>
		/// <param name="textBoxObject">更新対象先</param>
		/// <param name="cellType">更新するセルタイプ</param>
		private void SetMaskedTextBoxColor(IPAddressControl textBoxObject, CellType cellType)
		{
			CellStyleDef styleDef;
			if (m_CellStyleDef.TryGetValue(cellType, out styleDef))
			{
				textBoxObject.ForeColor = styleDef.ForeColor;
				textBoxObject.BackColor = styleDef.BackColor;
			}
		}

		/// <summary>
		/// 指定Cellが固定Cellかを返却する
		/// </summary>
		/// <param name="iRow">行位置</param>
		/// <param name="iCol">列位置</param>
		/// <returns>指定Cellが固定Cellか否か</returns>
		private bool IsFixedCell(int iRow, int iCol)
		{
			// Example with one fixed row and one fixed column: cells (0,1) and (3,0) are fixed,
			// while cell (1,1) is editable.
			return (iCol < FlexGrid.Cols.Fixed) || (iRow < FlexGrid.Rows.Fixed);
		}

		/// <summary>
		/// Cellに初期値をセットする。
		/// </summary>
		/// <param name="iRow">セットする行位置</param>
		private void SetDefaultValue(int iRow)
		{
			// 見出し行が指定された場合
			if (iRow == 0)
			{
				// Row 0 holds the column headings and must never be cleared.
				return;
			}

			FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp] = IPAddressControl.EmptyIPAddress;
			// A cleared cell keeps the Default colors until its next validated edit resets it to
			// Normal.
			SetCellStyle(iRow, IPFilterSettingDialog_ColType.FilterIp, (ushort)CellType.Default);
		}

		/// <summary>
		/// エラーヵ所存在時にエラーメッセージを表示します。
		/// </summary>
		/// <param name="errCode">エラーコード</param>
		/// <param name="szArg1">文字列１</param>
		/// <param name="szArg2">文字列２</param>
		private void DispErrMsg(uint errCode, string szArg1 = "", string szArg2 = "")
		{
			// errCode must be below ErrorValue.Max, because it indexes m_szArrayMsg directly.
			string szMessage = m_szArrayMsg[(int)errCode];
			switch ((ErrorValue)errCode)
			{
			case ErrorValue.RangeOverValEx:
				// The two arguments fill the message's placeholders; CheckTargetIpRange passes the
				// begin and end addresses.
				szMessage = string.Format(CultureInfo.CurrentCulture, szMessage, szArg1, szArg2);
				break;
			case ErrorValue.RangeOverVal:
			case ErrorValue.Duplication:
			case ErrorValue.ParamOver:
			case ErrorValue.ParamUnder:
				// These kinds are shown as loaded, and any arguments passed in are ignored.
				break;
			default:
				// Succeed, and any other code not listed, ends up with an empty message, so no box
				// is shown.
				szMessage = string.Empty;
				break;
			}

			if (!string.IsNullOrEmpty(szMessage))
			{
				// Modal warning titled with the application caption. The caller sets the focus and
				// error color after the box closes.
				MessageBox.Show(
						szMessage,
						m_szArrayFormCap[FormCapType.AppTitle],
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
			}
		}

		/// <summary>
		/// IPアドレスを受取りリストに登録する。
		/// </summary>
		/// <param name="ip">IPアドレス</param>
		/// <param name="ipArea">IPエリア</param>
		private void EntryIPAdress(Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress ip, ref List<ushort> ipArea)
		{
			// The list needs at least four elements, indexed by octet position. The values are
			// written in place into the list object the setting holds.
			ipArea[(int)Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.IPAddressOctet.FirstOctet] = (UInt16)ip.Octet1;
			ipArea[(int)Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.IPAddressOctet.SecondOctet] = (UInt16)ip.Octet2;
			ipArea[(int)Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.IPAddressOctet.ThirdOctet] = (UInt16)ip.Octet3;
			ipArea[(int)Mileria.GXW3.WorkWindow.Parameter.Common.IPAddress.IPAddressOctet.FourthOctet] = (UInt16)ip.Octet4;
		}

		/// <summary>
		/// FlexGridから除外IPアドレスを取得し更新情報の格納先へと格納する
		/// </summary>
		private void EntryExcludeIPAdress()
		{
			// 実行制限 IPアドレスをグリッドから更新情報格納先へ格納
			IPAddress ip = new IPAddress();
			List<ushort> tmpExcludeIp;
			string IpText = string.Empty;
			int ipIndex = 0;  // 格納先のindex

			// Non-empty rows are packed to the front. Example with four rows: row 1 empty, row 2 =
			// A, row 3 empty, row 4 = B gives slot 0 = A, slot 1 = B, and slots 2 and 3 set to
			// zeros by the loop below.
			for (int i = 1; i < m_RowMaxCount; i++)
			{
				IpText = FlexGrid[i, IPFilterSettingDialog_ColType.FilterIp].ToString();
				if (!IPAddress.EmptyParse(IpText, 1u))
				{
					// 空行ではない場合のみ格納
					// 更新情報格納先データリストを取得
					ip = Parse(IpText);
					// ipIndex counts only stored addresses, so it is never larger than the row
					// index minus one.
					tmpExcludeIp = m_stSettingInfoList.ExcludeIPAddress[ipIndex];
					// 空欄以外なら更新情報格納先リストを更新
					EntryIPAdress(ip, ref tmpExcludeIp);
					ipIndex++;
				}
			}

			// 取得したリストを初期化して残りの行のリストも初期化しておく
			ClearIPAddress(ref ip);
			// Fills the slots from the first unused one up to m_RowMaxCount-2, so every slot that
			// InitialData reads gets rewritten.
			for (; ipIndex < m_RowMaxCount - 1; ipIndex++)
			{
				// 更新情報格納先データリストを取得
				tmpExcludeIp = m_stSettingInfoList.ExcludeIPAddress[ipIndex];
				// 空欄（初期化データ）で更新情報格納先リストを更新
				EntryIPAdress(ip, ref tmpExcludeIp);
			}
		}

		/// <summary>
		/// Grid Rowから Index変換を行う。
		/// </summary>
		/// <param name="iRow">Row値</param>
		/// <returns>変換値</returns>
		private int RowToIndex(int iRow)
		{
			// Row 1 maps to slot 0, because row 0 is the heading row.
			return iRow - 1;
		}

		/// <summary>
		/// IPAddressをStringへ変換する
		/// </summary>
		/// <param name="ip">変換元IPAddress</param>
		/// <param name="isPad">パーツを0パディングするか</param>
		string IpConvertString(IPAddress ip, bool isPad = false)
		{
			string retString;

			// An all-zero address is shown as the placeholder, not as digits, so it reads the same
			// as an empty cell.
			if (IsEmptyIPAddress(ip))
			{
				retString = IPAddressControl.EmptyIPAddress;
			}
			else
			{
				retString = ip.ToString(m_baseNumber, isPad);
			}

			return retString;
		}

		/// <summary>
		/// 文字列をIPAddressへ変換する
		/// </summary>
		/// <param name="szIpString">変換元文字列</param>
		IPAddress Parse(string szIpString)
		{
			// Parses in the dialog's base, which is the same base used for display, so displayed
			// text parses back to the same address.
			return IPAddress.Parse(szIpString,
					m_baseNumber
				);
		}

		/// <summary>
		/// IPAddressを初期化する
		/// </summary>
		/// <param name="ip">空欄を保持する変数</param>
		void ClearIPAddress(ref IPAddress ip)
		{
			// Sets every octet to zero, the state that IsEmptyIPAddress treats as empty.
			ip.Octet1 = 0;
			ip.Octet2 = 0;
			ip.Octet3 = 0;
			ip.Octet4 = 0;
		}

		/// <summary>
		/// IPアドレス空欄かの判定
		/// </summary>
		/// <param name="ip">変換元IPAddress</param>
		/// <returns>空欄チェック結果リスト</returns>
		bool IsEmptyIPAddress(IPAddress ip)
		{
			bool isEmpty = false;

			// True only when every octet is zero or less; for any nonzero octet the result is
			// false.
			if (0 >= ip.Octet1
				&& 0 >= ip.Octet2
				&& 0 >= ip.Octet3
				&& 0 >= ip.Octet4)
			{
				isEmpty = true;
			}

			return isEmpty;
		}

		/// <summary>
		/// IP入力値が入力許可範囲内かをチェックする。
		/// </summary>
		/// <param name="ip">チェック対象のIPアドレス</param>
		private bool CheckIpInput(IPAddress ip)
		{
			// Accepts the address only when CheckOctetValue passes and it lies between
			// m_IpRangeMin and m_IpRangeMax inclusive. Only a result of -1 against the minimum or
			// 1 against the maximum rejects it, so an address equal to either bound is accepted.
			bool isInput = false;

			// 正常な数値かチェック
			if (ip.CheckOctetValue())
			{
				// 入力可能範囲内かチェック
				if ((-1 != ip.Compare(m_IpRangeMin)) &&
					(1 != ip.Compare(m_IpRangeMax)))
				{
					isInput = true;
				}
			}

			return isInput;
		}
		#endregion

		#region ボタンイベント

		/// <summary>
		/// FlexGridデータチェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckEditValue()
		{
			// 対象IPアドレス空白チェック
			if (IsTargetIpEmpty())
			{
				// The checks run in this order and stop at the first failure. The later checks
				// parse the box text, so empty boxes are caught first. The range check uses begin
				// and end, so their order is verified before it.
				return false;
			}

			// 対象IPアドレス大小チェック
			if (!CheckBeginEndCompare())
			{
				return false;
			}

			// IPアドレス重複チェック
			if (!CheckIpDuplication())
			{
				return false;
			}

			// IPアドレス監視範囲チェック
			if (!CheckTargetIpRange())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 対象IPアドレス空白チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool IsTargetIpEmpty()
		{
			// Unlike the other checks, this returns true when the check fails.
			IPAddressControl textObject = null;
			bool isEmpty = false;

			if (IPAddress.EmptyParse(textBeginIp.Text, 1u))
			{
				// Beginが空欄
				textObject = textBeginIp;
				// Begin is checked first, so when both boxes are empty only the begin box is
				// marked and focused.
				isEmpty = true;
			}
			else if (IPAddress.EmptyParse(textEndIp.Text, 1u))
			{
				// Endが空欄
				textObject = textEndIp;
				isEmpty = true;
			}
			else
			{
				isEmpty = false;
			}

			if (isEmpty)
			{
				DispErrMsg((int)ErrorValue.RangeOverVal);
				// After the message, the focus goes to the empty box and its Error color stays
				// until that box is validated again.
				textObject.Focus();
				textObject.Select();
				SetMaskedTextBoxColor(textObject, CellType.Error);
			}

			return isEmpty;
		}

		/// <summary>
		/// 対象IPアドレス大小チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckBeginEndCompare()
		{
			IPAddress targetStartIpAddr = Parse(textBeginIp.Text);
			// The end entered must be strictly greater than begin, and the box values are limited
			// to m_IpRangeMax. A begin equal to that maximum could never pass, so it is rejected
			// here with its own message.
			IPAddress targetEndIpAddr = new IPAddress(IPAddress.TypeNomal, m_IpRangeMax);
			if (targetStartIpAddr.Compare(targetEndIpAddr) == 0)
			{
				// 値が同じ場合、エラーにする
				DispErrMsg((int)ErrorValue.ParamOver,
					IpConvertString(targetEndIpAddr).Replace(" ", string.Empty),
					string.Empty);
				textBeginIp.Focus();
				textBeginIp.Select();
				SetMaskedTextBoxColor(textBeginIp, CellType.Error);
				return false;
			}

			targetEndIpAddr = Parse(textEndIp.Text);

			if (-1 != targetStartIpAddr.Compare(targetEndIpAddr))
			{
				// 起点IPアドレスより終点IPアドレスが小さい場合、エラーにする
				DispErrMsg((int)ErrorValue.ParamUnder,
					IpConvertString(targetStartIpAddr).Replace(" ", string.Empty),
					string.Empty);
				textEndIp.Focus();
				textEndIp.Select();
				SetMaskedTextBoxColor(textEndIp, CellType.Error);
				return false;
			}

			return true;
		}

		/// <summary>
		/// 実行停止IPアドレス群の重複チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckIpDuplication()
		{
			// True means that no duplicate was found.
			bool isDuplication = true;
			int errorRow = 0;
			string errorText = string.Empty;
			IPAddress ipAddress1;
			IPAddress ipAddress2;

			// IPアドレス重複チェック
			for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
			{
				if (IPAddress.EmptyParse(FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp].ToString(), 1u))
				{
					continue;
				}
				// Each non-empty row is compared with every row below it, so each pair of rows is
				// checked once.
				ipAddress1 = Parse(FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp].ToString());

				// 設定されている全ブラウザのIPアドレスを比較
				for (int iRowCheck = 1; iRowCheck < m_RowMaxCount; iRowCheck++)
				{
					// 比較先IPアドレスが自分より大きな番号か確認
					if (iRow >= iRowCheck)
					{
						// 自分以下のIP比較先の場合、比較をスキップする
						continue;
					}

					// IPアドレスが空の場合、比較をスキップする
					if (IPAddress.EmptyParse(FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp].ToString(), 1u))
					{
						continue;
					}

					ipAddress2 = Parse(FlexGrid[iRowCheck, IPFilterSettingDialog_ColType.FilterIp].ToString());
					// Only the lower row of each equal pair is marked. Example: rows 2, 5 and 7
					// holding the same address make pairs (2,5), (2,7) and (5,7), so rows 5 and 7
					// turn red, row 2 keeps its colors, and row 5 is selected.
					if (ipAddress1.Compare(ipAddress2) == 0)
					{
						// 最初だけ
						if (isDuplication)
						{
							// Only the first duplicate found sets the row to select and the text
							// of the address.
							errorRow = iRowCheck;
							errorText = IpConvertString(ipAddress1).Replace(" ", string.Empty);
						}

						// エラーカラー設定
						SetCellStyle(iRowCheck, IPFilterSettingDialog_ColType.FilterIp, (ushort)CellType.Error);
						isDuplication = false;
					}
				}
			}

			// 重複箇所あり
			if (!isDuplication)
			{
				DispErrMsg((int)ErrorValue.Duplication, errorText);
				FlexGrid.Focus();
				FlexGrid.Select(errorRow, IPFilterSettingDialog_ColType.FilterIp, true);
			}

			return isDuplication;
		}

		/// <summary>
		/// 実行停止IPアドレス群の監視範囲チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckTargetIpRange()
		{
			// True means that every non-empty row lies within the target range.
			bool isExclusion = true;
			int errorRow = 0;
			IPAddress targetStartIpAddr = Parse(textBeginIp.Text);
			IPAddress targetEndIpAddr = Parse(textEndIp.Text);
			IPAddress ip;

			// IPアドレス監視範囲チェック
			for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
			{
				if (IPAddress.EmptyParse(FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp].ToString(), 1u))
				{
					continue;
				}
				// 設定されているIPアドレスを比較
				ip = Parse(FlexGrid[iRow, IPFilterSettingDialog_ColType.FilterIp].ToString());
				// The range is inclusive, so an address equal to begin or to end passes. Every row
				// outside the range is marked, and only the first such row is selected.
				if ((-1 == ip.Compare(targetStartIpAddr)) || (1 == ip.Compare(targetEndIpAddr)))
				{
					// 最初だけ
					if (isExclusion)
					{
						errorRow = iRow;
					}

					// エラーカラー設定
					SetCellStyle(iRow, IPFilterSettingDialog_ColType.FilterIp, (ushort)CellType.Error);
					isExclusion = false;
				}
			}

			// 監視範囲外のIPアドレスあり
			if (!isExclusion)
			{
				// Spaces are removed from both addresses before they are placed into the message.
				DispErrMsg((int)ErrorValue.RangeOverValEx,
						IpConvertString(targetStartIpAddr).Replace(" ", string.Empty),
						IpConvertString(targetEndIpAddr).Replace(" ", string.Empty));
				FlexGrid.Focus();
				FlexGrid.Select(errorRow, IPFilterSettingDialog_ColType.FilterIp, true);
			}

			return isExclusion;
		}

		/// <summary>
		/// [OK]ボタンクリックイベント処理
		/// </summary>
		private void OK_Click(object sender, EventArgs e)
		{
			// Clears Error colors left by an earlier failed attempt. This also overwrites the
			// Default colors of rows cleared with Delete.
			for (int iRow = 1; iRow < m_RowMaxCount; iRow++)
			{
				SetCellStyle(iRow, IPFilterSettingDialog_ColType.FilterIp, (ushort)CellType.Normal);
			}

			// 対象条件背景色変更
			SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
			SetMaskedTextBoxColor(textEndIp, CellType.Normal);

			// When any check fails the dialog stays open and nothing is written into the setting.
			if (CheckEditValue())
			{
				IPAddress ip = Parse(textBeginIp.Text);
				// Begin and end are parsed from the box text, which validation has already
				// normalized.
				EntryIPAdress(ip, ref m_stSettingInfoList.StartIPAddress);
				ip = Parse(textEndIp.Text);
				EntryIPAdress(ip, ref m_stSettingInfoList.EndIPAddress);
				// Runs last and writes every exclusion slot, compacting non-empty rows to the
				// front.
				EntryExcludeIPAdress();

				// [OK]
				DialogResult = DialogResult.OK;

				// ダイアログを閉じる
				Close();
			}
		}

		/// <summary>
		/// [CANCEL]ボタンクリックイベント処理
		/// </summary>
		private void Cancel_Click(object sender, EventArgs e)
		{
			// なし
		}
		#endregion

		#region コンポーネント

		/// <summary>
		/// 使用中のリソースを解放する。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄するか</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container before the base Form disposes the controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// 画面コントロールを生成・配置する。
		/// </summary>
		private void InitializeComponent()
		{
			this.BottomPanel = new System.Windows.Forms.Panel();
			this.OK = new System.Windows.Forms.Button();
			this.Cancel = new System.Windows.Forms.Button();
			this.panelFlexGridErea = new System.Windows.Forms.Panel();
			this.FlexGrid = new C1FlexGridEx();
			this.TargetIpPanel = new System.Windows.Forms.Panel();
			this.labelTargetIp = new System.Windows.Forms.Label();
			this.labelHyphen = new System.Windows.Forms.Label();
			this.textBeginIp = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
			this.textEndIp = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
			this.panelFlexGridErea.SuspendLayout();
			this.BottomPanel.SuspendLayout();
			this.TargetIpPanel.SuspendLayout();
			this.SuspendLayout();
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
			// 
			// panelFlexGridErea
			// 
			this.panelFlexGridErea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panelFlexGridErea.Controls.Add(this.FlexGrid);
			this.panelFlexGridErea.Location = new System.Drawing.Point(14, 57);
			this.panelFlexGridErea.Name = "panelFlexGridErea";
			this.panelFlexGridErea.Size = new System.Drawing.Size(257, 202);
			this.panelFlexGridErea.TabStop = false;
			this.panelFlexGridErea.TabIndex = 0;
			// 
			// FlexGrid
			// 
			this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
			this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
			this.FlexGrid.AllowSorting = AllowSortingEnum.None;
			this.FlexGrid.AutoClipboard = true;
			this.FlexGrid.AutoGenerateColumns = false;
			this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
			this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
			this.FlexGrid.EditOptions = ((EditFlags)(94));
			this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
			this.FlexGrid.Location = new System.Drawing.Point(4, 4);
			this.FlexGrid.Name = "FlexGrid";
			this.FlexGrid.Rows.Count = 2;
			this.FlexGrid.Rows.DefaultSize = 18;
			this.FlexGrid.Rows.Fixed = 2;
			this.FlexGrid.Cols.Count = 2;
			this.FlexGrid.Cols.DefaultSize = 170;
			this.FlexGrid.Cols.Fixed = 1;
			this.FlexGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
			this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
			this.FlexGrid.Size = new System.Drawing.Size(457, 280);
			this.FlexGrid.TabStop = true;
			this.FlexGrid.TabIndex = 1;
			this.FlexGrid.ExtendLastCol = true;
			this.FlexGrid.Tree.Column = 0;
			this.FlexGrid.Tree.Style = TreeStyleFlags.SimpleLeaf;
			this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
			this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
			this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
			this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
			this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
			this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
			this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
			// 
			// BottomPanel
			// 
			this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.BottomPanel.AutoSize = true;
			this.BottomPanel.Controls.Add(this.OK);
			this.BottomPanel.Controls.Add(this.Cancel);
			this.BottomPanel.Location = new System.Drawing.Point(100, 268);
			this.BottomPanel.Name = "BottomPanel";
			this.BottomPanel.Size = new System.Drawing.Size(174, 30);
			this.BottomPanel.TabStop = false;
			this.BottomPanel.TabIndex = 2;
			// 
			// OK
			// 
			this.OK.Location = new System.Drawing.Point(0, 5);
			this.OK.Name = "OK";
			this.OK.Size = new System.Drawing.Size(81, 25);
			this.OK.TabStop = true;
			this.OK.TabIndex = 3;
			this.OK.UseVisualStyleBackColor = true;
			this.OK.Click += new System.EventHandler(this.OK_Click);
			// 
			// Cancel
			// 
			this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel.Location = new System.Drawing.Point(90, 5);
			this.Cancel.Name = "Cancel";
			this.Cancel.Size = new System.Drawing.Size(81, 25);
			this.Cancel.TabStop = true;
			this.Cancel.TabIndex = 4;
			this.Cancel.UseVisualStyleBackColor = true;
			this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// TargetIpPanel
			// 
			this.TargetIpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.TargetIpPanel.AutoSize = true;
			this.TargetIpPanel.Controls.Add(this.labelTargetIp);
			this.TargetIpPanel.Controls.Add(this.labelHyphen);
			this.TargetIpPanel.Controls.Add(this.textBeginIp);
			this.TargetIpPanel.Controls.Add(this.textEndIp);
			this.TargetIpPanel.Location = new System.Drawing.Point(14, 12);
			this.TargetIpPanel.Name = "TargetIPPanel";
			this.TargetIpPanel.Size = new System.Drawing.Size(259, 39);
			this.TargetIpPanel.TabStop = false;
			this.TargetIpPanel.TabIndex = 5;
			// 
			// labelTargetIp
			// 
			this.labelTargetIp.AutoSize = true;
			this.labelTargetIp.Location = new System.Drawing.Point(3, 2);
			this.labelTargetIp.Name = "TargetIPAddress";
			this.labelTargetIp.Size = new System.Drawing.Size(75, 12);
			this.labelTargetIp.TabStop = false;
			this.labelTargetIp.TabIndex = 6;
			// 
			// textBeginIp
			// 
			this.textBeginIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBeginIp.Location = new System.Drawing.Point(0, 21);
			this.textBeginIp.Name = "BeginIPAddress";
			this.textBeginIp.Size = new System.Drawing.Size(122, 15);
			this.textBeginIp.TabStop = true;
			this.textBeginIp.TabIndex = 7;
			this.textBeginIp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.textBeginIp.Visible = true;
			this.textBeginIp.Enter += new System.EventHandler(this.IPBeginEnd_Enter);
			this.textBeginIp.Validating += new System.ComponentModel.CancelEventHandler(this.IPBeginEnd_Validating);
			this.textBeginIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPBeginEnd_KeyPress);
			// 
			// labelHyphen
			// 
			this.labelHyphen.AutoSize = true;
			this.labelHyphen.Location = new System.Drawing.Point(126, 24);
			this.labelHyphen.Name = "Hyphen";
			this.labelHyphen.Size = new System.Drawing.Size(11, 12);
			this.labelHyphen.TabStop = false;
			this.labelHyphen.TabIndex = 8;
			// 
			// textEndIp
			// 
			this.textEndIp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textEndIp.Location = new System.Drawing.Point(138, 21);
			this.textEndIp.Name = "EndIPAddress";
			this.textEndIp.Size = new System.Drawing.Size(122, 15);
			this.textEndIp.TabStop = true;
			this.textEndIp.TabIndex = 9;
			this.textEndIp.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.textEndIp.Visible = true;
			this.textEndIp.Enter += new System.EventHandler(this.IPBeginEnd_Enter);
			this.textEndIp.Validating += new System.ComponentModel.CancelEventHandler(this.IPBeginEnd_Validating);
			this.textEndIp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.IPBeginEnd_KeyPress);
			// 
			// IPFilterSettingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(290, 300);
			this.Controls.Add(this.panelFlexGridErea);
			this.Controls.Add(this.BottomPanel);
			this.Controls.Add(this.TargetIpPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IPFilterSettingDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.BottomPanel.ResumeLayout(false);
			this.panelFlexGridErea.ResumeLayout(false);
			this.TargetIpPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
			this.CancelButton = this.Cancel;
			this.MinimumSize = this.Size;
		}

		#endregion

		/// <summary>
		/// エラータイプ
		/// </summary>
		public enum ErrorValue
		{
			/// <summary>
			/// Has no message text, so DispErrMsg shows nothing for it.
			/// </summary>
			Succeed = 0,

			RangeOverVal = 1,

			RangeOverValEx = 2,

			Duplication = 3,

			ParamOver = 4,

			ParamUnder = 5,

			/// <summary>
			/// Size of m_szArrayMsg; every valid code is below this value.
			/// </summary>
			Max = 6
		}

		/// <summary>
		/// Cell色のデータ
		/// </summary>
		public class CellStyleDef
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="frColor">フォアグラウンドカラー</param>
			/// <param name="bkColor">バックグラウンドカラー</param>
			public CellStyleDef(Color frColor, Color bkColor)
			{
				// Both colors are fixed at construction and can only be read afterwards.
				this.foreColor = frColor;
				this.backColor = bkColor;
			}

			/// <summary>
			/// フォアグラウンドカラー
			/// </summary>
			public Color ForeColor
			{
				get
				{
					return this.foreColor;
				}
			}

			/// <summary>
			/// バックグラウンドカラー
			/// </summary>
			public Color BackColor
			{
				get
				{
					return this.backColor;
				}
			}

			private Color foreColor;

			private Color backColor;
		}

		/// <summary>
		/// GridRow固定値定義
		/// </summary>
		private static class FixType
		{
			/// <summary>
			/// Cell that BuildForm selects first: the first data row, in the address column.
			/// </summary>
			public const int Row = 1;       // 見出し行数

			public const int Col = 1;       // 見出し列数
		}

		/// <summary>
		/// ウィンドウ見出しタイプ
		/// </summary>
		private static class FormCapType
		{
			/// <summary>
			/// Indexes into m_szArrayFormCap. Max is the array size.
			/// </summary>
			public const int Title = 0;        // 見出し行数

			public const int Ok = 1;        // 見出し行数

			public const int Cancel = 2;        // 見出し行数

			public const int AppTitle = 3;        // 見出し行数

			public const int Max = 4;        // 見出し行数
		}

		/// <summary>
		/// Grid列数定義
		/// </summary>
		private static class IPFilterSettingDialog_ColType
		{
			/// <summary>
			/// Grid column indices. Max is the column count that BuildForm sets.
			/// </summary>
			public const int No = 0;        // 項目

			public const int FilterIp = 1;        // 現在値

			public const int Max = 2;        // 見出し列数
		}

		/// <summary>
		/// Grid行数定義
		/// </summary>
		private static class IPFilterSettingDialog_RowType
		{
			public const int Title = 0;        // 項目

			public const int Value = 1;        // 現在値
		}

		/// <summary>
		/// Label文言定義
		/// </summary>
		private static class LabelType
		{
			/// <summary>
			/// Indexes into m_szArrayLabel. Max is the array size.
			/// </summary>
			public const int TargetIp = 0;        // 対象IPアドレス(v4)

			public const int Hyphen = 1;        // ハイフン

			public const int Max = 2;        // ラベル最大数
		}
	}
}
