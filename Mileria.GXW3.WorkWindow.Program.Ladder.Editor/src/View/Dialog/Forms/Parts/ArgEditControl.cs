/*
 * Hosts a grid in which each row shows one argument's data type, device or label, and comment, and
 * lets the user edit the label and comment cells with auto-completion. The owner sets ArgEditList
 * and ArgumentChg, calls InitializeArgEditControl and then UpdateArgEdit. UpdateArgEdit copies the
 * list into grid rows and styles each comment cell as read-only, inactive or editable. Leaving an
 * edited cell writes the text back into the list, GetArgumentData reads the final grid text out,
 * and selection changes reach the owner through ArgumentChg as grid row numbers. While a cell
 * editor is open, the control serves as the auto-complete callback: it chooses the query from the
 * text before the caret, says where the list goes, and splices a chosen item into the text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using System.Data;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using System.Text;
using Mileria.GXW3.Domain.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
    /// <summary>
    /// 型\定義
    /// --------------------------------------------------------
    /// argument編集UIコントロール定義クラス
    /// </summary>
    /// --------------------------------------------------------
    internal class ArgEditControl : UserControl, IAutoCompleteCallback
    {
        // --------------------------------------------------------
        // ■列位置
        internal enum ViewCol
        {
            /// <summary>
            /// Each value is also the grid column index it names: DataType 0, DeviceLabel 1,
            /// Comment 2. The same columns are also addressed through the literals 0 to 2 and
            /// through labelcol and commentcol, so moving a column means changing all of these
            /// together.
            /// </summary>
            DataType = 0, // データタイプ
            DeviceLabel, // デバイス/ラベル
            Comment // コメント
        }
        #region 構造体
        /// <summary>
        /// Holds the texts of one grid row. Entries live boxed in the ArrayList ArgEditList, so
        /// reading one yields a copy, and a change only reaches the list when the copy is assigned
        /// back to its index, as argeditView_LeaveEdit does.
        /// </summary>
        internal struct ArgEditData
        {
            /////////////////////////////////////////////////////
            //
            // データ区分名称
            //
            /////////////////////////////////////////////////////
            public string DataKindName { get; set; }

            /////////////////////////////////////////////////////
            //
            // デバイス/ラベル名称
            //
            /////////////////////////////////////////////////////
            public string DeviceLabel { get; set; }

            /////////////////////////////////////////////////////
            //
            // コメント
            //
            /////////////////////////////////////////////////////
            public string Comment { get; set; }
        }
        #endregion //構造体
        /// <summary>
        /// Shared helper set by InitializeArgEditControl. It supplies the length limits and the
        /// comment column title, and it decides whether a label is a device, writable,
        /// comment-writable or duplicated. UpdateArgEdit and IsEditableRow dereference it, so it
        /// must be set before they run.
        /// </summary>
        protected internal CommonControl CommonControl;

        /// <summary>
        /// argument列データ選択変更
        /// </summary>
        /// <param name="ArgID">編集対象条件ID</param>
        /// <returns>無し</returns>
        /// <since>Ver.1.10</since>
        public delegate void ArgumentSelChange(int ArgID);

        /// <summary>
        /// Argument変更イベント
        /// </summary>
        /// <since>Ver.1.10</since>
        public ArgumentSelChange ArgumentChg { get; set; }

        /// <summary>
        /// エラー応答
        /// </summary>
        /// <param name="ErrorCode">エラーコード</param>
        /// <returns>無し</returns> 
        /// <since>Ver.1.10</since>
        public delegate void OnError(LDSystemException.ErrorCode ErrorCode);

        /// <summary>
        /// エラー応答 イベント
        /// </summary>
        /// <since>Ver.1.10</since>
        public OnError ErrorRet { get; set; }

        /// <summary>
        /// 機能変数編集情報リスト
        /// </summary>
        /// <since>Ver.1.10</since>
        // --------------------------------------------------------
        public System.Collections.ArrayList ArgEditList { get; set; }

        /// <summary>
        /// データタイプ列の表示有無
        /// </summary>
        /// <since>Ver.1.10</since>
        // --------------------------------------------------------
        public bool DispDataType { get; set; }

        /// <summary>
        /// 選択中の機能変数番号
        /// </summary>
        /// <since>Ver.1.10</since>
        // --------------------------------------------------------
        public int ArgumentNumber { get; set; }

        #region バックアップ領域
        // 文字列最大長
        int m_labelMaxLength = 128;
        /// <summary>
        /// Defaults that InitializeArgEditControl replaces with the limits from CommonControl.
        /// m_commentMaxLength both truncates the comments that UpdateArgEdit shows and caps the
        /// comment editor's MaxLength.
        /// </summary>
        int m_commentMaxLength = 64;

        // インテリセンス解析
        internal IntellisenseAnalyzer m_analyzer = new IntellisenseAnalyzer();

        // 列位置
        private int labelcol = 1;
        /// <summary>
        /// Grid column indexes of the label and comment columns, equal to ViewCol.DeviceLabel and
        /// ViewCol.Comment.
        /// </summary>
        private int commentcol = 2;

        // Enterキー入力抑止フラグ
        private bool m_bEnterKeyFlag;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <since>Ver.1.10</since>
        public ArgEditControl()
        {
            // 初期化
            this.InitializeComponent();

            // 初期値データタイプ表示
            this.DispDataType = true;

            // 最終列の自動拡張
            this.argeditView.ExtendLastCol = true;
        }

        #endregion //バックアップ領域
        #region Control initialize

        /// <summary>
        /// ArgEditControl classの初期化
        /// </summary>
        /// <returns>無し</returns>
        /// <since>Ver.1.10</since>
        // --------------------------------------------------------
        internal void InitializeArgEditControl(CommonControl commonControl)
        {
            // 共通情報
            this.CommonControl = commonControl;

            // 最大ラベル文字数
            m_labelMaxLength = (int)commonControl.GetLabelMaxLength();
            // The label column caption comes from the string resources, while the comment column
            // caption comes from CommonControl two lines below.
            this.argeditView.Cols[labelcol].Caption = ResourceControllerFactory.Instance.Create().GetString(GXW3StringID.ID_FORMLABEL_LABEL);

            m_commentMaxLength = commonControl.GetCommentMaxLength();
            this.argeditView.Cols[commentcol].Caption = commonControl.GetCommentTitle();

            // Without a platform adapter, m_elementID stays 0 and m_autoCompleteIF stays null, so
            // RegistAutoComplete never registers this control. IsEditableRow and the auto-complete
            // callbacks read m_platformAdapter directly and therefore depend on it being set here.
            if (this.CommonControl.Param.PlatformAdapter != null)
            {
                m_platformAdapter = CommonControl.Param.PlatformAdapter;
                m_autoCompleteIF = m_platformAdapter.InitializeAutoCompleteIF();
                m_elementID = m_platformAdapter.GetElementID();
            }            

            if(this.m_analyzer != null)
            {
                // The analyzer receives the element ID, which is 0 when no adapter was given.
                // QueryFilter and QueryShow later use it to resolve the text before a dot.
                this.m_analyzer.Initialize(this.m_elementID);
            }
            // Clears any pending Shift+Enter or Ctrl+J suppression left over from an earlier edit.
            this.m_bEnterKeyFlag = false;
        }

        /// <summary>
        /// Argumentコントロールの内容更新
        /// </summary>
        /// <returns>無し</returns>
        /// <since>Ver.1.10</since>
        internal void UpdateArgEdit()
        {
            // 情報の存在確認   
            if ((this.ArgEditList == null) || (this.ArgumentChg == null))
            {
                // Both the list and the selection callback are required. Calling this before the
                // owner sets them counts as a programming error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // 連動設定       
            if (false == this.DispDataType)
            {
                // データ種別が非表示においてのみ
                this.argeditView.Cols[(int)ArgEditControl.ViewCol.DataType].Visible = this.DispDataType;
                // Hides the data-type column and gives its width, less 20 pixels, to the comment
                // column. For example, a 90-pixel data-type column widens the comment column by 70
                // before the type column is set to width 0. Only a horizontal scroll bar is then
                // allowed, and OnViewResize recomputes the comment width from the remaining
                // columns.
                this.argeditView.Cols[(int)ArgEditControl.ViewCol.Comment].Width += this.argeditView.Cols[(int)ArgEditControl.ViewCol.DataType].Width - (20);
                this.argeditView.Cols[(int)ArgEditControl.ViewCol.DataType].Width = 0;
                this.argeditView.ScrollBars = ScrollBars.Horizontal;
                OnViewResize(this.argeditView, new EventArgs());
            }
            // An empty list leaves only the fixed rows and reports selection 0 to the owner.
            // OnSelChange itself only ever reports rows above 0.
            if (0 >= this.ArgEditList.Count)
            {
                // コントロール表示行の更新
                this.argeditView.Rows.Count = argeditView.Rows.Fixed;
                if (this.ArgumentChg != null)
                {
                    this.ArgumentChg(0);
                }
            }
            else
            {
                // コントロール表示行の更新
                this.argeditView.Rows.Count = this.ArgEditList.Count
                    + argeditView.Rows.Fixed;

                // 選択行
                int selrownum = this.argeditView.Rows.Fixed;

                // Collects the labels of the rows written so far. It is passed to CheckDuplicate
                // with the current list index, so at list index n the check sees only the labels
                // of entries 0 to n.
                var scollectionDuplicateLabel = new List<string>();

                // 更新
                foreach (ArgEditData data in this.ArgEditList)
                {
                    // Data rows start right after the fixed rows. The calls below turn grid row
                    // selrownum into a list index with selrownum - 1.
                    this.argeditView[selrownum, 0] = data.DataKindName;
                    this.argeditView[selrownum, 1] = data.DeviceLabel;

                    // コメントを最大長で切り詰める
                    string comment = data.Comment;
                    // Comments longer than the limit are cut for display only: with the default
                    // limit of 64, a 70-character comment shows its first 64 characters. The list
                    // entry keeps the full text until argeditView_LeaveEdit copies the grid text
                    // back.
                    if (m_commentMaxLength < comment.Length)
                    {
                        comment = comment.Substring(0, m_commentMaxLength);
                    }
                    this.argeditView[selrownum, 2] = comment;
                    // The comment cell style is chosen in order: ReadOnly when CommonControl says
                    // the label's comment cannot be written, otherwise UnControl or Editable
                    // according to IsEditableRow.
                    if (!CommonControl.WritableComment(data.DeviceLabel))
                    {
                        this.argeditView.SetCellStyle(selrownum, (int)ArgEditControl.ViewCol.Comment, "ReadOnly");
                    }
                    else
                    {
                        // 有効・無効設定
                        if (false == this.IsEditableRow(selrownum - 1))
                        {
                            this.argeditView.SetCellStyle(selrownum, (int)ArgEditControl.ViewCol.Comment, "UnControl");
                        }
                        else
                        {
                            this.argeditView.SetCellStyle(selrownum, (int)ArgEditControl.ViewCol.Comment, "Editable");
                        }
                    }
                    scollectionDuplicateLabel.Add(data.DeviceLabel);
                    // A failed duplicate check overrides whichever style was set above with
                    // UnControl.
                    if (!CommonControl.CheckDuplicate(scollectionDuplicateLabel, selrownum -1))
                    {
                        this.argeditView.SetCellStyle(selrownum, (int)ArgEditControl.ViewCol.Comment, "UnControl");
                    }

                    selrownum++;
                }

                // The data-type column is sized to its content only when it is shown. OnViewResize
                // then gives the comment column whatever width the data-type and label columns
                // leave.
                if (this.DispDataType)
                {
                    argeditView.AutoSizeCol((int)ArgEditControl.ViewCol.DataType);
                    OnViewResize(this.argeditView, new EventArgs());    // 配列 列表示高さ変更対応
                }

                // 高さ調整
                this.argeditView.AutoSizeRows();
            }
        }

        /// <summary>
        /// 作成したArgumentの情報の取得
        /// </summary>
        /// <param name="labelString">編集後のラベル情報（返値）</param>
        /// <param name="commentString">編集後のコメント情報（返値）</param>
        /// <since>Ver.1.10</since>
        /// -----------------------------------------------------
        internal void GetArgumentData(ref string[] labelString, ref string[] commentString)
        {
            // 情報の存在確認
            if ((labelString == null) || (commentString == null))
            {
                // Both ref arrays must be non-null on entry even though they are replaced below.
                // When the grid has no data rows, the caller's arrays come back unchanged.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }
            // 機能変数の有無
            if (argeditView.Rows.Fixed >= argeditView.Rows.Count)
            {                
                return;
            }
            // The arrays are sized to the number of data rows, and the loop reads grid row i +
            // Fixed into slot i. Each cell is read with 'as string', so a cell holding a
            // non-string value yields null.
            labelString = new string[this.argeditView.Rows.Count - argeditView.Rows.Fixed];
            commentString = new string[this.argeditView.Rows.Count - argeditView.Rows.Fixed];
            for (int i = 0; this.argeditView.Rows.Count-1 > i; i++)
            {
                labelString[i] = this.argeditView[i + argeditView.Rows.Fixed, (int)ArgEditControl.ViewCol.DeviceLabel] as string;
                commentString[i] = this.argeditView[i + argeditView.Rows.Fixed, (int)ArgEditControl.ViewCol.Comment] as string;
            }
        }

        /// <summary>
        /// forcus位置変更
        /// </summary>
        /// <param name="argnum">選択行</param>
        /// <param name="viewCol">列</param>
        /// <returns>無し</returns>
        /// <since>Ver.1.10</since>
        /// --------------------------------------------------------
        internal void SetForcus(int argnum, ViewCol viewCol)
        {
            // argnum is a grid row number counted the way OnSelChange reports it. It must be at
            // least 1 and at most the number of data rows, and only the label and comment columns
            // can take the focus; any other input is ignored.
            if (argeditView.Rows.Fixed < this.argeditView.Rows.Count)
            {
                // 範囲チェック
                if (((0 < argnum) && (this.argeditView.Rows.Count - argeditView.Rows.Fixed >= argnum)))
                {
                    // forcus_位置変更
                    if ((ViewCol.DeviceLabel == viewCol) || (ViewCol.Comment == viewCol))
                    {
                        // 抑止
                        argeditView.RowColChange -= OnSelChange;

                        // OnSelChange is detached around this programmatic selection, so moving
                        // the focus neither calls ArgumentChg nor overwrites ArgumentNumber; it is
                        // attached again right after.
                        this.ActiveControl = this.argeditView;
                        this.argeditView.Focus();
                        this.argeditView.Select(argnum, (int)viewCol);

                        argeditView.RowColChange += OnSelChange;
                    }
                }
            }
        }

        /// <summary>
        /// デフォルト表示行数設定
        /// </summary>
        /// <param name="dispRow">行数</param>
        /// <returns>無し</returns>
        /// <since>Ver.1.10</since>
        /// --------------------------------------------------------
        internal void SetDefaultDispRows(int dispRow)
        {
            // The grid height fits dispRow rows of the first row's displayed height, plus 4
            // pixels. If that row is 18 pixels high and dispRow is 3, the height becomes 58.
            this.argeditView.Height = (argeditView.Rows[0].HeightDisplay * dispRow) + 4;
        }
        #endregion //Control initialize
        #region static定数

        // --------------------------------------------------------
        // ■最大エントリー数
        private const int MaxIncrement = 10000000;

        // ■横スクロールバーのデフォルト設定長
        private const int colMargin = 21;

        // ■横スクロールバーなしの場合の調整値
        private const int noScrollMargin = 5;

        // ■コントロールの横幅の調整値
        private const int widthMargin = 10;

        // ■コントロールの高さの調整値
        private const int heightMargin = 4;

        // フォントサイズ
        private const int ctrlWidth = 8;
        private const int ctrlHeigth = 16;

        // autocomplete
        IAutoCompleteController m_autoCompleteIF;
        /// <summary>
        /// Element ID of the edited program unit, taken from the platform adapter. 0 means none was
        /// obtained, and RegistAutoComplete then skips registration.
        /// </summary>
        ulong m_elementID = 0;
        const char m_sepChar = ' ';
        #endregion

        #region Property_

        // 機能変数ID
        internal ulong ElementID
        {
            get
            {
                return this.m_elementID;
            }
        }

        /// <summary>
        /// Adapter taken from CommonControl.Param in InitializeArgEditControl. It parses and
        /// formats variables, tells function and FB units apart, and shows or hides the
        /// auto-complete list.
        /// </summary>
        internal PlatformAdapter m_platformAdapter
        {
            get;
            private set;
        }

        #endregion

        #region Eventhandle function
        /// <summary>
        /// Runs on every grid selection change. Row 0 and column 0 (the fixed row and the data-type
        /// column) are ignored. Otherwise the grid row number, which is the list index plus 1, is
        /// stored in ArgumentNumber and passed to ArgumentChg.
        /// </summary>
        void OnSelChange(object sender, EventArgs e)
        {
            // 範囲チェック
            if ((0 >= this.argeditView.RowSel) || (0 >= this.argeditView.ColSel))
            {
                return;
            }

            // 情報の存在確認
            if (this.ArgumentChg == null)
            {
                // A missing ArgumentChg is reported through ErrorRet here, rather than thrown as
                // UpdateArgEdit does.
                this.ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                return;
            }

            // 選択行
            ArgumentNumber = this.argeditView.RowSel;
            this.ArgumentChg(this.argeditView.RowSel);
        }
        #endregion //Eventhandle function
        /// <summary>
        /// Filters keys while a cell editor is open. In the label column, Alt+Up and Alt+Down are
        /// marked handled here, and only argeditView_KeyDown actually steps the value. The Left and
        /// Right keys are reworked only while the adapter reports the auto-complete list as
        /// visible.
        /// </summary>
        private void OnKeyDownEdit(Object sender, KeyEditEventArgs e)
        {
            if (e.Alt && (1 == this.argeditView.ColSel))
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // up key
                        e.Handled = true;
                        break;
                    case Keys.Down:
                        // down key
                        e.Handled = true;
                        break;
                    default:
                        break;
                }
            }

            bool isVisible = false;
            if (m_platformAdapter != null)
            {
                isVisible = m_platformAdapter.IsVisible();
            }

            // The editor is cast to TextBox without a check, so this handler relies on every
            // editable column using a text box.
            TextBox textBox = ((TextBox)this.argeditView.Editor);
            switch (e.KeyCode)
            {
                case Keys.Left:
                    // Left
                    if (isVisible && 0 < textBox.SelectionStart)
                    {
                        int position = textBox.SelectionStart;
                        // When the caret moves left across a separator (dot, space, full-width
                        // space, tab, bracket or comma) while the list is visible, an Escape
                        // character is sent to the edit window. With text "fb1.x" and the caret
                        // right after the dot, the character before the caret is '.', so Escape is
                        // sent.
                        if ('.' == textBox.Text[position - 1]
                        || ' ' == textBox.Text[position - 1]
                        || (char)0x3000 == textBox.Text[position - 1]
                        || (char)0x0009 == textBox.Text[position - 1]
                        || '[' == textBox.Text[position - 1]
                        || ']' == textBox.Text[position - 1]
                        || ',' == textBox.Text[position - 1])
                        {
                            IntPtr editHandle = textBox.Handle;
                            if (IntPtr.Zero != editHandle)
                            {
                                SendMessage(editHandle, WM_CHAR, VK_ESCAPE, 0);
                            }
                        }
                    }

                    // At the very start of the text, Left is marked handled while the list is
                    // shown, so the grid does not act on it.
                    if (isVisible && textBox.SelectionStart == 0)
                    {
                        e.Handled = true;
                    }

                    break;

                case Keys.Right:
                    // Right                    
                    if (isVisible && textBox.SelectionStart < textBox.TextLength)
                    {
                        int position = textBox.SelectionStart;
                        // Mirrors the Left case but inspects the character at the caret, which is
                        // the one about to be passed. At the end of the text, Right is marked
                        // handled in the same way.
                        if ('.' == textBox.Text[position]
                        || ' ' == textBox.Text[position]
                        || (char)0x3000 == textBox.Text[position]
                        || (char)0x0009 == textBox.Text[position]
                        || '[' == textBox.Text[position]
                        || ']' == textBox.Text[position]
                        || ',' == textBox.Text[position])
                        {
                            IntPtr editHandle = textBox.Handle;
                            if (IntPtr.Zero != editHandle)
                            {
                                SendMessage(editHandle, WM_CHAR, VK_ESCAPE, 0);
                            }
                        }
                    }

                    if (isVisible && textBox.TextLength == textBox.SelectionStart)
                    {
                        e.Handled = true;
                    }

                    break;

                // Only Ctrl exactly plus A selects the editor's whole text. Any other modifier
                // combination with A is left to normal handling.
                case Keys.A:
                    if (Keys.Control == e.Modifiers)
                    {
                        // Ctrl+A select all
                        textBox.SelectAll();
                        e.Handled = true;
                        break;
                    }
                    break;
                // F2 is always swallowed inside the editor.
                case Keys.F2:
                    e.Handled = true;
                    break;
            }

            // Alt+Enter is swallowed as well.
            if (e.Alt && (e.KeyCode == Keys.Return))
            {
                e.Handled = true;
            }

            // The flag is reset on every key and set only for Shift+Enter or Ctrl+J, with or
            // without Shift. OnKeyPressEdit then swallows the character that key produces.
            this.m_bEnterKeyFlag = false;
            if ((e.Shift && (e.KeyCode == Keys.Return))
                || (e.Control && (e.KeyCode == Keys.J)) || (e.Control && (e.KeyCode == Keys.J) && e.Shift))
            {
                this.m_bEnterKeyFlag = true;
            }
            return;
        }


        /// <summary>
        /// Steps the numeric part of the cell's device or label text by one: up for Keys.Up, down
        /// otherwise, at the position EndWithUnderlineNumber. The text is parsed without the cache
        /// as a contact variable. Compound variables go through IncrementCompoundVariable, and
        /// others are changed in place by Increment. Any exception from parsing, stepping or
        /// formatting is swallowed, so the original text is written back and the cell keeps its
        /// value.
        /// </summary>
        private void AdditionAndSubtraction(C1FlexGrid view, KeyEditEventArgs e)
        {            
            string dev = view[e.Row, e.Col] as string;

            // インクリメント（デクリメント）変数編集用の処理
            IncrementCommon incrementCommon = new IncrementCommon(this.m_platformAdapter);
            incrementCommon.SetIncrementPosition(ContinuePasteInformation.IncrementType.EndWithUnderlineNumber);

            try
            {
                var variable = this.m_platformAdapter.UserStringToVariableNoCashe(dev, VariableType.CONTACT);
                if (Keys.Up == e.KeyCode )
                {
                    if (variable is CompoundVariable)
                    {
                        variable = incrementCommon.IncrementCompoundVariable(variable, 1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, 1, false, true);
                    }                    
                }
                else
                {
                    if (variable is CompoundVariable)
                    {
                        variable = incrementCommon.IncrementCompoundVariable(variable, -1, true);
                    }
                    else
                    {
                        incrementCommon.Increment(ref variable, -1, false, true);
                    }
                }

                dev = this.m_platformAdapter.VariableToUserString(variable, false);
            }
            catch
            {
            }
            // Only the grid cell is written here.
            view[e.Row, e.Col] = dev;
        }
        
        /// <summary>
        /// Passes every command key to the base class unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Comment cells of rows that IsEditableRow rejects cannot enter edit mode; label cells are
        /// never cancelled here.
        /// </summary>
        private void argeditView_StartEdit(object sender, RowColEventArgs e)
        {
            if (((int)ViewCol.Comment) == e.Col)
            {
                // コメントであれば
                e.Cancel = !(this.IsEditableRow(e.Row - 1));
            }

            // End + shiftキーで代用
            if (false == e.Cancel && (this.argeditView.Editor is System.Windows.Forms.TextBox))
            {
                // Once editing starts in a text box, an End keystroke is queued so the caret is
                // placed after the existing text.
                SendKeys.Send("{END}");
            }
        }

        /// <summary>
        /// Decides whether the comment of list entry listIndex may be edited. The label is checked,
        /// or, when the adapter says assigned-device comments apply, the device assigned to that
        /// global label in this unit's PouID. It is rejected when empty, equal to "?", not
        /// comment-writable, not allowed a device comment, or neither a device nor a writable
        /// label. Otherwise CheckDuplicate decides.
        /// </summary>
        private bool IsEditableRow(int listIndex)
        {
            // listIndex is zero-based in ArgEditList; both callers pass the grid row minus 1.
            ArgEditData item = (ArgEditData)this.ArgEditList[listIndex];
            string label = item.DeviceLabel;
            if ( this.m_platformAdapter.IsReferenceAssinedDeviceComment())
            {
                // アサイン情報を使用するのであれば
                label = this.m_platformAdapter.GetAssingedDeviceForGlobalLabel(this.CommonControl.Param.PouID, label);
            }

            if (string.IsNullOrEmpty(label))
            {
                // 名称なし
                return false;
            }
            if (label.Equals("?"))
            {
                // 内部定数未解決
                return false;
            }

            if (!CommonControl.WritableComment(label))
            {
                return false;
            }

            // コメント登録不可であれば
            if (false == CommonControl.IsCanRegDeviceComment(label))
            {
                return false;
            }

            if (CommonControl.IsDevice(label) || CommonControl.WritableLabel(label))
            {
                // Unlike the running check in UpdateArgEdit, this duplicate check sees every label
                // in the list.
                List<string> list = new List<string>();
                foreach (ArgEditData listItem in this.ArgEditList)
                {
                    list.Add(listItem.DeviceLabel);
                }
                return CommonControl.CheckDuplicate(list, listIndex);
            }
            else
            {
                // デバイス、ラベルでなければ、無効
                return false;
            }
        }

        /// <summary>
        /// Copies a finished edit from the editor or grid back into ArgEditList at the current grid
        /// row minus 1, according to the column being left.
        /// </summary>
        private void argeditView_LeaveEdit(object sender, RowColEventArgs e)
        {
            switch (argeditView.ColSel)
            {
                // Leaving a label cell first drops the old label's entry from
                // CommonControl.m_commentListBefore. If the editor text equals the old label, the
                // comment is taken from the grid. Otherwise the new label is stored and its
                // comment is fetched with GetDspComment, so changing a label replaces its comment.
                case (int)ViewCol.DeviceLabel:
                    // 機能変数編集情報取得
                    ArgEditData getItem = (ArgEditData)this.ArgEditList[(this.argeditView.Row - 1)];
                    // コメントをラベルコメントのキャッシュから削除する
                    if (CommonControl.m_commentListBefore.ContainsKey(getItem.DeviceLabel)) CommonControl.m_commentListBefore.Remove(getItem.DeviceLabel);

                    // <nullチェック>
                    if (argeditView.Editor != null)
                    {
                        if (getItem.DeviceLabel.Equals(argeditView.Editor.Text))
                        {
                            getItem.Comment = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.Comment] as string;
                        }
                        else
                        {
                            getItem.DeviceLabel = argeditView.Editor.Text;
                            getItem.Comment = CommonControl.GetDspComment(getItem.DeviceLabel);
                        }
                    }
                    // <nullチェック>
                    else
                    {
                        getItem.DeviceLabel = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.DeviceLabel] as string;
                        getItem.Comment = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.Comment] as string;
                    }
                    // The struct was copied out of the list, so it is assigned back. UpdateArgEdit
                    // then redraws every row, which refreshes the comment text and the comment
                    // cell styles that depend on the new label.
                    this.ArgEditList[(this.argeditView.Row - 1)] = getItem;
                    UpdateArgEdit();
                    break;
                // Leaving a comment cell stores the editor text as the comment and rereads the
                // label from the grid. No redraw follows; in UpdateArgEdit, comment styles depend
                // only on labels.
                case (int)ViewCol.Comment:
                    // 機能変数編集情報取得
                    ArgEditData getitem = (ArgEditData)this.ArgEditList[(this.argeditView.Row - 1)];

                    // <nullチェック>
                    if (argeditView.Editor != null)
                    {
                        getitem.DeviceLabel = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.DeviceLabel] as string;
                        getitem.Comment = argeditView.Editor.Text;
                    }
                    // <nullチェック>
                    else
                    {
                        getitem.DeviceLabel = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.DeviceLabel] as string;                        
                        getitem.Comment = this.argeditView[argeditView.RowSel, (int)ArgEditControl.ViewCol.Comment] as string;
                    }
                    this.ArgEditList[(this.argeditView.Row - 1)] = getitem;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends WM_MOVE with zero parameters to the open cell editor window, and does nothing when
        /// no editor exists.
        /// </summary>
        internal void IntellisenseFollowParent()
        {
            // <nullチェック>
            if (this.argeditView.Editor != null)
            {
                IntPtr editHandle = this.argeditView.Editor.Handle;
                int msg = WM_MOVE;
                if (IntPtr.Zero != editHandle)
                {
                    SendMessage(editHandle, msg, 0, 0);
                }
            }
        }

        /// <summary>
        /// Takes the host's size but leaves widthMargin (10 pixels) off the width: a 500-pixel host
        /// gives a 490-pixel control.
        /// </summary>
        internal void UIResizing(int width, int height)
        {
            this.Width = width - ArgEditControl.widthMargin;
            this.Height = height;
        }

        /// <summary>
        /// Gives the comment column the width left after the data-type and label columns and a
        /// margin. The margin is 21 pixels (colMargin) when a vertical scroll bar is shown and 5
        /// (noScrollMargin) when only a horizontal bar or none is. Example: a 488-pixel grid with
        /// no vertical bar, a 60-pixel data-type column and a 150-pixel label column gives 488 - 5
        /// - 210 = 273.
        /// </summary>
        internal void OnViewResize(Object sender, EventArgs e)
        {
            int margin = ArgEditControl.colMargin;
            if ((ScrollBars.None == this.argeditView.ScrollBarsVisible)
                || (ScrollBars.Horizontal == this.argeditView.ScrollBarsVisible))
            {
                // 縦スクロールバーなしの場合のマージン値
                margin = ArgEditControl.noScrollMargin;
            }

            this.argeditView.Cols[(int)ViewCol.Comment].Width = this.argeditView.Width - (int)margin - (this.argeditView.Cols[(int)ViewCol.DataType].Width + this.argeditView.Cols[labelcol].Width);
        }

        /// <summary>
        /// Runs the width calculation again after the user resizes a column, so the comment column
        /// absorbs the change.
        /// </summary>
        private void OnViewAfterResizeColumn(Object sender, RowColEventArgs e)
        {

            this.OnViewResize(this.argeditView, new EventArgs());
        }

        /// <summary>
        /// Upper bound for a believable caret x from EM_POSFROMCHAR in GetCursorCoordinates; larger
        /// results are replaced by 1.
        /// </summary>
        private const int EstimatesNumber = 50000;

        /// <summary>
        /// While the comment cell is being typed into, measures the editor text in the grid font
        /// and raises the current row's height if the text needs more. The row never shrinks here;
        /// heights are only recomputed by AutoSizeRows in UpdateArgEdit.
        /// </summary>
        private void argeditView_ChangeEdit(object sender, EventArgs e)
        {
            // 範囲チェック
            if ((0 < this.argeditView.RowSel) && (0 < this.argeditView.ColSel))
            {
                if ((ViewCol.Comment) == (ViewCol)this.argeditView.ColSel)
                {
                    //grid.comment
                    if (this.argeditView.Editor != null)
                    {
                        using (System.Drawing.Graphics graphics = this.argeditView.CreateGraphics())
                        {
                            String editwk = this.argeditView.Editor.Text;

                            SizeF sizeF = graphics.MeasureString(editwk, this.argeditView.Font);

                            Row row = this.argeditView.Rows[argeditView.Row];

                            if (row.HeightDisplay < sizeF.Height)
                            {
                                row.HeightDisplay = (int)sizeF.Height;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Swallows the character from a key that OnKeyDownEdit flagged, so Shift+Enter and Ctrl+J
        /// insert nothing into the cell.
        /// </summary>
        private void OnKeyPressEdit(Object sender, KeyPressEditEventArgs e)
        {
            if (this.m_bEnterKeyFlag)
            {
                e.Handled = true;
            }
            this.m_bEnterKeyFlag = false;
        }

        // 編集コントロール初期化
        private void OnSetUpEditor(object sender, RowColEventArgs e)
        {
            // Each time an editor is prepared, in either column, the control registers itself for
            // auto-completion and rebuilds the candidate data.
            RegistAutoComplete();

            // For the label editor, a MaxLength of 0 leaves the TextBox at its default limit; the
            // comment editor is capped at m_commentMaxLength.
            if ((int)ViewCol.DeviceLabel == e.Col)
            {
                // 編集文字列長制限
                ((TextBox)this.argeditView.Editor).MaxLength = 0;            
            }
            else if ((int)ViewCol.Comment == e.Col)
            {
                // 編集文字列長制限
                ((TextBox)this.argeditView.Editor).MaxLength = this.m_commentMaxLength;
            }
        }

        private void RegistAutoComplete()
        {
            // Registration needs both an element ID and an auto-complete interface. Both come from
            // the platform adapter in InitializeArgEditControl, so without an adapter nothing is
            // registered.
            if (0 != m_elementID && null != m_autoCompleteIF)
            {
                // Registers this object, which implements IAutoCompleteCallback, with the
                // auto-complete interface.
                m_autoCompleteIF.Register(this);

                Dictionary<int, int> dic = new Dictionary<int, int>();
                // The same data kinds as the ladder editor's argument box: a function POU offers its
                // local labels, comment-assigned devices (subtype 0), instructions and functions. Any
                // other POU also offers global labels, with subtype 0 for an FB POU and -1 otherwise.
                if (m_platformAdapter.IsFunPou(m_elementID))
                {
                    dic.Add(AutoCompleteDataType.CommentAssignedDeviceAll, 0);
                    m_autoCompleteIF.CreateData(AutoCompleteDataType.LDBuildinLib | AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll | AutoCompleteDataType.FunctionInProject, dic, m_elementID);
                }
                else
                {
                    dic.Add(AutoCompleteDataType.CommentAssignedDeviceAll, m_platformAdapter.IsFbPou(m_elementID) ? 0 : -1);
                    m_autoCompleteIF.CreateData(AutoCompleteDataType.LDBuildinLib | AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll | AutoCompleteDataType.FunctionInProject | AutoCompleteDataType.GlobalLabelInProject, dic, m_elementID);
                }
            }
        }

        #region IAutoCompleteCallbackメンバ
        /// <summary>
        /// Auto-completion is enabled only when an adapter exists and its comment-reference option
        /// says so.
        /// </summary>
        public bool QueryOption()
        {
            bool enabled = false;
            if (m_platformAdapter != null)
            {
                enabled = m_platformAdapter.CommentRefOptionAccessor.AutoCompleteSettingEnabled;
            }
            return enabled;
        }

        /// <summary>
        /// Chooses the data kinds, filter and context for the list from the word before the caret,
        /// as extracted by EditorCommon.GetTargetString. A read-only editor gives false. A
        /// non-empty word outside the comment column and not at a label start picks a query below.
        /// Otherwise, when AllData is set and the caret is not at a label start, all local labels
        /// and assigned devices are requested with an empty filter, plus global labels outside
        /// function units.
        /// </summary>
        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context)
        {
            bool ret = false;
            TextBox editor = (TextBox)this.argeditView.Editor;
            if (editor.ReadOnly)
            {
                return ret;
            }

            bool isVisibleComment = m_platformAdapter.CommonOptionAccessor.AutoCompleteVisibleComment;
            bool isCommentAssignedDevice = m_platformAdapter.CommonOptionAccessor.AutoCompleteCommentAssignedDevice;

            string query = "";
            bool isLabelStart = false;

            query = EditorCommon.GetTargetString(editor, false, ref isLabelStart, this.m_analyzer);

            if (!String.IsNullOrEmpty(query) 
                && (((int)ViewCol.Comment) != this.argeditView.Col)
                && !isLabelStart)
            {
                // 表示中のセルがコメントでない
                int searchPos = -1;
                // '@' counts as a separator only when both comment display and comment-assigned
                // devices are enabled in the options; otherwise only the last dot splits the word.
                if (isVisibleComment && isCommentAssignedDevice)
                {
                    searchPos = query.LastIndexOfAny(new char[] { '.', '@' });
                }
                else
                {
                    searchPos = query.LastIndexOfAny(new char[] { '.' });
                }
                
                // With both options on, "ab@c" splits at '@' and asks for devices matched by
                // comment, using the whole word "ab@c" as the filter. "fb1.me" splits at the dot,
                // asks for the members of whatever the analyzer resolves "fb1" to, and filters
                // with "me".
                if (-1 != searchPos)
                {
                    // .が文字列に含まれているなら
                    if ('@' == query[searchPos])
                    {
                        // @指定（コメント検索）
                        DataType = AutoCompleteDataType.CommentAssignedDeviceLikeStructMember;
                        // Sub-type 0 is used inside FB and function units and -1 elsewhere, the
                        // same split that RegistAutoComplete uses.
                        if (m_platformAdapter.IsFbPou(m_elementID)
                         || m_platformAdapter.IsFunPou(m_elementID))
                        {
                            SubTypes[AutoCompleteDataType.CommentAssignedDeviceLikeStructMember] = 0;
                        }
                        else
                        {
                            SubTypes[AutoCompleteDataType.CommentAssignedDeviceLikeStructMember] = -1;
                        }
                        ret = true;
                        Filter = query;
                        Context = Tuple.Create<UInt64, string>(m_elementID, query);
                    }
                    else
                    {
                        // 名前指定
                        DataType = AutoCompleteDataType.FBStructMember;
                        string nameAndDot = query.Substring(0, searchPos);

                        // Without an analyzer the text before the dot cannot be resolved, so no
                        // list is offered.
                        if (this.m_analyzer == null) return false;
                        // 変更する可能性があるので|必要（ベストエフォート情報採取では状態変更されてしまう）
                        bool isConstVarResultBEStrategy = false;
                        bool isFbInstanceBeStrategyfalse = false;
                        bool isFunctionBeStrategy = false;
                        // The three best-effort flags are read fresh from the options on every
                        // query and handed to the analyzer. The element ID it returns becomes the
                        // Context.
                        this.m_platformAdapter.CommentRefOptionAccessor.GetLabelAutoCompleteOption(
                                ref isConstVarResultBEStrategy, ref isFbInstanceBeStrategyfalse, ref isFunctionBeStrategy);

                        Context = this.m_analyzer.GetFbFunElementId(nameAndDot, true,
                                        isConstVarResultBEStrategy, isFbInstanceBeStrategyfalse, isFunctionBeStrategy);

                        searchPos += 1; // '.'の次の文字からを文字列とする
                        Filter = query.Substring(searchPos);
                    }
                }
                else
                {
                    // .，@が文字列に含まれていないなら
                    if (m_platformAdapter.IsFunPou(m_elementID))
                    {
                        // A word with no separator is matched against local labels and assigned
                        // devices, plus global labels unless the unit is a function, and no
                        // context is passed.
                        DataType = AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll;
                    }
                    else
                    {
                        DataType = AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll | AutoCompleteDataType.GlobalLabelInProject;
                    }
                    Filter = query;
                    Context = null;
                }
                // Every non-empty word outside the comment column and not at a label start ends
                // here with true, including the '@' case, which already set it.
                ret = true;
            }
            else if(AllData )
            {
                if (!isLabelStart)
                {
                    if (m_platformAdapter.IsFunPou(m_elementID))
                    {
                        DataType = AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll;
                    }
                    else
                    {
                        DataType = AutoCompleteDataType.LocalLabel | AutoCompleteDataType.CommentAssignedDeviceAll | AutoCompleteDataType.GlobalLabelInProject;
                    }
                    Filter = "";
                    Context = null;
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Replaces the word being typed with the chosen item and keeps whatever follows it from a
        /// separator on. textBefore is the text up to the caret and textAfter the rest. Unless
        /// textAfter already starts with a space, it is trimmed to begin at its first separator.
        /// Example: "ab|cd.ef" with the caret after "ab" gives textAfter ".ef". Choosing "xyz" with
        /// no separator in "ab" then yields "xyz.ef", with the caret after "xyz".
        /// </summary>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            TextBox editor = (TextBox)this.argeditView.Editor;
            if (editor.ReadOnly)
            {
                return;
            }

            bool isVisibleComment = m_platformAdapter.CommonOptionAccessor.AutoCompleteVisibleComment;
            bool isCommentAssignedDevice = m_platformAdapter.CommonOptionAccessor.AutoCompleteCommentAssignedDevice;

            string textBefore = "";
            string textAfter = "";

            textBefore = editor.Text.Substring(0, editor.SelectionStart);
            if (editor.SelectionStart < editor.TextLength)
            {
                textAfter = editor.Text.Substring(editor.SelectionStart);

                //・カーソル位置以降は、半角スペース始まり以外の文字は不要
                if (' ' != textAfter[0])
                {
                    int temp = -1;
                    // '@' counts as a separator only with both options on and when the chosen item
                    // itself carries one (ItemAtSign).
                    if (isVisibleComment && isCommentAssignedDevice && ItemAtSign)
                    {
                        temp = textAfter.IndexOfAny(new char[] { ' ', '.', '[', ']', ',', '@' });
                    }
                    else
                    {
                        temp = textAfter.IndexOfAny(new char[] { ' ', '.', '[', ']', ',' });
                    }
                    

                    if (-1 != temp)
                    {
                        textAfter = textAfter.Substring(temp);
                    }
                    else
                    {
                        textAfter = "";
                    }
                }
            }

            if (!String.IsNullOrEmpty(textBefore))
            {
                int index = -1;
                if (isVisibleComment && isCommentAssignedDevice && ItemAtSign)
                {
                    index = textBefore.LastIndexOfAny(new char[] { '.', '[', ']', ',', '@' });
                }
                else
                {
                    index = textBefore.LastIndexOfAny(new char[] { '.', '[', ']', ',' });
                }
                

                // The last separator before the caret decides how much of textBefore survives. A
                // dot, bracket or comma keeps everything up to and including it, so "st.ab" with
                // item "cd" becomes "st.cd".
                if (-1 != index)
                {
                    if (('.' == textBefore[index] ))
                    {
                        // 名称指定補完（入力欄：xxa.、補完対象：yyb【補完後：xxa.yyb】）
                        textBefore = textBefore.Substring(0, index + 1);
                        this.argeditView.Editor.Text = textBefore + ItemName;
                    }
                    else if (('[' == textBefore[index])
                        || (']' == textBefore[index])
                        || (',' == textBefore[index]))
                    {
                        // 名前指定補完（入力欄：xx[、補完対象：yy【補完後：xx[yy】）
                        // 名前指定補完（入力欄：xx[yy,、補完対象：zz【補完後：xx[yy,zz】）
                        textBefore = textBefore.Substring(0, index + 1);
                        this.argeditView.Editor.Text = textBefore + ItemName;
                    }
                    else
                    {
                        // コメント指定/名称指定補完（入力欄：aa@、補完対象：bbb【補完後：bbb@】）
                        if (('@' == textBefore[index]))
                        {
                            // When the caret follows an '@' and the item has no comment,
                            // textBefore is cut right after the '@' and the item name is appended.
                            if (string.IsNullOrEmpty(ItemComment)) // コメント, 名称指定補完（入力欄：yyy @、補完対象：xx@zzz【補完後：yyyxx@】）（入力欄：yyy @、補完対象：xx@zzz【補完後：yyyxx】）
                            {
                                textBefore = (index + 1) < textBefore.Length ? textBefore.Remove(index + 1) : textBefore;
                                this.argeditView.Editor.Text = textBefore + ItemName;
                            }
                            else // コメント, コメント指定補完,名称指定補完（入力欄：yyy @、補完対象：xx1@zzz1【補完後：yyy@】）（挿入候補：yyy xx1@zzz1【補完後：yyy xx1@zzz1】）
                            {
                                // lastindexofanyでインデックスの前を切り出しで@を取り除く
                                textBefore = textBefore.Substring(0, index);

                                // スペース、【全角スペース】、【タブ】、【【】、【】】までを切り取る
                                int temp = textBefore.LastIndexOfAny(new char[] {' ', (char)0x3000, (char)0x0009, '[', ']'});
                                // When the item has a comment, the '@' is dropped together with
                                // the word before it, back to the last space, full-width space,
                                // tab or bracket. For "x [ab@", the remaining "x [" gets the item
                                // name appended, and textAfter is discarded.
                                if (-1 != temp)
                                {
                                    textBefore = textBefore.Substring(0, temp + 1);
                                }
                                else
                                {
                                    textBefore = "";
                                }
                                this.argeditView.Editor.Text = textBefore + ItemName;

                                // コメント指定補完（入力欄：yyy @、補完対象：xx1@zzz1【補完後：yyy zzz1】）
                                textAfter = "";
                            }
                        }
                    }
                }
                else
                {
                    // 名称指定補完（入力欄：xxx、補完対象：yyy【補完後：yyy】）
                    // コメント, コメント指定補完,名称指定補完（入力欄：xxx、補完対象：yyy@zzz【補完後：yyy@zzz】）（入力欄：xx1、補完対象：yyy@zzz【補完後：yyy】）
                    if (ItemAtSign && !string.IsNullOrEmpty(ItemComment)) // セパレータ使用かつコメントありであれば
                    {
                        // An item with both an '@' and a comment replaces the whole text, so
                        // anything after the caret is dropped as well.
                        textAfter = "";
                    }
                    this.argeditView.Editor.Text = ItemName;
                }

                // The caret goes to the end of the new text; it moves back before any textAfter
                // that is reattached below.
                int length = editor.Text.Length;
                editor.SelectionStart = length;
                editor.Focus();
            }
            else
            {
                // 名称指定補完（入力欄：xxx、補完対象：yyy【補完後：yyy】）
                // コメント, コメント指定補完,名称指定補完（入力欄：xxx、補完対象：yyy@zzz【補完後：yyy@zzz】）（入力欄：xx1、補完対象：yyy@zzz【補完後：yyy】）
                if (ItemAtSign && !string.IsNullOrEmpty(ItemComment)) // セパレータ使用かつコメントありであれば
                {
                    textAfter = "";
                }
                this.argeditView.Editor.Text = ItemName;
                int length = editor.Text.Length;
                editor.SelectionStart = length;
                editor.Focus();
            }

            // Reattaching textAfter leaves the caret right after the inserted item, not at the end
            // of the combined text.
            if (!String.IsNullOrEmpty(textAfter))
            {
                // 一覧表示挿入内容の後に、入力欄に残っている文字の結合
                int length = editor.Text.Length;
                editor.Text = editor.Text + textAfter;

                // 挿入対象文字列の後ろにカーソル移動
                editor.SelectionStart = length;

                this.argeditView.Editor.Focus();
            }
        }

        /// <summary>
        /// Standard edit-control message that returns a character's client coordinates;
        /// GetCursorCoordinates uses it for the character just before the caret.
        /// </summary>
        const Int32 EM_POSFROMCHAR = 0x00D6;
        /// <summary>
        /// Reports where the list should appear: the caret's x from GetCursorCoordinates, 2 pixels
        /// below the editor's height, converted to screen coordinates. RowHeight is the editor
        /// height. A zero return from ClientToScreen gives false and leaves both refs unchanged.
        /// </summary>
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            bool ret = false;
                 
            int posiX = 0;
            int posiY = 0;
            if (IntPtr.Zero != this.argeditView.Editor.Handle)
            {
                // カーソル位置の x 座標及び y 座標の取得
                Int32 h = 0;
                TextBox editor = (TextBox)this.argeditView.Editor;
                Point coordinates = new Point(0, 0);
                coordinates = GetCursorCoordinates(editor);
                posiX = coordinates.X;
                posiY = coordinates.Y;
                h = editor.Height;

                Point point = new Point(posiX, posiY + h + 2);
                if (0 != ClientToScreen(this.argeditView.Editor.Handle, ref point))
                {
                    Position = point;
                    RowHeight = h;
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns the caret's x inside the editor, with y always 0. Past position 0,
        /// EM_POSFROMCHAR gives the left of the character before the caret and that character's
        /// measured width is added, giving its right edge. The message result is first taken modulo
        /// 65535. A result above EstimatesNumber, or a caret at 0, gives 1. Example: caret after
        /// "ab", with 'b' at x 7 and 7 pixels wide, gives 14.
        /// </summary>
        public Point GetCursorCoordinates( TextBox Editor )
        {
            int Position = 0;

            if( Editor.SelectionStart != 0 )
            {
                // 入力欄のハンドル取得
                IntPtr	editHandle = Editor.Handle;
                if(	IntPtr.Zero != editHandle )
                {
                    // 入力欄の左上位置から見たカーソル左上位置の取得
                    Int32 sttart = Editor.SelectionStart  - 1;
                    Position = SendMessage(
                                                        editHandle,
                                                        (int) EM_POSFROMCHAR,
                                                        Convert.ToInt32(sttart),
                                                        0 );
                }

                Position = Position % 65535;

                if( Position > EstimatesNumber )
                {
                    // 不適切な値が取得された場合
                    Position = 1;
                }
                else
                {
                    // 直前の文字幅を加算
                    using( System.Drawing.Graphics Graphcs = CreateGraphics() )
                    {
                        String str = Editor.Text.Substring( 0 , Editor.SelectionStart );
                        str = str.Substring( str.Length - 1 );
                        int w = (int) Graphcs.MeasureString( str , Editor.Font ).Width;
                        Position = Position + w;
                    }
                }
            }
            else
            {
                Position = 1;
            }

            return new Point( Position, 0);
        }

        /// <summary>
        /// Decides whether the list may appear for the word before the caret. It never does for a
        /// missing or read-only editor, an empty word or a label start. A word with neither '.' nor
        /// ':' always qualifies, and one whose last such separator is ':' never does. After a dot,
        /// the segment just before it must be non-empty and the text before the last dot must
        /// resolve through the analyzer to a non-zero element ID. For "fb1.x", the segment "fb1" is
        /// non-empty, so the analyzer is asked about "fb1".
        /// </summary>
        public bool QueryShow()
        {
            bool ret = false;
            if (this.argeditView.Editor != null)
            {
                TextBox editor = (TextBox)this.argeditView.Editor;

                bool isLabelStart = false;

                string query = EditorCommon.GetTargetString(editor, false, ref isLabelStart, this.m_analyzer);

                bool isEmpty = String.IsNullOrEmpty(query);

                if (!editor.ReadOnly && !isEmpty && !isLabelStart)
                {
                    int searchPos = query.LastIndexOfAny(new char[] { '.',':' });
                    if (-1 != searchPos)
                    {
                        // .，:のあとに文字列がある
                        if (':' == query[searchPos])
                        {
                            // ラベル部指定表示抑止
                            ret = false;
                        }
                        else
                        {
                            string[] splitWord = query.Split('.');
                            // ：の後に文字列がない
                            if (("" != splitWord[(splitWord.Length - 2)]))
                            {
                                // 名称指定
                                string nameAndDot = query.Substring(0, searchPos);

                                if (this.m_analyzer == null) return false;
                                // 変更する可能性があるので|必要（ベストエフォート情報採取では状態変更されてしまう）
                                bool isConstVarResultBEStrategy = false;
                                bool isFbInstanceBeStrategyfalse = false;
                                bool isFunctionBeStrategy = false;
                                this.m_platformAdapter.CommentRefOptionAccessor.GetLabelAutoCompleteOption(
                                        ref isConstVarResultBEStrategy, ref isFbInstanceBeStrategyfalse, ref isFunctionBeStrategy);

                                if (!String.IsNullOrEmpty(nameAndDot)
                                && this.m_analyzer.GetFbFunElementId(nameAndDot, true, 
                                                isConstVarResultBEStrategy, isFbInstanceBeStrategyfalse, isFunctionBeStrategy) != 0)
                                {
                                    ret = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // .，:が文字列に含まれていない
                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Window handle of the grid's current cell editor.
        /// </summary>
        public IntPtr EditorHandle
        {
            get
            {
                return this.argeditView.Editor.Handle;
            }
        }
        
        #endregion	// IAutoCompleteCallbackメンバ

        /// <summary>
        /// Returns true and leaves dataTable as passed.
        /// </summary>
        public bool GetAutoCompleteList(int dataType, ref System.Data.DataTable dataTable)
        {
            return true;
        }

        /// <summary>
        /// When the control's window receives WM_NCACTIVATE, a visible auto-complete list is hidden
        /// through the adapter before normal processing continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCACTIVATE)
            {
                bool isShow = false;
                if (m_platformAdapter != null)
                {
                    isShow = m_platformAdapter.IsVisible();
                }

                if (isShow)
                {
                    m_platformAdapter.Hide();
                }
            }

            base.WndProc(ref m);
        }

        #region Api の定義
        /// <summary>
        /// Standard Win32 message and key codes used with SendMessage: WM_MOVE in
        /// IntellisenseFollowParent, WM_CHAR with VK_ESCAPE for separator crossings in
        /// OnKeyDownEdit, and WM_NCACTIVATE, which WndProc checks.
        /// </summary>
        private const int WM_MOVE = 0x0003;
        private const int WM_CHAR = 0x0102;
        private const int VK_ESCAPE = 0x001B;
        private const int WM_NCACTIVATE = 0x0086;

        /// <summary>
        /// ClientToScreen converts the point in place; QueryPosition treats a zero return as
        /// failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern long ClientToScreen( IntPtr hWnd, ref Point point );
        
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        static extern int SendMessage(IntPtr hWnd,
                                        int Msg,
                                        int wParam,
                                        int lParam);

        #endregion

        /// <summary>
        /// Outside the cell editor, Alt+Up or Alt+Down on a label cell (column 1) steps its value
        /// through AdditionAndSubtraction at the current row and column. The new text lands only in
        /// the grid cell, which is where GetArgumentData reads from.
        /// </summary>
        private void argeditView_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+↑↓でのデバイス/ラベルのインクリメント/デクリメント
            if (e.Alt && (1 == this.argeditView.ColSel))
            {
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        e.Handled = true;
                        var currentRow = this.argeditView.Row;
                        var currentCol = this.argeditView.Col;
                        this.AdditionAndSubtraction(sender as C1FlexGrid, new KeyEditEventArgs(currentRow, currentCol, e.KeyData));
                        break;

                    case Keys.Down:
                        e.Handled = true;
                        currentRow = this.argeditView.Row;
                        currentCol = this.argeditView.Col;
                        this.AdditionAndSubtraction(sender as C1FlexGrid, new KeyEditEventArgs(currentRow, currentCol, e.KeyData));
                        break;

                    default:
                        break;
                }
            }            
        }

        #region コンポーネント デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The grid that shows and edits the argument rows; InitializeComponent wires all of its
        /// event handlers.
        /// </summary>
        internal C1.Win.C1FlexGrid.C1FlexGrid argeditView;
        private System.Windows.Forms.ImageList spinIconList;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the image list, before the base class
            // disposes the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with cell selection, no sorting and no Enter key action, loads its
        /// column and style layout from resources, and attaches every handler in this control. The
        /// XOR on EditOptions flips the DelayedCommit flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArgEditControl));
            this.argeditView = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.spinIconList = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.argeditView)).BeginInit();
            this.SuspendLayout();
            // 
            // argeditView
            // 
            this.argeditView.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.argeditView.ColumnInfo = resources.GetString("argeditView.ColumnInfo");
            this.argeditView.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.argeditView.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.argeditView.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.argeditView.Location = new System.Drawing.Point(0, 1);
            this.argeditView.Name = "argeditView";
            this.argeditView.Rows.Count = 2;
            this.argeditView.Rows.DefaultSize = 18;
            this.argeditView.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.argeditView.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.argeditView.Size = new System.Drawing.Size(488, 40);
            this.argeditView.StyleInfo = resources.GetString("argeditView.StyleInfo");
            this.argeditView.TabIndex = 0;
            this.argeditView.AfterResizeColumn += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnViewAfterResizeColumn);
            this.argeditView.RowColChange += new System.EventHandler(this.OnSelChange);
            this.argeditView.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.argeditView_StartEdit);
            this.argeditView.LeaveEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.argeditView_LeaveEdit);
            this.argeditView.SetupEditor += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnSetUpEditor);
            this.argeditView.KeyDownEdit += new C1.Win.C1FlexGrid.KeyEditEventHandler(this.OnKeyDownEdit);
            this.argeditView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.argeditView_KeyDown);
            this.argeditView.Resize += new System.EventHandler(this.OnViewResize);
            this.argeditView.ChangeEdit += new System.EventHandler(this.argeditView_ChangeEdit);
            this.argeditView.KeyPressEdit += new C1.Win.C1FlexGrid.KeyPressEditEventHandler(this.OnKeyPressEdit);
            this.argeditView.EditOptions ^= C1.Win.C1FlexGrid.EditFlags.DelayedCommit;
            // 
            // spinIconList
            // 
            this.spinIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("spinIconList.ImageStream")));
            this.spinIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.spinIconList.Images.SetKeyName(0, "previous.png");
            this.spinIconList.Images.SetKeyName(1, "next.png");
            // 
            // ArgEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.argeditView);
            this.Name = "ArgEditControl";
            this.Size = new System.Drawing.Size(490, 42);
            ((System.ComponentModel.ISupportInitialize)(this.argeditView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
