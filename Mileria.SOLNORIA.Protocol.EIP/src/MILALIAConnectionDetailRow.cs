/*
 * Holds one row of the connection detail grid. It builds a hidden DataGridViewRow from the target
 * grid's columns, tags it with itself, and turns the grid events passed to it into row-level work.
 * Subclasses supply the name, unit and default text and the Attach and GetDescription logic, and
 * override protected hooks such as OnCellValueChanged(out bool) and PasteToValue. The public
 * OnCellValueChanged runs that hook, and only when it reports a change does it call each
 * CellValueChanged subscriber in turn. Paste, OnCellValueChanged and OnCellFormatting catch
 * exceptions and return SYSTEM_ERROR instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mileria.SOLNORIA.Common;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>コネクション詳細DataGridViewの１行分を表す基本Class </summary>
    internal abstract class MILALIAConnectionDetailRow
    {
        #region Constant
        /// <summary>名称列のCell番号</summary>
        protected static readonly int NAME_INDEX = MILALIAConnectionDetailColumn.NAME_INDEX;
        /// <summary>値列のCell番号</summary>
        protected static readonly int VALUE_INDEX = MILALIAConnectionDetailColumn.VALUE_INDEX;
        /// <summary>単位列のCell番号</summary>
        protected static readonly int UNIT_INDEX = MILALIAConnectionDetailColumn.UNIT_INDEX;
        #endregion  // Constant
        #region Delegate
        /// <summary>CellValueChangedEventを通知するハンドラ</summary>
        public delegate uint CellValueChangedEventHandler();
        #endregion  // Delegate
        #region Event
        /// <summary>値列のCellの値が変わった場合に発生します</summary>
        /// <remarks>
        /// <para>Enableの切り替えなどで使用します。</para>
        /// <para>NameやValue等親で制御できるイベントは発生しない場合もあります。</para>
        /// </remarks>
        /// <seealso cref="DataGridView.CellValueChanged"/>
        public event CellValueChangedEventHandler CellValueChanged;
        #endregion  // Event
        #region Property
        /// <summary>現在使用中のコネクションデータクラス</summary>
        public MILALIAConnectionData cCurrentConnectionData { get; protected set; }
        /// <summary>DataGridViewの行定義クラス</summary>
        public DataGridViewRow cDataGridViewRow { get; private set; }
        /// <summary>項目名を取得するプロパティ</summary>
        protected abstract string strItemName { get; }
        /// <summary>単位を取得するプロパティ</summary>
        protected abstract string strItemUnit { get; }
        /// <summary>この項目の初期値の文字列表現</summary>
        protected string strDefaultValue { get; set; }

        /// <summary>この行の各Cellに編集可能かどうかを設定（取得）する</summary>
        protected virtual bool bEditable
        {
            // Editable means the value cell is not read-only; the name and unit cells are not
            // considered.
            get { return (false == cDataGridViewRow.Cells[VALUE_INDEX].ReadOnly); }
            // Only the value cell is changed. The getter reads ReadOnly back, so a value set here
            // is what bEditable later returns.
            set
            {
                if (value)
                {
                    // Background colour shows the edit state: window colour when editable,
                    // ControlLight when locked.
                    cDataGridViewRow.Cells[VALUE_INDEX].Style.BackColor = SystemColors.Window;
                    cDataGridViewRow.Cells[VALUE_INDEX].ReadOnly = false;
                }
                else
                {
                    cDataGridViewRow.Cells[VALUE_INDEX].Style.BackColor = SystemColors.ControlLight;
                    cDataGridViewRow.Cells[VALUE_INDEX].ReadOnly = true;
                }
            }
        }
        #endregion  // Property
        #region Constructor
        /// <summary>
        /// The row starts hidden with an empty default value; Tag points back to this object so
        /// grid events can find the row class.
        /// </summary>
        protected MILALIAConnectionDetailRow(MILALIAConnectionDetailDataGridView cTarget)
        {
            // The row is only built here and exposed through cDataGridViewRow; this constructor
            // does not add it to the grid.
            cDataGridViewRow = new DataGridViewRow();
            cDataGridViewRow.Tag = this;
            // Cells are created from the target grid's columns, so the grid must already have its
            // columns before rows are built.
            cDataGridViewRow.CreateCells(cTarget);
            // Starts hidden. OnCellValueChanged does nothing for a hidden row, so edits have no
            // effect until the row is shown.
            cDataGridViewRow.Visible = false;
            // Starts non-null so that the ordinal comparison in OnCellFormatting has a string to
            // compare until a subclass sets the real default.
            strDefaultValue = string.Empty;
        }
        #endregion Constructor
        #region Method
        /// <summary>引数で指定した情報をもとに内部を再構築する</summary>
        /// <param name="cData">対象のコネクションデータクラス</param>
        public abstract uint Attach(MILALIAConnectionData cData, Parser.CIP.ConnectionEntry cConnectionEntry, Parser.CIP.EDSFileParser cParser);
        /// <summary>説明文文字列を取得する</summary>
        /// <param name="strDescription">説明文文字列</param>
        public abstract uint GetDescription(out string strDescription);
        /// <summary>テキストのペースト処理を行う</summary>
        public uint Paste(int iColumnIndex, string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            // bBreak tells the caller to stop pasting further cells; every error path sets it.
            bBreak = false;
            // Example: a paste into the value column of a locked row matches none of the branches
            // and returns SUCCESS with bBreak false, so the caller moves on to the next cell.
            try
            {
                uint uiRCode = (uint)SOLNORIAReturnCode.SUCCESS;
                // Only the value column takes a paste, and only while editable; name, unit and
                // locked cells succeed without change.
                if (NAME_INDEX == iColumnIndex)
                {
                    // 名称ペーストは何もしない
                }
                else if (VALUE_INDEX == iColumnIndex && bEditable)
                {
                    // 値のペーストは行クラスのペースト処理呼び出し
                    uiRCode = PasteToValue(strPasteText, cMessageViewer, out bBreak);
                    // Any failure code from PasteToValue is collapsed to SYSTEM_ERROR and forces
                    // bBreak true, whatever the hook set. A successful hook may still set bBreak
                    // true, and that is passed back together with SUCCESS.
                    if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                    {
                        bBreak = true;
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
                else if (UNIT_INDEX == iColumnIndex)
                {
                    // 単位ペーストは何もしない
                }
            }
            catch
            {
                bBreak = true;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの値が変化した時の処理を行う</summary>
        public uint OnCellValueChanged(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellEventArgs e, out bool bChanged)
        {
            bChanged = false;
            try
            {
                uint uiRCode = (uint)SOLNORIAReturnCode.SUCCESS;
                if (null == cSender || null == e)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }

                // 非表示の場合は何もしない
                if (false == cDataGridViewRow.Visible)
                {
                    bChanged = false;
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // Edits to the name or unit column return SUCCESS with bChanged false; only the
                // value column runs the hook.
                if (VALUE_INDEX == e.ColumnIndex)
                {
                    // 値が編集された場合は行クラスの変更後処理呼び出し
                    uiRCode = OnCellValueChanged(out bChanged);
                    // A failing hook returns its own code here, so no subscriber is called.
                    if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                    {
                        return uiRCode;
                    }

                    // Subscribers are called one by one through GetInvocationList, because a plain
                    // multicast call would return only the last handler's code. Here the first
                    // handler that fails stops the rest, and its code is returned even though
                    // bChanged is already true.
                    if (bChanged && CellValueChanged != null)
                    {
                        // CellValueChangedイベントを発行
                        foreach (CellValueChangedEventHandler Event in CellValueChanged.GetInvocationList())
                        {
                            uiRCode = Event();
                            if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                            {
                                return uiRCode;
                            }
                        }
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>セルエディタにキーイベントを入力したとき行の処理を行う</summary>
        public virtual uint OnKeyDown(MILALIAConnectionDetailDataGridView cSender, KeyEventArgs e)
        {
            // The base row ignores keys; the combo-box row overrides this to open its list on
            // Enter.
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの値が変化した時の行内処理を行う</summary>
        protected virtual uint OnCellValueChanged(out bool bChanged)
        {
            // The default reports no change, so the public OnCellValueChanged raises no event
            // unless a subclass overrides this.
            bChanged = false;
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの編集が始まったことを通知された時の処理を行う</summary>
        public virtual uint OnEditingControlShowing(MILALIAConnectionDetailDataGridView cSender, DataGridViewEditingControlShowingEventArgs e)
        {
            // These hooks do nothing and return SUCCESS. Overrides that call them first, as the
            // combo-box row does, treat the result as the outcome of a base step.
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの編集が終わったことを通知された時の処理を行う</summary>
        public virtual uint OnCellEndEdit(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellEventArgs e)
        {
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの値を再入力されたことを通知された時の処理を行う</summary>
        public virtual uint OnCellParsing(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellParsingEventArgs e, IMNCMessageViewer cMessageViewer)
        {
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>Cellの内容を描画する前のイベントの通知を受けた時の処理を行う</summary>
        public uint OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                // 値列を文字色を制御
                if (VALUE_INDEX == e.ColumnIndex)
                {
                    // A value equal to the default string, compared ordinally, is drawn blue and
                    // any other value in the window text colour. A null value throws and is
                    // reported as SYSTEM_ERROR.
                    if (0 == string.Compare(strDefaultValue, e.Value.ToString(), StringComparison.Ordinal))
                    {
                        e.CellStyle.ForeColor = Color.Blue;
                    }
                    else
                    {
                        e.CellStyle.ForeColor = SystemColors.WindowText;
                    }
                    // Marks formatting as done, so the grid applies no further conversion of its
                    // own to e.Value; only the colour is set here.
                    e.FormattingApplied = true;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>Cellを描画する時の処理を行う</summary>
        public virtual uint OnCellPainting(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellPaintingEventArgs e)
        {
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>名称Cellを更新する</summary>
        protected void UpdateItemName()
        {
            // Copies the subclass's name text into the name cell. The constructor leaves this cell
            // empty, so subclasses must call this themselves.
            cDataGridViewRow.Cells[NAME_INDEX].Value = strItemName;
        }
        /// <summary>単位Cellを更新する</summary>
        protected void UpdateItemUnit()
        {
            cDataGridViewRow.Cells[UNIT_INDEX].Value = strItemUnit;
        }
        /// <summary>値列のCellの内容の正当性を調べ、正規化された値を求める</summary>
        protected virtual uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;
            // The base returns NOT_IMPLEMENTED with bResult false; the combo-box row overrides it
            // with a real check.
            return SOLNORIAReturnCode.NOT_IMPLEMENTED;
        }
        /// <summary>値列にテキストをペーストした時の内部処理する</summary>
        protected virtual uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            // The default accepts nothing and does not stop the paste, so Paste returns SUCCESS
            // for the value column.
            bBreak = false;
            return SOLNORIAReturnCode.SUCCESS;
        }
        #endregion // Method
    }
}
