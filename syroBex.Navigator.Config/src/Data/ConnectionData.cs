/*
 * Serializable holder for the object ID attached to a connection point; the ID is set at
 * construction and can be changed later through ObjectId.
 */
using System;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// 接続ポイントに持たせるデータ
    /// </summary>
    [Serializable]
    public class ConnectionData
    {
        private uint m_ObjectId;
        /// <summary>
        /// ObjectId
        /// </summary>
        public uint ObjectId
        {
            get { return m_ObjectId; }
            set { m_ObjectId = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="objectId">ObjectId</param>
        public ConnectionData(uint objectId)
        {
            m_ObjectId = objectId;
        }
    }
}
