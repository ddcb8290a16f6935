/*
 * Wraps three adapters (communication, special unit and system) behind one disposable object, and
 * turns their error codes into MNCESReturnCode integers. The constructor creates and initializes
 * the adapters in a fixed order and sets bInitializedAdapter only if all three succeed. On any
 * failure it disposes whatever exists and leaves the flag false. Special-unit reads and writes
 * attach the special-unit adapter to the communication adapter for one call, issue the request,
 * poll IsAccess every 100 ms until it finishes, check GetLastError and detach in a finally block.
 * Open, Close and the other operation methods catch any exception and return SYSTEM_ERROR instead
 * of throwing.
 */
using System;

namespace Mileria.SOLNORIA.Communication.Easysocket
{
    /// <summary>
    /// (.NET用)ソケット通信ラッパークラスを定義します。
    /// </summary>
    public class SOLNORIAEasysocketWrapper : IDisposable
    {
        #region Field

        /// <summary>
        /// Disposedフラグを格納するフィールド
        /// </summary>
        private bool m_disposed;

        /// <summary>
        /// ソケット通信アダプタクラス
        /// </summary>
        private CMNCESCommunicationWAdapter m_cESCommunicationAdapter;

        /// <summary>
        /// ソケットスペシャルユニットアダプタクラス
        /// </summary>
        private CMNCESSpecialUnitWAdapter m_cESSpecialUnitAdapter;

        /// <summary>
        /// ソケットシステムアダプタクラス
        /// </summary>
        private CMNCESSystemWAdapter m_cESSystemAdapter;

        #endregion

        #region Property

