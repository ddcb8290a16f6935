namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// FXV用のIPフィルター項目情報管理クラス
	/// </summary>
	public class NetEIPFilterItemInfoFXV : NetEIPFilterItemInfo
	{

		#region フィールド

		/// <summary> デフォルトの、IPフィルター設定項目数 </summary>
		private const int iSettingMaxNum			= 4;
		/// <summary> デフォルトの、除外IPアドレス設定項目数 </summary>
		private const int iExclusionMaxNum			= 16;

		#endregion // フィールド

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public NetEIPFilterItemInfoFXV()
			: base()
		{
			// These run after the base constructor, so the defaults of 4 filter entries and 16
			// excluded addresses replace any limits the base sets.
			m_IPFilterSettingMaxNum = iSettingMaxNum;
			m_IPFilterExclusionSettingMaxNum	= iExclusionMaxNum;
		}

		/// <summary>
		/// サーバーとクライアントのエントリ数の最大値を設定する
		/// </summary>
		/// <param name="iSettingMaxNum">サーバ数最大値</param>
		/// <returns>True = 設定完了, False = 設定できず</returns>
		public bool SetIPFilterSettingMaxNum( uint iSettingMaxNum )
		{
			// Both limits take the same value, so after this call the exclusion limit no longer
			// keeps its default of 16. It always returns true.
			m_IPFilterSettingMaxNum = iSettingMaxNum;
			m_IPFilterExclusionSettingMaxNum = iSettingMaxNum;
			return true;
		}

		#endregion // メソッド

	}
}
