/*
 * Provides a WinForms user control for the parts-editor link transfer interface, and forwards
 * nearly all of its work to a LinkTransferItemController. InitializeControl stores the element ID,
 * creates the controller through the virtual CreateItemContoller factory, and initializes it. The
 * other interface methods then delegate to that controller or to EntityAccessor. InitializeControl
 * must run first, because those methods dereference the controller without a null check. The
 * EventTransfer reference from the constructor is passed to the controller and is also used to
 * raise a tree status update after the sub window is shown. LinkTransferControlPrint swaps in a
 * print-capable controller and returns the dialog's print document.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class LinkTransferControl : UserControl, IPartsEditorLinkTransferControl
    {
        /// <summary>
        /// Element ID saved by InitializeControl; ShowSubWindow later uses it as the source of the
        /// UpdateTreeStatus event.
        /// </summary>
        private ulong m_llElementID;
        /// <summary>
        /// Stays null until InitializeControl runs, so every delegating method depends on that call
        /// having happened first.
        /// </summary>
        private LinkTransferItemController m_ItemController;

        /// <summary>
        /// イベントトランスファーのインスタンスの参照
        /// </summary>
        protected EventTransfer m_EventTransferInstance = null;

        /// <summary>
        /// コンストラクタ，ロードイベント
        /// </summary>
        /// <param name="EventTransferInstance"></param>
        public LinkTransferControl(EventTransfer EventTransferInstance)
        {
            // イベントトランスファーのインスタンスの参照
            m_EventTransferInstance = EventTransferInstance;
        }

        protected override void Dispose(bool disposing)
        {
            // The controller check lets a control that was never initialized be disposed without
            // error; the dialog is deleted only on the managed disposing path.
            if(disposing && ItemController != null)
            {
                ItemController.DeleteLinkTransferDialog();
            }
            base.Dispose(disposing);
        }

        // prは派生クラスで実装している
        /// <summary>
        /// 派生先でOverrideして印刷設定を行います
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The base control has no print output, so it clears the flag and returns null to give
            // the caller no document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// サブ編集画面が開いているときに印刷します
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Overridden by LinkTransferControlPrint, which returns the dialog's document instead
            // of clearing the flag.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// Read-only access for derived classes; the print subclass reads the dialog's print
        /// document through it.
        /// </summary>
        protected LinkTransferItemController ItemController
        {
            get { return m_ItemController; }
        }

        #region IPartsEditorLinkTransferControlインターフェース

        // Class名でCreateInstanceされるので、Literialは使用しないで下さい
        // 引数に使用する場合には、const変数として定義し、それを使用して下さい
        // 詳細はGlobalVariableクラスを参照


        #region IPartsEditorControlコントロールインターフェース

        /// <summary>
        /// IPartsEditorコントロールの初期化メソッド
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szChildElementName"></param>
        /// <param name="wGroupID"></param>
        /// <param name="wCategoryID"></param>
        /// <returns></returns>
        public Boolean InitializeControl(ulong llElementID, string szChildElementName, ushort wGroupID, ushort wCategoryID)
        {
            m_llElementID = llElementID;

            // The controller is assigned before its initialization runs, so it stays set even when
            // a later step fails and Dispose still asks it to delete its dialog.
            m_ItemController = CreateItemContoller();
            // Initialize must succeed before BuildItemInfoArray runs, and a failure at either step
            // returns false.
            if (false == m_ItemController.Initialize(llElementID, szChildElementName))
            {
                return false;
            }

            if (false == m_ItemController.BuildItemInfoArray())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Factory hook; LinkTransferControlPrint overrides it to create a
        /// LinkTransferItemControllerPrint.
        /// </summary>
        protected virtual LinkTransferItemController CreateItemContoller()
        {
            return new LinkTransferItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// IPartsEditorコントロールの終了メソッド
        /// </summary>
        public void TerminateControl()
        {
            m_ItemController.Terminate();
        }

        /// <summary>
        /// 編集ウィンドウを初期化するメソッド
        /// </summary>
        /// <param name="operation">初期化に使用した処理情報</param>
        /// <returns>初期化の成否 true=成功,false=失敗</returns>
        public Boolean RestoreDefaultValue(ref OperationData operation)
        {
            return m_ItemController.RestoreDefaultValue(ref operation);
        }

        /// <summary>
        /// 変更された情報を編集ウィンドウのパラメータオブジェクトデータに反映するメソッド
        /// </summary>
        public Boolean ApplyEditValue()
        {
            // The controller's result is not consulted, so this method reports success every time.
            m_ItemController.ApplyEditValue();
            return true;
        }

        /// <summary>
        /// 編集ウィンドウバックキャッシュデータに反映するメソッド
        /// </summary>
        /// <param name="bCheckOnly">true=記憶処理情報の更新,ファイルの更新は行わないで，内部データをチェックのみ(設計書作成前)
        ///                          false=記憶処理情報の更新,ファイルの更新を行う(設計書作成後)</param>
        /// <param name="Checker">チェッカークラスのアクセッサ</param>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Calls OperateElement with codes 0 and then 2 on the controller's element. Because ||
            // short-circuits, a failure of the first call skips the second and returns false.
            if (false == EntityAccessor.OperateElement(0u, m_ItemController.LinkTransferElementID, m_ItemController.ChildElementName, false) ||
                false == EntityAccessor.OperateElement(2u, m_ItemController.LinkTransferElementID, m_ItemController.ChildElementName, false))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 編集ウィンドウのバックキャッシュデータチェッカークラスの一括チェックに登録するメソッド
        /// </summary>
        /// <param name="Checker">チェッカークラスのアクセッサ</param>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return true;
        }

        /// <summary>
        /// 編集ウィンドウの編集データが変更されているか調べるメソッド
        /// </summary>
        public Boolean IsModified()
        {
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 編集ウィンドウの編集データが初期データと同一かどうか調べるメソッド
        /// </summary>
        public Boolean IsDefaultValue(Boolean bSubWnd=false)
        {
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        /// <summary>
        /// 編集ウィンドウを活性化したとき呼ばれるメソッド
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

        /// <summary>
        /// 編集ウィンドウのデータチェック状態(空白・有効値)を調べるメソッド
        /// </summary>
        /// <returns>編集ウィンドウのデータチェック状態 MCHK_STAT_IDFEFAULT,MCHK_STAT_ERROR,MCHK_STAT_COMPLETE</returns>
        public UInt16 CheckDataStatus(Boolean bSubWnd=false)
        {
            return m_ItemController.CheckDataStatus(bSubWnd);
        }

        /// <summary>
        /// 編集ウィンドウに指定されたノードIDが使われているか判断するメソッド
        /// </summary>
        /// <param name="dwNodeID">変更のあったノードID</param>
        /// <returns>編集ウィンドウに変更のあったノードが使われていれば、true　そうでなければ、false</returns>
        public Boolean IsIncludeNodeID(UInt32 dwNodeID)
        {
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// パーツエディタの処理をリストアするメソッド
        /// </summary>
        /// <param name="operation">処理情報</param>
        public void RestoreEditOperation(OperationData operation)
        {
        }

        /// <summary>
        /// ペインの右クリック時で使用するメソッド
        /// </summary>
        public void ShowSubWindow(Control ParentControl)
        {
            m_ItemController.ShowSubWindow();
            // After the sub window has been shown, listeners receive UpdateTreeStatus for the
            // element stored at initialization.
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateTreeStatus, EventParam.None);
        }

        #region コピー&ペースト機能
        /// <summary>
        /// コピーするメソッド
        /// </summary>
        public void Copy()
        {

        }

        /// <summary>
        /// カットするメソッド
        /// </summary>
        public void Cut()
        {

        }

        /// <summary>
        /// ペーストするメソッド
        /// </summary>
        public void Paste()
        {

        }

        /// <summary>
        /// バイナリーデータを流し込むメソッド。(簡易エディタからの流しこみに使用)
        /// </summary>
        /// <param name="binary"></param>
        public void SetBinaryData(ref byte[] binary,UInt32 dwBinarySize)
        {
        }

        /// <summary>
        /// ウィンドウのデータアップデート
        /// （外部変更による）
        /// </summary>
        /// <param name="args">ParamEventArgs</param>
        public void UpdateWindow(ParamEventArgs args)
        {

        }
        #endregion

        #endregion

        #endregion
    }

    /// <summary>
    /// Print-enabled variant: it differs from the base only in the controller it creates and in
    /// returning a sub-editor print document.
    /// </summary>
    public class LinkTransferControlPrint : LinkTransferControl
    {
        public LinkTransferControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        { }

        /// <summary>
        /// サブ編集画面の印刷源データを取得します。
        /// </summary>
        /// <param name="stDispPatternInfo"></param>
        /// <param name="ParentControl"></param>
        /// <returns></returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Relies on ItemController having been created by the override below during
            // InitializeControl.
            return ItemController.GetLinkTransferDialogPrintDocument(ref stDispPatternInfo);
        }

        protected override LinkTransferItemController CreateItemContoller()
        {
            // Gives the print variant its own controller type while reusing all of the base
            // initialization sequence.
            return new LinkTransferItemControllerPrint(m_EventTransferInstance);
        }
    }
}
