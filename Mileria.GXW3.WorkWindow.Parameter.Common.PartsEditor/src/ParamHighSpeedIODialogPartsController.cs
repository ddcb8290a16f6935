using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 名　　称：高速I O関連設定ダイアログのパーツコントローラ
	/// </summary>
	public class ParamHighSpeedIODialogPartsController : ParameterChannelItemController
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="EventTransferInstance">イベント转接对象实例</param>
		public ParamHighSpeedIODialogPartsController( EventTransfer EventTransferInstance )
			: base( EventTransferInstance )
		{

		}
		#endregion
	}
}
