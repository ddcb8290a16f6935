/*
 * Hosts a device label memory area item controller as an editor part and either forwards interface
 * calls to it or answers them with fixed results. InitializeControl must run first. It finds the
 * sibling SimpleParameterControl among the parent's controls, creates the item controller through
 * an overridable factory, initializes it, and builds its item info array. Only IsDefaultValue and
 * ShowSubWindow delegate to that controller. RestoreEditOperation raises a completion event
 * through the shared EventTransfer. The print, check, apply, clipboard and binary-load members do
 * no work of their own.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Controller.Parameter.Managed.SimpleSetting.DeviceLabel;
using Mileria.GXW3.ServiceBus;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// デバイスラベルメモリエリア定義 編集コントローラ
    /// </summary>
    public class DeviceLabelMemoryAreaControlFXV : UserControl, IPartsEditorControl
    {
        /// <summary>
        /// Set by InitializeControl and used as the event source ID in RestoreEditOperation; until
        /// then it holds zero.
        /// </summary>
        private UInt64 m_llElementID;            //ウィンドウが属するエレメントID

        //メイン機能インスタンス
        private DeviceLabelMemoryAreaItemControllerFXV m_ItemController;

        //イベント通知機能インスタンス
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// Only keeps the event transfer. The item controller stays null until InitializeControl
        /// runs, so IsDefaultValue or ShowSubWindow called earlier would throw
        /// NullReferenceException.
        /// </summary>
        public DeviceLabelMemoryAreaControlFXV(EventTransfer EventTransferInstance)
        {
            // Kept in the field so that CreateItemContoller can hand the same instance to the item
            // controller it builds.
            m_EventTransferInstance = EventTransferInstance;
        }

        #region IEditorControl メンバー
        /// <summary>
        /// LinkEditor/印刷ドキュメント取得
        /// </summary>
		/// <param name="stDispPatternInfo">[IN] 表示パターンの情報,
		///                                 [OUT]下位ウィンドウの印刷ドキュメント取得可能フラグ</param>
        /// <param name="ParentControl">親コントロール</param>
		/// <returns>生成に失敗した場合null、生成に成功した場合印刷ドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetLinkEditorPrintDocument(
            ref ST_DISP_PATTERNINFO				stDispPatternInfo,
            System.Windows.Forms.Control ParentControl)
        {
            // 下位ウィンドウの印刷イメージの取得可能フラグをfalseに設定する
            stDispPatternInfo.bGetSubPrintDocument = false;

            // No link editor print document is produced, and the cleared flag tells the caller not
            // to ask for sub-window print documents either.
            return null;
        }
        /// <summary>
        /// 下位ウィンドウ印刷ドキュメント取得
        /// </summary>
		/// <param name="stDispPatternInfo">[IN] 表示パターンの情報,
		///                                 [OUT]下位ウィンドウの印刷ドキュメント取得可能フラグ</param>
        /// <param name="ParentControl">親コントロール</param>
		/// <returns>生成に失敗した場合null、生成に成功した場合印刷ドキュメント</returns>
        public virtual System.Drawing.Printing.PrintDocument GetSubEditorPrintDocument(
            ref ST_DISP_PATTERNINFO stDispPatternInfo,
            System.Windows.Forms.Control ParentControl)
        {
            // 下位ウィンドウの印刷イメージの取得可能フラグをfalseに設定する
            stDispPatternInfo.bGetSubPrintDocument = false;

            // Same as the link editor case: no document, and sub-window printing is switched off.
            return null;
        }
        /// <summary>
		///     初期化
		/// </summary>
		/// <param name="llElementID">設定履歴マネージャで使用するエレメントID</param>
        /// <param name="szChildElementName">属性子要素名</param>
        /// <param name="wGroupID">UnitDef.hで定義するユニットグループID</param>
        /// <param name="wCategoryID">UnitDef.hで定義するユニットカテゴリーID</param>
        public bool InitializeControl(
            UInt64      llElementID,            //エレメントID
            string      szChildElementName,     //属性子要素名
            UInt16      wGroupID,               //グループID
            UInt16      wCategoryID             //カテゴリID
            )
        {
            // Stays null if the parent holds no SimpleParameterControl, and null is then passed to
            // the item controller. Parent itself must already be set, or the loop throws.
            IBaseEditorControl baseControl = null;
            foreach (Control ctl in Parent.Controls)
            {
                // The exact type must match, so a subclass of SimpleParameterControl is not picked
                // up; if several match, the last one found wins.
                if (ctl.GetType() == typeof(SimpleParameterControl))
                {
                    baseControl = ctl as IBaseEditorControl;
                }
            }

            // Stored before controller setup, so the element ID is kept even when initialization
            // later fails.
            m_llElementID = llElementID;

            // Built through the virtual factory, so a derived editor can supply its own controller
            // type.
            m_ItemController = CreateItemContoller();
            // On failure the method returns false, but m_ItemController remains assigned in its
            // partly initialized state.
            if (!m_ItemController.Initialize(baseControl, llElementID, szChildElementName, wGroupID))
            {
                return false;
            }
            // 項目ブロック群管理用項目情報配列構築
            if (!m_ItemController.BuildItemInfoArray())
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// 項目を新規作成する。
        /// </summary>
        /// <returns>Itemインスタンス</returns>
        protected virtual DeviceLabelMemoryAreaItemControllerFXV CreateItemContoller()
        {
            // The default factory shares this editor's EventTransfer with the controller.
            return new DeviceLabelMemoryAreaItemControllerFXV(m_EventTransferInstance);
        }

		/// <summary>
		///     復元
		/// </summary>
        public bool RestoreDefaultValue(
            ref OperationData operationData
        )
        {
            // Restoring default values is not handled here; false is always reported.
            return false;
        }

        /// <summary>
		/// 入力値を値定義へ反映（パラメータファイルを上書きする場合）
		/// </summary>
        public bool ApplyEditValue()
        {
            // Always succeeds because this editor holds no pending input of its own.
            return true;
        }


        /// <summary>
		///     チェック 既に修正された項目のみをチェック
        /// </summary>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // Reports every check as passed without examining anything.
            return true;
        }

		/// <summary>
		///     チェック 全体チェック
		/// </summary>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            return true;
        }

		/// <summary>
		///     修正したかどうか調べる
		/// </summary>
		/// <returns>True=修正あり, False=修正なし</returns>
        public bool IsModified()
        {
            // Always false, so the container never sees this editor as modified.
            return false;
        }

        // 項目単位取消（A1/AJ71QT用）
        /// <summary>
		///     各編集で行われたデフォルト値判定
        /// </summary>
		/// <param name="bSubWnd">サブ編集画面判定フラグ</param>
		/// <returns>true=デフォルト値，false=デフォルト値以外</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // Depends entirely on the item controller, which InitializeControl must have created.
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        // ウィンドウ単位取消（EMUL用）
        /// <summary>
        /// イベント通知された情報を元に各編集で行われたデフォルト値チェック判定
        /// </summary>
        /// <param name="args">デフォルト値チェック判定を行う各編集のパラメータ情報</param>
        public void ActiveParameter(ParamEventArgs args)
        {
        }

        /// <summary>
		///     違反項目を検出する。
        /// </summary>
        ///<param name="bSubWnd">サブ編集画面判定フラグ</param>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Do nothing
            return (ushort)0;
        }

		/// <summary>
		///     NodeIDが含まれているか
		/// </summary>
        public bool IsIncludeNodeID(UInt32 dwNodeID)
        {
            // Any node ID counts as included, since membership is decided per window.
            return true; // ウィンドウ単位で判定
        }
        
		/// <summary>
		///     インポート
		/// </summary>
        public void RestoreEditOperation(
            OperationData			OperationData
            )
        {
             // Fires RestoreOperationCompleted for this element with parameter 0, whatever the
             // operation data contains, and it fires even if nothing was restored.
             m_EventTransferInstance.FireEvent<EventParam>( m_llElementID, EventType.RestoreOperationCompleted, 0);
        }


		/// <summary>
		/// 下位摸擬レイアウトコントローラ基底初期化関数
		/// </summary>
		/// <param name="ParentControl">親コントロール</param>
		public void ShowSubWindow(Control ParentControl)
		{

            // Passes this editor along with the parent, so the controller can refer back to the
            // hosting control; the controller must already exist.
            m_ItemController.ShowSubWindow(ParentControl, this);
		}

		/// <summary>
        /// 当アプリケーション基底Copy処理
		/// </summary>
        public void Copy()
		{
            // Do nothing
		}

		/// <summary>
        /// 当アプリケーション基底Cut処理
		/// </summary>
        public void Cut()
		{
            // Do nothing
		}

		/// <summary>
        /// 当アプリケーション基底Paste処理
		/// </summary>
        public void Paste()
		{
            // Do nothing
		}

		/// <summary>
		/// Refresh requests without arguments are ignored.
		/// </summary>
		public void UpdateWindow() {}

		/// <param name="binary">[IN/OUT]コンバートデータ格納用配列</param>
		/// <param name="dwBinarySize">有効データサイズ</param>
		/// <summary>
		/// 外部バイナリファイルを読み込む場合に、本関数をインプリしてください。
		/// TargetDataManagerを用いてデータを適切な格納領域に格納するように処理します。
		/// </summary>						
		public void SetBinaryData(ref byte[] binary, uint dwBinarySize){}

        /// <summary>
        /// 親ダイアログのイベント通知された
        /// </summary>
        public void UpdateWindow(ParamEventArgs args)
        {}
		#endregion
	}

}
