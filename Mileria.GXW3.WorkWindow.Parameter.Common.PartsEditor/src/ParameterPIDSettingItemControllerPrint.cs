/*
 * Print-only item controller. It keeps all the layout and validity behaviour of the PID setting
 * controller but creates each item's information through the print variant of the item factory.
 * The event transfer instance is passed on so that the print items use the same event channel as
 * the controller.
 */
using System.Windows.Forms;

using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// 印刷専用のモジュールシート設定項目情報管理
    /// </summary>
    /// <seealso cref="Mileria.GXW3.WorkWindow.Parameter.Common.ParameterModuleSettingItemController"/>
    public class ParameterPIDSettingItemControllerPrint : ParameterPIDSettingItemController
    {
        /// <summary>
        /// 項目情報を生成する<br/>
        /// （印刷専用の項目情報コントローラ）
        /// </summary>
        /// <param name="EventTransferInstance">イベント通知クラスインスタンス</param>
        /// <remarks>
        /// この関数はModuleEditorControlControllerクラスのConstructorで呼び出される。<br/>
        /// </remarks>
        public ParameterPIDSettingItemControllerPrint( EventTransfer EventTransferInstance )
            : base( EventTransferInstance )
        {
        }

        /// <summary>
        /// 印刷専用の項目情報を生成する
        /// </summary>
        /// <param name="stWndInfo">WNDINFOを参照</param>
        /// <param name="llElementID">エレメントのID</param>
        /// <param name="ContainerCtrl">シートフォーム</param>
        /// <returns>生成した項目情報クラス</returns>
        protected override ParameterChannelItemInfo CreateItemInfo( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo,
            ulong llElementID, Control ContainerCtrl )
        {
            // Same window info, element ID and container as the screen version, with this
            // controller's event transfer instance added.
            return ParameterChannelItemInfo.CreateItemInfoPrint( stWndInfo, llElementID, ContainerCtrl, this.m_EventTransferInstance );	// 印刷専用として生成
        }
    }
}
