/*
 * A DataGridView subclass that lays out eight bound station columns, fills the reserve-station
 * combo with two fixed choices, and checks IP-address editing keystroke by keystroke. When an
 * IP-address cell enters edit mode, EIPOnCellBeginEdit records the starting text.
 * EIPOnEditingControlShowing then captures the editing TextBox and hooks its KeyDown and
 * TextChanged handlers, and EIPOnCellEndEdit unhooks them. While editing, ProcessCmdKey turns
 * Ctrl+arrow, Space and Right into octet-wise caret moves through CaretMove and AnalyzeCellText,
 * and TextChanged either keeps the new text or restores the last accepted text held in
 * m_strEditing. On commit, EIPOnCellParsing turns the text into an IPAddress inside
 * RANGESTART_IPADDRESS..RANGEEND_IPADDRESS, or falls back to the value from before the edit.
 */
namespace Mileria.SOLNORIA.Protocol.EIP
{
    #region 【 using句 】
    using System;
    using System.Drawing;
    using Mileria.SOLNORIA.Common;
    using System.Windows.Forms;
    using System.Net;
    using Mileria.SOLNORIA.Protocol.EIP.Properties;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;
    #endregion

    #region 【 クラス 】
    /// <summary>
    /// EIP画面　SOLNORIAStationList派生クラス
    /// </summary>
    internal class MILALIAStationList
        : SOLNORIAStationList
    {
        #region 【 定数 】
        /// <summary>IPアドレスの開始値</summary>
        public static readonly IPAddress RANGESTART_IPADDRESS = new IPAddress(new byte[] { 0, 0, 0, 1 });

        /// <summary>IPアドレスの終了値</summary>
        public static readonly IPAddress RANGEEND_IPADDRESS = new IPAddress(new byte[] { 223, 255, 255, 254 });

        /// <summary>予約ステーション 表示情報</summary>
        public static readonly string RESERVESTATION_DISPLAY = "Display";

        /// <summary>予約ステーション 値</summary>
        public static readonly string RESERVESTATION_VALUE = "Value";

        /// <summary>デバイス名の最大値</summary>
        public static readonly int DEVICENAME_MAX = 32;
        #endregion

        #region 【 変数 】
        /// <summary>CaretMove イベント引数</summary>
        private enum eCaretMoveKind
        {
            /// <summary>カーソルの前方（CTRL)</summary>
            CtrlLeft,
            /// <summary>カーソルの後方（CTRL）</summary>
            CtrlRight,
            /// <summary>カーソルの後方（NORMAL)</summary>
            NormalRight,
        };

        /// <summary>スロットの開始値を（予約ステーションのデータソース）保持するリスト</summary>
        private List<MILALIAReserveSelection> m_cReserveSelectionList;

        /// <summary>ＩＰアドレスの編集開始前の文字列</summary>
        private string m_strBeginEdit = string.Empty;

        /// <summary>ＩＰアドレスの編集中の文字列</summary>
        private string m_strEditing = string.Empty;

        /// <summary>カーソル位置</summary>
        private int m_iCursolPosition;

        /// <summary>編集対象コントロール</summary>
        private TextBox m_cTextBox;

        /// <summary>NO列</summary>
        private DataGridViewTextBoxColumn m_ColumnNo;

        /// <summary>ユニット名列</summary>
        private DataGridViewTextBoxColumn m_ColumnUnitName;

        /// <summary>デバイス名列</summary>
        private DataGridViewTextBoxColumn m_ColumnDeviceName;

        /// <summary>IPアドレス列</summary>
        private DataGridViewTextBoxColumn m_ColumnIPAddress;

        /// <summary>予約ステーション列</summary>
        private DataGridViewComboBoxColumn m_ColumnReserveStation;

        /// <summary>コネクション設定列</summary>
        private DataGridViewTextBoxColumn m_ColumnConnectionSetting;

        /// <summary>モジュール設定列</summary>
        private DataGridViewTextBoxColumn m_ColumnModuleSetting;

        /// <summary>占有スロット数列</summary>
        private DataGridViewTextBoxColumn m_ColumnSlotCounter;

        /// <summary>キー入力情報(数値キーが押下されたかどうか)</summary>
        private bool m_bNumKey = false;

        /// <summary>キー入力情報(Back Spaceキーが押下されたかどうか)</summary>
        private bool m_bBackSpace;

        /// <summary>制御情報(変更通知を戻しているかどうか)</summary>
        private bool m_bReChange = false;
        #endregion

        #region 【メソッド】
        #region ○ プロパティ

        #endregion
        #region ○ publicメソッド

        /// <summary>
        /// MILALIAStationList標準生成子
        /// </summary>
        public MILALIAStationList()
        {
            // This constructor only applies the designer resources: no columns are created and no
            // grid events are hooked, so an instance built this way has none of the station
            // columns.
            InitializeComponent();
        }

        /// <summary>
        /// MILALIAStationList標準生成子
        /// </summary>
        /// <param name="cCtrl">共通部制御クラスのインスタンス</param>
        public MILALIAStationList(SOLNORIACoreCtrl cCtrl)
            : base(cCtrl)
        {
            // The base class receives the core control object, which EIPOnCellParsing later reads
            // back as base.cCoreCtrl when it shows messages.
            InitializeComponent();

            // イベント登録
            CellBeginEdit += new DataGridViewCellCancelEventHandler(EIPOnCellBeginEdit); // 編集開始前
            CellEndEdit += new DataGridViewCellEventHandler(EIPOnCellEndEdit);           // 編集終了前
            // The editing TextBox only exists once the grid shows it, so its KeyDown and
            // TextChanged handlers are attached here per edit and detached again in
            // EIPOnCellEndEdit, which keeps them from stacking up across edits.
            EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(EIPOnEditingControlShowing); // コントロール表示イベント
            CellParsing += new DataGridViewCellParsingEventHandler(EIPOnCellParsing); // 数値文字列の解析
            CellEnter += new DataGridViewCellEventHandler(EIPOnCellEnter);           // セルフォーカス時
            DataError += new DataGridViewDataErrorEventHandler(EIPOnDataError); // コントロールのエラー発生時

            #region ＊ 列作成・属性設定 ＊
            // The columns are created in the constructor so that InitializeForProtocol can bind
            // the reserve-station combo to its data source, and TerminateForProtocol disposes each
            // of them and sets it to null.
            m_ColumnNo = new DataGridViewTextBoxColumn();
            m_ColumnUnitName = new DataGridViewTextBoxColumn();
            m_ColumnDeviceName = new DataGridViewTextBoxColumn();
            m_ColumnIPAddress = new DataGridViewTextBoxColumn();
            m_ColumnReserveStation = new DataGridViewComboBoxColumn();
            m_ColumnConnectionSetting = new DataGridViewTextBoxColumn();
            m_ColumnModuleSetting = new DataGridViewTextBoxColumn();
            m_ColumnSlotCounter = new DataGridViewTextBoxColumn();

            // 属性設定用style
            DataGridViewCellStyle cColumnStyle = new DataGridViewCellStyle();
            // This one style object is shared by the No, IP address, connection, module and slot
            // columns, so any change to it shows up in all five.
            cColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            #region ☆ NO ☆
            m_ColumnNo.DataPropertyName = MILALIAStationColumnConstant.NO_DATAPROPERTYNAME;
            m_ColumnNo.HeaderText = Resources.COLUMN_TEXT_NO;

            // A fixed width of 32 pixels; the MinimumWidth of 2 used on every column lets the user
            // shrink a column almost to nothing without it disappearing.
            m_ColumnNo.Width = 32;                       // 幅
            m_ColumnNo.MinimumWidth = 2;                

            // A frozen column stays in view during horizontal scrolling; DataGridView only allows
            // frozen columns as a block at the left, which the AddRange order below keeps by
            // putting No and unit name first.
            m_ColumnNo.Frozen = true;
            m_ColumnNo.DefaultCellStyle = cColumnStyle;
            #endregion

            #region ☆ユニット名☆
            m_ColumnUnitName.DataPropertyName = MILALIAStationColumnConstant.UNITNAME_DATAPROPERTYNAME;
            m_ColumnUnitName.HeaderText = Resources.COLUMN_TEXT_UNITNAME;

            // The width follows the grid's current font: the text is measured as 18 'W' characters
            // and one pixel is added, so a larger font gives a wider column.
            Size cSize = TextRenderer.MeasureText(new string('W', 18), Font);

            m_ColumnUnitName.Width = cSize.Width + 1;    // 幅
            m_ColumnUnitName.MinimumWidth = 2;           // 最小幅

            m_ColumnUnitName.Frozen = true;

            #endregion

            #region ☆デバイス名☆
            DataGridViewCellStyle cStyle = new DataGridViewCellStyle();

            // With wrapping on, a long device name spreads over several lines in its cell instead
            // of being cut off.
            cStyle.WrapMode = DataGridViewTriState.True;
            // A device-name cell that is cleared is written to the bound object as an empty string
            // instead of a null value.
            cStyle.DataSourceNullValue = "";
            m_ColumnDeviceName.DataPropertyName = MILALIAStationColumnConstant.CUSTOMDEVICENAME_DATAPROPERTYNAME;
            m_ColumnDeviceName.HeaderText = Resources.COLUMN_TEXT_DEVICENAME;

            // 仕様書上のMAX文字数幅を算出して、列の幅を決める。
            cSize = TextRenderer.MeasureText(new string('Ｗ', 14), Font);
            // The width comes from measuring 14 full-width 'Ｗ' characters in the current font,
            // plus four pixels.
            m_ColumnDeviceName.Width = cSize.Width + 4;        // デバイス名列の幅 
            m_ColumnDeviceName.MinimumWidth = 2;           // デバイス名列の最小幅
            // The editing box refuses to accept more than DEVICENAME_MAX (32) characters.
            m_ColumnDeviceName.MaxInputLength = DEVICENAME_MAX;
            m_ColumnDeviceName.DefaultCellStyle = cStyle;

            #endregion

            #region ☆IPアドレス☆
            m_ColumnIPAddress.DataPropertyName = MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME;
            m_ColumnIPAddress.HeaderText = Resources.COLUMN_TEXT_IPADDRESS;
            m_ColumnIPAddress.Width = 100;                 // 幅
            m_ColumnIPAddress.MinimumWidth = 2;            // 最小幅
            m_ColumnIPAddress.DefaultCellStyle = cColumnStyle;
            // Cells in this column come from the custom template type instead of the standard text
            // box cell.
            m_ColumnIPAddress.CellTemplate = new MILALIAParsingTextBoxCell();
            #endregion 

            #region ☆予約ステーション☆
            m_ColumnReserveStation.DataPropertyName = MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME;
            m_ColumnReserveStation.HeaderText = Resources.COLUMN_TEXT_RESERVESTATION;
            m_ColumnReserveStation.Width = 115;              // 幅
            m_ColumnReserveStation.MinimumWidth = 2;            // 最小幅

            // Together with DisplayStyle Nothing, only the current cell can show a drop-down
            // button; EIPOnCellEnter decides for each row whether it gets one.
            m_ColumnReserveStation.DisplayStyleForCurrentCellOnly = true; 
            m_ColumnReserveStation.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            #endregion

            #region ☆コネクション設定☆
            m_ColumnConnectionSetting.DataPropertyName = MILALIAStationColumnConstant.CONNECTIONSETTING_DATAPROPERTYNAME;
            m_ColumnConnectionSetting.HeaderText = Resources.COLUMN_TEXT_CONNECTIONSETTING;
            m_ColumnConnectionSetting.Width = 135;                 // 幅
            m_ColumnConnectionSetting.MinimumWidth = 2;            // 最小幅
            m_ColumnConnectionSetting.DefaultCellStyle = cColumnStyle;
            #endregion

            #region ☆モジュール設定☆
            m_ColumnModuleSetting.DataPropertyName = MILALIAStationColumnConstant.MODULESETTING_DATAPROPERTYNAME;
            m_ColumnModuleSetting.HeaderText = Resources.COLUMN_TEXT_MODULESETTING;
            m_ColumnModuleSetting.Width = 180;             // 幅
            m_ColumnModuleSetting.MinimumWidth = 2;           // 最小幅
            m_ColumnModuleSetting.DefaultCellStyle = cColumnStyle;
            #endregion

            #region ☆占有スロット数☆
            m_ColumnSlotCounter.DataPropertyName = MILALIAStationColumnConstant.SLOTCOUNTER_DATAPROPERTYNAME;
            m_ColumnSlotCounter.HeaderText = Resources.COLUMN_TEXT_SLOTCOUNTER;
            m_ColumnSlotCounter.Width = 145;                 // 幅
            m_ColumnSlotCounter.MinimumWidth = 2;  // 最小幅

            // The slot count can only be shown here, never edited.
            m_ColumnSlotCounter.ReadOnly = true;           // read only 属性

            m_ColumnSlotCounter.DefaultCellStyle = cColumnStyle;
            #endregion
            #endregion

            // 列をセット
            Columns.AddRange(m_ColumnNo,
                             m_ColumnUnitName,
                             m_ColumnDeviceName,
                             m_ColumnIPAddress,
                             m_ColumnReserveStation,
                             m_ColumnConnectionSetting,
                             m_ColumnModuleSetting,
                             m_ColumnSlotCounter);

            // 列のSortを禁止する。
            foreach (DataGridViewColumn Column in Columns)
            {
                // Sortを禁止するする
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Column headers are centred to match the centred cell style above.
            ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Only the eight columns defined here appear; binding a data source does not add
            // columns for its other properties.
            AutoGenerateColumns = false;

            // Double buffering draws the grid off screen first, which reduces flicker while
            // redrawing.
            DoubleBuffered = true;
        }
        #endregion
        #region ○ privateメソッド
        /// <summary>
        /// プロトコル単位の初期化処理
        /// </summary>
        /// <returns></returns>
        protected override uint InitializeForProtocol()
        {
            try
            {
                // A fresh list is built on each call, with value 0 for "nothing" and value 1 for
                // "station", which are the only values the combo can show.
                m_cReserveSelectionList = new List<MILALIAReserveSelection>();

                m_cReserveSelectionList.Add(new MILALIAReserveSelection(0, Resources.RESERVE_ITEM_NOTHING));
                m_cReserveSelectionList.Add(new MILALIAReserveSelection(1, Resources.RESERVE_ITEM_STATION));

                // DisplayMember and ValueMember name the Display and Value properties of
                // MILALIAReserveSelection, so the cell shows the text and stores the integer in
                // the bound iReserveStation property.
                m_ColumnReserveStation.DataSource = m_cReserveSelectionList;
                m_ColumnReserveStation.DisplayMember = RESERVESTATION_DISPLAY;
                m_ColumnReserveStation.ValueMember = RESERVESTATION_VALUE;
            }
            catch
            {
                // Any exception during setup is reported as SYSTEM_ERROR and not thrown to the
                // caller.
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }

            return SOLNORIAReturnCode.SUCCESS;
        }

        /// <summary>
        /// プロトコル単位の終了処理
        /// </summary>
        protected override void TerminateForProtocol()
        {
            // 行を購読しているReserveStationのListは先にDisposeする
            m_cReserveSelectionList = null;

            // Each column is disposed and then set to null, so this method expects the constructor
            // taking SOLNORIACoreCtrl to have created them.
            m_ColumnSlotCounter.Dispose();
            m_ColumnModuleSetting.Dispose();
            m_ColumnConnectionSetting.Dispose();
            m_ColumnReserveStation.Dispose();
            m_ColumnIPAddress.Dispose();
            m_ColumnDeviceName.Dispose();
            m_ColumnUnitName.Dispose();
            m_ColumnNo.Dispose();

            m_ColumnSlotCounter = null;
            m_ColumnModuleSetting = null;
            m_ColumnConnectionSetting = null;
            m_ColumnReserveStation = null;
            m_ColumnIPAddress = null;
            m_ColumnDeviceName = null;
            m_ColumnUnitName = null;
            m_ColumnNo = null;

            // The editing state is reset; the strings are left null, not empty.
            m_iCursolPosition = 0;
            m_strEditing = null;
            m_strBeginEdit = null;

            // 編集用コントロールのDispose
            if (m_cTextBox != null)
            {
                // The stored editing TextBox is disposed here only if an IP-address edit ever
                // captured one.
                m_cTextBox.Dispose();
                m_cTextBox = null;
            }
        }

        /// <summary>
        /// キー入力時の挙動を制御する
        /// </summary>
        /// <param name="msg">現在のメッセージ変数】</param>
        /// <param name="keyData">押下されたKEY情報</param>
        /// <returns>true：親クラスの処理へ移行させない</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // セル編集状態の場合
                if (IsCurrentCellInEditMode == true)
                {
                    // The IP-address keys are handled only while that column's cell is in edit
                    // mode; in every other state the key goes to the base class.
                    if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                    {
                        // Ctrl+←キー、Ctrl+↑キー
                        if (((Keys.Control | Keys.Left) == keyData) ||
                            ((Keys.Control | Keys.Up) == keyData))
                        {
                            //前のオクテットへカーソル位置移動
                            CaretMove(eCaretMoveKind.CtrlLeft);
                            // Returning true consumes the key, so neither the TextBox nor the grid
                            // moves the caret or the current cell in response to it.
                            return true;
                        }
                        // Ctrl+→キー、Ctrl+↓キー、Spaceキ-
                        else if ((Keys.Control | Keys.Right) == keyData ||
                                 (Keys.Control | Keys.Down) == keyData ||
                                 Keys.Space == keyData)
                        {
                            //次のオクテットへカーソル位置移動
                            CaretMove(eCaretMoveKind.CtrlRight);
                            // Space is consumed here as well, so a space is never typed into an IP
                            // address; it works as "next octet".
                            return true;
                        }
                        else if (Keys.Right == keyData)
                        {
                            //→キーで、カーソル位置移動
                            CaretMove(eCaretMoveKind.NormalRight);
                            // A plain Right arrow also goes through CaretMove, which can add a
                            // period at the end of the text instead of only moving the caret.
                            return true;
                        }
                    }

                    // 予約ステーションDeleteキー無効
                    else if (MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                    {
                        if (Keys.Delete == keyData)
                        {
                            // Consuming Delete stops it from reaching the combo cell while it is
                            // being edited.
                            return true;
                        }
                    }
                }
            }
            catch
            {
                // If anything above throws, the key is handed to the base class as if it had not
                // been intercepted.
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // それ以外、親に処理を渡す 
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// カーソルの位置をオクテット単位で移動させる
        /// </summary>
        /// <param name="MoveKind"></param>
        private void CaretMove(MILALIAStationList.eCaretMoveKind MoveKind)
        {
            try
            {
                string[] strOct; // IPアドレスのオクテット文字列
                int[] iStartOct; // オクテットの開始位置
                int iOctcount;   // IPアドレスのオクテットの個数
                int iPosition;   // カーソルのオクテット位置

                // オクテットの解析を行う
                uint uiResult = AnalyzeCellText(m_cTextBox, out strOct, out iStartOct, out iOctcount, out iPosition);

                // If the text cannot be split into octets (no TextBox, empty text, or more than
                // three periods), the caret is left where it is, though the key has already been
                // consumed.
                if (SOLNORIAReturnCode.SUCCESS == uiResult)
                {

                    // The text is saved before any change, so the checks below test the text from
                    // before a period was added.
                    string text = m_cTextBox.Text;

                    // アドレスの右移動
                    if (MILALIAStationList.eCaretMoveKind.CtrlRight == MoveKind)
                    {
                        // iPosition is never above iOctCount, so this branch means a later octet
                        // exists; e.g. "192.168.1" with the caret at 5 gives iPosition 1 and
                        // iOctCount 2, and Select(8, 1) highlights "1".
                        if (iPosition < iOctcount)
                        {
                            // An empty next octet (text ending in ".") gets a bare caret at its
                            // start, since there is nothing to highlight.
                            if (string.IsNullOrEmpty(strOct[iPosition + 1]))
                            {
                                m_cTextBox.Select(iStartOct[iPosition + 1], 0);
                            }
                            else
                            {
                                m_cTextBox.Select(iStartOct[iPosition + 1], strOct[iPosition + 1].Length);
                            }
                        }
                        else if (iPosition < 3)
                        {
                            // This branch runs when the caret is in the last octet and fewer than
                            // four octets exist; the selection is cleared so the added period does
                            // not replace selected text.
                            if (0 < m_cTextBox.SelectionLength)
                            {
                                m_cTextBox.SelectionLength = 0;
                            }

                            // For "192.168" a period is added to make "192.168."; no period is
                            // added when the text already ends with one, so repeated presses add
                            // only one.
                            if (!string.IsNullOrEmpty(text) && (text[text.Length - 1] != MNCIPAddressFunction.PERIOD))
                            {
                                m_cTextBox.Text += MNCIPAddressFunction.PERIOD.ToString();
                            }

                            if (!(string.IsNullOrEmpty(text)))
                            {
                                // The caret is placed at the end of the text, after any period
                                // just added.
                                m_cTextBox.SelectionStart = m_cTextBox.Text.Length + 1;
                            }

                        }
                    }

                    // アドレスの左移動
                    else if (MILALIAStationList.eCaretMoveKind.CtrlLeft == MoveKind)
                    {
                        // In the first octet there is nothing to the left, so Ctrl+Left does
                        // nothing.
                        if (0 < iPosition)
                        {
                            // An empty previous octet can only come from two periods in a row; the
                            // caret is placed at its start with no selection.
                            if (string.IsNullOrEmpty(strOct[iPosition - 1]))
                            {
                                m_cTextBox.Select(iStartOct[iPosition - 1], 0);
                            }
                            else
                            {
                                // 最後が"."になっていたら”Left”が入力された時”"."前まで選択
                                m_cTextBox.Select(iStartOct[iPosition - 1], strOct[iPosition - 1].Length);
                            }
                        }
                    }
                    else if (MILALIAStationList.eCaretMoveKind.NormalRight == MoveKind)
                    {
                        // Any selection is cleared first, so Right always acts from the caret
                        // point.
                        if (0 < m_cTextBox.SelectionLength)
                        {
                            m_cTextBox.SelectionLength = 0;
                        }

                        // A period is added only when the caret is at the very end and fewer than
                        // three periods come before it; e.g. "10" with the caret at 2 becomes
                        // "10." with the caret at 3.
                        if (iPosition < 3 && (text.Length == m_cTextBox.SelectionStart))
                        {
                            if (!string.IsNullOrEmpty(text) && (text[text.Length - 1] != MNCIPAddressFunction.PERIOD))
                            {
                                // The period added here fires the TextChanged handler, which
                                // checks the new text like any other change.
                                m_cTextBox.Text += MNCIPAddressFunction.PERIOD.ToString();
                                m_cTextBox.SelectionStart = m_cTextBox.Text.Length;
                            }
                        }
                        else
                        {
                            // Anywhere else the caret moves one character to the right.
                            m_cTextBox.SelectionStart += 1;
                        }
                    }
                }
            }
            catch
            {
                // 何もしない
            }

        }

        /// <summary>
        /// セルを解析し、オクテットにして返す　
        /// </summary>
        /// <param name="cTextBox">セル</param>
        /// <param name="strOct">オクテット文字列</param>
        /// <param name="iStartOct">オクテット文字列開始位置</param>
        /// <param name="iOctCount">オクテット文字数</param>
        /// <param name="iPosition">カーソル位置</param>
        /// <returns>SUCCESS/FAILURE</returns>
        private uint AnalyzeCellText(TextBox cTextBox, out string[] strOct, out int[] iStartOct, out int iOctCount, out int iPosition)
        {
            // The out parameters are assigned before any return; unused slots of strOct stay null
            // and unused slots of iStartOct stay 0.
            strOct = new string[4];
            iStartOct = new int[4];
            iPosition = 0;
            iOctCount = 0;

            // INVALID_ARGS makes CaretMove do nothing; a null TextBox here means no IP-address
            // edit has shown its control.
            if (null == cTextBox)
            {
                return SOLNORIAReturnCode.INVALID_ARGS;
            }

            // IPアドレス全体取得
            string cstrVal = cTextBox.Text;

            // Empty text has no octets to move through, so it is treated as invalid.
            if (string.IsNullOrEmpty(cstrVal))
            {
                return SOLNORIAReturnCode.INVALID_ARGS;
            }

            // Splitting on the period keeps empty parts, so "10..1" gives three octets, the middle
            // one empty.
            string[] work = cstrVal.Split(MNCIPAddressFunction.PERIOD);

            // More than three periods cannot be an IPv4 address, so octet navigation is refused.
            if (work.Length > 4)
            {
                return SOLNORIAReturnCode.INVALID_ARGS;
            }

            // オクテットを計算してオクテットの開始位置を記録する
            iOctCount = work.Length - 1;
            // iOctCount is the number of periods (0 to 3), so the highest valid octet index equals
            // iOctCount.
            iStartOct[0] = 0;

            //　現在のカーソー位置と列の開始位置からカーソル位置がオクテットのどこにあるか特定する

            int iIndex = 0;

            // Each pass stores octet i and moves iIndex to just past its trailing period, which is
            // where octet i+1 starts.
            for (int i = 0; i < work.Length; i++)
            {
                strOct[i] = work[i];
                iIndex = iIndex + work[i].Length + 1;

                if (i < 3)
                {
                    // The i < 3 limit keeps the write inside the four-element array.
                    iStartOct[i + 1] = iIndex;
                }

                // iPosition ends as the number of octet starts at or before the caret; for
                // "192.168.1" with the caret at 5, only start 4 qualifies, giving octet 1 ("168").
                if (cTextBox.SelectionStart >= iIndex && i < 3)
                {
                    iPosition = i + 1;
                }
            }

            return SOLNORIAReturnCode.SUCCESS;
        }


        #region ○ イベント処理
        /// <summary>
        /// 編集開始時に元の値を保持しておく
        /// </summary>
        private void EIPOnCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Only IP-address cells record a starting value, which later serves as the value to
            // restore in EIPOnCellParsing.
            try
            {
                if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                {
                    object o = this.CurrentCell.Value;

                    if (o != null)
                    {
                        // The cell holds an IPAddress, so ToString gives its dotted text, the same
                        // form TextChanged compares against.
                        m_strBeginEdit = o.ToString();
                    }
                    else
                    {
                        m_strBeginEdit = string.Empty;
                    }

                    // m_strEditing begins equal to the original text and from then on holds the
                    // last text TextChanged accepted.
                    m_strEditing = m_strBeginEdit;

                }

            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// Eventhandler ( CellEndEdit ) 編集終了前
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(編集セルの行番号と列番号)</param>
        private void EIPOnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                {

                    // Removing a newly created delegate works because delegate equality compares
                    // target and method, so it detaches the handler that
                    // EIPOnEditingControlShowing attached.
                    m_cTextBox.KeyDown -= new KeyEventHandler(MILALIAStationListTextBox_KeyDown);
                    m_cTextBox.TextChanged -= new EventHandler(MILALIAStationListTextBox_iPAddressTextChanged);
                }

                // If ending the edit left no cell selected, the current cell is selected again so
                // the grid keeps a visible selection.
                if (SelectedCells.Count == 0)
                {

                    this.CurrentCell.Selected = true;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// Eventhandler ( EditingControlShowing ) コントロール表示イベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(編集に使用するコントロールと編集セルの行番号と列番号)</param>
        private void EIPOnEditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                // 編集コントロールに使っているテキストボックスを取得
                if (e.Control is DataGridViewTextBoxEditingControl &&
                    MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == CurrentCell.OwningColumn.DataPropertyName)
                {

                    // The control is stored so CaretMove, KeyDown and TextChanged can all work on
                    // the same editing box.
                    m_cTextBox = (TextBox)e.Control;
                    
                    // The caret position starts from the control's state when shown and is updated
                    // on each KeyDown.
                    m_iCursolPosition = m_cTextBox.SelectionStart;

                    if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == CurrentCell.OwningColumn.DataPropertyName)
                    {
                        // These subscriptions last until EIPOnCellEndEdit removes them; if a new
                        // edit starts without them being removed, a second pair would run on each
                        // key.
                        m_cTextBox.KeyDown += new KeyEventHandler(MILALIAStationListTextBox_KeyDown);
                        m_cTextBox.TextChanged += new EventHandler(MILALIAStationListTextBox_iPAddressTextChanged);

                    }
                }
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// Eventhandler ( CellParse ) 編集セルのリード/ライト
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(編集セルに挿入された値の値/書式設定状態/正しく解析したか否かと編集セルの行番号と列番号)</param>
        private void EIPOnCellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            try
            {
                // 空文字の場合
                if (e.Value == null || string.IsNullOrEmpty(e.Value.ToString()))
                {
                    // Clearing an IP address is refused with a range message; other columns return
                    // without ParsingApplied, so the grid parses them in its usual way.
                    if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                    {
                        // エラーメッセージ表示
                        MILALIAMessageViewer.Show(base.cCoreCtrl, this, MILALIAMessageID.MSGID_00040003, new object[] { RANGESTART_IPADDRESS.ToString(), RANGEEND_IPADDRESS.ToString() });

                        // 編集前に値が入っていればコピー
                        if (!string.IsNullOrEmpty(m_strBeginEdit))
                        {
                            IPAddress cIPAddress;

                            uint ret = MNCIPAddressFunction.StrToIPAddress(m_strBeginEdit, out cIPAddress);

                            if (SOLNORIAReturnCode.SUCCESS == ret)
                            {
                                e.Value = cIPAddress;
                            }
                            else
                            {
                                // If the old text no longer parses, the cell is set to null.
                                e.Value = null;
                            }
                        }
                        else
                        {
                            // A cell that was empty before editing stays empty.
                            e.Value = null;
                        }

                        // ParsingApplied tells the grid to use e.Value as it stands and skip its
                        // own conversion.
                        e.ParsingApplied = true;
                    }

                    // The return stops the empty value from reaching the IP-address parsing below,
                    // which would call ToString on a null value.
                    return;
                }

                // IPアドレスの場合
                if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                {
                    // bCheck stays false unless IsInRange is reached and sets it, so the error
                    // check below also catches text that never parsed.
                    bool bCheck = false;

                    uint mRET = SOLNORIAReturnCode.SUCCESS;

                    // ＩＰアドレスの正規化
                    IPAddress cIPAddress;

                    // The typed text is converted to an IPAddress; only if that succeeds is its
                    // range checked.
                    uint uRET = MNCIPAddressFunction.StrToIPAddress(e.Value.ToString(), out cIPAddress);

                    if (SOLNORIAReturnCode.SUCCESS == uRET)
                    {
                        mRET = MNCIPAddressFunction.IsInRange(RANGESTART_IPADDRESS, RANGEEND_IPADDRESS, cIPAddress, out bCheck);

                        if (SOLNORIAReturnCode.SUCCESS == mRET)
                        {
                            // 許容範囲ならばそのまま入力値を入れておく
                            if (bCheck)
                            {
                                // Valid input is stored as the IPAddress object, not the typed
                                // string.
                                e.Value = cIPAddress;
                                e.ParsingApplied = true;
                            }
                        }
                    }

                    // ①不正文字列を入力した場合  
                    // ②許容範囲外の場合
                    if (uRET != SOLNORIAReturnCode.SUCCESS || mRET != SOLNORIAReturnCode.SUCCESS || !bCheck)
                    {

                        // エラーメッセージ表示
                        MILALIAMessageViewer.Show(base.cCoreCtrl,
                                                 this,
                                                 MILALIAMessageID.MSGID_00040004,
                                                 new object[] { RANGESTART_IPADDRESS.ToString(), RANGEEND_IPADDRESS.ToString() });

                        // 編集前に値が入っていればコピー
                        if (!string.IsNullOrEmpty(m_strBeginEdit))
                        {

                            // Rejected input is replaced by the value from before the edit when
                            // that text still parses.
                            uint ret = MNCIPAddressFunction.StrToIPAddress(m_strBeginEdit, out cIPAddress);

                            if (SOLNORIAReturnCode.SUCCESS == ret)
                            {
                                e.Value = cIPAddress;
                            }
                            else
                            {
                                // When the old value cannot be restored, the cell gets the lowest
                                // allowed address instead of null, unlike the empty-input case.
                                e.Value = RANGESTART_IPADDRESS;
                            }
                        }
                        else
                        {
                            // No earlier value exists, so the cell falls back to the lowest
                            // allowed address.
                            e.Value = RANGESTART_IPADDRESS;
                        }

                        // Both fallback paths need ParsingApplied, or the grid would try to
                        // convert the rejected text itself.
                        e.ParsingApplied = true;
                    }

                }
            }
            catch
            {
                // エラーメッセージ表示
                MILALIAMessageViewer.Show(base.cCoreCtrl, this, SOLNORIAMessageID.MSGID_00010004, new object[0]); // SYSTEM ERROR 

                // On an exception, an IP-address cell gets the lowest allowed address and any
                // other column gets the m_strBeginEdit text.
                if (MILALIAStationColumnConstant.IPADDRESS_DATAPROPERTYNAME == this.CurrentCell.OwningColumn.DataPropertyName)
                {
                    e.Value = RANGESTART_IPADDRESS;
                }
                else
                {
                    // デバイス名
                    e.Value = m_strBeginEdit;
                }

                // Marking the value as parsed keeps the exception from also ending in a grid data
                // error.
                e.ParsingApplied = true;

            }
        }



        /// <summary>
        /// Eventhanler ( CellEnter ) セルにフォーカスが入った時
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(行番号と列番号)</param>
        private void EIPOnCellEnter(object sender, DataGridViewCellEventArgs e)
        {
           // ComboBoxColumnをcolumnとする。
            try
            {
                // This runs on every cell entry, because the drop-down style belongs to the whole
                // column but only shows on the current cell.
                if (MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME == this.Columns[e.ColumnIndex].DataPropertyName)
                {
                    // Rows bound to any other object type keep whatever style the column already
                    // has.
                    if (this.Rows[e.RowIndex].DataBoundItem is IMNCEIPStationBindingAdapter)
                    {
                        IMNCEIPStationBindingAdapter cRow = this.Rows[e.RowIndex].DataBoundItem as IMNCEIPStationBindingAdapter;

                        DataGridViewComboBoxColumn ColumnCombo = (DataGridViewComboBoxColumn)Columns[e.ColumnIndex];

                        // A row flagged as master station shows no drop-down button; any other row
                        // shows one.
                        if (cRow.bIsMasterStation)
                        {
                            if (ColumnCombo.DisplayStyle != DataGridViewComboBoxDisplayStyle.Nothing)
                            {
                                // The style is written only when it differs, which avoids needless
                                // column updates on each cell entry.
                                ColumnCombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                            }
                        }
                        else
                        {
                            if (ColumnCombo.DisplayStyle != DataGridViewComboBoxDisplayStyle.DropDownButton)
                            {
                                ColumnCombo.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                            }
                        }
                    }
                }
            }
            catch
            {
                // 何もしない
            }
        }


        /// <summary>
        /// Eventhanler ( DataError ) ComboBoxColumnで選択対象が存在しない値を指定した時にはエラー時の処理に移行する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(行番号と列番号)</param>
        private void EIPOnDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Only an ArgumentException in the reserve-station column is suppressed, such as a
                // bound value that matches neither 0 nor 1.
                if ((MILALIAStationColumnConstant.RESERVESTATION_DATAPROPERTYNAME == this.Columns[e.ColumnIndex].DataPropertyName) && (e.Exception is ArgumentException))
                {
                    e.ThrowException = false;
                }
            }
            catch
            {
                // 何もしない
            }
        }

        /// <summary>
        /// Eventhanler ( KeyDown ) キー押下時の編集中の文字列を保持する用
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数(プロパティとキーを押したかどうか判定するためのプロパティ)</param>
        private void MILALIAStationListTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The caret position before the key is stored, so that if TextChanged rejects the
                // result it can put the caret back there.
                m_iCursolPosition = m_cTextBox.SelectionStart;

                // 入力値と内部情報の比較のため数値キー押下判定
                if (((e.KeyCode >= Keys.D0) && (e.KeyCode <= Keys.D9)) ||
                    ((e.KeyCode >= Keys.NumPad0) && (e.KeyCode <= Keys.NumPad9)))
                {
                    // Both the top-row digits and the keypad digits count as number keys; the
                    // period key does not.
                    m_bNumKey = true;
                }
                else
                {
                    m_bNumKey = false;
                }

                // BackSpaceキーが押下されたかどうか？
                if (e.KeyCode == Keys.Back)
                {
                    // Both flags are cleared in the finally block of the TextChanged handler, so
                    // they only describe the key that caused the next text change.
                    m_bBackSpace = true;
                }
                else
                {
                    m_bBackSpace = false;
                }
            }
            catch
            {
                // 何もしない
            }

        }

        /// <summary>
        /// Eventhanler ( TextChanged ) IPアドレス編集中の文字列を補正・保持する
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント引数</param>
        private void MILALIAStationListTextBox_iPAddressTextChanged(object sender, EventArgs e)
        {
            try
            {
                // The sender is the editing TextBox; its new text is checked against the last
                // accepted text in m_strEditing.
                string iPAddress = (sender as TextBox).Text;

                bool bAdjusted = false;

                // When AdjustIPAddress reports bAdjusted false, the new text is discarded and
                // m_strEditing is put back.
                uint ret = MNCIPAddressFunction.AdjustIPAddress(iPAddress, out bAdjusted);

                if (SOLNORIAReturnCode.SUCCESS == ret)
                {
                    // When neither a digit nor Backspace caused the change, the caret position
                    // from KeyDown cannot be used.
                    if (!bAdjusted)
                    {
                        // 数値とピリオドを入力した場合以外は入力を受け付けないようにする
                        if (!m_bNumKey && !m_bBackSpace)
                        {
                            // iSpace is the shorter of the two lengths, so the comparison below
                            // never reads past either string.
                            int iSpace = 0;

                            if (iPAddress.Length > m_strEditing.Length)
                            {
                                iSpace = m_strEditing.Length;
                            }
                            else
                            {
                                iSpace = iPAddress.Length;
                            }

                            bool bKeyIn = false;

                            // The caret goes to the first differing character; e.g. if "10.1"
                            // became "10x.1" and is rejected, they differ at index 2, so the caret
                            // returns to 2.
                            for (int iLoop = 0; iLoop < iSpace; iLoop++)
                            {
                                if (iPAddress.Substring(iLoop, 1) != m_strEditing.Substring(iLoop, 1))
                                {
                                    m_iCursolPosition = iLoop;
                                    bKeyIn = true;
                                    break;
                                }
                            }

                            if (!bKeyIn)
                            {
                                // If the shorter text is a prefix of the longer one, the change
                                // was at the end and the caret goes just after it.
                                m_iCursolPosition = iSpace + 1;
                            }
                        }

                        // Setting Text fires this handler again; m_bReChange tells that nested
                        // call to restore the caret from m_iCursolPosition instead of recording
                        // it.
                        m_bReChange = true;
                        m_cTextBox.Text = m_strEditing;

                    }
                    else
                    {
                        // カーソル位置が１オクテットを超えてしまう場合はピリオドを追加
                        if (m_bNumKey == true && m_bReChange == false &&
                                        m_cTextBox.Text.Length == m_cTextBox.SelectionStart)
                        {
                            // A period is added automatically only when the last three characters
                            // are digits and fewer than three periods exist; e.g. "192.16" plus
                            // "8" becomes "192.168." with the caret at 8.
                            if (Regex.IsMatch(iPAddress, "[0-9]{3}$"))
                            {
                                // The period count is the length lost by removing all periods.
                                if (iPAddress.Length - iPAddress.Replace(MNCIPAddressFunction.PERIOD.ToString(), string.Empty).Length < 3)
                                {
                                    // オクテット規定文字数を超えたら、
                                    m_bReChange = true;
                                    m_iCursolPosition = iPAddress.Length + 1;
                                    // This assignment fires the handler again; that nested call
                                    // places the caret and stores the new text before this call
                                    // continues.
                                    m_cTextBox.Text = iPAddress + MNCIPAddressFunction.PERIOD;
                                }
                            }
                        }

                        if (m_bReChange)
                        {
                            // The caret is put back from m_iCursolPosition and the flag is
                            // cleared, so the next user change records the caret as usual.
                            m_cTextBox.SelectionStart = m_iCursolPosition;
                            m_bReChange = false;
                        }
                        else
                        {
                            // For an ordinary accepted change, the caret where the user left it
                            // becomes the new reference position.
                            m_iCursolPosition = m_cTextBox.SelectionStart;
                        }

                        // The accepted text becomes the version a later rejection will restore.
                        m_strEditing = m_cTextBox.Text;
                    }
                }
            }
            catch
            {
                // 何もしない
            }
            finally
            {
                // フラグの初期化
                m_bNumKey = false;
                // Flags are reset even after an exception, so a stale key state never affects the
                // next text change.
                m_bBackSpace = false;
            }
        }
        #endregion
        #region ○ Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。
        /// このメソッドの内容をコードエディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MILALIAStationList
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MILALIAStationList));
            resources.ApplyResources(this, "$this");
            this.Name = "MILALIAStationList";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
        #endregion
    }
    #endregion

    #region 【 列定数クラス 】
    /// <summary>
    /// ステーションリスト列の定数クラス
    /// </summary>
    public class MILALIAStationColumnConstant
    {
        #region 【プロパティ名定数】
        /// <summary>アイコン プロパティ名</summary>
        public static readonly string ICON_DATAPROPERTYNAME = "cIcon";

        /// <summary>No. プロパティ名</summary>
        public static readonly string NO_DATAPROPERTYNAME = "iNo";

        /// <summary>ユニット名 プロパティ名</summary>
        public static readonly string UNITNAME_DATAPROPERTYNAME = "strUnitName";

        /// <summary>デバイス名 プロパティ名</summary>
        public static readonly string CUSTOMDEVICENAME_DATAPROPERTYNAME = "strCustomDeviceName";

        /// <summary>IPアドレス プロパティ名</summary>
        public static readonly string IPADDRESS_DATAPROPERTYNAME = "cIPAddress";

        /// <summary>予約ステーション プロパティ名</summary>
        public static readonly string RESERVESTATION_DATAPROPERTYNAME = "iReserveStation";

        /// <summary>コネクション設定 プロパティ名</summary>
        public static readonly string CONNECTIONSETTING_DATAPROPERTYNAME = "strConnectionSetting";

        /// <summary>モジュール設定 プロパティ名</summary>
        public static readonly string MODULESETTING_DATAPROPERTYNAME = "strModuleSetting";

        /// <summary>占有スロット数 プロパティ名</summary>
        public static readonly string SLOTCOUNTER_DATAPROPERTYNAME = "strUsingSlotCounter";
        #endregion
    }


    #endregion

    #region 【予約ステーション選択情報クラス】
    /// <summary>
    /// 予約ステーション選択情報クラス
    /// </summary>
    public class MILALIAReserveSelection
    {
        /// <summary>Value情報</summary>
        public int Value
        {
            // The name Value must stay equal to RESERVESTATION_VALUE, since the combo column finds
            // this property by that string.
            get;
            set;
        }

        /// <summary>Display情報</summary>
        public string Display
        {
            get;
            set;
        }

        /// <summary>
        /// MILALIAReserveSelection標準生成子
        /// </summary>
        public MILALIAReserveSelection(int iNo, string sDisplay)
        {
            // iNo becomes the stored combo value (0 or 1 from InitializeForProtocol), and sDisplay
            // becomes the text shown for it.
            this.Value = iNo;
            this.Display = sDisplay;
        }
    }
    #endregion
}
