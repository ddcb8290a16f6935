/*
 * A logical-check error record that also carries the SCObjects at both ends of the connection that
 * failed.
 */
using System;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;


namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 共通エラーデータに接続先FromToの情報追加
    /// </summary>
    public class ConnectionErrorData : LogicalCheckErrorData
    {
        #region プライベート変数

        /// <summary>
        /// Both ends start as null and are set by whoever reports the error.
        /// </summary>
        private SCObject m_FromSCObject;
        private SCObject m_ToSCObject;

        #endregion

        #region コンストラクタ

        public ConnectionErrorData()
        {
        }

        /// <param name="checkType">チェック種別</param>
        public ConnectionErrorData(LogicalCheckType checkType)
        {
            // チェック引数
            if (!Enum.IsDefined(typeof(LogicalCheckType), checkType))
            {
                // A check type outside the LogicalCheckType enum is rejected before anything is
                // stored.
                throw new ArgumentOutOfRangeException();
            }

            this.CheckType = checkType;
        }

        #endregion

        #region パブリックプロパティ

        /// <summary>
        /// 接続元
        /// </summary>
        public SCObject FromSCObject
        {
            get { return m_FromSCObject; }
            set { m_FromSCObject = value; }
        }
        /// <summary>
        /// 接続先
        /// </summary>
        public SCObject ToSCObject
        {
            get { return m_ToSCObject; }
            set { m_ToSCObject = value; }
        }

        #endregion
    }
}
