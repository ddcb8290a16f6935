/*
 * Specializes the parameter item controller for printing: each item it builds comes from the print
 * variant of the item factory, and the controller marks itself as being in print state just before
 * building.
 */
using Mileria.GXW3.HardwareInfo.Managed;
using ParameterData = Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Adds no state of its own; only item creation differs from the base controller.
    /// </summary>
    public class ParameterItemControllerPrint : ParameterItemController
    {
        public ParameterItemControllerPrint(EventTransfer EventTransferInstance)
            : base(EventTransferInstance)
        {
        }

        /// <summary>
        /// 項目情報を作成する
        /// </summary>
        /// <param name="stWndInfo">パラメータ簡易エディタのWNDINFO文字列情報</param>
        /// <param name="llElementID">Windowsに登録したCtrlのID</param>
        /// <param name="ContainerCtrl">親Wnd</param>
        /// <returns>作成した項目情報</returns>
        protected override ParameterItemInfo CreateItemInfo(ParameterData.ST_PARAM_WNDINFO_SIMPLE_ITEM stWndInfo, ulong llElementID, System.Windows.Forms.Control ContainerCtrl)
        {
            //印刷用のState
            m_bPrintState = true;

            // The print flag is set on every call, before this factory call, so it stays set even
            // if creation throws.
            return ParameterItemInfo.CreateItemInfoPrint(stWndInfo, llElementID, ContainerCtrl, m_EventTransferInstance);
        }
    }
}
