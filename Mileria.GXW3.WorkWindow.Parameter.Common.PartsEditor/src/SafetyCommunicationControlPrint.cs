/*
 * Specialises the safety communication control for printing by creating the print variant of the
 * item controller and by returning a real print document for the sub dialog. All other behaviour,
 * including initialization and change handling, comes from the base control.
 */
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 印刷用の安全通信設定ユーザコントロールです。
    /// </summary>
    public class SafetyCommunicationControlPrint : SafetyCommunicationControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知オブジェクト</param>
        public SafetyCommunicationControlPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 下位フォームのPrintDocumentを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">印刷設定情報</param>
        /// <param name="ParentControl">親コントロール</param>
        /// <returns>PrintDocument　印刷設定に失敗した場合はnull</returns>
        public override PrintDocument GetSubEditorPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo, Control ParentControl)
        {
            // Unlike the base control this returns the controller's dialog document; the
            // controller is non-null only once InitializeControl has run.
            return ItemController.GetSafetyCommunicationDialogPrintDocument(ref stDispPatternInfo);
        }

        /// <summary>
        /// 印刷用のアイテム管理オブジェクトを生成する
        /// </summary>
        /// <returns>アイテム管理オブジェクト</returns>
        protected override SafetyCommunicationItemController CreateItemContoller()
        {
            // InitializeControl calls this factory, so the print controller replaces the normal
            // one for all later operations.
            return new SafetyCommunicationItemControllerPrint(m_EventTransferInstance);
        }
        
    }
}
