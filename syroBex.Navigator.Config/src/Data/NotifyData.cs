/*
 * Carries one change notification: a notification type, the object before and after the change,
 * and a current index that starts at -1. Dispose disposes whichever of the two data objects is an
 * UpdateData and then clears both references, so the data is no longer reachable through this
 * instance after Dispose.
 */
using System;

namespace syroBex.Navigator.Config.Data
{
    /// <summary>
    /// 更新データクラス
    /// </summary>
    [Serializable()]
    public class NotifyData : IDisposable
    {
        /// <summary>
        /// 通知種別を取得、設定します。
        /// </summary>
        private NotifyType m_NotifyType;
        public NotifyType NotifyType
        {
            get
            {
                return m_NotifyType;
            }
            set
            {
                m_NotifyType = value;
            }
        }
        /// <summary>
        /// 更新前データ（なければ登録）を取得、設定します。
        /// </summary>
        private object m_BeforeData;
        public object BeforeData
        {
            get
            {  
               return m_BeforeData;
            }
            set
            {
                m_BeforeData = value;
            }
        }
        /// <summary>
        /// 更新後データを取得、設定します。
        /// </summary>
        private object m_AfterData;
        public object AfterData
        {
            get
            {
               return m_AfterData;
            }
            set
            {
                m_AfterData = value;
            }
        }

        /// <summary>
        /// カレント番号を取得、設定します。
        /// </summary>
        private int m_iCurrentIndex = -1;
        /// <summary>
        /// Reads -1 until a caller assigns a value, since the constructor leaves the field's
        /// initial value alone.
        /// </summary>
        public int CurrentIndex
        {
            get { return m_iCurrentIndex; }
            set { m_iCurrentIndex = value; }
        }
        
        public NotifyData()
        {
            m_BeforeData = null;
            m_AfterData = null;
        }

        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
        }

        // Protected implementation of Dispose pattern.
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The 'as' test fails both for null and for any object that is not an UpdateData,
                // so such objects are only dropped here, never disposed.
                if (this.AfterData as UpdateData != null)
                {
                    ((UpdateData)this.AfterData).Dispose();
                }

                // Cleared whatever its type, so a second Dispose call finds null in both
                // properties and does nothing.
                AfterData = null;

                if (this.BeforeData as UpdateData != null)
                {
                    ((UpdateData)this.BeforeData).Dispose();
                }

                BeforeData = null;
            }
        }
        #endregion
    }

}
