/*
 * Hosts the user connection part as a UserControl and passes most editor calls to a
 * UserConnectionContorller. InitializeControl must run before other calls, since it creates the
 * controller through the overridable CreateItemContoller and initializes it for the element.
 * Clipboard, binary-data and window-update members do nothing, and both print methods clear the
 * sub-document flag and return null. After undo or redo, the control itself fires the tree status
 * update.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザ結線情報パーツ
    /// </summary>
    public class UserConnectionControl : UserControl, IPartsEditorControl
    {
        #region メンバ変数
        /// <summary>更新対象エレメントID</summary>
        private ulong m_llElementID;

        /// <summary>実処理実装者</summary>
        protected UserConnectionContorller m_ItemController;

        /// <summary>ユーザ結線ビット状態編集ダイアログの親ウィンドウ</summary>
        protected Control m_ParentControl;

        /// <summary>EventTransfer.Instance</summary>
        protected EventTransfer m_EventTransferInstance;
        #endregion

        #region プロパティ
        /// <summary>
        /// 実処理実装者へのアクセス
        /// </summary>
        protected UserConnectionContorller ItemController
        {
            get { return m_ItemController; }
        }

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">EventTransfer.Instance</param>
        public UserConnectionControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            // Stays zero until InitializeControl sets the real element ID.
            m_llElementID = 0;
        }

        /// <summary>
        /// リソース解放
        /// </summary>
        /// <param name="disposing">マネージドリソースの解放を指示するフラグ</param>
        protected override void Dispose(bool disposing)
        {
            // ItemController stays null until InitializeControl runs, so a control disposed
            // earlier skips the controller call.
            if (disposing && ItemController != null) { ItemController.DeleteGlobalDevRangeDialog(); }

            base.Dispose(disposing);
        }

        /// <summary>
        /// ユーザ結線内部データ初期化
        /// </summary>
        /// <param name="llElementID">更新対象の要素ID</param>
        /// <param name="szChildElementName">子要素名称</param>
        /// <param name="wGroupID">合わせ項目ID</param>
        /// <param name="wCategoryID">項目区分</param>
        /// <returns>ユーザ結線情報をUIと連携できる設定にできれば、true</returns>
        public Boolean InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            m_llElementID = llElementID;
            // A new controller is created on every call; a subclass can supply its own by
            // overriding CreateItemContoller.
            m_ItemController = CreateItemContoller();
            // False means the controller could not connect to the checker or entity, or could not
            // read the window info; a later load failure still gives true.
            if (!m_ItemController.Initialize(llElementID, szChildElementName, wGroupID)) { return false; }

            return true;
        }

        /// <summary>
        /// ユーザ結線の実処理実装者構築
        /// </summary>
        public virtual UserConnectionContorller CreateItemContoller()
        {
            return new UserConnectionContorller(m_EventTransferInstance);
        }

        /// <summary>
        /// 指定項目の既定値への復元
        /// </summary>
        /// <param name="operation">登録するデータ要素が格納されていないOperationData</param>
        /// <returns>メモリ上で復元できたら、true</returns>
        /// <remarks>内部データを既定値の状態にします
        /// 操作履歴、ファイルには反映されません
        ///</remarks>
        public bool RestoreDefaultValue(ref OperationData operation)
        {
            return m_ItemController.RestoreDefaultValue(ref operation);
        }

        /// <summary>
        /// ユーザ結線の編集値の適用
        /// </summary>
        public bool ApplyEditValue()
        {
            // The controller's result is not used and true is returned; the controller only clears
            // its modified flag.
            m_ItemController.ApplyEditValue();
            return true;
        }

        /// <summary>
        /// ユーザ結線項目の編集値をチェック
        /// </summary>
        /// <param name="bCheckOnly">編集値の事前確認のみを行うならばtrue。true指定の場合、ローカルチェックで推測される違反リストのみ格納される。</param>
        /// <param name="Checker">編集チェック機能</param>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // This part does no checking, so the check always passes.
            return true;
        }

        /// <summary>
        /// ユーザ結線の編集値を登録
        /// </summary>
        /// <param name="Checker">編集チェック機能</param>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return m_ItemController.RegistEditValue(Checker);
        }

        /// <summary>
        /// 項目における既定値判定
        /// </summary>
        /// <param name="bSubWnd">サブ画面の判定フラグ</param>
        /// <returns>既定値の場合、true</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        /// <summary>
        /// This item is modified.
        /// </summary>
        /// <remarks>既定値に戻す操作も編集処理に含まれる。</remarks>
        public bool IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// エレメントの切り替えをＩＦとして抽象化
        /// </summary>
        /// <param name="args">引数変数</param>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

        /// <summary>
        /// 項目毎のデータ変更状態を取得
        /// </summary>
        /// <param name="bSubWnd">サブ画面の判定フラグ</param>
        /// <returns>編集状態(※値0-2のどれか)</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            return m_ItemController.CheckDataStatus(bSubWnd);
        }

        /// <summary>
        /// ノードIDを管理しているか
        /// </summary>
        /// <param name="dwNodeID"></param>
        /// <returns>管理している場合、true</returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// 子画面の表示
        /// </summary>
        /// <param name="ParentControl"></param>
        public void ShowSubWindow(Control ParentControl)
        {
            // Passing this control lets the recorded operation name it as its editor.
            m_ItemController.ShowSubWindow(ParentControl, this);
        }

        /// <summary>
        /// 編集操作を復元、再適用する
        /// </summary>
        public void RestoreEditOperation(OperationData operation)
        {
            m_ItemController.RestoreEditOperation(operation);
            // The controller fires no tree status update after undo or redo, so it is fired here.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, new EventParam());
        }

        /// <summary>
        /// データのコピー
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// データの切り取り
        /// </summary>
        public void Cut()
        {
        }

        /// <summary>
        /// データの貼付け
        /// </summary>
        /// <remarks>編集部品が保持しているデータへの貼付け処理。
        /// インスタンス変数への代入が目的。
        /// DBへの保存処理(GXW3_ST_XXX)体系では無い点に注意すること。</remarks>
        public void Paste()
        {
        }

        /// <summary>
        /// バイナリデータのセット
        /// </summary>
        /// <param name="binary">バイナリデータの配列</param>
        /// <param name="dwBinarySize">配列の要素数</param>
        /// <remarks>編集部品が保持しているデータへの貼付け処理。
        /// インスタンス変数への代入が目的。
        /// DBへの保存処理(GXW3_ST_XXX)体系では無い点に注意すること。
        /// バイナリデータの配列とサイズを受け取り、対応した処理を行います。</remarks>
        public void SetBinaryData(ref byte[] binary, uint dwBinarySize)
        {
        }

        /// <summary>
        /// UpdateWindow
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {
        }

        /// <summary>
        /// UIコントロールで飼育するデータがノード更新時通知を受け取る設定を行う
        /// </summary>
        /// <param name="nodeID">更新通知されるノードID</param>
        public void SetNotifyUpdateConnectionList(uint nodeID)
        {
            // Uses m_llElementID, so it belongs after InitializeControl; each notification is
            // forwarded to the controller's UpudateConnection.
            m_EventTransferInstance.SetNotify(m_llElementID, nodeID, delegate(ParamEventArgs arg)
            {
                m_ItemController.UpudateConnection(nodeID, arg);
            });
        }

        /// <summary>
        /// 印刷用ドキュメントの作成(リンクエディタ)
        /// </summary>
        /// <param name="stDispPatternInfo">印刷プレビュー制御用の情報(印刷用サブドキュメント列取得可否情報格納済み)</param>
        /// <param name="ParentControl">引数2</param>
        /// <returns>印刷用PrintDocument</returns>
        /// <remarks>
        /// ※ユーザー結線についてのみ独自に印刷処理を実装。ここで返す印刷用PrintDocumentは常にnullになる。
        /// GUIが複雑なため、既存処理に対して並列に実装することになった。
        /// </remarks>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Clearing the flag tells the caller that no sub document is to be fetched for this
            // part.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 印刷用ドキュメントの作成(サブエディタ)
        /// </summary>
        /// <param name="stDispPatternInfo">stDispPatternInfo</param>
        /// <param name="ParentControl">ParentControl</param>
        /// <remarks>ユーザー結線に印刷専用のサブドキュメントは存在しないが、
        ///　frmPartEditorControllerの実装に合えるようにfalseを設定しておく（この後の制御には影響しない）</remarks>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Set to false as well, so the flag has the same value whichever print method is
            // called.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }
        #endregion
    }
}
