/*
 * A Windows Forms control that acts as the parts editor for web server accounts. It records which
 * element it edits and hands almost every editor request to a WebServerAccountItemController
 * created in InitializeControl. InitializeControl must therefore run before the other interface
 * members, which use that controller. Check and restore results are announced through the shared
 * EventTransfer under the element ID. WebServerAccountControlPrint swaps in a print controller
 * through the CreateItemContoller factory and serves the account dialog's PrintDocument for
 * sub-editor printing; the base class returns null for both print requests.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// WebServerアカウント部品エディタUI
    /// </summary>
    public class WebServerAccountControl : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Zeroed by the constructor and set by InitializeControl; m_llElementID is the source ID
        /// passed with every FireEvent call.
        /// </summary>
        private UInt64               m_llElementID    ;
        private string               m_szChildElementName;
        private UInt16               m_wGroupID       ;
        private UInt16               m_wCategoryID    ;

        /// <summary>
        /// Null until InitializeControl runs; Dispose checks for that case.
        /// </summary>
        private WebServerAccountItemController m_ItemController;
        protected EventTransfer m_EventTransferInstance;

        #region パブリック関数
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WebServerAccountControl(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;
            m_llElementID = 0;
            m_szChildElementName = string.Empty;
            m_wGroupID = 0;
            m_wCategoryID = 0;
        }

        /// <summary>
        /// Disposeパターンの実装
        /// </summary>
        protected override void     Dispose        ( Boolean disposing   )
        {
            // マネージオブジェクトの解放
            if (disposing && ItemController != null)
            {
                // The dialog is released only on an explicit dispose, and only if
                // InitializeControl got far enough to create the controller.
                ItemController.DeleteWebServerAccountDialog();
            }

            // 継承元のデストラクタを呼び出す
            // ※アンマネージリソースの解放もこ呼び出しで解放する
            base.Dispose (disposing);
        }

        /// <summary>
        /// 部品エディタ印刷用印刷ドキュメント取得
        /// </summary>
        /// <param name="stDispPatternInfo">印刷パターン</param>
        /// <param name="ParentControl">親コントールのハンドル</param>
        /// <returns>印刷エンジン側で生成したPrintDocument型の値</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // This level has nothing to print, so the caller gets null with the sub-document flag
            // cleared.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }


        /// <summary>
        /// SUBエディタ印刷ドキュメント取得
        /// </summary>
        /// <param name="stDispPatternInfo">印刷パターン</param>
        /// <param name="ParentControl">親コントールのハンドル</param>
        /// <returns>印刷エンジン側で生成したPrintDocument型の値</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The print subclass overrides this method to return the account dialog's document
            // instead of null.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// （ItemController操作用）
        /// </summary>
        protected WebServerAccountItemController ItemController
        {
            // Gives subclasses access to the controller; the value is null before
            // InitializeControl.
            get { return m_ItemController; }
        }

        #endregion

        #region IPartsEditorControl の実装

        #region 部品エディタ共通部生成用パブリック関数
        /// <summary>
        /// 部品エディタ制御クラス初期化
        /// </summary>
        /// <param name="llElementID">編集対象の要素ID</param>
        /// <param name="szChildElementName">編集対象の子要素要素名</param>
        /// <param name="wGroupID">グループID</param>
        /// <param name="wCategoryID">カテゴリID</param>
        /// <returns>true:初期化正常終了 false:初期化異常終了</returns>
        public bool InitializeControl(UInt64 llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // The IDs are stored before any step that can fail, so they hold the new values even
            // when this method returns false.
            m_llElementID     = llElementID;
            m_szChildElementName = szChildElementName;
            m_wGroupID        = wGroupID;
            m_wCategoryID     = wCategoryID;

            // 表示パターン機能の対応状態取得
            IHWInfoProvider hwinfoprovider;
            ServiceProvider objectProvider = new ServiceProvider();
            objectProvider.ProvideService(out hwinfoprovider);
            // The support result is written to the static PatternType.Pattern, so every instance
            // sees the most recent query.
            PatternType.Pattern = hwinfoprovider.GetSupportInfo(1UL, 11400UL);

            // The virtual factory lets WebServerAccountControlPrint supply its print controller. A
            // new controller replaces any earlier one on each call.
            m_ItemController = CreateItemContoller();

            // 部品エディタ共通オブジェクト初期化
            if (!m_ItemController.Initialize(llElementID, szChildElementName))
            {
                // The controller stays assigned on failure, so Dispose still asks it to delete its
                // dialog.
                return false;
            }

            // アイテムリスト作成
            if (!m_ItemController.BuildItemInfoArray())
            {
                // The item list is built only after Initialize has connected the controller to the
                // element.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Overridden in WebServerAccountControlPrint; the instance created here serves every later
        /// editor call.
        /// </summary>
        protected virtual WebServerAccountItemController CreateItemContoller(){
            return new WebServerAccountItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// 部品エディタデフォルト復元
        /// </summary>
        /// <param name="operationData">操作イベント発生データ</param>
        /// <returns>true:デフォルト復元成功 false:デフォルト復元失敗</returns>
        public bool RestoreDefaultValue(ref OperationData operationData)
        {
            // デフォルト復元実行
            m_ItemController.RestoreDefaultValue(ref operationData);

            // 操作イベント発生データ設定
            operationData.EditorControl = (Control)this;

            // The method returns true whatever the restore did; the controller fills
            // operationData, and this control is recorded as its editor.
            return true;
        }

        /// <summary>
        /// 部品エディタ項目の編集項目反映
        /// </summary>
        /// <returns>true:項目反映成功 false:項目反映失敗</returns>
        public bool ApplyEditValue()
        {
            // The controller's result is passed through unchanged.
            if (!m_ItemController.ApplyEditValue())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 部品エディタ項目チェック
        /// </summary>
        /// <param name="bCheckOnly">true:チェックのみ false:登録も実施</param>
        /// <param name="Checker">パラメータチェッカーへのアクセサ</param>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Both branches overwrite bRet, so the initial true is never returned as it stands.
            bool bRet = true;

            if (bCheckOnly)
            {
                // チェックのみ
                bRet = m_ItemController.CheckEditValue(ref Checker);
                if (!bRet)
                {
                    // Only the check-only path marks error items. The register path below fires
                    // OnChangedEndEdit whether or not registration succeeded.
                    m_ItemController.ChangeErrorItems(Checker, true);   // 部品ごとのエラー個所更新。エラーあとフラグ設定。
                }
            }
            else
            {
                //チェック+正常な場合登録
                bRet = m_ItemController.CheckAndRegistEditValue();
                // エラー情報通知
                m_EventTransferInstance.FireEvent(m_llElementID, EventType.OnChangedEndEdit, EventParam.None);
            }

            // true means the check passed (and, on the register path, registration ran
            // successfully).
            return bRet;
        }

        /// <summary>
        /// 部品エディタ登録
        /// </summary>
        /// <param name="Checker">パラメータチェッカーへのアクセサ</param>
        /// <returns>true:登録成功 false:登録失敗</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Checker is a by-value parameter here, so anything the controller assigns to it
            // through ref stays inside this method.
            return m_ItemController.RegistEditValue(ref Checker);
        }

        /// <summary>
        /// 部品エディタ項目（単独）の編集有無を知る
        /// </summary>
        /// <returns>true:編集あり false:編集なし</returns>
        public bool IsModified()
        {
            // The controller's Modified state is returned as is.
            return m_ItemController.IsModified();
        }

        /// <summary>
        /// 部品エディタ項目（単独）がデフォルト値の変更有無を判定する
        /// </summary>
        /// <param name="bSubWnd">SubWindow込で判定するかどうか</param>
        /// <returns>true:デフォルト値 false:デフォルト値以外 </returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // アイテムごとのデフォルト値判定の取得
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        /// <summary>
        /// 部品エディタ項目（単独）アクティブになったかを知る
        /// </summary>
        /// <param name="args">選択要素</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            // 何もしない
        }

        /// <summary>
        /// 部品エディタ項目（単独）種データ状態を取得する.
        /// </summary>
        /// <param name="bSubWnd">Subウィンドウでの判定か(因子部品での先頭判定用)</param>
        /// <returns>0:デフォルト値 1:変更あり 2 エラー</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // bSubWnd is not passed on, so the result is the same for both values.
            return m_ItemController.CheckDataStatus();
        }

        /// <summary>
        /// 部品エディタ項目（単独）が制御する「ノードID」に対する値を編集可能な状態で保持しているか判定する
        /// </summary>
        /// <param name="dwNodeID">ノードID</param>
        /// <returns>true:「ノードID」に対する値を編集可能な状態で保持している false:左記以外</returns>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // The controller decides by comparing the ID with the node ID of its item.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        /// <summary>
        /// 部品エディタ項目（単独）編集操作要求
        /// </summary>
        /// <param name="OperationData">操作イベント発生データ</param>
        public void RestoreEditOperation(OperationData OperationData)
        {
            // The operation data is applied before the notification, so listeners that recheck see
            // the restored values.
            m_ItemController.RestoreEditOperation(OperationData);

            // 設定ダイアログ反映時、項目に対するエラー表示は消したいので、値更新チェック通知。
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.NotifyCheckEditValueResult, EventParam.None);
        }

        /// <summary>
        /// 部品エディタサブウィンドウ表示
        /// </summary>
        /// <param name="ParentControl">親コントールのハンドル</param>
        public void ShowSubWindow(Control ParentControl)
        {
            // 部品エディタ項目制御クラスのサブウィンドウ表示呼び出し
            m_ItemController.ShowSubWindow(ParentControl, this);
        }

        /// <summary>
        /// 部品エディタ項目（単独）コピー
        /// </summary>
        public void Copy()
        {
            // 何もしない
        }

        /// <summary>
        /// 部品エディタ項目（単独）切り取り
        /// </summary>
        public void Cut()
        {
            // 何もしない
        }

        /// <summary>
        /// 部品エディタ項目（単独）貼り付け
        /// </summary>
        public void Paste()
        {
            // 何もしない
        }

        /// <summary>
        /// ウィンドウ表示更新処理
        /// </summary>
        public void UpdateWindow()
        {
            // 何もしない
        }

        /// <summary>
        /// バイナリデータのセット
        /// </summary>
        /// <param name="binary">保持しているデータの先頭アドレス。</param>
        /// <param name="dwBinarySize">保持しているバイナリのサイズ(byte指定)</param>
        public void SetBinaryData(ref byte[] binary, UInt32 dwBinarySize)
        {
            // 何もしない
        }
        #endregion

        #region イベント受信通知
        /// <summary>
        /// ウィンドウ表示更新処理
        /// </summary>
        /// <param name="args">パラメータ変更イベントの引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            // 何もしない。
        }
        #endregion
        #endregion

    }

    /// <summary>
    /// WebServerアカウント部品エディタプリント
    /// </summary>
    public class WebServerAccountControlPrint : WebServerAccountControl
    {
        /// <summary>
        /// All state comes from the base constructor; only the controller factory and sub-editor
        /// printing differ.
        /// </summary>
        public WebServerAccountControlPrint(EventTransfer EventTransferInstance) : base(EventTransferInstance)
        {

        }

        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // ItemController must already exist, so InitializeControl has to run first. The
            // sub-document flag is not touched here and is left to the controller.
            return ItemController.GetWebServerAccountDialogPrintDocument(ref stDispPatternInfo);
        }

        protected override WebServerAccountItemController CreateItemContoller()
        {
            return new WebServerAccountItemControllerPrint(m_EventTransferInstance);
        }
    }
}
