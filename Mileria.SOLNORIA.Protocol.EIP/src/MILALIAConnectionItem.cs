namespace Mileria.SOLNORIA.Protocol.EIP
{
    /// <summary>
	/// MILALIAConnectionItem.cs
	/// </summary>
	/// 
	/// <remarks>
	/// <b>Notes:</b>
	/// スキャンリスト構築対象アイテム情報クラスです。<br/>
	/// </remarks>

    /*--------------------------------------------------------------------------------
	 * MILALIAConnectionItem クラス
	 *--------------------------------------------------------------------------------
	 * クラス説明：	スキャンリスト構築対象アイテム情報クラスです。
	 * クラスで使用する定数
	 * 			：	無し
	 * public変数
	 * 			：	無し
	 * public関数
	 * operation：
     * ・ToString
	 *--------------------------------------------------------------------------------*/
    class MILALIAConnectionItem
    {
        /// <summary>
        /// スキャンリスト種別
        /// </summary>
        private ParamDefine.MILALIAScanListType m_eScanListType;

        /// <summary>
        /// スキャンリスト種別の読み出し専用プロパティ
        /// </summary>
        public ParamDefine.MILALIAScanListType eScanListType { get { return m_eScanListType; } }

        /// <summary>
        /// 宛先局
        /// </summary>
        private IMNCEIPStationAdapterForConnectionSetting m_cStation;

        /// <summary>
        /// 宛先局の読み出し専用プロパティ
        /// </summary>
        public IMNCEIPStationAdapterForConnectionSetting cStation { get { return m_cStation; } }

        /// <summary>
        /// コネクション番号
        /// </summary>
        private int m_iConnectionEntryNo;

        /// <summary>
        /// コネクション番号の読み出し専用プロパティ
        /// </summary>
        public int iConnectionEntryNo { get { return m_iConnectionEntryNo; } }

        /// <summary>
        /// 有効化パラメータ設定情報
        /// </summary>
        private MILALIAConnectionEnableParamSettings.MILALIASettingBase m_cEnableParamSetting = MILALIAConnectionEnableParamSettings.Empty;

        /// <summary>
        /// 有効化パラメータ設定情報
        /// </summary>
        public MILALIAConnectionEnableParamSettings.MILALIASettingBase cEnableParamSetting { get { return m_cEnableParamSetting; } }

        /// <summary>
        /// 表示名
        /// </summary>
        private string m_strDisplayName = string.Empty;

        /// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="in_eScanListType">スキャンリスト種別</param>
        /// <param name="in_cStation">宛先局</param>
        /// <param name="in_iConnectionEntryNo">コネクション番号</param>
        /// <param name="in_cEnableParamSetting">有効化パラメータ設定情報</param>
        /// <param name="in_strDisplayName">表示名</param>
		public MILALIAConnectionItem(ParamDefine.MILALIAScanListType in_eScanListType, IMNCEIPStationAdapterForConnectionSetting in_cStation, int in_iConnectionEntryNo, MILALIAConnectionEnableParamSettings.MILALIASettingBase in_cEnableParamSetting, string in_strDisplayName)
		{
            // All values are set only here and exposed through read-only properties, so an item
            // cannot be altered after it is built; a changed entry needs a new instance.
            this.m_eScanListType = in_eScanListType;
            this.m_cStation = in_cStation;
            this.m_iConnectionEntryNo = in_iConnectionEntryNo;
            // The constructor stores whatever it is given, so passing null here replaces the Empty
            // default set on the field and the property then returns null.
            this.m_cEnableParamSetting = in_cEnableParamSetting;
            // A null display name is stored as given and replaces the string.Empty default, so
            // ToString then returns null.
            this.m_strDisplayName = in_strDisplayName;
		}

        /// <summary>
        /// 表示名 取得
        /// </summary>
        /// <returns>表示名</returns>
        public override string ToString()
        {
            // Lists and combo boxes in Windows Forms call ToString to render an item, so this
            // display name is what the user sees for the entry; changing the returned text changes
            // the visible label.
            return this.m_strDisplayName;
        }
    }
}
