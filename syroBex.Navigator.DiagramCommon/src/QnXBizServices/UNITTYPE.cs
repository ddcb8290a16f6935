/*
 * Unit kinds, with INVALID at -1 below both valid values.
 */
namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	/// <summary>
	/// ユニットタイプ
	/// </summary>
	public enum UNITTYPE
	{
		INVALID		= -1,
		CPUUNIT		=  0,
		COMMONUNIT	=  1
	}
}
