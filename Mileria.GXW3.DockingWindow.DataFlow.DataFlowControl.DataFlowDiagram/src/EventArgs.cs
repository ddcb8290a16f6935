/*
 * Defines the event argument types the diagram control passes for created nodes, expand and
 * collapse, selection, mouse input, double clicks, the Enter key, context menus, errors and print
 * page counts. Each type stores its constructor arguments in properties with private setters, so
 * the values are fixed once built. The only values a handler can change are
 * EnterKeyDownEventArgs.Handled and the Cancel that DiagramPrintPageEventArgs inherits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    /// <summary>
    /// 作成ノード通知EventArgs
    /// </summary>
    public class NodesCreatedEventArgs : EventArgs
    {
        /// <summary>作成データ群</summary>
        public List<IDataFlowData> DataFlowDatas { get; private set; }

        /// <param name="dataFlowDatas">作成データ群</param>
        public NodesCreatedEventArgs(List<IDataFlowData> dataFlowDatas)
        {
            // The caller's list itself is kept, not a copy, so items added or removed through
            // either reference show in both.
            DataFlowDatas = dataFlowDatas;
        }
    }

    /// <summary>
    /// 展開／折り畳み情報付き変数ブロックデータ
    /// </summary>
    public class ExpandCollapseEventArgs : EventArgs
    {
        /// <summary>変数ブロックデータ</summary>
        public IDataFlowData DataFlowData { get; private set; }
        /// <summary>展開／折り畳みフラグ</summary>
        public bool IsExpanding { get; private set; }

        /// <param name="data">変数ブロックデータ</param>
        /// <param name="isExpanding">展開／折り畳みフラグ</param>
        public ExpandCollapseEventArgs(IDataFlowData data, bool isExpanding)
        {
            DataFlowData = data;
            IsExpanding = isExpanding;
        }
    }

    /// <summary>
    /// ノード選択時に発生するイベントの引数
    /// </summary>
    public class SelectNodeEventArgs : EventArgs
    {
        #region プロパティ

        /// <summary>変数ブロックデータ</summary>
        public IDataFlowData VariableBrockData { get; private set; }

        /// <summary>拡張ブロックデータ</summary>
        public IExtensionData ExtensionBlockData { get; private set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 変数ブロックか拡張ブロックいずれかがnullであること
        /// </summary>
        public SelectNodeEventArgs(IDataFlowData variableBrockData, IExtensionData extensionBlockData)
        {
            // Nothing here checks that one argument is null; callers must set exactly one block
            // and handlers test which one is present.
            VariableBrockData = variableBrockData;
            ExtensionBlockData = extensionBlockData;
        }

        #endregion
    }

    /// <summary>
    /// 図表でのマウス処理通知用EventArgs
    /// </summary>
    public class DiagramMouseEventArgs : EventArgs
    {
        /// <summary>マウス情報</summary>
        public MouseEventArgs MouseEvent { get; private set; }

        /// <summary>選択変更モード</summary>
        public SelectMode ContorolSelectMode { get; private set; }

        /// <param name="mouseEventArgs">マウス情報</param>
        /// <param name="selectMode">選択変更モード</param>
        public DiagramMouseEventArgs(MouseEventArgs mouseEventArgs, SelectMode selectMode)
        {
            // The mouse event object is kept as passed, so its button, location and click count
            // are the original values.
            MouseEvent = mouseEventArgs;
            ContorolSelectMode = selectMode;
        }
    }

    /// <summary>
    /// ダブルクリック通知EventArgs
    /// </summary>
    public class DoubleClickEventArgs : EventArgs
    {
        /// <summary>Modifierキー情報</summary>
        public Keys ModifierKeys { get; private set; }

        /// <param name="modifierKeys">Modifierキー情報</param>
        public DoubleClickEventArgs(Keys modifierKeys)
        {
            // Base of the block and group variants, which add the clicked item and pass the
            // modifier keys through here.
            this.ModifierKeys = modifierKeys;
        }
    }

    /// <summary>
    /// ダブルクリック通知EventArgs（変数ブロック用）
    /// </summary>
    public class VariableBlockDoubleClickEventArgs : DoubleClickEventArgs
    {
        /// <summary>クリック対象のデータ</summary>
        public IData DoubleClickData { get; private set; }

        /// <param name="data">クリック対象のデータ</param>
        /// <param name="modifierKeys">Modifierキー情報</param>
        public VariableBlockDoubleClickEventArgs(IData data, Keys modifierKeys)
            : base(modifierKeys)
        {
            DoubleClickData = data;
        }
    }

    /// <summary>
    /// ダブルクリック通知EventArgs( グループ用イベント)
    /// </summary>
    public class GroupDoubleClickEventArgs : DoubleClickEventArgs
    {
        /// <summary>クリック対象のグループ</summary>
        public int GroupNo { get; private set; }

        /// <param name="groupNo">クリック対象のグループ</param>
        /// <param name="modifierKeys">Modifierキー情報</param>
        public GroupDoubleClickEventArgs(int groupNo, Keys modifierKeys)
            : base(modifierKeys)
        {
            // The group is identified only by its number.
            GroupNo = groupNo;
        }
    }

    /// <summary>
    /// Enterキー入力通知EventArgs
    /// </summary>
    public class EnterKeyDownEventArgs : EventArgs
    {
        /// <param name="data">Enterキー操作対象のデータ</param>
        public EnterKeyDownEventArgs(IData data)
        {
            EnterKeyDownData = data;
            // Starts false; a handler that deals with the key sets it to true so later handlers
            // can leave the event alone.
            Handled = false;
        }

        /// <summary>Enterキー操作対象のデータ</summary>
        public IData EnterKeyDownData { get; private set; }
        /// <summary>
        /// 処理済みフラグ
        /// 他のイベントハンドラより先に処理された場合はtrue
        /// </summary>
        public bool Handled { get; set; }
    }

    /// <summary>
    /// コンテキストメニュー表示通知EventArgs
    /// </summary>
    public class ShowContextMenuEventArgs : EventArgs
    {
        /// <summary>
        /// 変数ブロックを右クリックしたときのポインタ位置
        /// </summary>
        public Point Point { get; private set; }

        /// <summary>
        /// コンテキストメニュー表示キャンセルかどうか
        /// </summary>
        public bool Cancel { get; private set; }

        /// <param name="point">ポインタ位置</param>
        /// <param name="cancel">キャンセルフラグ</param>
        public ShowContextMenuEventArgs(Point point, bool cancel)
        {
            Point = point;
            // Cancel is fixed by whoever raises the event, so handlers can read it but cannot veto
            // the menu through these arguments.
            Cancel = cancel;
        }
    }

    /// <summary>
    /// エラー発生通知EventArgs
    /// </summary>
    public class ErrorOccuredEventArgs : EventArgs
    {
        /// <summary>エラーコード</summary>
        public ErrorCodes ErrorCode { get; private set; }

        /// <param name="errorCode">エラーコード</param>
        public ErrorOccuredEventArgs(ErrorCodes errorCode)
        {
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// 印刷時のページ数関係EventArgs
    /// </summary>
    public class DiagramPrintPageEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// 印刷対象のページ数
        /// 
        /// ※Settingで指定されたPrintRangeの値に従う
        /// </summary>
        public int PageCount { get; private set; }

        /// <summary>
        /// 印刷対象のページ最大数
        /// 
        /// ※Diagram全体としてのページ最大数で、SettingのPrintRangeとは無関係の値
        /// </summary>
        public int PageMax { get; private set; }

        /// <param name="pageCount">印刷対象のページ数</param>
        /// <param name="pageMax">印刷対象のページ最大数</param>
        public DiagramPrintPageEventArgs(int pageCount, int pageMax)
        {
            // Cancel, inherited from CancelEventArgs, starts false and is the only value a handler
            // can set on these arguments.
            PageCount = pageCount;
            PageMax = pageMax;
        }
    }
}
