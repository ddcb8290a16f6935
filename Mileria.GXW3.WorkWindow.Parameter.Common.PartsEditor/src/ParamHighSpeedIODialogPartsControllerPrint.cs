using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 名　　称：高速I O関連設定ダイアログの印刷用パーツコントローラ
	/// </summary>
	public class ParamHighSpeedIODialogPartsControllerPrint : ParamHighSpeedIODialogPartsController
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">イベント传递对象实例</param>
		public ParamHighSpeedIODialogPartsControllerPrint( EventTransfer EventTransferInstance )
			: base( EventTransferInstance )
		{

		}
		#endregion

		/// <summary>
		/// 項目情報の生成
		/// </summary>
		/// <remarks>
		/// サブクラスで継承を行う場合、
		/// CreateItemInfoメソッドではなく、
		/// CreateItemInfoPrintメソッドを呼び出すように記述してください
		/// </remarks>
		/// <param name="stWndInfo">ウィンドウ情報</param>
		/// <param name="llElementID">項目要素ID</param>
		/// <param name="ContainerCtrl">項目情報のコントローラがパースを行う
		/// 			パーツエディタのコンテナとなるコントロール	</param>
		/// <returns>項目情報(UI属性情報)</returns>
		protected override ParameterChannelItemInfo CreateItemInfo( ST_PARAM_WNDINFO_CHANNEL_ITEM stWndInfo, ulong llElementID, Control ContainerCtrl )
		{
			// The print variant is created so the item renders for printing; subclasses should
			// call CreateItemInfoPrint too, or they will get screen items.
			return ParameterChannelItemInfo.CreateItemInfoPrint( stWndInfo, llElementID, ContainerCtrl, m_EventTransferInstance );
		}
	}
}
