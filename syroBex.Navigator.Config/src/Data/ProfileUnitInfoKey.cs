/*
 * Holds four integer codes and a connection-point flag together as one value used as a key. Being
 * a struct, it is copied on assignment, so setting a property on a copy leaves the original key
 * unchanged. It has no Equals or GetHashCode override, so comparing or hashing keys uses the
 * default value-type behaviour over all five fields.
 */
namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// 各プロファイルデータの連結でデータ取得するときのキー用構造体
    /// </summary>
    public struct ProfileUnitInfoKey
    {
        /// <summary>
        /// In default(ProfileUnitInfoKey) or new ProfileUnitInfoKey() every integer is 0 and the
        /// flag is false, because struct fields start zeroed.
        /// </summary>
        private int m_CategoryID;
        private int m_BaseType;
        private int m_BaseAttr;
        private int m_PowerType;
        private bool m_ConnectionPointFlg;
        #region プロパティ

        /// <summary>
        /// CategoryID　(化学システム側のID)
        /// </summary>
        public int CategoryID
        {
            get
            {
                return m_CategoryID;
            }
            set
            {
                m_CategoryID = value;
            }
        }

        /// <summary>
        /// BaseType
        /// </summary>
        public int BaseType
        {
            get
            {
                return m_BaseType;
            }
            set
            {
                m_BaseType = value;
            }
        }

        /// <summary>
        /// BaseAttr
        /// </summary>
        public int BaseAttr
        {
            get
            {
                return m_BaseAttr;
            }
            set
            {
                m_BaseAttr = value;
            }
        }

        /// <summary>
        /// PowerType
        /// </summary>
        public int PowerType
        {
            get
            {
                return m_PowerType;
            }
            set
            {
                m_PowerType = value;
            }
        }
       
        /// <summary>
        /// ConnectionPointFlg
        /// </summary>
        public bool ConnectionPointFlg
        {
            get
            {
                return m_ConnectionPointFlg;
            }
            set
            {
                m_ConnectionPointFlg = value;
            }
        }
        #endregion
    }
}
