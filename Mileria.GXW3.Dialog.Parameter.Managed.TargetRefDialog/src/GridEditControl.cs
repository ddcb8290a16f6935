/*
 * Provides a two-column grid editor for one target reference string, split into a source kind, an
 * optional source type and the source data, and rebuilds the string from those cells.
 * InitializeControl builds the grid and parses the incoming string with TargetRefAnalyzer;
 * CreateTargetRefString joins prefix, "(type)" and source back together, and CheckData checks its
 * total length first. The chosen source kind drives everything else: changing it swaps the type
 * combo list and the source-cell editor and clears the source cell. Grid events handle edit
 * limits, combo-list validation, cut, copy and delete keys, and a Ctrl+Shift+Alt+A key chord that
 * switches the control to internal addresses.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;

using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Dialog.Project.Managed.SelectCANObjectDialog;

namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    public class GridEditControl : UserControl
    {
        /// <summary>
        /// Parses the incoming string and answers every per-kind question: combo lists, the prefix
        /// for each kind, and which rows can be edited.
        /// </summary>
        TargetRefAnalyzer m_TargetRefAnalyzer;
        /// <summary>
        /// Holds a title row plus the SourceKind, SourceType and Source rows, with one fixed item
        /// column and one Setting column.
        /// </summary>
        internal C1.Win.C1FlexGrid.C1FlexGrid FlexGrid;
        private System.Windows.Forms.ToolTip m_ToolTip;

        /// <summary>
        /// Read by BuildFlexGridRow when it builds the kind combo list, so it must be set before
        /// InitializeControl; ActivateInternal sets it to true.
        /// </summary>
        public bool ActivateAddress
        {
            get;
            set;
        }

        StringTable m_stringTable = null;
        /// <summary>
        /// Cell text saved at StartEdit so CellChanged can restore it when input is emptied or is
        /// not in the combo list; cleared after each change or edit end.
        /// </summary>
        string m_szOldText = "";
        /// <summary>
        /// These three values are only stored here and passed on to the selection dialog opened for
        /// source kind 4.
        /// </summary>
        uint m_uiIpAddress = 0;
        uint m_uiMultiDropNo = 0;
        uint m_uiAxisType = 0;
        /// <summary>
        /// Kind text captured in BeforeEdit; AfterEdit rebuilds the dependent styles only when the
        /// edited kind differs from it.
        /// </summary>
        string m_stBeforeSourceKind = "";

        private System.ComponentModel.IContainer components = null;


        public GridEditControl()
        {
            m_TargetRefAnalyzer = new TargetRefAnalyzer();
            this.InitializeComponent();
        }

        ~GridEditControl()
        {
        }

        //TargetRefDialogの初期化処理
        public void InitializeControl(StringTable stringTable, string szTargetRef)
        {
            // Order matters: each SetSourceKindToCombo call clears the Source cell and overwrites
            // the type, so the parsed type and data are written after it.
            m_stringTable = stringTable;

            // TargetRef解析クラスの初期化
            m_TargetRefAnalyzer.Initialize(m_stringTable);

            // 表示部分の初期化
            BuildGrid();

            // TargetRefのデータをフォームへセット
            int iSourceKind = 0;
            string szSourceType = "";
            string szSourceData = "";
            m_TargetRefAnalyzer.AnalyzeTargetRef(szTargetRef, ref iSourceKind, ref szSourceType, ref szSourceData);

            // 内部アドレスの場合はCOMMAND変更できないようにする。
            if (7 == iSourceKind)
            {
                if (ActivateAddress == false)
                {
                    // AV-025の場合、
                    // COMMAND=内部番号を表示した際に、選択候補から外部番号を取得した
                    // プロジェクトの内部番号を外部番号として認識する不具合
                    ActivateInternal(false);
                }
            }

            // SourceKindをセット
            SetSourceKindToCombo(iSourceKind);

            // SourceTypeをセット
            SetSourceTypeToCombo(szSourceType);

            // SourceDataをセット
            FlexGrid[RowType.Source, ColType.Setting] = szSourceData;

        }

        /// <summary>
        /// Writes the kind text for a numeric kind, then reapplies the type and source styles; this
        /// resets the type to its default and empties the source cell.
        /// </summary>
        public void SetSourceKindToCombo(int iSourceKind)
        {
            string szSourceKind = m_TargetRefAnalyzer.GetSourceKind(iSourceKind);
            FlexGrid[RowType.SourceKind, ColType.Setting] = szSourceKind;
            SetSourceTypeStyle(szSourceKind);
            SetSourceCellStyle(szSourceKind);
        }

        /// <summary>
        /// Reads the kind already in the grid, so call it after SetSourceKindToCombo. Kinds whose
        /// type row is not editable keep their blank type.
        /// </summary>
        public void SetSourceTypeToCombo(string szSourceType)
        {
            string szSourceKind = FlexGrid[RowType.SourceKind, ColType.Setting].ToString();
            if (m_TargetRefAnalyzer.IsEditable(szSourceKind, RowType.SourceType) == false)
            {
                return;
            }

            // For kinds 6 and 3 an empty type becomes a single space before the list check. Any
            // value not found in PREFIX_TYPE.TypeArray, for any kind, falls back to TypeArray[4].
            if ((6 == m_TargetRefAnalyzer.GetSourceKind(szSourceKind)) ||
                (3 == m_TargetRefAnalyzer.GetSourceKind(szSourceKind)))
            {
                // 指定なし
                if ("" == szSourceType)
                {
                	szSourceType = " ";
                }
            }
            if (-1 == System.Array.IndexOf(PREFIX_TYPE.TypeArray, szSourceType))
            {
                szSourceType = PREFIX_TYPE.TypeArray[4];
            }
            FlexGrid[RowType.SourceType, ColType.Setting] = szSourceType;
        }

        //手動で文言を設定する
        private void _setStaticText()
        {
            // ダイアログキャッションの文言
            Text = m_stringTable.GetString(GXW3StringID.APPLICATION_PLC_PARAM_DIALOG_BASE_TARGETREF);

            //固定表示部分の項目文言を文言リソースから読み込み設定する。
            FlexGrid[RowType.Title, ColType.Item] = m_stringTable.GetString(GXW3StringID.TARGETREF_GRID_COLTITLE_ITEM);
            // Fills the title row and the item column from the string table, so m_stringTable must
            // be set before BuildGrid runs.
            FlexGrid[RowType.Title, ColType.Setting] = m_stringTable.GetString(GXW3StringID.TARGETREF_GRID_COLTITLE_COMMAND);

            //固定表示カラムの項目名を文言リソースから読み込み設定する。
            FlexGrid[RowType.SourceKind, ColType.Item] = m_stringTable.GetString(GXW3StringID.TARGETREF_GRID_ROWTITLE_SORCEKIND);
            FlexGrid[RowType.SourceType, ColType.Item] = m_stringTable.GetString(GXW3StringID.TARGETREF_GRID_ROWTITLE_SORCETYPE);
            FlexGrid[RowType.Source,ColType.Item]= m_stringTable.GetString(GXW3StringID.TARGETREF_GRID_ROWTITLE_SORCE);
        }

        //FlexGridの固定セル部分のセル情報等の設定
        private void BuildGrid()
        {
            // Empty context menus replace the default ones on the control and the grid.
            this.ContextMenu = new System.Windows.Forms.ContextMenu();
            this.FlexGrid.ContextMenu = new System.Windows.Forms.ContextMenu();

            //グリッドの行数と列数を設定
            this.FlexGrid.Rows.Count = (int)RowType.Max;
            // The fixed row and fixed column line up with RowType.Title and ColType.Item;
            // IsFixedCell relies on these counts.
            this.FlexGrid.Rows.Fixed = 1;  //固定行は１行

            this.FlexGrid.Cols.Count = (int)ColType.Max;
            this.FlexGrid.Cols.Fixed = 1; //固定列は１列

            //タイトル項目の設定を行う。
            //タイトル行の固定部分の２列のテキスト設定は中央寄せとする。
            this.FlexGrid.Rows[(int)RowType.Title].TextAlign = TextAlignEnum.CenterTop;
            this.FlexGrid.Rows[(int)RowType.Title].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // Starts at 1 to skip the title row. Only the item cells and the SourceKind combo get
            // styles here; the type and source styles come later from SetSourceKindToCombo.
            for (int iRow = 1; iRow < (int)RowType.Max; iRow++)
            {
                BuildFlexGridRow(iRow);
            }
            _setStaticText();

            // Runs after _setStaticText so the auto-size uses the loaded item names.
            this.FlexGrid.Cols[ColType.Item].AllowEditing = false;//項目部分は編集ができない。

            //項目名文字列に従い、列を自動調整する。
            this.FlexGrid.AutoSizeCol(ColType.Item);

            //カレントセルの設定
            FlexGrid.Select(RowType.SourceKind, ColType.Setting);
            //アクティブタブの装飾
            FlexGrid.Rows[RowType.SourceKind].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        //各行の初期設定
        private void BuildFlexGridRow(int iRow)
        {
            //グリッドの固定部分以外の各行の文字位置、背景、辺の設定

            //左側の項目セルはスタイルを追加ししない前に一律で設定
            long lItemStyleID = _getStyleID(iRow, ColType.Item);
            // Each style is named from its row and column through _getStyleID, so every cell gets
            // its own named style.
            CellStyle styleItem = FlexGrid.Styles.Add(lItemStyleID.ToString());
            styleItem.DataType = typeof(string);
            styleItem.TextAlign = TextAlignEnum.LeftTop;
            styleItem.BackColor = GridDefine.BackColor_Control;
            styleItem.Border.Color = GridDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, ColType.Item, styleItem);

            // At build time only the SourceKind row gets a combo, filled according to
            // ActivateAddress.
            if (RowType.SourceKind==iRow)
            {
                //右側の設定セルのスタイルを設定
                long lSettingStyleID = _getStyleID(iRow, ColType.Setting);
                CellStyle styleSetting = FlexGrid.Styles.Add(lSettingStyleID.ToString());
                styleSetting.DataType = typeof(string);
                styleSetting.TextAlign = TextAlignEnum.LeftCenter;
                styleSetting.ComboList = m_TargetRefAnalyzer.GetSourceKindComboList(ActivateAddress);
                FlexGrid.SetCellStyle(iRow, ColType.Setting, styleSetting);
            }
        }

        //スタイルのKEY情報を作る。
        long _getStyleID(int iRowNo, int iColNo)
        {
            // Puts the row in the low 16 bits and the column above them. For example, row 2 and
            // column 1 give 2 | 65536 = 65538, used as the style name "65538".
            return ((long)(iRowNo | ((long)iColNo << 16)));
        }

        //sourceData種別設定コンボの設定
        private void SetSourceTypeStyle(string szSourceKind)
        {
            // 入力領域セルのスタイル設定
            long lSourceTypeStyleID = _getStyleID((int)RowType.SourceType, (int)ColType.Setting);
            // Rebuilt on every kind change, so the type row's list, default value and colour
            // always follow the current kind.
            CellStyle styleSourceType = FlexGrid.Styles.Add(lSourceTypeStyleID.ToString());
            styleSourceType.TextAlign = TextAlignEnum.LeftCenter;
            styleSourceType.DataType = typeof(string);
            // Editable kinds get a list built for that kind, default to TypeArray[0] for kinds 6
            // and 3 or TypeArray[4] otherwise, and a normal background.
            if (m_TargetRefAnalyzer.IsEditable(szSourceKind, RowType.SourceType))
            {
                // 編集可能
                styleSourceType.ComboList = PREFIX_TYPE.CreateComboList(szSourceKind, m_stringTable);
                if ((6 == m_TargetRefAnalyzer.GetSourceKind(szSourceKind)) ||
                    (3 == m_TargetRefAnalyzer.GetSourceKind(szSourceKind)))
                {
                    FlexGrid[RowType.SourceType, ColType.Setting] = PREFIX_TYPE.TypeArray[0];		// 指定なし
                }
                else
                {
                    FlexGrid[RowType.SourceType, ColType.Setting] = PREFIX_TYPE.TypeArray[4];
                }
                styleSourceType.BackColor = GridDefine.BackColor_Default;
            }
            else
            {
                // 編集不可
                styleSourceType.ComboList = "";
                // For a non-editable kind the type cell is emptied and greyed with the mask
                // colour, and its combo list is empty.
                FlexGrid[RowType.SourceType, ColType.Setting] = "";
                styleSourceType.BackColor = GridDefine.BackColor_Mask;
            }
            FlexGrid.SetCellStyle(RowType.SourceType, ColType.Setting, styleSourceType);
        }

        //SourceData設定スタイルの設定
        void SetSourceCellStyle(string szSourceKind)
        {
            // 入力領域セルのスタイル設定
            CellStyle styleSource = FlexGrid.Styles.Add("");
            // The style is added under an empty name, and the editor depends on the kind. Each
            // call ends by clearing the source text.
            styleSource.TextAlign = TextAlignEnum.LeftCenter;
            styleSource.DataType = typeof(string);

            int iSourceKind = m_TargetRefAnalyzer.GetSourceKind(szSourceKind);
            switch (iSourceKind)
            {
                // The "|..." list gives the cell an ellipsis button; clicking it reaches
                // FlexGrid_CellButtonClick. CellChanged skips the list check for this exact value.
                case 2:
                case 4:
                    styleSource.ComboList = "|...";
                    break;
                // Kind 3 uses an AutoCompleteEditor set to allow external-access values and to
                // exclude label class 16.
                case 3:
                    AutoCompleteEditor Editor = new AutoCompleteEditor();
                    styleSource.Editor = Editor;
                    // 外部参照クラスの値の使用を可能とする。
                    Editor.SetEnableJudgeExAccess(true);
                    // ラベルクラスを変更する。
                    Editor.SetExcludeLabelClass(16u);
                    break;
                // Every other kind edits through a plain TextBox.
                default:
                    styleSource.Editor = new TextBox();
                    break;
            }

            // The style must be attached before the text is cleared so the new editor applies to
            // this row.
            FlexGrid.SetCellStyle(RowType.Source, ColType.Setting, styleSource);
            // ソースデータ文字列をクリアする。
            FlexGrid[RowType.Source, ColType.Setting] = "";
        }

        // CAN接続情報の設定を行う
        public void SetChannelInfo(uint uiIpAddress, uint uiMultiDropNo, uint uiAxisType)
        {
            // Call this before the user presses the source button for kind 4, because
            // ShowSourceDialog passes these values on.
            m_uiIpAddress = uiIpAddress;
            m_uiMultiDropNo = uiMultiDropNo;
            m_uiAxisType = uiAxisType;
        }

        //セルの編集開始
        private void FlexGrid_StartEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Fixed cells return without cancelling; the grid's own setting stops item-column
            // edits.
            if (IsFixedCell(e.Row, e.Col))
            {//固定列・固定行は編集不可
                return;
            }

            // 編集可能でない場合は処理しない。
            string szSourceKind = FlexGrid[RowType.SourceKind, ColType.Setting].ToString();
            // e.Row is used as the row argument of IsEditable, so rows are checked against the
            // current kind; for example a type row under a kind without types is refused.
            if (!m_TargetRefAnalyzer.IsEditable(szSourceKind, (int)e.Row))
            {
                e.Cancel = true;
                return;
            }

            // コンテキストメニューを表示しないようにする
            if (FlexGrid.Editor != null)
                FlexGrid.Editor.ContextMenu = new ContextMenu();

            //編集前の値を保持しておく（空が設定された場合とかは、戻す必要があるので）
            m_szOldText = FlexGrid[e.Row, e.Col].ToString();
        }

        //セルの編集中
        private void FlexGrid_ChangeEdit(object sender, EventArgs e)
        {
            if(GridDefine.InputLengthMap.ContainsKey(FlexGrid.Row))
            {
                int iInputLength = GridDefine.InputLengthMap[FlexGrid.Row];

                // Truncates live typing to the per-row limit in InputLengthMap and puts the caret
                // at the cut point. Rows without an entry have no limit here.
                if(iInputLength<FlexGrid.Editor.Text.Length)
                {
                    FlexGrid.Editor.Text = FlexGrid.Editor.Text.Substring(0,iInputLength);
                    ((TextBox)FlexGrid.Editor).Select(iInputLength,0);
                }
            }
            
        }


        //セル情報の変更時のチェック処理、変更時固定値の表示色処理
        private void FlexGrid_CellChanged(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // An emptied cell is restored: the kind row to kind 3 with its resets, the type row to
            // TypeArray[4], and the source row to its pre-edit text.
            if (FlexGrid[e.Row, e.Col] == null)
            {//文字が空になった場合は元に戻す
                if (RowType.SourceKind == e.Row)
                {
                    SetSourceKindToCombo(3);
                }
                else if (RowType.SourceType == e.Row)
                {
                    SetSourceTypeToCombo(PREFIX_TYPE.TypeArray[4]);
                }
                else
                {
                    FlexGrid[e.Row, e.Col] = m_szOldText;
                }
                
            }

            string szInputText = FlexGrid[e.Row, e.Col].ToString();
 
            // target_refの部分で外部・外部間接ソースのデータサイズの最大値をチェックする。
            if(GridDefine.InputLengthMap.ContainsKey(FlexGrid.Row))
            {
                 // Also enforces the length limit on values that arrive without typing, such as
                 // pasted values.
                 int iInputLength = GridDefine.InputLengthMap[FlexGrid.Row];

                if(iInputLength<szInputText.Length)
                {
                    FlexGrid[e.Row, e.Col] = szInputText.Substring(0,iInputLength);
                }
            }

            CellStyle cellStyle = FlexGrid.GetCellStyle(e.Row, e.Col);
            if (cellStyle != null)
            {
                // Any value not in the cell's '|'-separated combo list is reverted. For example,
                // with a list "A|B", typing "C" restores the pre-edit text.
                if (0 < cellStyle.ComboList.Length)
                {
                    if ("|..." != cellStyle.ComboList)
                    {
                        string[] stringArray = cellStyle.ComboList.Split(new Char[] { '|' });
                        if (-1 == System.Array.IndexOf(stringArray, szInputText))
                        {//リストになかったら取り消す。
                            FlexGrid[e.Row, e.Col] = m_szOldText;
                        }
                    }
                }
            }
            // Cleared so a later change without a StartEdit does not restore stale text.
            m_szOldText = "";
        }

        //セル編集初期処理
        private void OnSetUpEditor(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
        }

        //セルの編集終了
        private void FlexGrid_LeaveEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Runs the AfterEdit logic again when the edit ends, so the dependent kind styles
            // update on leaving the cell too.
            FlexGrid_AfterEdit(sender, e);

            //編集情報が終了したらクリアしておく
            m_szOldText = "";
        }

        //セルの検証
        private void FlexGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Both paths return without touching e, so no edit is ever rejected here.
            if (false == this.Visible)
            {
                return;
            }

            // 検証処理は使用しない
            return;
        }

        //セルの編集開始前
        private void FlexGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Records the kind before editing so AfterEdit can tell whether it changed.
            if (FlexGrid[e.Row,e.Col] != null)
            {
                if (RowType.SourceKind == e.Row)
                {
                    m_stBeforeSourceKind = FlexGrid[e.Row, e.Col].ToString();
                }
            }
        }

		//セルの編集終了後
		private void FlexGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
            // Only a real change of the SourceKind cell rebuilds the type and source styles; other
            // rows need nothing here.
            if (IsFixedCell(e.Row, e.Col))
        	{//固定列・固定行はスタイル設定まで
        		return;
        	}
        			
			else if(RowType.SourceKind == e.Row )
			{
				if (FlexGrid[e.Row,e.Col] != null)
				{
                    string szSourceKind;
                    // While the editor is still open its text is newer than the cell value, so the
                    // editor text is used.
                    if (FlexGrid.Editor != null)
                    {//編集中のセル内容
                        szSourceKind = FlexGrid.Editor.Text;        
                    }
                    else
                    {
                        szSourceKind = FlexGrid[e.Row, e.Col].ToString();
                    }
                    // Rebuilding clears the source cell, so it is skipped when the kind is
                    // unchanged to keep the user's data.
                    if (m_stBeforeSourceKind != szSourceKind)
                    {
			        	//SourceKindから呼び出されたときの動作
				        SetSourceTypeStyle(szSourceKind);
				        SetSourceCellStyle(szSourceKind);
				    }
                }
			}
		}

        //セル選択変更前
        protected virtual void FlexGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // Fixedセルから抜ける場合にフォーカス表示を消す。
            RowCollection RowColl = this.FlexGrid.Rows;
            // Resets the fixed-cell font of the row being left to regular; AfterSelChange marks
            // the newly selected row.
            CellRange Range = e.OldRange;
            RowColl[Range.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
        }

        //セル選択変更後
        private void FlexGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            // 選択されたFixedセルにフォーカス表示を付ける。
            RowCollection RowColl = this.FlexGrid.Rows;
            // Marks the fixed cell of the new top row in bold italic, matching the marking
            // BuildGrid gives SourceKind at start.
            CellRange Range = e.NewRange;
            RowColl[Range.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);

        }

        //キー押下時の処理
        protected virtual void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete and Backspace reset each selected row to its default instead of only erasing
            // text; Backspace then opens the editor on the current cell.
            if (Keys.Delete == e.KeyCode || Keys.Back == e.KeyCode)
            {
                // グリッドの選択範囲を取得する。
                CellRange Range = FlexGrid.Selection;
                // Rows are reset top to bottom, so clearing the kind row first also resets the
                // type and source below it.
                for (int iRow = Range.TopRow; iRow <= Range.BottomRow; iRow++)
                {
                    SetDefaultData(iRow);
                }

                // 現在のセルをEditモードにする。
                if (Keys.Back == e.KeyCode)
                {
                    FlexGrid.StartEditing();
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs while a cell editor has focus; FlexGrid_KeyDown handles the same activation chord
        /// when no editor is open.
        /// </summary>
        private void FlexGrid_KeyDownEdit(object sender, C1.Win.C1FlexGrid.KeyEditEventArgs e)
        {
            // Alt+Enter is swallowed before any other check.
            if((Keys.Return == e.KeyCode)&&(e.Alt))
            {//Alt+ Enter はビープ音が発生するので措置
                e.Handled = true;
                return;
            }

            // The chord is accepted only once, because CheckActivateInternal fails after
            // ActivateAddress is set.
            if (CheckActivateInternal(e.Modifiers, e.KeyValue))
            {       // Shift + Control + A (AlternativeのAです)
                ActivateInternal(true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Checks are ordered: the activation chord first, then key value 46 (swallowed), then
        /// Shift+Insert and Ctrl+X, which copy the selection and reset its rows.
        /// </summary>
        void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if (CheckActivateInternal(e.Modifiers, e.KeyValue))
			{   	// Shift + Control + A (AlternativeのAです)
        		ActivateInternal(true);
                e.Handled=true;
            }

            // Returns before the cut checks, so any key with value 46 is always swallowed whatever
            // the modifiers.
            if(46==e.KeyValue)
            {//未対処セルにカーソルが移った際の不要な文字コードをキャンセルする。
                e.Handled = true;
                return;
            }
            
            // A cut: the setting text of the selected rows goes to the clipboard, then each row is
            // reset through SetDefaultData.
            if((e.Shift)&(45==e.KeyValue))//Shift + [VK_INSERT 45]
            {
                CopyToClipboard();

                //選択したセルの文字列を削除する。
                CellRange Range = FlexGrid.Selection;
                for (int iRow = Range.TopRow; iRow <= Range.BottomRow; iRow++)
                {
                    SetDefaultData(iRow);
                }
                e.Handled = true;
                return;
            }

            // Same cut path as Shift+Insert, reached with Ctrl and key value 88.
            if((e.Control )&(88==e.KeyValue))//Ctrl + x[VK_X 88]
            {
                CopyToClipboard();

                // 指定したセルのデータクリア
                CellRange Range = FlexGrid.Selection;
                for (int iRow = Range.TopRow; iRow <= Range.BottomRow; iRow++)
                {
                    SetDefaultData(iRow);
                }
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Only the Source row's button opens a dialog; the button exists only for kinds 2 and 4.
        /// </summary>
        private void FlexGrid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (IsFixedCell(e.Row, e.Col))
        	{//固定列・固定行は処理しない
        		return;
        	}
            if (RowType.Source == e.Row)
            {
                ShowSourceDialog();
            }      
        }

        private void FlexGrid_MouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Shows the hovered cell's text as a tooltip over the whole grid; null cells leave the
            // previous tooltip in place.
            if (FlexGrid[e.Row, e.Col] != null)
            {
                m_ToolTip.SetToolTip(FlexGrid, FlexGrid[e.Row, e.Col].ToString());
            }
            
        }

        private void FlexGrid_MouseLeaveCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            m_ToolTip.RemoveAll();
        }

        private void ShowSourceDialog()
        {
            //ダイアログを表示するのに必要なIServiceBus
            DialogProvider dialogProvider = new DialogProvider();

            // Kind 2 and any kind other than 4 open nothing; only kind 4 has a selection dialog.
            int iSourceKind = _getCurrentSourceKind();
            if (2 == iSourceKind)
            {
                // "ダイアログなし";
            }
            else if (4 == iSourceKind)
            {
                // The dialog is disposed when the using block ends, whatever the result.
                using (ISelectCANObjectDialog selectObject = dialogProvider.ProvideDialog<ISelectCANObjectDialog>("SelectCANObjectDialog", "ISelectCANObjectDialog"))
                {
                    selectObject.SetChannelInfo(m_uiIpAddress, m_uiMultiDropNo, m_uiAxisType);
                    // Only an OK result writes the selected string to the Source cell; cancel
                    // leaves it unchanged.
                    if (DialogResult.OK == selectObject.DoModal())
                    {
                        string szSource = selectObject.GetSourceString();
                        FlexGrid[RowType.Source, ColType.Setting] = szSource;
                    }
                    else
                    {
                    }
                }
            }
            else
            {
            }
        }

        //ある行のデータを削除する際に初期状態にする。
        private void SetDefaultData(int iRow)
        {
            // Kind 3 becomes the reset value, and through SetSourceKindToCombo it also resets the
            // type and clears the source.
            if (RowType.SourceKind == iRow)
            {
                SetSourceKindToCombo(3);
            }
            else if (RowType.SourceType == iRow)
            {
                // The type default depends on the kind: TypeArray[4] for kind 5, TypeArray[0] for
                // every other kind. The title row gets no reset.
                string szSourceKind = (string)FlexGrid[RowType.SourceKind,ColType.Setting];
                if (5 == m_TargetRefAnalyzer.GetSourceKind(szSourceKind))
                {
                    FlexGrid[RowType.SourceType, ColType.Setting] = PREFIX_TYPE.TypeArray[4];
                }
                else
                {
                    FlexGrid[RowType.SourceType, ColType.Setting] = PREFIX_TYPE.TypeArray[0];
                }
            }
            else if (RowType.Source == iRow)
            {
                FlexGrid[iRow, ColType.Setting] = "";
            }
        }

        //選択セルデータをクリップボードへコピー(複数行カット・コピーされる)
        private void CopyToClipboard()
        {
            // Each selected row adds its setting text plus CRLF, so rows 1 to 2 holding "a" and
            // "b" give "a\r\nb\r\n".
            StringBuilder stsbBuffer = new StringBuilder();

            CellRange Range = FlexGrid.Selection;
            for (int iRow = Range.TopRow; iRow <= Range.BottomRow; iRow++)
            {
                string szText = FlexGrid[iRow, ColType.Setting].ToString();
                stsbBuffer.Append(szText);
                stsbBuffer.Append("\r\n");
            }
            // The buffer always ends in CRLF, so it is never empty even when the cells are blank.
            Clipboard.SetText(stsbBuffer.ToString());
        }

        //指定したセル位置が固定位置に所属するか
        bool IsFixedCell(int iRow, int iCol)
        {
            // With one fixed row and one fixed column, any cell in row 0 or column 0 counts as
            // fixed.
            return (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed);
        }

        //TargetRefのデータが不正・不足な場合にダイアログ以外で入力された場合の処理
        public bool CheckData()
        {
            // Only the total length is checked; an empty source passes without a check.
            bool bRet = true;
            int iErrorRow = 0;
            string szErrorMessage = "";
            string szSourceKind = FlexGrid[RowType.SourceKind,ColType.Setting].ToString();
            string szSource = FlexGrid[RowType.Source,ColType.Setting].ToString();

            // 入力値のサイズチェック
            if (0 < szSource.Length)
            {
                int iSourceKind = m_TargetRefAnalyzer.GetSourceKind(szSourceKind);
                string szTargetPrefix = m_TargetRefAnalyzer.GetSourceKindPrefix(iSourceKind);
                string szSourceType = "";
                // The type adds its length plus 2 for the parentheses whenever the type row is
                // editable.
                if (m_TargetRefAnalyzer.IsEditable(szSourceKind,RowType.SourceType))
                {
                    szSourceType = "(" + FlexGrid[RowType.SourceType,ColType.Setting].ToString() + ")";
                }
                // Example: a 3-character prefix and the type "AB" give a header of 3 + 4 = 7; the
                // check fails when 7 plus the source length exceeds SourceDataLengthMax.
                int iHeaderLength = (int)(szTargetPrefix.Length + szSourceType.Length);
                if ((int)GridDefine.SourceDataLengthMax < iHeaderLength + szSource.Length)
                {
                    string message = m_stringTable.GetString(GXW3StringID.WARNING_PLC_PARAM_DIALOG_BASE_INPUT_LENGTH);
                    // The message reports the room left for the source, which is
                    // SourceDataLengthMax minus the header length.
                    szErrorMessage = string.Format(message, GridDefine.SourceDataLengthMax - iHeaderLength);
                    iErrorRow = (int)RowType.Source;
                    bRet = false;
                }
            }
            // On failure the Source setting cell is selected so the user lands on the field that
            // is too long.
            if (!bRet)
            {
                if (0 < szErrorMessage.Length)
                {
                    String caption = m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(szErrorMessage, caption,
                                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                // エラー箇所にカーソルを移動する
                FlexGrid.Select(iErrorRow, (int)ColType.Setting, true);
            }
            return bRet;
        }

        //データ文字列を生成する
        public void CreateTargetRefString(ref string szTargetRef)
        {
            // Builds prefix + "(type)" + source; for example prefix P, type T and source S give
            // "P(T)S".
            string szSourceKind = FlexGrid[RowType.SourceKind, ColType.Setting].ToString();
            int iSourceKind=m_TargetRefAnalyzer.GetSourceKind(szSourceKind);            
            string szTargetPrefix = m_TargetRefAnalyzer.GetSourceKindPrefix(iSourceKind);
            string szSourceType = "";
            if (m_TargetRefAnalyzer.IsEditable(szSourceKind,RowType.SourceType))
            {
                string stSourceType = FlexGrid[RowType.SourceType, ColType.Setting].ToString();
                // TypeArray[0] is left out of the output, so that choice adds no parentheses.
                if (PREFIX_TYPE.TypeArray[0] != stSourceType)
                {//Noneは出力しない
                    szSourceType = "(" + stSourceType + ")";
                }
            }
            string szSource = FlexGrid[RowType.Source, ColType.Setting].ToString();

            szTargetRef = szTargetPrefix + szSourceType + szSource;
        }

        // 現在のSourceKindを取得する
        private int _getCurrentSourceKind()
        {
            // Kind 3 is returned when the kind cell is null, the same value used for resets.
            int ret = 3;
            if (null != FlexGrid[RowType.SourceKind, ColType.Setting])
            {
                string szSourceKind = FlexGrid[RowType.SourceKind, ColType.Setting].ToString();
                ret = m_TargetRefAnalyzer.GetSourceKind(szSourceKind);
            }
            return ret;
        }

        // COMMANDに関する値をすべて内部アドレスとする
        public void ActivateInternal(bool bShowMessage)
        {
            // Set first, so that GetSourceKindComboList below returns the list with internal
            // addresses, and later chords are refused.
            ActivateAddress = true;

            // InitializeControl passes false, so opening a kind-7 reference switches modes without
            // a message box.
            if (bShowMessage)
            {
                // 確認メッセージを表示
                string message = m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_ACTIVATE_INTEARNAL_ADDR);
                String caption = m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_APPNAME);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


            // 【暫定した対応】
            // Ctrl+Shift+A押下をしてからプロジェクトを保存しない場合でも
            // プロジェクト内部 の フラグをON にする意図をもった関数
            // プロジェクトを閉じる際に相対パスが残ってしまう対策用
            _activateInternalAddressToProject();

            // COMMAND表示のデータテーブルを書き換える
            string szSourceKind = FlexGrid[RowType.SourceKind, ColType.Setting] == null ? "" : FlexGrid[RowType.SourceKind, ColType.Setting].ToString();

            // セルのスタイルを再設定する
            CellStyle styleSourceKind = FlexGrid.GetCellStyle(RowType.SourceKind, ColType.Setting);
            // The existing cell style is reused and only its combo list is replaced.
            styleSourceKind.ComboList = m_TargetRefAnalyzer.GetSourceKindComboList(ActivateAddress);
            FlexGrid.SetCellStyle(RowType.SourceKind, ColType.Setting, styleSourceKind);

            // Writes back the kind text saved before the list change, so the displayed kind stays
            // the same.
            FlexGrid[RowType.SourceKind, ColType.Setting] = szSourceKind;
        }

        /// <summary>
        /// Returns true only when Shift, Control and Alt are all held with no other modifier, the
        /// key value is 65, and ActivateAddress is still false.
        /// </summary>
        public bool CheckActivateInternal(System.Windows.Forms.Keys Modifiers, int KeyValue)
        {
        	bool ret = false;
        	if ((Keys.Shift | Keys.Control | Keys.Alt) == Modifiers)
        	{
        		if (65 == KeyValue)	{
        			if (false == ActivateAddress)   {
        				ret = true;
                    }
                }
            }
        	return ret;
        }

		//【暫定一時措置】
		//プロジェクトを再読み込みせずに参照ダイアログからCtrl+Shift+Aのキー操作した場合の挙動を修正した。
		//CtrlShif+Aを押下後もプロジェクトを保存／再読込しない場合、プロジェクトのフラグに反映されずに
		//プロジェクトを閉じてしまうと、関連するダイアログを改めて開く際に、フラグ確認に失敗して
		//外部番号を表示してしまう。
		//CtrlShift+A押下時にプロジェクトのみフラグをONにする措置とする。
		private void _activateInternalAddressToProject()
		{
			// IRootインスタンス生成
			using (EntityProvider entityProvider = new EntityProvider())
			{
				//Projectデータの取得
				IRoot root = entityProvider.FindRoot("Project");
				
				// Takes the first MotionSettingConfigData element under the "Project" root and ORs
				// in ActivateIntarnalAddress, keeping any PrivateMode flags already set.
				IElement moEntity = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MotionSettingConfigData);
				
				IMotionSettingConfigData motionSettingConfigData = moEntity as IMotionSettingConfigData;
				//YLS-01245対策
				motionSettingConfigData.PrivateMode = motionSettingConfigData.PrivateMode | PrivateMode.ActivateIntarnalAddress;
			}
		}

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, then the base control.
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
        /// Sets initial values and wires every grid event. The row count of 2 set here is later
        /// replaced in BuildGrid by RowType.Max.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridEditControl));
            this.FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.FlexGrid.AutoClipboard = true;
            this.FlexGrid.ColumnInfo = resources.GetString("FlexGrid.ColumnInfo");
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Light;
            this.FlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.FlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.FlexGrid.Location = new System.Drawing.Point(0, 1);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.StyleInfo = resources.GetString("FlexGrid.StyleInfo");
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.CellChanged += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellChanged);
            this.FlexGrid.ChangeEdit += new System.EventHandler(this.FlexGrid_ChangeEdit);
            this.FlexGrid.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_BeforeEdit);
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnSetUpEditor);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_CellButtonClick);
            this.FlexGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseEnterCell);
            this.FlexGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_MouseLeaveCell);
            this.FlexGrid.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.FlexGrid_KeyDownEdit);
            this.FlexGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyDown);
            // 
            // GridEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FlexGrid);
            this.Name = "GridEditControl";
            this.Size = new System.Drawing.Size(490, 42);
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
