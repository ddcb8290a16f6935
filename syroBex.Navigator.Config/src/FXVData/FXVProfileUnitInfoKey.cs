namespace syroBex.Navigator.Config.FXVData
{
    /// <summary>
    /// FXV用のプロファイルユニット情報キー
    /// </summary>
    public struct FXVProfileUnitInfoKey
    {
        /// <summary>
        /// プロファイルキーのユニット種別
        /// </summary>
        public enum FXVProfKeyUnitKind
        {
            /// <summary>
            /// なし
            /// </summary>
            None = 0,
            /// <summary>
            /// CPU接続
            /// </summary>
            Cpu_Connect = 1,
            /// <summary>
            /// CPU
            /// </summary>
            Cpu = 2,
            /// <summary>
            /// アダプタ
            /// </summary>
            Adapter = 3,
            /// <summary>
            /// 電源
            /// </summary>
            Power = 4,
            /// <summary>
            /// ベースユニット
            /// </summary>
            BasUnit = 5,
            /// <summary>
            /// ユニット接続
            /// </summary>
            Unit_Connect = 6,
            /// <summary>
            /// ユニット
            /// </summary>
            Unit = 7,
            Others = 8, // used by 325
        }

        /// <summary>
        /// カテゴリID
        /// </summary>
        private int m_CategoryID;
        /// <summary>
        /// ユニット種別
        /// </summary>
        private int m_UnitKind;

        /// <summary>
        /// カテゴリID
        /// </summary>
        public int CategoryID
        {
            // A plain struct: copies are by value, so changing a copy's category or kind leaves
            // the stored key untouched.
            get { return m_CategoryID; }
            set { m_CategoryID = value; }
        }

        /// <summary>
        /// ユニット種別
        /// </summary>
        public int UnitKind
        {
            // Stored as an int rather than FXVProfKeyUnitKind, so values outside the enum are
            // accepted and must be range-checked by the caller.
            get { return m_UnitKind; }
            set { m_UnitKind = value; }
        }
    }
}
