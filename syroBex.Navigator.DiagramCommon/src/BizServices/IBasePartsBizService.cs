/*
 * Base of both part-service interfaces; only maps a MenuKind to its MenuStatus.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// パーツクラスのインターフェース定義
	/// </summary>
	public interface IBasePartsBizService
	{
		MenuStatus GetShortCutMenu(MenuKind menuID);

	}
}
