/*
 * Specialises the detail row for a value chosen from a list. The constructor replaces the value
 * cell with a DataGridViewComboBoxCell bound to cComboboxItemList, storing connectionValue and
 * showing strDisplayString, and keeps getter and setter delegates for the connection data. While
 * the value cell is being edited, OnEditingControlShowing hooks the editing ComboBox's
 * SelectedIndexChanged and OnCellEndEdit unhooks it. A new selection passes through
 * IsSameSelectItem and IsConfirmCheckForChange, is recorded with SetComitedItem, and is then
 * raised through SelectedIndexChanged. Pasted text is matched to an item by display string and
 * stored as that item's value, while CheckValue and ConvertDataToDisplay look items up by value
 * using CompareTo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.SOLNORIA.Common;
using System.Diagnostics.CodeAnalysis;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>コネクション詳細DataGridViewのコンボボックスの１行分を表す基本クラス</summary>
    internal abstract class MILALIAConnectionDetailRowComboBox<ValueType> : MILALIAConnectionDetailRow 
        where ValueType : IComparable
    {
        #region Class
        /// <summary>コンボボックスの選択肢の設定値とコンボボックスに表示する文字列の対応を定義したクラス</summary>
        protected class MILALIAComboBoxItem
        {
            /// <summary>値クラス</summary>
            public ValueType connectionValue { get; private set; }
            /// <summary>文字列表現</summary>
            public string strDisplayString { get; private set; }
            /// <summary>
            /// Pairs a stored value with its display text. Both are set once here, and the combo
            /// cell reads them by property name through its ValueMember and DisplayMember.
            /// </summary>
            public MILALIAComboBoxItem(ValueType connectionValue, string strDisplayString)
            {
                this.connectionValue = connectionValue;
                this.strDisplayString = strDisplayString;
            }
        }
        #endregion  // Class

        #region Delegate
        /// <summary>ゲッター関数の型</summary>
        public delegate ValueType GetConnectionData(MILALIAConnectionData cData);
        /// <summary>セッター関数の型</summary>
        public delegate void SetConnectionData(MILALIAConnectionData cData, ValueType newData);
        /// <summary>SelectedIndexChangedEventDelegate</summary>
        public delegate void SelectedIndexChangedEventHandler(MILALIAConnectionDetailRowComboBox<ValueType> cSender, ValueType changedValue);
        #endregion  // Delegate

        #region Constant
        /// <summary>コンボボックスの表示を出すキー</summary>
        private static readonly string SHOW_KEY = "{F4}";
        /// <summary>コンボボックスのValueMember文字列</summary>
        private static readonly string VALUE_MEMBER = "connectionValue";
        /// <summary>コンボボックスのDisplayMember文字列</summary>
        private static readonly string DISPLAY_MEMBER = "strDisplayString";
        #endregion  // Constant

        #region Event
        /// <summary>コンボボックスの値が変わった場合に発生します</summary>
        /// <remarks>
        /// <para>コネクションの切り替えなどの特別な用途で使用します。</para>
        /// <para>通常はコンボボックスのDropDownCloseイベントが発生するので使用しません。</para>
        /// </remarks>
        /// <seealso cref="DropDownClose"/>
        public event SelectedIndexChangedEventHandler SelectedIndexChanged;
        #endregion  // Event

        #region Property

        /// <summary>
        /// Holds the editing control only between the editing-control-showing and end-edit events;
        /// null at other times.
        /// </summary>
        protected System.Windows.Forms.ComboBox m_cComboBox;

        /// <summary>コンボボックスに表示する項目の一覧</summary>
        protected List<MILALIAComboBoxItem> cComboboxItemList { get; private set; }
        /// <summary>値列のCell</summary>
        protected DataGridViewComboBoxCell cValueCell
        {
            // The cast relies on the constructor having put a DataGridViewComboBoxCell at
            // VALUE_INDEX; replacing that cell with another type would make this getter throw.
            get { return (DataGridViewComboBoxCell)cDataGridViewRow.Cells[VALUE_INDEX]; }
        }
        /// <summary>コネクションデータクラスの値を取得する関数ポインタ</summary>
        protected GetConnectionData getConnectionDataFunc { get; private set; }
        /// <summary>コネクションデータクラスの値を設定する関数ポインタ</summary>
        protected SetConnectionData setConnectionDataFunc { get; private set; }
        #endregion  // Property

        #region Constructor
        /// <summary>
        /// The cell is owned by the row, so it is not disposed here.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:スコープを失う前にオブジェクトを破棄")]
        protected MILALIAConnectionDetailRowComboBox(MILALIAConnectionDetailDataGridView cTarget, GetConnectionData in_getConnectionDataFunc, SetConnectionData in_setConnectionDataFunc) : base(cTarget)
        {
            getConnectionDataFunc = in_getConnectionDataFunc;
            setConnectionDataFunc = in_setConnectionDataFunc;

            // Created before the cell so that this same list instance can be bound as the cell's
            // DataSource below.
            cComboboxItemList = new List<MILALIAComboBoxItem>();
            // The cell binds to the item list by the property names connectionValue and
            // strDisplayString; renaming those properties breaks the binding.
            var cComboBoxcell = new DataGridViewComboBoxCell();
            cComboBoxcell.ValueMember = VALUE_MEMBER;
            cComboBoxcell.DisplayMember = DISPLAY_MEMBER;
            // The drop-down arrow is hidden except on the current cell.
            cComboBoxcell.DisplayStyleForCurrentCellOnly = true;
            cComboBoxcell.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            // The list is bound by reference, so items added later by subclasses appear without
            // rebinding.
            cComboBoxcell.DataSource = cComboboxItemList;
            // Mono's cell indexer inserts (the row would get a fourth cell), so the text cell is taken out first.
            cDataGridViewRow.Cells.RemoveAt(VALUE_INDEX);
            // Inserting at the same index keeps the cell order, so NAME_INDEX, VALUE_INDEX and
            // UNIT_INDEX still point at the same columns.
            cDataGridViewRow.Cells.Insert(VALUE_INDEX, cComboBoxcell);
        }
        #endregion  // Constructor

        #region Method
        /// <summary>値列のCellの編集が始まったことを通知された時の処理を行う</summary>
        public override uint OnEditingControlShowing(MILALIAConnectionDetailDataGridView cSender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                uint uiRCode = (uint)SOLNORIAReturnCode.SUCCESS;
                if (null == cSender || null == e)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // コンボボックス用の一般処理を行う
                uiRCode = base.OnEditingControlShowing(cSender, e);
                // A base failure is passed up, but INVALID_ARGS becomes SYSTEM_ERROR. Both
                // arguments were already checked for null here, so INVALID_ARGS from the base does
                // not point to a caller error.
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                {
                    if ((uint)SOLNORIAReturnCode.INVALID_ARGS == uiRCode)
                    {
                        uiRCode = (uint)SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRCode;
                }
                // The grid reuses one editing control, so the handler is attached only while this
                // row's value cell is being edited.
                if (null != cSender.CurrentCell && VALUE_INDEX == cSender.CurrentCell.ColumnIndex)
                {
                    // Any other editor type in the value column is reported as SYSTEM_ERROR, and
                    // no handler is attached.
                    if (e.Control is DataGridViewComboBoxEditingControl)
                    {
                        // SelectedItemChangedが発行された時の処理を登録する
                        m_cComboBox = (ComboBox)e.Control;
                        // Must be paired with the removal in OnCellEndEdit. The grid reuses one
                        // editing control, so a handler left attached would keep firing for this
                        // row during later edits of other rows.
                        m_cComboBox.SelectedIndexChanged += new EventHandler(OnSelectedIndexChanged);
                        // Records the item shown when editing starts, so that later selections can
                        // be compared with it.
                        SetComitedItem((MILALIAComboBoxItem)m_cComboBox.SelectedItem);
                    }
                    else
                    {
                        // コンボボックスではないはず
                        return SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの編集が終わったことを通知された時の処理を行う</summary>
        public override uint OnCellEndEdit(MILALIAConnectionDetailDataGridView cSender, DataGridViewCellEventArgs e)
        {
            try
            {
                uint uiRCode = (uint)SOLNORIAReturnCode.SUCCESS;
                // The same INVALID_ARGS-to-SYSTEM_ERROR mapping as in OnEditingControlShowing is
                // applied after the base call below.
                if (null == cSender)
                {
                    return SOLNORIAReturnCode.INVALID_ARGS;
                }
                // OnEditingControlShowingで設定したイベントを呼び出さないようにする
                if (null != cSender && null != cSender.CurrentCell && VALUE_INDEX == cSender.CurrentCell.ColumnIndex && null != m_cComboBox)
                {
                    // Removing a newly created delegate works because delegates compare by target
                    // and method, so this removes the one added in OnEditingControlShowing.
                    // Clearing m_cComboBox makes any later OnSelectedIndexChanged call do nothing.
                    m_cComboBox.SelectedIndexChanged -= new EventHandler(OnSelectedIndexChanged);
                    m_cComboBox = null;
                }

                // コンボボックス用の一般処理を行う
                uiRCode = base.OnCellEndEdit(cSender, e);
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                {
                    if ((uint)SOLNORIAReturnCode.INVALID_ARGS == uiRCode)
                    {
                        uiRCode = (uint)SOLNORIAReturnCode.SYSTEM_ERROR;
                    }
                    return uiRCode;
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>セルエディタにキーイベントを入力したとき行の処理を行う</summary>
        public override uint OnKeyDown(MILALIAConnectionDetailDataGridView cSender, KeyEventArgs e)
        {
            try
            {
                // Enter sends F4 to open the drop-down list.
                if (Keys.Return == e.KeyData)
                {
                    // SendKeys.Send queues the keystroke to the active application, so F4 goes to
                    // whichever control has focus. A null e throws and is returned as
                    // SYSTEM_ERROR.
                    SendKeys.Send(SHOW_KEY);
                }
            }
            catch
            {
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列のCellの値が変化した時の処理を行う</summary>
        protected void OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs as a WinForms EventHandler with no return value, so any exception from the
            // hooks or the subscribers is swallowed by the catch at the end.
            try
            {
                // コンボボックスの値が確定した場合
                if (null != m_cComboBox)
                {
                    // SelectedItem is cast directly, so the bound list must hold only
                    // MILALIAComboBoxItem objects. With no selection the item is null, and using
                    // it in the event call below would throw into the catch.
                    MILALIAComboBoxItem cSelectedItem = (MILALIAComboBoxItem)m_cComboBox.SelectedItem;

                    // コンボボックスの表示が同一項目を表しているなら無視する
                    if (true == IsSameSelectItem(cSelectedItem))
                    {
                        return;
                    }

                    // 変更前の確認を行う
                    if (false == IsConfirmCheckForChange())
                    {
                        // 確認が取れない場合はキャンセルする
                        return;
                    }

                    // The item is committed and the event raised only after both checks pass; a
                    // rejected change records nothing and raises nothing.
                    SetComitedItem(cSelectedItem);
                    if (null != SelectedIndexChanged)
                    {
                        // Passes the value of the chosen item, not its display text.
                        SelectedIndexChanged(this, cSelectedItem.connectionValue);
                    }
                }
            }
            catch
            {
                // 特に何もしない
            }
        }
        /// <summary>設定値のチェック</summary>
        protected uint CheckValue(ValueType target, out bool bOK)
        {
            // 初期値は不正値
            bOK = false;
            // The value is valid only when some item compares equal with CompareTo.
            try
            {
                // Example: with items holding 0 and 1, a target of 1 gives bOK true and 2 gives
                // false, and an empty list gives false. An item with a null value makes CompareTo
                // throw, which is returned as SYSTEM_ERROR.
                bOK = cComboboxItemList.Any(
                                data => data.connectionValue.CompareTo(target) == 0);
            }
            catch
            {
                bOK = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>コネクションデータ→コンボボックス表示用変換</summary>
        protected uint ConvertDataToDisplay(ValueType src, out MILALIAComboBoxItem cDest, out bool bConvertResult)
        {
            cDest = null;
            bConvertResult = false;
            try
            {
                // srcで指定した値と同じ値を有する要素を取得
                IEnumerable<MILALIAComboBoxItem> cQuery =
                    from data in cComboboxItemList
                    where data.connectionValue.CompareTo(src) == 0
                    select data;

                // A value that appears twice in the list is treated as a SYSTEM_ERROR, while a
                // value that is absent is a normal no-match.
                int iCount = cQuery.Count();
                // Example: with items 0 and 1, a src of 1 returns that item with SUCCESS, while a
                // src of 5 returns null with SUCCESS and bConvertResult false. Callers must
                // therefore check bConvertResult as well as the return code.
                if (iCount == 0)
                {
                    // セレクトリストに存在しない値だった
                    bConvertResult = false;
                    cDest = null;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                else if (iCount == 1)
                {
                    // 見つかった
                    bConvertResult = true;
                    // The LINQ query is deferred, so Count and ElementAt each run it over the list
                    // again.
                    cDest = cQuery.ElementAt(0);
                    return SOLNORIAReturnCode.SUCCESS;
                }
                else
                {
                    // ここに来たら絶対おかしい
                    bConvertResult = false;
                    cDest = null;
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                bConvertResult = false;
                cDest = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>コンボボックス表示→コネクションデータ用変換</summary>
        protected uint ConvertDisplayToData(string strSrc, out MILALIAComboBoxItem cDest, out bool bConvertResult)
        {
            // 初期化
            bConvertResult = false;
            cDest = null;
            try
            {
                // strSrcで指定した表示文字列と同じ文字列を有する要素を取得
                IEnumerable<MILALIAComboBoxItem> cQuery =
                    from data in cComboboxItemList
                    where string.Compare(data.strDisplayString, strSrc, StringComparison.InvariantCulture) == 0
                    select data;

                // Unlike ConvertDataToDisplay, duplicates are not an error here, and the first
                // item with matching text wins. InvariantCulture matching is case-sensitive but
                // linguistic rather than ordinal.
                int iCount = cQuery.Count();
                if (iCount == 0)
                {
                    // セレクトリストに存在しない値だった
                    bConvertResult = false;
                    cDest = null;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                else
                {
                    // 見つかった
                    bConvertResult = true;
                    cDest = cQuery.ElementAt(0);
                    return SOLNORIAReturnCode.SUCCESS;
                }
            }
            catch
            {
                bConvertResult = false;
                cDest = null;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
        }
        /// <summary>値列のCellの内容の正当性を調べる</summary>
        protected override uint CheckAndNormalizationCell(string strCheckTarget, IMNCMessageViewer cMessageViewer, out bool bResult, out string strNormalizedValue)
        {
            bResult = false;
            strNormalizedValue = string.Empty;
            try
            {
                MILALIAComboBoxItem cData = null;
                bool bConvertResult = false;
                // Any lookup failure is returned as SYSTEM_ERROR, whatever code
                // ConvertDisplayToData gave.
                uint uiRCode = ConvertDisplayToData(strCheckTarget, out cData, out bConvertResult);
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                if (bConvertResult)
                {
                    bResult = true;
                    // The normalized value is the list's own text for the item, not the caller's
                    // text.
                    strNormalizedValue = cData.strDisplayString;                    
                }
                else
                {
                    if (null != cMessageViewer)
                    {
                        // A message is shown only when a viewer is supplied; an unknown text still
                        // returns SUCCESS with bResult false.
                        cMessageViewer.SetMessage(SOLNORIAMessageID.MSGID_00010003);    // 正しくない値が設定されている
                    }
                    bResult = false;
                    strNormalizedValue = string.Empty;
                }
            }
            catch
            {
                bResult = false;
                strNormalizedValue = string.Empty;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>値列にテキストをペーストした時の内部処理する</summary>
        protected override uint PasteToValue(string strPasteText, IMNCMessageViewer cMessageViewer, out bool bBreak)
        {
            bBreak = false;
            try
            {
                uint uiRCode = (uint)SOLNORIAReturnCode.SUCCESS;
                bool bResult = false;
                string strNormalizedValue = string.Empty;
                // Validation goes through the virtual CheckAndNormalizationCell, so an override in
                // a subclass changes which pastes are accepted.
                uiRCode = CheckAndNormalizationCell(strPasteText, cMessageViewer, out bResult, out strNormalizedValue);
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }
                if (false == bResult)
                {
                    // Invalid pasted text stops the rest of the paste but is not treated as an
                    // error.
                    bBreak = true;
                    return SOLNORIAReturnCode.SUCCESS;
                }
                
                MILALIAComboBoxItem cData = null;
                bool bConvertResult = false;
                // The normalized text came from a list item, so failing to find it again is
                // treated as a system error.
                uiRCode = ConvertDisplayToData(strNormalizedValue, out cData, out bConvertResult);
                if ((uint)SOLNORIAReturnCode.SUCCESS != uiRCode || false == bConvertResult)
                {
                    return SOLNORIAReturnCode.SYSTEM_ERROR;
                }

                // 確認
                if (false == IsConfirmCheckForPaste(cData))
                {
                    // A declined paste returns SUCCESS with bBreak false, so the caller goes on to
                    // the next cell and this one stays unchanged.
                    return SOLNORIAReturnCode.SUCCESS;
                }

                // The cell stores the item's value, since the cell's ValueMember is
                // connectionValue.
                cValueCell.Value = cData.connectionValue;
                // The value is written to the cell first and the item committed afterwards. This
                // method does not raise SelectedIndexChanged itself, unlike a choice made from the
                // drop-down.
                SetComitedItem(cData);
            }
            catch
            {
                // bBreak stays false here, but Paste sets it true when it receives this
                // SYSTEM_ERROR.
                bBreak = false;
                return SOLNORIAReturnCode.SYSTEM_ERROR;
            }
            return SOLNORIAReturnCode.SUCCESS;
        }
        /// <summary>指定された項目が同一項目かどうか判定</summary>
        protected virtual bool IsSameSelectItem(MILALIAComboBoxItem cSelectItem)
        {
            // 常に不一致
            return false;
        }
        /// <summary>コネクション固有データを設定する</summary>
        protected virtual void SetComitedItem(MILALIAComboBoxItem cComitedItem)
        {
            // 何もしない
        }
        /// <summary>二者択一項目の確定前にチェックをかける</summary>
        protected virtual bool IsConfirmCheckForChange()
        {
            // 常に変更に成功する
            return true;
        }
        /// <summary>ペースト確定前にチェックをかける</summary>
        protected virtual bool IsConfirmCheckForPaste(MILALIAComboBoxItem cPasteItem)
        {
            // 常に成功扱い
            return true;
        }

        #endregion // Method
    }
}
