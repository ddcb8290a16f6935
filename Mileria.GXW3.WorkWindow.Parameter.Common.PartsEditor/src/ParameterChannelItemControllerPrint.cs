/*
 * Specializes the channel item controller so that each item info it creates comes from the print
 * variant of the item-info factory, passing the window info, element ID, container control and the
 * controller's event transfer instance.
 */
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class ParameterChannelItemControllerPrint : ParameterChannelItemController
	{
		public ParameterChannelItemControllerPrint( EventTransfer EventTransferInstance ): base( EventTransferInstance )
		{
		}

		protected override ParameterChannelItemInfo CreateItemInfo( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo,
																	ulong llElementID,
																	Control ContainerCtrl )
		{
			return ParameterChannelItemInfo.CreateItemInfoPrint( stWndInfo, llElementID, ContainerCtrl,m_EventTransferInstance );
		}
	}
}
