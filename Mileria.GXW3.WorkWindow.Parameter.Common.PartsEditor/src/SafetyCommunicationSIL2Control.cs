#region Copyright
//*********************************************************************************
//
// システム名： [共通]安全通信機能のパラメーター設定画面 
//
// ファイル名： SafetyCommunicationSIL2Control.cs
//
// 概　要　　： 安全通信機能 設定画面動作制御クラス
//
//*********************************************************************************
#endregion

using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// SIL2安全通信機能 設定画面動作制御クラス
    /// </summary>
    public class SafetyCommunicationSIL2Control : SafetyCommunicationControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント発行インスタンス</param>
        public SafetyCommunicationSIL2Control(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 安全通信機能の設定ダイアログを表示
        /// </summary>
        public override void ShowSubWindow(Control ParentControl)
        {
            // The station-type check only shows an informational box with an OK button, so the
            // dialog below opens whether or not the station is configured as master.
            if (m_ItemController.IsStationTypeMaster())
            {
                // メッセージボックス (局種別マスタで設定しているときは、動作が保証できない。
                System.Windows.Forms.MessageBox.Show(
                    StringResource.Instance.GetString(GXW3StringID.SID_10050_088_0023),
                    StringResource.Instance.GetString(GXW3StringID.SID_20011_001_0010),
                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            m_ItemController.ShowSubWindow(ParentControl, this);
        }

        /// <summary>
        /// Safety Communication設定ダイアログ用機能コントローラ生成
        /// </summary>
        /// <returns>Safety Communication設定ダイアログ用機能コントローラ</returns>
        protected override SafetyCommunicationItemController CreateItemContoller()
        {
            // ChangeNetworkNo and ChangeSafetyCommunicationAvailability cast m_ItemController with
            // `as` to SafetyCommunicationSIL2ItemController, so this factory must return that type
            // or one derived from it; anything else makes those casts yield null.
            return new SafetyCommunicationSIL2ItemController(m_EventTransferInstance);
        }

        /// <summary>
        /// 自局ネットワーク番号変更通知
        /// </summary>
        /// <param name="args">ネットワーク番号変更情報</param>
        public override void ChangeNetworkNo(ParamEventArgs args)
        {
            // 処理しやすいようにキャストしておく
            uint dwNetworkNo = 0;
            // When the event does not carry an unsigned-integer parameter, the method returns at
            // once, leaving args.Cancel and the held network number unchanged.
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null == intParam)
            {
                return;
            }
            intParam.GetUInteger(ref dwNetworkNo);

            // 設定値が変更されていたら確認する
            uint dwBeforeNetworkNumber = 0;
            // The confirmation is asked only when the controller reports a stored network number;
            // if it reports none, the code goes straight to updating the held number.
            if ((m_ItemController as SafetyCommunicationSIL2ItemController).GetSafetyCommunicationSettingNetworkNo(out dwBeforeNetworkNumber))
            {
                if (dwNetworkNo != dwBeforeNetworkNumber)
                {
                    // メッセージ
                    string caption = StringResource.Instance.GetString(GXW3StringID.SID_20011_001_0010);
                    string message = StringResource.Instance.GetString(GXW3StringID.SID_10050_088_0018);
                    // Button2 (No) is the default, so pressing Enter keeps the settings. Answering
                    // No cancels the change and returns before m_dwOwnNetworkNo is touched, so the
                    // held number stays the old one.
                    if (DialogResult.No == MessageBox.Show(message, caption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
                    {
                        args.Cancel = true;
                        return;
                    }

                    // 設定値初期化
                    OperationData pstOperationData = new OperationData();
                    // On Yes, the dialog's settings are reset through the controller before the
                    // new number is stored. For example, with 1 stored and 2 arriving, the user
                    // confirms, defaults are restored, and then 2 becomes the own network number.
                    m_ItemController.RestoreDefaultValue(ref pstOperationData);
                }
            }

            // 保持しているネットワーク番号と異なれば更新する
            if (dwNetworkNo != m_dwOwnNetworkNo)
            {
                // The controller is notified only on a real change, so repeating the same number
                // causes no update call.
                m_dwOwnNetworkNo = dwNetworkNo;
                m_ItemController.UpdateOwnNetworkNo(m_dwOwnNetworkNo, true);
            }
        }

        /// <summary>
        /// 安全通信有効通知
        /// </summary>
        /// <param name="args">安全通信有効パラメーター変更通知情報</param>
        public override void ChangeSafetyCommunicationAvailability(ParamEventArgs args)
        {
            // The base handling runs first and unconditionally; a non-integer parameter then skips
            // only the SIL2-specific notification below.
            base.ChangeSafetyCommunicationAvailability(args);

            // 処理しやすいようにキャストしておく
            uint dwSafetyCommunicationAvailability = 0;
            CGCParam_IntermediateParam_UInteger intParam = args.IntParam as CGCParam_IntermediateParam_UInteger;
            if (null == intParam)
            {
                return;
            }
            intParam.GetUInteger(ref dwSafetyCommunicationAvailability);

            // 設定画面に通知する
            (m_ItemController as SafetyCommunicationSIL2ItemController).UpdateSafetyCommunicationAvailability(dwSafetyCommunicationAvailability);
        }
    }
}
