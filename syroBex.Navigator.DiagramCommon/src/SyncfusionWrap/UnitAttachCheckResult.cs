/*
 * Carries the left, right and upper-limit check result codes as plain ints, with the object types
 * allowed on the left and right. Beside it sits a result-code enum whose zero value is UnKnown.
 */
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	public struct UnitAttachCheckResult
	{
		public int m_LeftResultCode;		// 左下限ピンポイントチェック結果
		public ObjectType m_LeftObjectType;	// 左の接続可能タイプ
		public int m_RightResultCode;		// 右上限ピンポイントチェック結果
		public ObjectType m_RightObjectType;// 右の接続可能タイプ
		public int m_UpperLimitResultCode;	// 上限ピンポイントチェック結果
	}

	public enum UnitAttachCheckResultCode
	{
		UnKnown,					// 不明
		CanAttach,					// 接続してよい（接続可）
		DirectionError,				// 方向のエラー
		CombinationError,			// 組み合わせのエラー
	}
}
