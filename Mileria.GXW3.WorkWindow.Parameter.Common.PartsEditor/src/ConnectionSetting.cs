/*
 * Holds one set of connection parameters as public fields: three timeouts, a retry count, a retry
 * interval, a send wait time, a monitoring time for errors and two flags. The parameterless
 * constructor zeroes every field, and the copy constructor duplicates one instance into another;
 * since every field is a value type, changing the copy leaves the source untouched.
 */
using System;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /*!
        デバイス通信設定ダイアログの接続設定
    */
    class ConnectionSetting
    {
        public bool m_bSettingFlg;
        public UInt16 m_wTimeout;
        public UInt16 m_wRetryTimes;
        public UInt16 m_wMonitoringTimeAtError;
        public bool m_bClearReceiveBuffer;
        public UInt16 m_wSendRetryInterval;
        public UInt16 m_wSendWaitTime;
        public UInt16 m_wSendTimeout;

        //! コンストラクタ
        /*! メンバの初期化 */
        public ConnectionSetting()
        {
            // These explicit zero and false values match the defaults fields would get without any
            // assignment.
            m_bSettingFlg = false;
            m_wTimeout = 0;
            m_wRetryTimes = 0;
            m_wMonitoringTimeAtError = 0;
            m_bClearReceiveBuffer = false;
            m_wSendRetryInterval = 0;
            m_wSendWaitTime = 0;
            m_wSendTimeout = 0;
        }

        //! コンストラクタ
        /*! メンバのデータ複製
         *  \param src 複製元
        */
        public ConnectionSetting(ConnectionSetting src)
        {
            // A null src throws NullReferenceException here, before any field is copied.
            m_bSettingFlg = src.m_bSettingFlg;
            m_wTimeout = src.m_wTimeout;
            m_wRetryTimes = src.m_wRetryTimes;
            m_wMonitoringTimeAtError = src.m_wMonitoringTimeAtError;
            m_bClearReceiveBuffer = src.m_bClearReceiveBuffer;
            m_wSendRetryInterval = src.m_wSendRetryInterval;
            m_wSendWaitTime = src.m_wSendWaitTime;
            m_wSendTimeout = src.m_wSendTimeout;
        }
    }
}
