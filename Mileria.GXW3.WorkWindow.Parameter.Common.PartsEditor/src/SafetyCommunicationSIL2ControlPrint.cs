#region Copyright
//*********************************************************************************
//
// システム名： [共通]安全通信機能のパラメーター設定画面 
//
// ファイル名： SafetyCommunicationSIL2ControlPrint.cs
//
// 概　要　　： 安全通信機能 設定画面動作制御クラス(SIL2) 印刷用
//
//*********************************************************************************
#endregion

using System.Drawing.Printing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 安全通信機能 設定画面動作制御クラス(SIL2) 印刷用
    /// </summary>
    public class SafetyCommunicationSIL2ControlPrint : SafetyCommunicationSIL2Control
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント発行インスタンス</param>
        public SafetyCommunicationSIL2ControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// パラメータ設定画面の印刷用PrintDocumentライブラリを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">編集・画面表示情報(ブロック名取得に使用)</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocumentオブジェクト</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Printing builds its document from the item controller alone. ParentControl is not
            // used and no dialog is shown.
            return ItemController.GetSafetyCommunicationDialogPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>
        /// SafetyCommunication設定ダイアログ用機能コントローラ生成
        /// </summary>
        /// <returns>Safety Communication設定ダイアログ用機能コントローラ(SIL2) 印刷用</returns>
        protected override SafetyCommunicationItemController CreateItemContoller()
        {
            // This override makes the inherited SIL2 logic run against the print controller, so
            // the base behaviour is shared while the output goes to print.
            return new SafetyCommunicationSIL2ItemControllerPrint(m_EventTransferInstance); 
        }
    }
}