        /// <summary>
        /// ソケットアダプタクラスの初期化ステータス取得
        /// </summary>
        public bool bInitializedAdapter { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SOLNORIAEasysocketWrapper()
        {
            // Adapters are created and initialized in the order communication, special unit,
            // system. An early return skips the rest, so adapters that come later stay null.
            m_cESCommunicationAdapter = new CMNCESCommunicationWAdapter();
            if (!m_cESCommunicationAdapter.Initialize())
            {
                // Dispose here releases the adapter whose Initialize failed and any adapter
                // created before it, nulls their fields and suppresses finalization.
                // bInitializedAdapter stays false, and every later operation method then finds a
                // null adapter and returns SYSTEM_ERROR.
                Dispose();
                return;
            }

            m_cESSpecialUnitAdapter = new CMNCESSpecialUnitWAdapter();
            if (!m_cESSpecialUnitAdapter.Initialize())
            {
                Dispose();
                return;
            }

            m_cESSystemAdapter = new CMNCESSystemWAdapter();
            if (!m_cESSystemAdapter.Initialize())
            {
                Dispose();
                return;
            }

            // Reached only after all three Initialize calls return true. This code reports a
            // failed setup only through this flag, so callers should check it before use.
            bInitializedAdapter = true;
        }

        #endregion

        #region Destructor

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SOLNORIAEasysocketWrapper()
        {
            // The finalizer passes false, so the managed adapters are not touched and only the
            // disposed flag gets set. It runs only for instances that were never disposed
            // explicitly, because Dispose() suppresses finalization.
            Dispose(false);
        }

        #endregion

        #region Method

        /// <summary>
        /// 解放
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after the release stops the finalizer from running
            // Dispose(false) later on an object that is already cleaned up.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 解放
        /// </summary>
        /// <param name="disposing">
        /// 解放フラグ
        /// true  : マネージドリソースとアンマネージドリソースを解放する
        /// false : アンマネージドリソースを解放する
        /// </param>
        protected virtual void Dispose(bool disposing)
        {
            // This guard turns repeated calls into no-ops. An example is a constructor that failed
            // and disposed itself, followed by the caller's own Dispose.
            if (m_disposed)
            {
                return;
            }

            if (disposing)
            {
                // Adapters are released in the reverse order of creation: system, then special
                // unit, then communication. Nulling each field makes later operation methods fail
                // their null checks with SYSTEM_ERROR instead of reaching a disposed adapter.
                if (m_cESSystemAdapter != null)
                {
                    m_cESSystemAdapter.Dispose();
                    m_cESSystemAdapter = null;
                }
                if (m_cESSpecialUnitAdapter != null)
                {
                    m_cESSpecialUnitAdapter.Dispose();
                    m_cESSpecialUnitAdapter = null;
                }
                if (m_cESCommunicationAdapter != null)
                {
                    m_cESCommunicationAdapter.Dispose();
                    m_cESCommunicationAdapter = null;
                }
            }

            // Set whether or not disposing is true; the false path releases nothing in this
            // method.
            m_disposed = true;
        }

        /// <summary>
        /// 通信を開始します
        /// </summary>
        /// <param name="cOpenData">
        /// 通信に使用する通信パケットデータ
        /// </param>
        /// <returns>
        /// MNCESReturnCode
        /// </returns>
        public int Open(SOLNORIAEasysocketOpenData cOpenData)
        {
            try
            {
                // A null communication adapter means construction failed or the wrapper was
                // disposed. A null argument is reported the same way, as SYSTEM_ERROR.
                if (m_cESCommunicationAdapter == null
                || cOpenData == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // Copies each field of the caller's data one to one into the adapter's open-data
                // type. Only HostAddress is changed: null becomes an empty string.
                CMNCESOpenData cEasysocketOpenData = new CMNCESOpenData();
                cEasysocketOpenData.lNetworkNumber = cOpenData.NetworkNumber;
                cEasysocketOpenData.lStationNumber = cOpenData.StationNumber;
                cEasysocketOpenData.lUnitNumber = cOpenData.UnitNumber;
                cEasysocketOpenData.lConnectUnitNumber = cOpenData.ConnectUnitNumber;
                cEasysocketOpenData.lIONumber = cOpenData.IONumber;
                cEasysocketOpenData.lCpuType = cOpenData.CpuType;
                cEasysocketOpenData.lUnitType = cOpenData.UnitType;
                cEasysocketOpenData.lPacketType = cOpenData.PacketType;
                cEasysocketOpenData.lProtocolType = cOpenData.ProtocolType;
                cEasysocketOpenData.lPortNumber = cOpenData.PortNumber;
                cEasysocketOpenData.lBaudRate = cOpenData.BaudRate;
                cEasysocketOpenData.lDataBits = cOpenData.DataBits;
                cEasysocketOpenData.lParity = cOpenData.Parity;
                cEasysocketOpenData.lStopBits = cOpenData.StopBits;
                cEasysocketOpenData.lControl = cOpenData.Control;
                cEasysocketOpenData.strHostAddress = cOpenData.HostAddress ?? String.Empty;
                cEasysocketOpenData.lCpuTimeOut = cOpenData.CpuTimeOut;
                cEasysocketOpenData.lTimeOut = cOpenData.TimeOut;
                cEasysocketOpenData.lSumCheck = cOpenData.SumCheck;
                cEasysocketOpenData.lSourceNetworkNumber = cOpenData.SourceNetworkNumber;
                cEasysocketOpenData.lSourceStationNumber = cOpenData.SourceStationNumber;
                cEasysocketOpenData.lDestinationPortNumber = cOpenData.DestinationPortNumber;
                cEasysocketOpenData.lDestinationIONumber = cOpenData.DestinationIONumber;
                cEasysocketOpenData.lMultiDropChannelNumber = cOpenData.MultiDropChannelNumber;
                cEasysocketOpenData.lThroughNetworkType = cOpenData.ThroughNetworkType;
                cEasysocketOpenData.lIntelligentPreferenceBit = cOpenData.IntelligentPreferenceBit;
                cEasysocketOpenData.lDidPropertyBit = cOpenData.DidPropertyBit;
                cEasysocketOpenData.lDsidPropertyBit = cOpenData.DsidPropertyBit;

                int iErrorCode = m_cESCommunicationAdapter.Open(cEasysocketOpenData);
                // A disabled-authentication result gets its own return code. Any other non-success
                // code becomes the generic EASYSOCKET_ERROR.
                if (EasysocketErrorCode.AUTHENTICATION_DISABLED_ERROR == iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_AUTHENTICATION_DISABLED;
                }
                else if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }
            }
            catch
            {
                // Any exception from the copy or from the adapter call becomes SYSTEM_ERROR, so
                // callers only ever see return codes.
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// 通信を終了します
        /// </summary>
        /// <returns>
        /// MNCESReturnCode
        /// </returns>
        public int Close()
        {
            try
            {
                if (m_cESCommunicationAdapter == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // Any non-success code from the adapter becomes EASYSOCKET_ERROR, and the
                // adapter's specific code is not passed on.
                int iErrorCode = m_cESCommunicationAdapter.Close();
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// スペシャルユニットのアドレスを指定して、スペシャルユニットクラスが扱える形式でデータを取得します。
        /// </summary>
        /// <param name="iStartIO">読み出し開始I/O先頭アドレス</param>
        /// <param name="iAddress">読み出し開始アドレス</param>
        /// <param name="iReadSize">読み出しサイズ (WORD単位)</param>
        /// <param name="byteValue">読み出し値</param>
        public int ReadSpecialUnit(int iStartIO, int iAddress, int iReadSize, ref byte[] byteValue)
        {
            try
            {
                int iErrorCode = (int)MNCESReturnCode.SYSTEM_ERROR;

                // If the adapter is null, returning here still runs the finally block, and its own
                // null check skips Detach.
                if (m_cESSpecialUnitAdapter == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // Attach ties the special-unit adapter to the communication adapter for this one
                // call. The finally block detaches on every exit path, including the early returns
                // below.
                iErrorCode = m_cESSpecialUnitAdapter.Attach(m_cESCommunicationAdapter);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // The start I/O address is divided by 16 with integer division. For example,
                // iStartIO 32 becomes 2, and 47 also becomes 2, because the remainder is dropped.
                iErrorCode = m_cESSpecialUnitAdapter.Read(iStartIO / 16, iAddress, iReadSize);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // Polls until IsAccess returns SUCCESS, sleeping 100 ms after each OBJECT_ACCESS
                // result. The loop has no iteration limit and ends only when IsAccess returns
                // something other than OBJECT_ACCESS; any code besides SUCCESS ends it with
                // EASYSOCKET_ERROR.
                while (true)
                {
                    iErrorCode = m_cESSpecialUnitAdapter.IsAccess();
                    if (EasysocketErrorCode.SUCCESS == iErrorCode)
                    {
                        break;
                    }
                    else if (EasysocketErrorCode.OBJECT_ACCESS == iErrorCode)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    else
                    {
                        return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                    }
                }

                // IsAccess only signals that the request has finished. Its outcome comes from
                // GetLastError, where a no-logon authentication error gets its own return code.
                iErrorCode = m_cESSpecialUnitAdapter.GetLastError();
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    if (EasysocketErrorCode.AUTHENTICATION_NO_LOGON_ERROR == iErrorCode)
                    {
                        return (int)MNCESReturnCode.EASYSOCKET_AUTHENTICATION_NO_LOGON;
                    }
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                int iReceiveSize = 0;
                // GetData writes through byteValue by reference and reports the received size
                // separately in iReceiveSize.
                iErrorCode = m_cESSpecialUnitAdapter.GetData(ref byteValue, ref iReceiveSize);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // The received size must equal the requested size. For example, asking for 4 words
                // and receiving 3 returns SYSTEM_ERROR rather than EASYSOCKET_ERROR, although
                // GetData has already run against byteValue.
                if (iReadSize != iReceiveSize)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                // Checked again because this block also runs after the early return taken when the
                // adapter is null.
                if (m_cESSpecialUnitAdapter != null)
                {
                    m_cESSpecialUnitAdapter.Detach();
                }
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// スペシャルユニットのアドレスを指定して、スペシャルユニットクラスが扱える形式でデータを書き込みます。
        /// </summary>
        /// <param name="iStartIO">書き込み開始I/O先頭アドレス</param>
        /// <param name="iAddress">書き込み開始アドレス</param>
        /// <param name="iWriteSize">書き込みサイズ (WORD単位)</param>
        /// <param name="byteValue">書き込み値</param>
        public int WriteSpecialUnit(int iStartIO, int iAddress, int iWriteSize, byte[] byteValue)
        {
            try
            {
                int iErrorCode = (int)MNCESReturnCode.SYSTEM_ERROR;

                if (m_cESSpecialUnitAdapter == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                iErrorCode = m_cESSpecialUnitAdapter.Attach(m_cESCommunicationAdapter);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // The data is staged with SetData before Write issues the request, because Write
                // takes only the unit and address, not the buffer; the order of these two calls
                // matters.
                iErrorCode = m_cESSpecialUnitAdapter.SetData(byteValue, iWriteSize);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // Uses the same divide-by-16 conversion as ReadSpecialUnit, so 47 becomes 2.
                iErrorCode = m_cESSpecialUnitAdapter.Write(iStartIO / 16, iAddress);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }

                // Uses the same completion polling as the read path: 100 ms per busy round and no
                // iteration limit.
                while (true)
                {
                    iErrorCode = m_cESSpecialUnitAdapter.IsAccess();
                    if (EasysocketErrorCode.SUCCESS == iErrorCode)
                    {
                        break;
                    }
                    else if (EasysocketErrorCode.OBJECT_ACCESS == iErrorCode)
                    {
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }
                    else
                    {
                        return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                    }
                }

                // A write returns no data, so a SUCCESS result here completes the operation.
                iErrorCode = m_cESSpecialUnitAdapter.GetLastError();
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    if (EasysocketErrorCode.AUTHENTICATION_NO_LOGON_ERROR == iErrorCode)
                    {
                        return (int)MNCESReturnCode.EASYSOCKET_AUTHENTICATION_NO_LOGON;
                    }
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }
            finally
            {
                if (m_cESSpecialUnitAdapter != null)
                {
                    m_cESSpecialUnitAdapter.Detach();
                }
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// 実機／シミュレーションを判断します。
        /// </summary>
        /// <param name="bIsSimulation">実機＝false, シミュレーション＝true</param>
        public int IsSimulation(out bool bIsSimulation)
        {
            // The output is set to false first, so every return path, including errors and
            // exceptions, leaves it with a defined value.
            bIsSimulation = false;

            try
            {
                int iErrorCode = (int)MNCESReturnCode.SYSTEM_ERROR;

                if (m_cESSystemAdapter == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                int iSimulation3Num = 0;
                // The call passes a null table together with a count reference. The code treats
                // SIM3_NUM_NOT_MATCH as the only expected result and reads iSimulation3Num
                // afterwards; any other code, including SUCCESS, returns SYSTEM_ERROR with the
                // output left false.
                iErrorCode = m_cESSystemAdapter.EVNORIX3_GetStatusTable(ref iSimulation3Num, null);
                if (EasysocketErrorCode.SIM3_NUM_NOT_MATCH != iErrorCode)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // A count of 1 or more means simulation. A count of 0 or below leaves the output
                // false, meaning real hardware.
                if (iSimulation3Num > 0)
                {
                    bIsSimulation = true;
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// 認証データ強制送信フラグを設定します。	
        /// </summary>
        /// <param name="bForceFlag">認証データ強制送信フラグ</param>
        public int SetUserAuthenticationForceFlag(bool bForceFlag)
        {
            try
            {
                if (m_cESCommunicationAdapter == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // The flag is forwarded unchanged, and any non-success code becomes
                // EASYSOCKET_ERROR.
                int iErrorCode = m_cESCommunicationAdapter.SetUserAuthenticationForceFlag(bForceFlag);
                if (EasysocketErrorCode.SUCCESS != iErrorCode)
                {
                    return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        /// <summary>
        /// セッション情報を設定します。
        /// </summary>
        /// <param name="cSessionInfo">セッション情報</param>
        public int SetSessionID(SOLNORIAEasysocketSessionInfo cSessionInfo)
        {
            try
            {
                // A disposed or half-built wrapper and a null argument are both reported as
                // SYSTEM_ERROR, before any session object is created.
                if (m_cESCommunicationAdapter == null || cSessionInfo == null)
                {
                    return (int)MNCESReturnCode.SYSTEM_ERROR;
                }

                // The using block disposes the temporary session object on every path, including
                // the early returns inside it, right after SetSessionID returns.
                using (CMNCESSessionInfo cEasysocketSessionInfo = new CMNCESSessionInfo())
                {
                    // If Initialize fails with the caller's number and ID, the result is
                    // SYSTEM_ERROR rather than EASYSOCKET_ERROR, and the adapter is never called.
                    if (!cEasysocketSessionInfo.Initialize(cSessionInfo.SessionNo, cSessionInfo.SessionID))
                    {
                        return (int)MNCESReturnCode.SYSTEM_ERROR;
                    }

                    int iErrorCode = m_cESCommunicationAdapter.SetSessionID(cEasysocketSessionInfo);
                    if (EasysocketErrorCode.SUCCESS != iErrorCode)
                    {
                        return (int)MNCESReturnCode.EASYSOCKET_ERROR;
                    }
                }
            }
            catch
            {
                return (int)MNCESReturnCode.SYSTEM_ERROR;
            }

            return (int)MNCESReturnCode.SUCCESS;
        }

        #endregion
    }
}
