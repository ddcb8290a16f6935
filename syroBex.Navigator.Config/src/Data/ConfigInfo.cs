using System;
using syroBex.Navigator.Config.MSFData;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// Config情報
    /// </summary>
    [Serializable]
    public class ConfigInfo : System.ICloneable
    {
        /// <summary>
        /// ユニットコンフィギュレーションＩＤ
        /// </summary>
        private ObjectID m_uiUnitConfigId;

        /// <summary>
        /// オブジェクトＩＤ
        /// </summary>
        private uint m_uiObjectId;

        /// <summary>
        /// ユニットコンフィギュレーションIDにアクセス
        /// </summary>
        public ObjectID UnitConfigID
        {
            get { return m_uiUnitConfigId; }
        }

        /// <summary>
        /// ObjectIDにアクセス
        /// </summary>
        public uint ObjectID
        {
            get { return this.m_uiObjectId; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConfigInfo()
        {
            // A null unit configuration ID means none was assigned; the copy constructor keeps it
            // null.
            m_uiUnitConfigId = null;
            m_uiObjectId = 0;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="unitConfigId">ユニットコンフィギュレーションＩＤ</param>
        /// <param name="uiObjectId">オブジェクトＩＤ</param>
        public ConfigInfo(ObjectID unitConfigId, uint uiObjectId)
        {
            m_uiUnitConfigId = unitConfigId;
            m_uiObjectId = uiObjectId;
        }

        /// <summary>
        /// copyコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public ConfigInfo(ConfigInfo src)
        {
            // The ID object is cloned so the copy does not share it; a null ID stays null.
            m_uiUnitConfigId = (null != src.m_uiUnitConfigId) ? (ObjectID)src.m_uiUnitConfigId.Clone() : null;
            m_uiObjectId = src.m_uiObjectId;
        }

        /// <summary>
        /// インスタンスをコピーを行う
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            return new ConfigInfo(this);
        }
    }
}
