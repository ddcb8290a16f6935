/*
 * Hosts the safety communication settings editor as a WinForms user control and hands almost all
 * editing, checking, default-restore and dialog work to a SafetyCommunicationItemController.
 * InitializeControl must run first: it builds the controller, reads the own network number from
 * the parameter entity and registers three parameter-change handlers with the shared
 * EventTransfer. Those handlers keep the cached network number in sync and, before the safety
 * communication availability value changes, ask the user whether existing settings may be reset.
 * Subclasses change behaviour by overriding CreateItemContoller and the print-document methods.
 */
using System;
using System.Text;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ユーザコントロールの基底クラスです。
    /// </summary>
    /// <remarks>
    /// IPartsEditorControlの実装をしています。
    /// </remarks>
    public class SafetyCommunicationControl : System.Windows.Forms.UserControl, IPartsEditorControl
    {
        /// <summary>
        /// パラメータID
        /// </summary>
        protected UInt64 m_llElementID;

        /// <summary>
        /// アイテム管理オブジェクト
        /// </summary>
        protected SafetyCommunicationItemController m_ItemController;

        /// <summary>
        /// イベント通知オブジェクト
        /// </summary>
        protected EventTransfer m_EventTransferInstance;

        /// <summary>
        /// 自局ネットワーク番号
        /// </summary>
        protected UInt32 m_dwOwnNetworkNo;

        /// <summary>
        /// 安全通信可否：設定初期化の確認対象となる値
        /// </summary>
        private static readonly UInt32 m_dwOwnSafetyCommunicationAvailabilityTrue;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知オブジェクト</param>
        public SafetyCommunicationControl(EventTransfer EventTransferInstance)
        {
            // Only the event transfer is stored here; the item controller stays null until
            // InitializeControl runs, which is why Dispose checks it for null.
            m_EventTransferInstance = EventTransferInstance;
        }

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です</param>
        protected override void Dispose(bool disposing)
        {
            // 下位画画面を閉じます
            if (disposing && m_ItemController != null)
            {
                // The sub dialog is closed only on managed disposal and only if InitializeControl
                // has created a controller.
                m_ItemController.DeleteSafetyCommunicationDialog();
            }

            // Base disposal runs last so the sub dialog is closed while the control still exists.
            base.Dispose(disposing);
        }

        /// <summary>
        /// PrintDocumentを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷設定情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument　印刷設定に失敗した場合はnull</returns>
        public virtual PrintDocument GetLinkEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The flag is cleared so the caller knows no sub print document was produced; this
            // base control supplies no link print document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// 下位フォームのPrintDocumentを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷設定情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument　印刷設定に失敗した場合はnull</returns>
        public virtual PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // The base control has no sub print document either; the print subclass overrides this
            // to return the dialog's document.
            stDispPatternInfo.bGetSubPrintDocument = false;
            return null;
        }

        /// <summary>
        /// アイテムコントローラーを返却
        /// </summary>
        protected SafetyCommunicationItemController ItemController
        {
            get
            {
                // Gives subclasses read access to the controller that InitializeControl created,
                // for example to fetch the dialog print document.
                return m_ItemController;
            }
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <param name="llElementID">パラメータID</param>
        /// <returns>コントロールの初期化処理に成功した場合は、trueが返ります。</returns>
        public virtual bool InitializeControl(UInt64 llElementID, string szChildElementName, UInt16 wGroupID, UInt16 wCategoryID)
        {
            // The element ID is kept because RestoreEditOperation later fires its update event
            // against it.
            m_llElementID = llElementID;

            // インスタンス生成
            m_ItemController = CreateItemContoller();

            // 初期化処理
            if (!m_ItemController.Initialize(llElementID, szChildElementName, wGroupID))
            {
                // The controller is already assigned when this returns false, so a failed
                // initialization still leaves a non-null controller behind.
                return false;
            }

            // アイテム情報配列を構築
            if (!m_ItemController.BuildItemInfoArray())
            {
                // The item info array must be built before the entity is read, because the network
                // number read below is pushed into the controller's items.
                return false;
            }

            //パラメータ情報の参照取得開始
            EntityAccessor pEntityAccessor = new EntityAccessor();
            // A failed connection aborts initialization before any change handler is registered,
            // so no notifications reach this control.
            if (!pEntityAccessor.ConnectEntity(llElementID, ""))
            {
                return false;
            }

            // MNET_NetworkNoの値を取得し、保持する
            m_dwOwnNetworkNo = 0;
            // The cache is zeroed first so it holds 0 if the read does not fill it in. Here the
            // controller is told with false, while ChangeNetworkNo passes true.
            pEntityAccessor.GetEditingValue_UInteger(NID.MNET_NetworkNo, ref m_dwOwnNetworkNo);

            // 取得したデータをアイテム管理オブジェクトに通知する
            m_ItemController.UpdateOwnNetworkNo(m_dwOwnNetworkNo, false);

            // 自局ネットワーク番号を事前通知する
            m_EventTransferInstance.SetNotifyBefore(llElementID, NID.MNET_NetworkNo, ChangeNetworkNo);

            // 安全通信可否を事前通知する
            m_EventTransferInstance.SetNotifyBefore(llElementID, NID.MNET_SafetyCommunicationAvailability, ChangeSafetyCommunicationAvailability);

            // 構成設定が更新された場合に通知する
            m_EventTransferInstance.SetNotify(llElementID, NID.MNET_Composition_Setting, UpdatedSafetyCommunicationSetting);

            // The handlers are registered only after the controller is ready, so every callback
            // can use m_ItemController.
            return true;
        }

        /// <summary>
        /// アイテム管理オブジェクトを生成する
        /// </summary>
        /// <returns>アイテム管理オブジェクト</returns>
        protected virtual SafetyCommunicationItemController CreateItemContoller()
        {
            // The controller gets the same event transfer as this control, so both fire and
            // receive events through one channel.
            return new SafetyCommunicationItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// デフォルト値に戻す
        /// </summary>
        /// <param name="operationData">OperationData</param>
        /// <returns>デフォルト値に戻せた場合は、trueを返す</returns>
        public bool RestoreDefaultValue(ref OperationData operationData)
        {
            // Delegates entirely to the controller, which records the restore in the caller's
            // operationData.
            return m_ItemController.RestoreDefaultValue(ref operationData);
        }

        /// <summary>
        /// 編集した内容を反映する
        /// </summary>
        /// <returns>常にtrue</returns>
        public bool ApplyEditValue()
        {
            // ダイアログから編集データ設定
            m_ItemController.ApplyEditValue();

            // The controller's apply call returns nothing, so this method reports success
            // regardless of outcome.
            return true;
        }

        /// <summary>
        /// 編集した内容をチェッカーに通知する
        /// </summary>
        /// <param name="bCheckOnly">
        /// bCheckOnly
        /// true:チェック対象
        /// false:登録のみ
        /// </param>
        /// <param name="Checker">Checkerインスタンス</param>
        /// <returns>Checker設定成功:true,失敗:false</returns>
        public bool CheckEditValue(bool bCheckOnly, CheckerAccessor Checker)
        {
            // bCheckOnly true checks the values; false only registers them with the checker, as
            // decided by the controller.
            return m_ItemController.CheckEditValue(bCheckOnly, Checker);
        }

        /// <summary>
        /// エラーアラーム表示
        /// </summary>
        /// <param name="Checker">Checkerインスタンス</param>
        /// <returns>登録結果</returns>
        public bool RegistEditValue(CheckerAccessor Checker)
        {
            // Registration is done by the controller alone; the Checker argument is not forwarded.
            return m_ItemController.RegistEditValue();
        }

        /// <summary>
        /// 未反映チェック
        /// </summary>
        /// <returns>true:未反映情報あり,false:未反映情報なし</returns>
        public bool IsModified()
        {
            // True while the controller holds edits that ApplyEditValue has not yet written back.
            return m_ItemController.IsModified();
        }

        /// <summary>
        ///　全てデフォルト値であるか
        /// </summary>
        /// <param name="bSubWnd">下位ダイアログの場合ON</param>
        /// <returns>デフォルト値かどうか</returns>
        public bool IsDefaultValue(bool bSubWnd = false)
        {
            // With bSubWnd true the check covers the sub dialog's values;
            // ChangeSafetyCommunicationAvailability relies on this.
            return m_ItemController.IsDefaultValue(bSubWnd);
        }

        /// <summary>
        /// 編集画面アクティブ通知
        /// </summary>
        /// <param name="args">パラメータアクティブ通知</param>
        public void ActiveParameter(ParamEventArgs args)
        {
            /*なし*/
        }
        /// <summary>
        /// チェック結果の取得
        /// </summary>
        /// <param name="bSubWnd">下位ダイアログの場合ON</param>
        /// <returns>最大警告レベル</returns>
        public ushort CheckDataStatus(bool bSubWnd = false)
        {
            // Returns the controller's highest warning level for the main view or, with bSubWnd
            // true, the sub dialog.
            return m_ItemController.CheckDataStatus(bSubWnd);
        }

        #region IPartsEditorControl メンバ
        /// <summary>
        /// ノードが存在するか確認する
        /// </summary>
        /// <param name="dwNodeID">パラメータ制御システムで取得したノードID</param>
        /// <returns>
        /// ノードが存在する: true
        /// ノードが存在しない: false
        /// </returns>
        public bool IsIncludeNodeID(uint dwNodeID)
        {
            // Lets the framework ask whether a parameter node belongs to this editor, answered
            // from the controller's item list.
            return m_ItemController.IsIncludeNodeID(dwNodeID);
        }

        #endregion

        #region IEditorBaseUI メンバ

        /// <summary>
        /// アンドゥ/リドゥを行う
        /// </summary>
        /// <param name="OperationData">アンドゥ/リドゥに使用する設定値が格納されている</param>
        public void RestoreEditOperation(OperationData OperationData)
        {
            // 安全通信設定の編集操作値をアイテムに反映
            m_ItemController.RestoreEditOperation(OperationData);

            // 全パラメータを更新させるために、無効なイベントパラメータを使用しイベントを発火させる
            m_EventTransferInstance.FireEvent(m_llElementID, EventType.UpdateData, EventParam.None);
        }

        /// <summary>
        /// 下位ダイアログを表示する
        /// </summary>
        /// <param name="ParentControl">ダイアログの親フォーム</param>
        public virtual void ShowSubWindow(Control ParentControl)
        {
            // 自局局種別の判定
            if (m_ItemController.IsStationTypeMaster())
            {
                // 正常系
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.LCT71038),
                                                    StringResource.Instance.GetString(GXW3StringID.LCT10000),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // 異常系
                MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.LCT71039),
                                                    StringResource.Instance.GetString(GXW3StringID.LCT10000),
                                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // 安全通信設定画面表示
            m_ItemController.ShowSubWindow(ParentControl, this);
        }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            /*なし*/
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
            /*なし*/
        }

        /// <summary>
        /// 貼り付け
        /// </summary>
        public void Paste()
        {
            /*なし*/
        }

        /// <summary>
        /// ダイアログ再描画
        /// </summary>
        public void UpdateWindow()
        {
            /*なし*/
        }

        /// <summary>
        /// バイナリデータ受け取り
        /// </summary>
        /// <param name="binary">バイナリデータ</param>
        /// <param name="dwBinarySize">バイナリデータサイズ</param>
        public void SetBinaryData(ref byte[] binary, UInt32 dwBinarySize)
        {
            /*なし*/
        }
        #endregion

        #region プロパティ変更通知イベント
        /// <summary>
        /// 画面更新イベントハンドラ
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdateWindow(ParamEventArgs args)
        {
            /*なし*/
        }
        #endregion

        #region 自局ネットワーク番号変更通知イベント処理
        /// <summary>
        /// 自局ネットワーク番号変更通知イベント処理
        /// </summary>
        /// <param name="args">イベント引数</param>
        public virtual void ChangeNetworkNo(ParamEventArgs args)
        {
            // Starts at 0 so a value the event does not fill in is compared as 0.
            UInt32 InputValue = 0;

            // Only unsigned-integer payloads are handled; any other payload type makes the handler
            // ignore the event.
            CGCParam_IntermediateParam_UInteger pIntegerInfo = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (pIntegerInfo == null)
            {
                // Returning without setting Cancel lets the network number change go ahead.
                return;
            }

            // This is the new value that is about to be set, since the handler is registered as a
            // before-change notification.
            pIntegerInfo.GetUInteger(ref InputValue);

            // Items are updated only on a real change: cached 1 and new 1 does nothing, while new
            // 2 stores 2 and notifies the controller with true.
            if (InputValue != m_dwOwnNetworkNo)
            {
                // 自局ネットワーク番号を保持
                m_dwOwnNetworkNo = InputValue;
                // 自局ネットワーク番号をアイテムに通知
                m_ItemController.UpdateOwnNetworkNo(m_dwOwnNetworkNo,true);
            }
            // The change is never cancelled here; the handler only mirrors the new value.
            return;
        }
        #endregion

        #region 安全通信可否変更通知イベント処理
        /// <summary>
        /// 安全通信可否変更通知イベント処理
        /// </summary>
        /// <param name="args">イベント引数</param>
        public virtual void ChangeSafetyCommunicationAvailability(ParamEventArgs args)
        {
            // Starts at 0 so an unfilled value is compared as 0.
            UInt32 InputValue = 0;

            // Payloads that are not unsigned integers are ignored and the change is allowed.
            CGCParam_IntermediateParam_UInteger pIntegerInfo = args.IntParam as CGCParam_IntermediateParam_UInteger;
            // A non-integer payload leaves args.Cancel untouched, so the availability change
            // proceeds.
            if (pIntegerInfo == null)
            {
                // Nothing is shown to the user in this case.
                return;
            }

            // 変更先の値を取得する
            pIntegerInfo.GetUInteger(ref InputValue);

            // The prompt appears only when the new value equals the availability constant and the
            // sub dialog holds non-default settings; otherwise the change passes silently.
            if (InputValue == m_dwOwnSafetyCommunicationAvailabilityTrue && !m_ItemController.IsDefaultValue(true))
            {
                // 設定の初期化要求確認メッセージ
                string szCaption = StringResource.Instance.GetString(GXW3StringID.LCT10000);
                // The question text comes from the string table, under the same caption used by
                // ShowSubWindow.
                string szText    = StringResource.Instance.GetString(GXW3StringID.LCT71046);

                // ユーザの選択結果に従って処理実行
                if (DialogResult.No == MessageBox.Show(szText, szCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2))
                {
                    // いいえ：項目変更判定を無効とする
                    args.Cancel = true;
                    // Setting Cancel in a before-change handler rejects the availability change,
                    // so the settings are kept unchanged.
                    return;
                }
                else
                {
                    // はい：設定値をデフォルト値に戻す
                    Mileria.GXW3.WorkWindow.Parameter.Common.OperationData pOperationData = new Mileria.GXW3.WorkWindow.Parameter.Common.OperationData();
                    // On Yes the sub dialog settings are reset to defaults before the new value
                    // takes effect; the fresh operation data collects the restore.
                    m_ItemController.RestoreDefaultValue(ref pOperationData);
                }
            }
            // The change is allowed either after the reset or when no prompt was needed.
            return;
        }
        #endregion

        #region 安全通信設定が更新された場合の処理
        /// <summary>
        /// 安全通信設定更新通知イベント処理
        /// </summary>
        /// <param name="args">イベント引数</param>
        public void UpdatedSafetyCommunicationSetting(ParamEventArgs args)
        {
            // Composition setting updates are forwarded so the controller can refresh its own
            // items from them.
            m_ItemController.UpdatedSafetyCommunicationSetting(args);
        }
        #endregion
    }
}
