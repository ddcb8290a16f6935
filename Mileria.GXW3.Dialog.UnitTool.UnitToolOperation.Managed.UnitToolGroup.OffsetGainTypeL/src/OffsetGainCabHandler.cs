/*
 * Runs an analog I/O unit's offset/gain calibration through a controller client held in
 * m_dzClient. Bits and words are read and written by device-address strings. Each setting
 * handshake raises a Y request bit, polls the matching X response bit with Watch, and then clears
 * the request. GetCabClient creates and initializes the client when it is missing, and many public
 * methods call it; Open and Close manage the device-read session flagged by m_open, and
 * DisposeDzClient ends both the session and the client. Methods that change settings first run
 * CheckSysMonData, which briefly closes that session to confirm through system-monitor data that
 * the unit at the configured start I/O has the expected unit code. Failures appear as message
 * boxes or the client's own error display, and results come back as OFFSETGAIN_RESULT or bool.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeL
{
    /// <summary>
    /// <para>オフセットゲインキャビホッパの制御用メソッドを提供するクラスです。</para>
    /// </summary>
    public class OffsetGainCabHandler
    {
        /// <summary>
        /// エラーメッセージ用オブジェクト
        /// </summary>
        private object m_lockErrorMessage = new object();

        #region 定数
        /// <summary>
        /// 監視リトライの間隔(m秒)既定値
        /// </summary>
        private readonly int OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT = 500;

        /// <summary>
        /// リード時のタイムアウトの既定値
        /// </summary>
        private readonly int OFFSETGAIN_READ_TIMEOUT_DEFAULT = 500;

        /// <summary>
        /// ライト時のタイムアウトの既定値
        /// </summary>
        private readonly int OFFSETGAIN_WRITE_TIMEOUT_DEFAULT = 5000;

        /// <summary>
        /// ライト(ADDA用)時のタイムアウトの既定値
        /// </summary>
        private readonly int OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA = 4000;

        /// <summary>
        /// ADDAユニットの機種コード
        /// </summary>
        private const uint UNIT_CODE_ADDA = 0x8441;

        #endregion

        #region 構造体
        /// <summary>
        /// オフセットゲイン関連デバイスの種別
        /// </summary>
        public enum OFFSETGAIN_DEVICE_TYPE : int
        {
            /// <summary>
            /// 不定
            /// </summary>
            OFFSETGAIN_DEVICE_UNKNOWN = 0,
            /// <summary>
            /// X
            /// </summary>
            OFFSETGAIN_DEVICE_X,
            /// <summary>
            /// Y
            /// </summary>
            OFFSETGAIN_DEVICE_Y,
            /// <summary>
            /// U
            /// </summary>
            OFFSETGAIN_DEVICE_U,
        }

        ///<summary>
        /// オフセットゲイン読み書きデバイスのデータ型
        ///</summary>
        public enum OFFSETGAIN_DEVICE_RW_DATATYPE : int
        {
            /// <summary>
            /// Bit
            /// </summary>
            OFFSETGAIN_DEVICE_RW_BIT = 0,
            /// <summary>
            /// Word
            /// </summary>
            OFFSETGAIN_DEVICE_RW_WORD,
        }

        /// <summary>
        /// オフセットゲイン処理結果の種別
        /// </summary>
        public enum OFFSETGAIN_RESULT : int
        {
            /// <summary>
            /// 成功
            /// </summary>
            OFFSETGAIN_RESULT_SUCCESS = 0,
            /// <summary>
            /// 失敗
            /// </summary>
            OFFSETGAIN_RESULT_FAILURE,
            /// <summary>
            /// タイムアウト
            /// </summary>
            OFFSETGAIN_RESULT_TIMEOUT,
        }

        /// <summary>
        /// オフセットゲインの設定内容の切り換え値の種別
        /// </summary>
        public enum OFFSETGAIN_TOGGLE_VALUE : int
        {
            /// <summary>
            /// オフ
            /// </summary>
            OFFSETGAIN_VALUE_OFF = 0,
            /// <summary>
            /// オン
            /// </summary>
            OFFSETGAIN_VALUE_ON,
        }

        /// <summary>
        /// オフセットゲインモードの種別
        /// </summary>
        public enum OFFSETGAIN_MODE : int
        {
            /// <summary>
            /// 不定
            /// </summary>
            OFFSETGAIN_MODE_UNKNOWN = 0,
            /// <summary>
            /// 通常モード
            /// </summary>
            OFFSETGAIN_MODE_STANDARD = 1,
            /// <summary>
            /// オフセットゲイン設定モード
            /// </summary>
            OFFSETGAIN_MODE_OFFSETGAIN = 2,
        }

        /// <summary>
        /// 動作モードの種別
        /// </summary>
        public enum OFFSETGAIN_OPERATION_MODE : int
        {
            /// <summary>
            /// 不定
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_UNKNOWN = -1,
            /// <summary>
            /// GetOperationModeMonitor casts the raw word it reads straight to this enum, so these
            /// values must match that word exactly; any other word read from the unit becomes an
            /// unnamed enum value, not UNKNOWN.
            /// </summary>
            OFFSETGAIN_OPERATION_MODE_STANDARD_H = 0,
            OFFSETGAIN_OPERATION_MODE_STANDARD_M = 1,
            OFFSETGAIN_OPERATION_MODE_STANDARD_L = 2,
            OFFSETGAIN_OPERATION_MODE_SIMULTANEOUS = 3,
            OFFSETGAIN_OPERATION_MODE_UNIT_SYNC = 4,
            OFFSETGAIN_OPERATION_MODE = 5,
            OFFSETGAIN_OPERATION_MODE_NORMAL_WAVEFORM = 11,
        }

        /// <summary>
        /// 選択機能の種別
        /// </summary>
        public enum OFFSETGAIN_LADA_SELECT_FUNC_VALUE : int
        {
            /// <summary>
            /// These numbers match the word read by GetSelectFunction, which accepts 0 through
            /// OFFSETGAIN_SELECT_PID (5) as they are and maps any larger word to
            /// OFFSETGAIN_SELECT_UNKNOWN.
            /// </summary>
            OFFSETGAIN_SELECT_LOG = 0,
            OFFSETGAIN_SELECT_WFOUTPUT = 1,
            OFFSETGAIN_SELECT_FREEOPE = 2,
            OFFSETGAIN_SELECT_TRANSTBL = 3,
            OFFSETGAIN_SELECT_TRANS_OPE = 4,
            OFFSETGAIN_SELECT_PID = 5,
            /// <summary>
            /// 不定
            /// </summary>
            OFFSETGAIN_SELECT_UNKNOWN = 255,
        }

        /// <summary>
        /// ユニットHWの種別
        /// </summary>
        public enum OFFSETGAIN_UNIT_HW_ITEM : int
        {
            /// <summary>
            /// LED相当情報
            /// </summary>
            OFFSETGAIN_UNIT_HW_LED_EQUIP = 0,

            /// <summary>
            /// LED詳細情報
            /// </summary>
            OFFSETGAIN_UNIT_HW_LED_DETAIL,

            /// <summary>
            /// SW相当情報
            /// </summary>
            OFFSETGAIN_UNIT_HW_SW_EQUIP,

            /// <summary>
            /// SW詳細情報
            /// </summary>
            OFFSETGAIN_UNIT_HW_SW_DETAIL,

            /// <summary>
            /// ユニットHWの種別数
            /// </summary>
            OFFSETGAIN_UNIT_HW_ITEM_MAX,
        }

        /// <summary>
        /// オフセットゲイン処理対象グループ種別
        /// </summary>
        public enum OFFSETGAIN_GROUP_TYPE : int
        {
            /// <summary>
            /// AD
            /// </summary>
            OFFSETGAIN_GROUP_AD = 0,
            /// <summary>
            /// DA
            /// </summary>
            OFFSETGAIN_GROUP_DA,
            /// <summary>
            /// ADDA
            /// </summary>
            OFFSETGAIN_GROUP_ADDA,
        }
        /// <summary>
        /// 拡張システムモニタデータ種別
        /// </summary>
        public enum SYSMON_DATA : int
        {
            /// <summary>
            /// 基本情報(実装)
            /// </summary>
            BASE_JISSO = 1,

            /// <summary>
            /// 基本情報(動作)
            /// </summary>
            BASE_DOUSA,

            /// <summary>
            /// ユニット機能情報(実装)
            /// </summary>
            UNIT_JISSO,

            /// <summary>
            /// ユニット機能情報(動作)
            /// </summary>
            UNIT_DOUSA,

            /// <summary>
            /// 入出力モジュール構成ビット情報
            /// </summary>
            XY_INFO,

            /// <summary>
            /// ユニット情報詳細
            /// </summary>
            UNIT_DETAIL,

            /// <summary>
            /// 基本監視情報
            /// </summary>
            BASE_MON,

            /// <summary>
            /// 全ユニット情報監視情報
            /// </summary>
            UNIT_ALLMON,

            /// <summary>
            /// 個別ユニット情報監視情報1
            /// </summary>
            DETAIL_MON1,

            /// <summary>
            /// 個別ユニット情報監視情報2
            /// </summary>
            DETAIL_MON2,

            /// <summary>
            /// ユニット機能情報(実装)[機種コード]
            /// </summary>
            UNIT_ONLYCODE,

            /// <summary>
            /// 強化版 基本情報
            /// </summary>
            BASE_INFOALL,

            /// <summary>
            /// システム状態
            /// </summary>
            SYSTEM_STATUS,

            /// <summary>
            /// 多重化情報
            /// </summary>
            MULTI_INFO,

            /// <summary>
            /// サポート情報
            /// </summary>
            SUPPORT_INF,

            /// <summary>
            /// 電解コンデンサ荷重情報
            /// </summary>
            ELECAP_INFO,

            /// <summary>
            /// 電源ユニット停止回数
            /// </summary>
            STOPELE_CNT,

            /// <summary>
            /// ユニット機能情報(実装)(fullサイズ)
            /// </summary>
            UNIT_JISSO2,
        }

        /// <summary>
        /// アナログ出力単位取得テーブルの要素
        /// </summary>
        private struct STOUTPUTCMDVALUNITTBL
        {
            /// <summary>
            /// チェック処理対象のユニット種別
            /// </summary>
            public uint checkUnitType;

            /// <summary>
            /// 格納先の配列番号
            /// </summary>
            public int getAryNo;

            /// <summary>
            /// 取得するバッファメモリアドレス(-1:取得しない)
            /// </summary>
            public int getAdd;

            /// <summary>
            /// Rows are matched on checkUnitType in GetAnalogOutputCommandValueUnit. getAryNo is
            /// the list index the value is inserted at, and getAdd is the U\G word address to read,
            /// with -1 meaning that 0 is inserted without reading anything.
            /// </summary>
            public STOUTPUTCMDVALUNITTBL( uint checkUnitType, int getAryNo, int getAdd )
            {
                this.checkUnitType = checkUnitType;
                this.getAryNo = getAryNo;
                this.getAdd = getAdd;
            }
        }
        #endregion

        #region 内部データ
        /// <summary>
        /// キャビインタフェースオブジェクト
        /// </summary>
        private UnitToolCommonOperationController.IUnitToolCommonOperationController m_dzClient;

        /// <summary>
        /// ユニットHWの種別構造体
        /// </summary>
        private struct ST_OFFSETGAIN_UNIT_HW_INFO
        {
            /// <summary>
            /// 構造体の情報未定義化
            /// </summary>
            public void initialize()
            {
                // Resets count and allocates a new 16-entry array. GetUnitHWInfo calls this on
                // every element before parsing, so values from an earlier slot never carry over,
                // and entries past the parsed count stay 0.
                count = 0;
                value = new ushort[16];
            }

            /// <summary>
            /// 取得した情報数
            /// </summary>
            public ushort count;

            /// <summary>
            /// 値(2バイト x 16個)
            /// </summary>
            public ushort[] value;
        }

        /// <summary>
        /// ユニットHWの種別数分の配列
        /// </summary>
        private ST_OFFSETGAIN_UNIT_HW_INFO[] m_unitHWInfo = new ST_OFFSETGAIN_UNIT_HW_INFO[(int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_ITEM_MAX];

        /// <summary>
        /// 処理中フラグ
        /// </summary>
        private bool m_lock = false;

        /// <summary>
        /// Open状態フラグ
        /// </summary>
        private bool m_open = false;

        /// <summary>
        /// 戻り値の定義
        /// </summary>
        private const int SET_ERROR = 1;
        /// <summary>
        /// Compared with the return of DoModal in ShowUnitSelectDlg; any other return value counts
        /// as cancel or failure.
        /// </summary>
        private const int DLG_OK = (int)1;

        /// <summary>
        /// 最大スロット数
        /// </summary>
        private const int SYSMON_MAXSLOT = 65;
        /// <summary>
        /// チャネル数
        /// </summary>
        private const int INTELLIOFFSETGAIN_CH8 = 8;

        /// <summary>
        /// デバイス相対アドレス
        /// </summary>
        private const int DEVICE_X_ADDR_UNITLADY_FLAG = 0x00;
        /// <summary>
        /// X and Y offsets are added to the unit's start I/O by GetDeviceAddr. Request bit Y09
        /// pairs with response bit X09, Y0A with X0A, Y0B with X0B and Y0F with X0F. The tuning
        /// handshake uses offset 0x0C, or offset 0x06 on ADDA units.
        /// </summary>
        private const int DEVICE_X_ADDR_OPE_COND_CMP_FLAG = 0x09;
        private const int DEVICE_X_ADDR_OSG_SETTING_MODE_FLAG = 0x0A;
        private const int DEVICE_X_ADDR_CHG_CHANNEL_CMP_FLAG = 0x0B;
        private const int DEVICE_X_ADDR_CHG_SETTING_VAL_CMP_FLAG = 0x0C;
        private const int DEVICE_X_ADDR_CHG_SETTING_VAL_CMP_FLAG_ADDA = 0x06; 
        private const int DEVICE_X_ADDR_ERROR_FLAG = 0x0F;
        private const int DEVICE_Y_ADDR_REQ_OPE_COND = 0x09;
        private const int DEVICE_Y_ADDR_REQ_OSG_SET = 0x0A;
        private const int DEVICE_Y_ADDR_REQ_CHG_CHANNEL = 0x0B;
        private const int DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE = 0x0C;
        private const int DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE_ADDA = 0x06;
        private const int DEVICE_Y_ADDR_ERROR_CLEAR = 0x0F;
        /// <summary>
        /// U offsets are buffer-memory word addresses, which GetDeviceAddr prints in decimal after
        /// \G; for example DEVICE_U_ADDR_OPE_MODE_MONI 0x3C appears as G60 and
        /// DEVICE_U_ADDR_ERROR_CODE 0x13 as G19.
        /// </summary>
        private const int DEVICE_U_ADDR_ERROR_CODE = 0x13;
        private const int DEVICE_U_ADDR_SELFUNC_MONISETTING_STATUS = 0x15; 
        private const int DEVICE_U_ADDR_SPECIFY_OFFSET = 0x16;
        private const int DEVICE_U_ADDR_SPECIFY_GAIN = 0x17;
        private const int DEVICE_U_ADDR_TUNING = 0x18;
        private const int DEVICE_U_ADDR_TUNING_ADDA = 0x07E8;
        private const int DEVICE_U_ADDR_RANGE_SETTING = 0x2E;
        private const int DEVICE_U_ADDR_OPE_MODE_MONI = 0x3C;
        /// <summary>
        /// ShiftMode writes the L word and then the H word. The two constant pairs swap the same
        /// two values: offset/gain mode puts 0x4144 at L and 0x0964 at H, and standard mode does
        /// the reverse.
        /// </summary>
        private const int DEVICE_U_ADDR_SHIFT_MODE_L = 0x9E;
        private const int DEVICE_U_ADDR_SHIFT_MODE_H = 0x9F;
        private const int SHIFT_NORMALMODE_VALUE_L = 0x0964;
        private const int SHIFT_NORMALMODE_VALUE_H = 0x4144;
        private const int SHIFT_OSGMODE_VALUE_L = 0x4144;
        private const int SHIFT_OSGMODE_VALUE_H = 0x0964;
        #endregion
        #region 関数
        /// <summary>
        /// 指定された文字列表のメッセージをメッセージボックスに表示します。
        /// </summary>
        /// <param name="id">メッセージのリソースID</param>
        public void ShowErrorMessage( GXW3StringID id )
        {
            // m_lock drops a new message while a box from this instance is still open.
            // MessageBox.Show pumps window messages and can re-enter on the same thread, and a
            // Monitor lock is re-entrant for its owning thread, so the lock alone would not hold a
            // second box back.
            if( !m_lock ) {
                lock( m_lockErrorMessage ) {
                    this.m_lock = true;
                    // A string table is created for the message text and again for the
                    // application-name caption. The icon is Asterisk for every message id.
                    MessageBox.Show(
                                    StringTable.CreateStringTable(this).GetString( id ),
                                    StringTable.CreateStringTable(this).GetString( (GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME ),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk );
                    this.m_lock = false;
                }
            }
        }

        /// <summary>
        /// ナビエラーコードを表示します。
        /// </summary>
        public void ShowNaviErrorMessage()
        {
            // Nothing is shown when no client exists or a box from ShowErrorMessage is open. The
            // client's own error display runs under the same lock object, and m_lock is cleared
            // afterwards.
            if( (null != this.m_dzClient) && 
                !m_lock ) {
                lock( m_lockErrorMessage ) {
                    this.m_dzClient.ShowNaviErrorMessage();
                    this.m_lock = false;
                }
            }
        }

        /// <summary>
        /// キャビX:Ansi、サーバ:Iokeisoを表すオブジェクトを生成する
        /// </summary>
        private void GetCabClient()
        {
            // The client is built only when none exists; an existing client is reused as it is,
            // without calling Initialize again.
            if( null == this.m_dzClient ) {
                this.m_dzClient = new UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy();

                if( null == this.m_dzClient ) {
                    ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
                    return;
                }

                // DZ-クライアントDLL
                if( !this.m_dzClient.Initialize() ) {
                    // When Initialize fails, the partly built client is disposed, so m_dzClient
                    // goes back to null and the next GetCabClient call starts again from scratch.
                    ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
                    DisposeDzClient();
                    return;
                }

                // 初期設定値
                int errcode = 0;
                // SetInitialParameter must return true and also leave errcode at 0. If either
                // condition fails, the same creation error is shown and the client is disposed, so
                // callers see m_dzClient as null.
                if( this.m_dzClient.SetInitialParameter( ref errcode ) ) {
                    if( 0 != errcode ) {
                        ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
                        DisposeDzClient();
                        return;
                    }
                }
                else {
                    ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
                    DisposeDzClient();
                    return;
                }
            }
        }

        /// <summary>
        /// DZ com.接続のclose、Disposeを行う
        /// </summary>
        public void DisposeDzClient()
        {
            // An open device-read session is closed first and its result ignored. The client is
            // then disposed through the concrete proxy type that GetCabClient creates.
            if( null != this.m_dzClient ) {
                if( this.m_open ){
                    int errcode = 0;
                    this.m_dzClient.DeviceReadClose( ref errcode );
                    this.m_open = false;
                }
                ((UnitToolCommonOperationController.UnitToolCommonOperationControllerProxy)this.m_dzClient).Dispose();
                // Clearing the field lets a later GetCabClient build a new client. It also makes
                // Read and Write return false instead of using a disposed object.
                this.m_dzClient = null;
            }
        }

        /// <summary>
        /// オフセットゲイン関連デバイスのアドレスの文字列を返す
        /// </summary>
        /// <param name="devType">オフセットゲイン関連デバイスの種別</param>
        /// <param name="relAddr">オフセットゲイン関連デバイスの相対アドレス</param>
        /// <returns>オフセットゲイン関連デバイスのアドレス文字列</returns>
        public string GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE devType, int relAddr )
        {
            // Returns an empty string, never null, when there is no client or devType is UNKNOWN.
            // The null checks on the result in GetErrorCode and ClearError therefore go on to
            // Watch, whose Read reports the missing client as FAILURE.
            string retAddr = "";

            if( null != this.m_dzClient ) {
                switch( devType ) {
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X:
                        {
                            // X and Y addresses are the start I/O plus the relative offset,
                            // printed in hex: start I/O 0x0020 with offset 0x0A gives "X2A", and
                            // with offset 0x0F gives "X2F".
                            retAddr = String.Format( "X{0:X}", relAddr + this.m_dzClient.GetStartIO() );
                            break;
                        }
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y:
                        {
                            retAddr = String.Format( "Y{0:X}", relAddr + this.m_dzClient.GetStartIO() );
                            break;
                        }
                    case OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U:
                        {
                            // The unit number is the start I/O divided by 0x10, printed in hex,
                            // and the offset is printed in decimal. Start I/O 0x0020 with offset
                            // 0x9E gives "U2\G158", and with offset 0x07E8 gives "U2\G2024".
                            retAddr = String.Format( "U{0:X}\\G{1:d}",
                                                    (this.m_dzClient.GetStartIO() / 0x10), // 最大値0x07E0を0x10で除算
                                                     relAddr );  // U{ユニット番号の16進数}\G{相対アドレスの10進数}
                            break;
                        }
                }
            }
            return retAddr;
        }

        /// <summary>
        /// データ読み込み
        /// </summary>
        /// <param name="datatype">読み書きデバイスのデータ型</param>
        /// <param name="addr">データを読むデバイスのアドレス文字列</param>
        /// <param name="value">読み込んだワード値を格納する変数</param>
        /// <returns>データ読み込みの処理結果</returns>
        private bool Read( OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, ref uint value )
        {
            // Returns false and leaves value as passed in when there is no client or the read
            // fails; value is overwritten only after a successful read.
            bool ret = false;

            // デバイスの数
            ulong[] devCount = new ulong[3];
            // デバイスのアドレス
            string[] devAddr = new string[] { "", "", "" };
            // デバイスの読み出し値
            ushort[] devValue1 = new ushort[1];
            ushort[] devValue2 = new ushort[1];
            // ステータス情報
            ulong[] status1 = new ulong[1];
            ulong[] status2 = new ulong[1];

            // エラーコード
            int errcode = 0;
            
            if( null != m_dzClient ) {
                // The client reads two device groups in one call. (int)datatype chooses which
                // group gets a count of 1 and the address: a bit read uses group 0 and devValue1,
                // a word read uses group 1 and devValue2, and the other group keeps a count of 0
                // and an empty address.
                devCount[(int)datatype] = 1;
                devAddr[(int)datatype] = addr;
                ret = this.m_dzClient.DeviceReadRun( devCount[0], devCount[1], 0, 0,
                                                devAddr[0], devAddr[1], "", "",
                                                ref devValue1, ref devValue2,
                                                ref status1, ref status2,
                                                0,
                                                ref errcode );

                // On failure, the client's error display is shown here; callers only pass the
                // failure on and add no message of their own.
                if( !ret ) {
                    ShowNaviErrorMessage();
                }
                else {
                    switch( datatype ) {
                        case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:
                            value = devValue1[0];
                            break;
                        case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:
                            value = devValue2[0];
                            break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 値書き込み
        /// </summary>
        /// <param name="datatype">読み書きデバイスのデータ型</param>
        /// <param name="addr">値を書き込むデバイスのアドレス文字列</param>
        /// <param name="value">設定するワード値</param>
        /// <returns>値書き込みの処理結果</returns>
        private bool Write ( OFFSETGAIN_DEVICE_RW_DATATYPE datatype, string addr, uint value )
        {
            // Mirrors Read, and returns false with no message at all when no client exists.
            bool ret = false;

            // デバイスの数
            ulong[] devCount = new ulong[3];
            // デバイスのアドレス
            string[] devAddr = new string[] { "", "", "" };
            // デバイスの書き込み値          
            ushort[] devValue1 = new ushort[1];
            ushort[] devValue2 = new ushort[1];
            // ステータス情報         
            ulong[] status1 = new ulong[1];
            ulong[] status2 = new ulong[1];
            // 戻り値
            int errcode = 0;

            if( null != m_dzClient ) {
                devCount[(int)datatype] = 1;
                devAddr[(int)datatype] = addr;

                // Only the low 16 bits are sent; for example 0x10005 is written as 5. Group
                // selection follows Read: bit writes use devValue1 and word writes use devValue2.
                switch( datatype ) {
                    case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT:
                        devValue1[0] = (ushort)value;
                        break;
                    case OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD:
                        devValue2[0] = (ushort)value;
                        break;
                }

                // The value and status arrays are not passed by ref, and the status results are
                // not checked; success depends only on the call's return value.
                ret = this.m_dzClient.DeviceWriteRun(   devCount[0], devCount[1], 0, 0,
                                                devAddr[0], devAddr[1], "", "",
                                                devValue1, devValue2,
                                                status1, status2,
                                                ref errcode );

                if( !ret ) {
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }
        
        /// <summary>
        /// 監視拡張関数
        /// retrySpanの間隔でaddrの値を監視し、requestValueの一致を確認できるまでtimeoutms行う
        /// </summary>
        /// <param name="addr">デバイスアドレス</param>
        /// <param name="requestValue">確認値</param>
        /// <param name="timeout">タイムアウト時間</param>
        /// <param name="retrySpan">リトライ間隔</param>
        /// <returns>処理結果</returns>
        private OFFSETGAIN_RESULT Watch( string addr, int requestValue, int timeout ,int retrySpan = 500)
        {
            // The result starts as TIMEOUT, so it stays TIMEOUT when the loop ends without a
            // match, and also when timeout is 0 or less and the loop never runs.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT;

            // The loop counts nominal time, not elapsed time. With timeout 5000 and retrySpan 500
            // there are at most 10 reads, each unmatched read followed by a 500 ms sleep, so the
            // real wait is about 5 s plus the time the reads take. retrySpan must be positive or
            // nextcount never reaches timeout.
            for( int nextcount = 0; nextcount < timeout; nextcount += retrySpan ) {
                uint checkValue = 0;

                // 指定されるリトライ間隔遅延し、指定されたデバイスをチェックする
                if( !Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref checkValue ) ) {
                    // A failed read ends the watch at once with FAILURE. Callers treat FAILURE as
                    // an abort, and most of them go on after a TIMEOUT.
                    ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
                    break;
                }

                //　指定する値の場合、成功で抜ける
                if( checkValue == (uint)requestValue ) {
                    ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    break;
                }

                // Sleep blocks the calling thread, so when the caller is the UI thread the window
                // stops responding for the whole watch.
                System.Threading.Thread.Sleep( retrySpan );
            }

            // 処理成功できなかった場合timeoutで抜ける
            return ret;
        }

        /// <summary>
        /// オフセットゲインモード取得
        /// </summary>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT GetMode( ref OFFSETGAIN_MODE offsetGainMode )
        {
            // The mode comes from two X bits read one after the other: the setting-mode flag at
            // offset 0x0A and the unit-ready flag at offset 0x00.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //通信アドレス取得
            string addr = "";
            uint devValue = 0;

            //現在のオフセットゲインモードをチェックする
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_OSG_SETTING_MODE_FLAG );
            if( !Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref devValue ) ) {
                return ret;
            }

            uint devValue2 = 0;
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_UNITLADY_FLAG );
            if( !Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref devValue2 ) ) {
                return ret;
            }

            // Only the two exclusive combinations are recognized: X0A=1 with X00=0 gives
            // OFFSETGAIN, and X0A=0 with X00=1 gives STANDARD. Both on or both off gives UNKNOWN,
            // yet SUCCESS is still returned, because SUCCESS here only means both reads worked.
            if( devValue == 1 && devValue2 == 0 ) {
                offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN;
            }
            else if( devValue == 0 && devValue2 == 1 ) {
                offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD;
            }
            else {
                offsetGainMode = OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;
            }
            ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;

            return ret;
        }

         /// <summary>
         ///  オフセットゲインモード切替
         /// </summary>
         /// <param name="offsetGainMode">オフセットゲインモード種別</param>
         /// <param name="groupType">処理対象グループ種別</param>
         /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT ShiftMode( OFFSETGAIN_MODE offsetGainMode, uint groupType )
        {
            // CheckSysMonData fails unless a session from Open is active, because its Close call
            // returns false when m_open is false. So ShiftMode, RegisterOffsetGain and the
            // channel-setting methods all need a prior successful Open.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 自ユニット情報確認
            if( !CheckSysMonData() ) {
                return ret;
            }

            // モード切替値設定
            uint wrtValue1 = 0;
            uint wrtValue2 = 0;
            // Only OFFSETGAIN and STANDARD are accepted; UNKNOWN returns FAILURE before anything
            // is written.
            if (offsetGainMode == OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN) {
                //4144h
                wrtValue1 = SHIFT_OSGMODE_VALUE_L;
                //0964h
                wrtValue2 = SHIFT_OSGMODE_VALUE_H;
            }
            else if ( offsetGainMode == OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD ) {
                //0964h
                wrtValue1 = SHIFT_NORMALMODE_VALUE_L;
                //4144h
                wrtValue2 = SHIFT_NORMALMODE_VALUE_H;
            }
            else {
                return ret;
            }


            // モード切替値設定
            string addr = "";
            // Both shift-mode words are written before the request bit is raised, so the pair is
            // in place by the time Y09 turns on. If the first write fails, the second is not
            // attempted.
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_SHIFT_MODE_L );
            if ( !Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, wrtValue1 ) ) {
                return ret;
            }

            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_SHIFT_MODE_H );
            if ( !Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, wrtValue2 ) ) {
                return ret;
            }

            //Y09が1の場合、出力する前に0にする
            uint devValue = (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF;
            // Y09 is read back and cleared if it is already on, so the ON write below always
            // starts from the off state.
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_OPE_COND );
            if( !Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, ref devValue ) ) {
                return ret;
            }
            if( devValue != (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) {
                if( !Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) ) {
                    return ret;
                }
            }

            //処理要求ONを出力する
            if( !Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON ) ) {
                return ret;
            }

            //処理完了応答(X09)を監視する
            //成功した場合はY09のOFFを出力する
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_OPE_COND_CMP_FLAG );
            // Waits up to 5000 ms for X09 to read OFF. TIMEOUT is not treated as failure: Y09 is
            // still cleared and TIMEOUT becomes the return value, so callers must check for
            // TIMEOUT as well as SUCCESS.
            OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
            if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {
                return ret;
            }

            // Y09のOFFを出力する
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_OPE_COND );
            // Y09 is turned off after both SUCCESS and TIMEOUT. Only a failed watch or a failed
            // write here exits with the request bit possibly still on.
            if( !Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) ) {
                return ret;
            }

            // 正常終了
            ret = watchRet;

            return ret;
        }


        /// <summary>
        /// エラーコード取得
        /// </summary>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT GetErrorCode( ref ushort errorCode )
        {
            // errorCode is set to 0 first, so it stays 0 on failure and when no error flag shows
            // up.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            errorCode = 0;

            // エラー状態取得
            string addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_ERROR_FLAG );
            if( null != addr ) {

                // X0F is polled for ON with the 500 ms read timeout, which at the defaults is one
                // read and one 500 ms sleep. TIMEOUT means no error and gives SUCCESS with
                // errorCode 0; ON leads to reading the code word at U\G19.
                OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                    if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT ) {
                        ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    }
                    else {
                        // 設定モードエラー発生時
                        uint devValue = 0;
                        addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_ERROR_CODE );
                        if( Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref devValue ) ) {
                            errorCode = (ushort)devValue;
                            ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                        }
                    }

                }
            }

            return ret;
        }

        /// <summary>
        /// エラークリア要求
        /// </summary>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT ClearError()
        {
            // Uses the same error check as GetErrorCode; if no error flag appears within the read
            // timeout, it returns SUCCESS without writing anything.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // エラー確認
            string addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_ERROR_FLAG );
            if( null != addr ) {
                OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_READ_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                    if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT ) {
                        // エラーが発生していない場合
                        ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                    }
                    else {
                        // エラーが発生している場合

                        // エラークリア要求
                        addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_ERROR_CLEAR );
                        // The clear sequence turns Y0F ON, waits up to 5000 ms for X0F to drop,
                        // and then turns Y0F OFF. If the drop times out, Y0F is still cleared and
                        // TIMEOUT is returned, so an error that would not clear can be told apart
                        // from a communication FAILURE.
                        if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON ) ) {

                            // エラー状態監視
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_ERROR_FLAG );
                            watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                            if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                                // エラークリア要求OFF
                                addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_ERROR_CLEAR );
                                if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF )) {
                                    ret = watchRet;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// オフセットゲイン登録
        /// </summary>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT RegisterOffsetGain()
        {
            // Needs the unit check, and so an open session, as ShiftMode does, then runs the
            // Y0A/X0A handshake.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 自ユニット情報確認
            if( !CheckSysMonData() ) {
                return ret;
            }

            // オフセットゲインモード設定
            string addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_OSG_SET );
            if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON ) ) {

                // オフセットゲイン設定開始確認
                addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_OSG_SETTING_MODE_FLAG );
                // With Y0A on, the first watch waits for setting-mode flag X0A to go OFF. If it
                // times out, Y0A is still turned off and TIMEOUT is returned without the second
                // wait.
                OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                    // オフセットゲイン設定要求OFF
                    addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_OSG_SET );
                    if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) ) {
                        // オフセットゲイン設定開始タイムアウトは即完了扱い
                        if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT ) {
                            ret = watchRet;
                        }
                        else {
                            // オフセットゲイン設定完了確認
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_OSG_SETTING_MODE_FLAG );
                            // When X0A did go off, a second watch waits up to another 5000 ms for
                            // X0A to come back ON, and that result is returned as it is. The worst
                            // case is therefore about 10 s plus read time, with Y0A already
                            // cleared.
                            watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_DEFAULT, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                            ret = watchRet;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// ユニットHW情報の取得
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <returns>結果</returns>
        private OFFSETGAIN_RESULT GetUnitHWInfo( int slotNo )
        {
            // SlotInf is a 500-byte buffer for the DETAIL_MON2 reply. SlotInfLen, filled in by the
            // call, limits the parsing below.
            byte[] SlotInf = new byte[OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT];   /* 各スロットの装着状態                             */
            int SlotInfLen = -1;    /* ユニット情報数(exunits.lib.lenの値)取得用               */

            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //GD2COM_UIINTELLITOOLとの接続を確認する。未接続の場合は新規生成
            GetCabClient();
            if ( null == m_dzClient ){
                return ret;
            }

            int errorno = 0;
            // The system-monitor session wraps a single DETAIL_MON2 request and is closed whether
            // the run call succeeds or fails.
            if( m_dzClient.GetSystemMonitorDataOpenForX( ref errorno ) ) {
                byte[] szData = new byte[42];     // サポートデータ取得用

                //要求内容1に、SYSMON_DATA.DETAIL_MON2(10)を設定してGetSystemMonitorDataRunForXを実行する。
                if( !m_dzClient.GetSystemMonitorDataRunForX( (int)SYSMON_DATA.DETAIL_MON2,
                                                                slotNo,
                                                                1,  //応答内容:データ記憶
                                                                ref SlotInfLen,
                                                                ref SlotInf,
                                                                ref szData,
                                                                ref errorno ) ) {
                    ShowNaviErrorMessage();
                }
                else {
                    // The reply is parsed as up to four items in OFFSETGAIN_UNIT_HW_ITEM order,
                    // each a count byte followed by that many value bytes. For example, bytes
                    // 2,5,7,0,1,9 with length 6 give LED_EQUIP {5,7}, an empty LED_DETAIL,
                    // SW_EQUIP {9} and an empty SW_DETAIL.
                    int wIndex = 0;
                    for( int i = 0; i < m_unitHWInfo.Length; i++ ) {
                        m_unitHWInfo[i].initialize();
                    }

                    //ユニットの情報数分ループする
                    for( int loopCount = 0; loopCount < (int)OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_ITEM_MAX; loopCount++ ) {
                        //取得サイズの上限チェック
                        if( wIndex >= SlotInfLen ) {
                            // Parsing stops at SlotInfLen, so later items keep count 0 and zero
                            // values.
                            break;
                        }
                        //項目の情報数が0の場合、処理をスキップする
                        m_unitHWInfo[loopCount].count = SlotInf[wIndex];
                        wIndex++;

                        //項目数分ループする
                        for( int i = 0; i < m_unitHWInfo[loopCount].count; i++ ) {
                            if( wIndex >= SlotInfLen ) {
                                // If a count byte asks for more values than remain, count keeps
                                // the value read but only the available values are filled; the
                                // rest stay 0.
                                break;
                            }
                            //値を取得する
                            m_unitHWInfo[loopCount].value[i] = SlotInf[wIndex];

                            wIndex++;
                        }
                    }

                    // SUCCESS is set whenever the run call succeeds, even when SlotInfLen is 0 and
                    // nothing was parsed.
                    ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                }
                m_dzClient.GetSystemMonitorDataCloseForX( ref errorno );
            }
            else {
                ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
            }

            return ret;
        }

        /// <summary>
        /// IOKEI Open
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool Open()
        {
            // Creates the client if needed, then opens the device-read session. m_open is set only
            // on success, and Close, DisposeDzClient and CheckSysMonData depend on that flag.
            bool ret = false;
            //dz.dllとの接続を確保する
            GetCabClient();
            if ( null != m_dzClient ){
                int errorno = 0;

                //readでopen処理を行う
                ret = this.m_dzClient.DeviceReadOpen(ref errorno);

                if( ret == true ) {
                    m_open = true;
                }
                else {
                    ShowNaviErrorMessage();
                }
            }
            return ret;
        }
        /// <summary>
        /// IOKEI Close
        /// </summary>
        /// <returns>true:成功　false:失敗</returns>
        public bool Close()
        {
            // Returns false both when the close call fails and when no session is open. m_open is
            // cleared even when the close call fails, so a second Close does not try again.
            bool ret = false;
            //dz.dllとの接続を確保する
            GetCabClient();
            if ( null != m_dzClient ){
                if ( m_open ) {
                    int errorno = 0;

                    //readでclose処理を行う
                    ret = this.m_dzClient.DeviceReadClose(ref errorno);
                    if ( false == ret ){
                        ShowNaviErrorMessage();
                    }
                    m_open = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// スイッチ情報取得
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="switchInfo">取得データ</param>
        /// <returns>結果</returns>
        public bool GetSwitchInfo(int slotNo, ref string[] switchInfo)
        {
            // switchInfo must be a caller-supplied array of at least three strings, and it is
            // written only on success.
            bool ret = false;
            OFFSETGAIN_RESULT getRet = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            getRet = GetUnitHWInfo(slotNo);
            if( getRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS ) {
                //設定ミス防止のためスイッチ情報の0,1,3をそれぞれ文字列0,1,2で返答する
                switchInfo[0] = String.Format( "X{0:X4}", m_unitHWInfo[(int)(OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL)].value[0x00] );
                switchInfo[1] = String.Format( "X{0:X4}", m_unitHWInfo[(int)(OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL)].value[0x01] );
                switchInfo[2] = String.Format( "X{0:X4}", m_unitHWInfo[(int)(OFFSETGAIN_UNIT_HW_ITEM.OFFSETGAIN_UNIT_HW_SW_DETAIL)].value[0x03] );
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// スイッチ情報取得(SWxSW4)
        /// </summary>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="switchInfo">取得データ</param>
        /// <returns>結果</returns>
        public bool GetSwitchInformationData(int slotNo, ref string switchInfo)
        {
            //取得データ
            byte[] SlotInf = null;
            //ユニット情報数
            int SlotInfLen = -1;
            //返答データ
            bool wRet = true;

            //初期化
            switchInfo = "0";

            //GD2COM_UIINTELLITOOLとの接続を確認する。未接続の場合は新規生成
            GetCabClient();
            // switchInfo was preset to "0" and keeps that value when the slot is not found or its
            // flag bit is clear. The method returns false only when the client or one of the two
            // data calls fails.
            if ( null == m_dzClient ){
                return false;
            }

            int errorno = 0;
            // The first call passes a null buffer, and the SlotInfLen it returns sizes the buffer
            // for the second call, which fills it.
            if( !m_dzClient.GetSystemInformationData( (ushort)1041,
                                                        (int)(slotNo ),
                                                        ref SlotInfLen,        /* ユニット情報数(info.lib.idxの値)取得用*/
                                                        ref SlotInf,           /* 各モジュールの情報                    */
                                                        ref errorno ) ) {       /* 戻り値用  */
                return false;
            }

            SlotInf = new byte[SlotInfLen];
            if( !m_dzClient.GetSystemInformationData( (ushort)1041,
                                                    (int)(slotNo),
                                                    ref SlotInfLen, /* ユニット情報数(info.lib.idxの値)取得用*/
                                                    ref SlotInf,    /* 各モジュールの情報                    */
                                                    ref errorno ) ){/* 戻り値用                              */
                return false;
            }

            // wMax is the byte length from the second call. If the scan passes it without reaching
            // the slot, the loop ends and switchInfo stays "0".
            UInt64 wAddr = 0;
            UInt64 wMax = (UInt64)SlotInfLen;
            UInt64 wGetAddr = 0;
            Int64 wSlot = 0;

            UInt16 wState = 0;
            UInt16 wI = 0;

            // The buffer is read as a series of records. The scan moves forward over each record
            // by reading a 16-bit word count and skipping that many words plus the count itself,
            // until the record index reaches slotNo + 1; for slotNo 0 the first record is skipped
            // and the second one is examined.
            while( wAddr < (UInt64)wMax ) {

                UInt16 wWorkUint16 = 0;

                // ユニット情報数取得
                wWorkUint16 = BitConverter.ToUInt16( SlotInf, (int)wAddr );

                //I/Oモジュールである
                if( wSlot == (slotNo + 1)) {
                    // Bit 0x0008 of the word at offset 4 in the target record must be set; if it
                    // is clear, the scan stops and switchInfo stays "0".
                    wState = BitConverter.ToUInt16( SlotInf, (int)(wAddr + 4) );

                    if( 0 == ( wState & (0x0008) ) ) {
                        break;
                    }
                    // Three 16-bit counts at offsets 10, 14 and 18 of the record give the lengths
                    // of the input, output and input/output word lists, which follow a 28-byte
                    // header.
                    wGetAddr = wAddr + 10;
                    wAddr += 28;

                    //入力(情報数の2倍)
                    wWorkUint16 = BitConverter.ToUInt16( SlotInf, (int)wGetAddr );
                    // Each list adds count*2 bytes; for example counts 2, 1 and 0 move wAddr to
                    // 28+4+2+0 = 34 bytes past the start of the record.
                    wAddr += (UInt64)( wWorkUint16 * 2 );

                    //出力(情報数の2倍)
                    wWorkUint16 = BitConverter.ToUInt16( SlotInf, (int)(wGetAddr + 4) );
                    wAddr += (UInt64)( wWorkUint16 * 2 );

                    //入出力(情報数の2倍)
                    wWorkUint16 = BitConverter.ToUInt16( SlotInf, (int)(wGetAddr + 8) );
                    wAddr += (UInt64)( wWorkUint16 * 2 );

                    wGetAddr = wAddr;

                    // The switch word lies 6 bytes past the end of those lists. Its top four bits
                    // become a single uppercase hex digit; for example 0xA123 gives "A".
                    UInt16 wWork = BitConverter.ToUInt16( SlotInf, (int)wGetAddr + 6 );
                    switchInfo = Convert.ToString( (0x000f & (wWork >> 12)), 16 );
                    switchInfo = switchInfo.ToUpper( System.Globalization.CultureInfo.InvariantCulture );
                    break;
                }

                // ユニット情報 + 情報数
                wAddr = wAddr + ( UInt64 )( wWorkUint16 * 0x0002 );
                // A skipped record moves wAddr forward by its words plus the 2-byte count; for
                // example, a count of 3 moves it 8 bytes.
                wAddr = wAddr + ( UInt64 )0x0002;

                //次のスロット情報へ
                wI++;
                // wSlot follows the counter wI, so it is the index of the record that now starts
                // at wAddr.
                wSlot = wI;
            }

            return wRet;
        } 

        /// <summary>
        /// オフセットのみ設定
        /// </summary>
        /// <param name="channel">チャネル番号</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT SetOffset( uint channel )
        {
            // Offset only: the channel goes to the offset word and 0 goes to the gain word.
            return SetOffsetGain( channel, 0 );
        }
        /// <summary>
        /// オフセットチューニング設定
        /// </summary>
        /// <param name="channel">チャネル番号</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT SetOffset( uint channel ,ushort tuningValue )
        {
            // Tuning runs only when the channel step did not fail. A TIMEOUT from that step still
            // goes on to tuning, and the tuning result then replaces it.
            OFFSETGAIN_RESULT ret = SetOffsetGain( channel, 0 );
            if( ret != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {
                ret = SetOffsetGainOfTuning(tuningValue);
            }
            return ret;
        }
        /// <summary>
        /// ゲインのみ設定
        /// </summary>
        /// <param name="channel">チャネル番号</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT SetGain( uint channel )
        {
            // Gain only: 0 is written as the offset channel and channel as the gain channel.
            return SetOffsetGain( 0, channel );
        }
        /// <summary>
        /// ゲインチューニング設定
        /// </summary>
        /// <param name="channel">チャネル番号</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT SetGain( uint channel, ushort tuningValue )
        {
            // Same sequence as the tuning overload of SetOffset, with gain as the selected
            // channel.
            OFFSETGAIN_RESULT ret = SetOffsetGain( 0, channel );
            if( ret != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {
                ret = SetOffsetGainOfTuning( tuningValue );
            }
            return ret;
        }
        /// <summary>
        /// オフセットゲイン設定
        /// </summary>
        /// <param name="offsetCh">オフセットのチャネル番号</param>
        /// <param name="gainCh">ゲインのチャネル番号</param>
        /// <returns>処理結果</returns>
        private OFFSETGAIN_RESULT SetOffsetGain( uint offsetCh, uint gainCh )
        {
            // Runs the unit check, which closes and reopens the session, writes the offset and
            // gain channels to U\G22 and U\G23, and then runs the Y0B/X0B handshake.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 自ユニット情報確認
            if( !CheckSysMonData() ) {
                return ret;
            }

            // オフセットゲイン値の設定
            string addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_SPECIFY_OFFSET );
            if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, offsetCh ) ) {

                addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_SPECIFY_GAIN );
                if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, gainCh ) ) {

                    // オフセットゲイン設定要求ON
                    addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_CHANNEL );
                    if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON ) ) {

                        // オフセットゲイン設定開始確認
                        addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_CHG_CHANNEL_CMP_FLAG );
                        // Waits up to 4000 ms, the ADDA write timeout, which is used here for
                        // every unit type, for X0B to turn ON. Y0B is then turned off after either
                        // SUCCESS or TIMEOUT.
                        OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );

                        if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                            // オフセットゲイン設定要求OFF
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_CHANNEL );
                            if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) ) {
                                // オフセットゲイン設定開始タイムアウトは最大時間待っても完了せず検知のため全体異常とする。
                                if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT ) {
                                    ret = watchRet;
                                }
                                else {
                                    // 正常終了
                                    ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
                                }
                            }
                        }
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// チューニング値指定機能によるオフセット・ゲイン設定
        /// </summary>
        /// <param name="tuningValue">オフセットゲインチューニング指定値</param>
        /// <returns>処理結果</returns>
        private OFFSETGAIN_RESULT SetOffsetGainOfTuning( ushort tuningValue )
        {
            // m_dzClient is used here without a null check. The only callers reach this point
            // after SetOffsetGain did not fail, which means CheckSysMonData passed and the client
            // exists.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            string addr = "";
            // オフセットゲインチューニング値の設定
            uint unitCode = this.m_dzClient.GetProperCode();
            // The unit code chooses the address set: ADDA units use tuning word U\G2024 with the
            // X06/Y06 handshake, and other units use U\G24 with X0C/Y0C. The tuning value is
            // written before the request bit is raised.
            if( UNIT_CODE_ADDA == unitCode ) {
                // ADDAユニットの場合
                addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_TUNING_ADDA );
            }
            else {
                // ADDA以外のユニットの場合
                addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_TUNING );
            }

            if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, tuningValue ) ) {

                if( UNIT_CODE_ADDA == unitCode ) {
                    // ADDAユニットの場合
                    addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE_ADDA );
                }
                else {
                    // ADDA以外のユニットの場合
                    addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE );
                }
                // オフセットチューニング値指定要求ON
                if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON ) ) {

                    if( UNIT_CODE_ADDA == unitCode ) {
                        // ADDAユニットの場合
                        addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_CHG_SETTING_VAL_CMP_FLAG_ADDA );
                    }
                    else {
                        // ADDA以外のユニットの場合
                        addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_X, DEVICE_X_ADDR_CHG_SETTING_VAL_CMP_FLAG );
                    }
                    
                    // オフセットゲインチューニング設定開始確認
                    OFFSETGAIN_RESULT watchRet = Watch( addr, (int)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_ON, OFFSETGAIN_WRITE_TIMEOUT_OFFSETGAIN_ADDA, OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT );
                    // Waits up to 4000 ms for the completion bit to turn ON. The request bit is
                    // then cleared after SUCCESS or TIMEOUT, and the watch result is returned in
                    // both cases.
                    if( watchRet != OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE ) {

                        if( UNIT_CODE_ADDA == unitCode ) {
                            // ADDAの場合
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE_ADDA );
                        }
                        else {
                            // ADDA以外の場合
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_Y, DEVICE_Y_ADDR_REQ_CHG_SETTING_VALUE );
                        }
                        
                        // オフセットゲインチューニング設定要求OFF
                        if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_BIT, addr, (uint)OFFSETGAIN_TOGGLE_VALUE.OFFSETGAIN_VALUE_OFF ) ) {
                            // オフセットゲイン設定開始タイムアウトは最大時間会っても完了せず検知のため全体異常とする。
                            if( watchRet == OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT ) {
                                ret = watchRet;
                            }
                            else {
                                // 正常終了
                                ret = watchRet;
                            }
                        }
                    }

                }
            }
            return ret;
        }

        /// <summary>
        /// IOKEIのSLOT番号を取得する
        /// </summary>
        /// <returns>SLOT番号</returns>
        public ushort GetSlotNoIO()
        {
            // This getter and the next three create the client on demand and return 0 or an empty
            // string when it cannot be created.
            ushort slotNoIO = 0;
            GetCabClient();
            if( null != m_dzClient ) {
                slotNoIO = this.m_dzClient.GetSlotNoIO();
            }
            return slotNoIO;
        }

        /// <summary>
        /// IOKEIのSTARTIOを取得する
        /// </summary>
        /// <returns>STARTIO</returns>
        public ushort GetStartIO()
        {
            // CheckSysMonData calls this once for each slot it compares, and each call asks the
            // client again.
            ushort startIO = 0;
            GetCabClient();
            if( null != m_dzClient ) {
                startIO = this.m_dzClient.GetStartIO();
            }
            return startIO;
        }

        /// <summary>
        /// IOKEIのユニット名を取得する
        /// </summary>
        /// <returns>IOKEIのユニット名</returns>
        public string GetUnitName()
        {
            string unitName = "";
            GetCabClient();
            if( null != m_dzClient ) {
                unitName = this.m_dzClient.GetUnitName();
            }
            return unitName;
        }

        /// <summary>
        /// IOKEIのI/Oモジュール機種コードを取得する
        /// </summary>
        /// <returns>機種コード</returns>
        public uint GetProperCode()
        {
            // CheckSysMonData compares this code with the code reported for the slot whose start
            // I/O matches.
            uint properCode = 0;
            GetCabClient();
            if( null != m_dzClient ) {
                properCode = this.m_dzClient.GetProperCode();
            }
            return properCode;
        }

        /// <summary>
        /// ユニット選択ダイアログを呼び出す
        /// </summary>
        /// <param name="groupType">処理対象グループ種別（AD,DA,ADDA）</param>
        /// <returns>成功:true、失敗・キャンセル:false</returns>
        public bool ShowUnitSelectDlg( uint groupType )
        {
            // Sets the dialog title and a unit-code filter chosen by groupType, then shows the
            // dialog modally.
            GetCabClient();
            if( null == m_dzClient ) {
                return false;
            }

            // タイトル設定
            string selectUnitNameStr = StringTable.CreateStringTable(this).GetString( GXW3StringID.IDS_UNITTOOL_SELECT_UNIT );
            m_dzClient.SetTitle( selectUnitNameStr );

            // 選択させる機種コードを、フィルタ設定
            UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[] codeTypeArray
            = new UnitToolCommonOperationController.ST_GD2COMUIINTELLITOOL_UNITCODETYPE[4];
            
            // AD,DAの場合は「集積AD,DAユニット」、その他のADDAは「集積ADDAユニット」
            if( ( uint )OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_AD == groupType ) {
            
                // The filter array always has four entries. AD fills all four, DA fills three and
                // ADDA one, and unfilled entries keep zero fields; all four entries go to
                // SetCodeFilterAry.
                codeTypeArray[0].wProperCode = 0x8040;
                codeTypeArray[0].wCorrProperCode = 0;
                codeTypeArray[0].wCPUSeries = 2;

                codeTypeArray[1].wProperCode = 0x8042;
                codeTypeArray[1].wCorrProperCode = 0;
                codeTypeArray[1].wCPUSeries = 2;

                codeTypeArray[2].wProperCode = 0x8043;
                codeTypeArray[2].wCorrProperCode = 0;
                codeTypeArray[2].wCPUSeries = 2;

                codeTypeArray[3].wProperCode = 0x8041;
                codeTypeArray[3].wCorrProperCode = 0;
                codeTypeArray[3].wCPUSeries = 2;
            }
            else if( (uint)OFFSETGAIN_GROUP_TYPE.OFFSETGAIN_GROUP_DA == groupType ) {
                // Any groupType other than AD (0) or DA (1) falls through to the ADDA branch
                // below.
                codeTypeArray[0].wProperCode = 0x8141;
                codeTypeArray[0].wCorrProperCode = 0;
                codeTypeArray[0].wCPUSeries = 2;

                codeTypeArray[1].wProperCode = 0x8142;
                codeTypeArray[1].wCorrProperCode = 0;
                codeTypeArray[1].wCPUSeries = 2;

                codeTypeArray[2].wProperCode = 0x8143;
                codeTypeArray[2].wCorrProperCode = 0;
                codeTypeArray[2].wCPUSeries = 2;
            }
            else {
                // ADDA専用コード
                codeTypeArray[0].wProperCode = UNIT_CODE_ADDA;
                codeTypeArray[0].wCorrProperCode = 0;
                codeTypeArray[0].wCPUSeries = 2;
            }

            // The filter is set before DoModal so that it is already in place when the dialog is
            // shown.
            m_dzClient.SetCodeFilterAry( codeTypeArray, true );

            // ユニット選択ダイアログ表示
            if( DLG_OK != m_dzClient.DoModal() ) {
                // Any DoModal return other than DLG_OK (1), including cancel, gives false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// システムモニタデータの自ユニット情報を確認する。
        /// </summary>
        /// <returns>true:取得成功 false:取得失敗</returns>
        private bool CheckSysMonData()
        {
            // byp receives the XY_INFO reply and byd the UNIT_ONLYCODE reply, each in a 500-byte
            // buffer. p holds the 42-byte secondary data and is shared by both calls.
            byte[] byp = new byte[OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT];  //各スロットの装着状態(ｲﾝﾃﾘﾍﾞﾝ格納先指定用)
            byte[] byd = new byte[OFFSETGAIN_WATCH_RETRYSPAN_DEFAULT];  //モジュールコード格納先(ｲﾝﾃﾘﾍﾞﾝ格納先指定用)
            byte[] p = new byte[42];                            //要求内容２のデータ格納先(ｲﾝﾃﾘﾍﾞﾝ格納先指定用)
            int nlen = -1;                                      //ユニット情報数(DPINFOの値)を取得するためのエリア(ｲﾝﾃﾘﾍﾞﾝ格納先指定用)
            bool matchFlag = false;                             //true:今回の機種



            //GD2COM_UIINTELLITOOLとの接続を確認する。未接続の場合は新規生成
            GetCabClient();
            if( null == m_dzClient ) {
                return false;
            }

            // データの取得のために現在記されているIODEVを閉じる
            if( !Close() ) {
                // Returns here when no session is open. On every later path Open is called again,
                // so the caller's session is restored whether or not the unit matches.
                return false;
            }

            int errorno = 0;
            if( !m_dzClient.GetSystemMonitorDataOpenForX( ref errorno ) ) {
                ShowErrorMessage( GXW3StringID.IDS_COMMON_CREATEINSTANCE_ERROR );
                // The session is reopened before returning, so a failed system-monitor open does
                // not leave the caller without its read/write session.
                Open();
                return false;
            }

            //要求内容1に、SYSMON_DATA.XY_INFO(5)を設定してGetSystemMonitorDataRunForXを実行する。
            if( !m_dzClient.GetSystemMonitorDataRunForX( (int)SYSMON_DATA.XY_INFO,
                                                            (int)GetSlotNoIO(),
                                                            1,  //応答内容:データ記憶
                                                            ref nlen,
                                                            ref byp,
                                                            ref p,
                                                            ref errorno ) ) {
                ShowNaviErrorMessage();
            }

            //要求内容1に、SYSMON_DATA.UNIT_ONLYCODE(11)を設定してGetSystemMonitorDataRunForXを実行する。
            else {
                if( !m_dzClient.GetSystemMonitorDataRunForX( (int)SYSMON_DATA.UNIT_ONLYCODE,
                                                                (int)GetSlotNoIO(),
                                                                1,  //応答内容:データ記憶
                                                                ref nlen,
                                                                ref byd,
                                                                ref p,
                                                                ref errorno ) ) {
                    ShowNaviErrorMessage();
                }
                else {
                    //ユニット情報をチェックするためのループ
                    for( int i = 0; ( ( nlen > i ) &&
                                      ( ( SYSMON_MAXSLOT * 2 ) > i ) ); i += 2 ) {
                        // Entries are two bytes per slot, scanned for at most 65 slots (130 bytes)
                        // and within nlen, which now holds the length from the second call. The
                        // start I/O is rebuilt as (high byte << 12) + (low byte << 4); for example
                        // bytes 0x02,0x00 give 0x0020.
                        ushort wStartIO = (ushort)( ( byp[i + 1] << 12 ) + ( byp[i] << 4 ) );
                        if( wStartIO == GetStartIO() ) {

                            // The unit code for the same slot index is little-endian in byd; for
                            // example bytes 0x34,0x12 give 0x1234.
                            ushort x = ( ushort )( ( byd[i + 1] << 8 ) + ( byd[i] ) );
                            if( x == GetProperCode() ) {
                                // A matching start I/O with a different unit code shows an error
                                // and stops the scan. If no slot's start I/O matches, the result
                                // is false and no message is shown.
                                matchFlag = true;
                            }
                            else {
                                ShowErrorMessage( GXW3StringID.IDS_COMMON_IODEV_ERROR2 );
                            }
                            break;
                        }
                    }
                }
            }

            // The monitor session is closed on every path after a successful open, before the
            // device session is reopened.
            m_dzClient.GetSystemMonitorDataCloseForX( ref errorno );

            // データ取得のため閉じたIODEVを再度開く
            if( !Open() ) {
                // A matching unit still returns false when reopening the session fails.
                return false;
            }


            return matchFlag;
        }

        /// <summary>
        /// オフセットゲイン動作モード監視
        /// </summary>
        /// <param name="operationMode">動作モード格納先</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT GetOperationModeMonitor( ref OFFSETGAIN_OPERATION_MODE operationMode )
        {
            // 戻り値
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // 作業用
            string addr = "";

            // 動作モード監視値
            uint getValue = 0;

            // 戻り値
            operationMode = OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;

            // 動作モードチェック
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_OPE_MODE_MONI );
            // operationMode was set to UNKNOWN before the read, so it stays UNKNOWN on failure; on
            // success the word from U\G60 is cast without a range check.
            if( Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref getValue ) ) {
                // 戻り値作成
                operationMode = (OFFSETGAIN_OPERATION_MODE)getValue;
                ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return ret;
        }

        /// <summary>
        /// 角度単位と時間単位切替設備に設定値を書き込む
        /// </summary>
        /// <param name="writeVal">設定値</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT SetRangeSetting( ushort writeVal)
        {
            // Writes writeVal to U\G46 as a plain word write, with no handshake and no unit check.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            string addr = "";
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_RANGE_SETTING );
            if( Write( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, writeVal ) ) {
                ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return ret;
        }

        /// <summary>
        /// ユニットシリーズ種別とアナログ出力の取得関数
        /// </summary>
        /// <param name="unitType">自ユニット種別のチェック</param>
        /// <param name="outputCmdValUnit">netdz.dllから取得したアナログの値</param>
        /// <returns>結果</returns>
        public OFFSETGAIN_RESULT GetAnalogOutputCommandValueUnit( uint unitType ,ref System.Collections.Generic.List<uint> outputCmdValUnit)
        {
            //アナログ出力単位取得
            STOUTPUTCMDVALUNITTBL[] unitTypeTable = new STOUTPUTCMDVALUNITTBL[]{
                //ADDA用
                //--- チェック処理対象のユニット種別                                                              - ユニットシリーズ種別 -
                //--- オフセットゲイン目標値入力チャネル1                         --- オフセットゲイン目標値入力チャネル2 ---
                new STOUTPUTCMDVALUNITTBL( UNIT_CODE_ADDA                     , 0                                 , -1 ),
                new STOUTPUTCMDVALUNITTBL( UNIT_CODE_ADDA                     , 1                                 , -1 ),
                //--- D/A出力値アナログ出力スケール上限値                          --- D/A出力値アナログ出力スケール下限値  ---
                new STOUTPUTCMDVALUNITTBL( UNIT_CODE_ADDA                     , 2                                 , 4761 ),
                new STOUTPUTCMDVALUNITTBL( UNIT_CODE_ADDA                     , 3                                 , 4763 ),
            };


            // Only rows whose checkUnitType equals unitType are used, so for any code other than
            // ADDA nothing is inserted. For ADDA, indexes 0 and 1 get 0, and indexes 2 and 3 get
            // the words read from U\G4761 and U\G4763, in table order.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // A null list gives FAILURE. Any non-null list gives SUCCESS, even when a read fails
            // or no row matches.
            if( outputCmdValUnit != null ) {
                string addr = "";

                bool unitTypeErrorFlag = false;
                uint retValue = 0;

                //ユニットコードごとのチェック
                for( uint i = 0; i < unitTypeTable.Length; i++ ) {

                    if( unitType == unitTypeTable[i].checkUnitType ) {
                        // チェック対象のユニット情報
                        unitTypeErrorFlag = true;

                        // Insert shifts later elements instead of replacing them, so the list
                        // grows by one for each matched row, and getAryNo must not exceed Count at
                        // that moment or Insert throws. Starting from an empty list, the ADDA rows
                        // produce [0, 0, word at G4761, word at G4763].
                        if( -1 == unitTypeTable[i].getAdd ) {
                            // netdz.dllから0が取得された値
                            outputCmdValUnit.Insert( unitTypeTable[i].getAryNo, 0 );
                        }
                        else {
                            // netdz.dllからアナログの値を取得する
                            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, unitTypeTable[i].getAdd );
                            if( !Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref retValue ) ) {
                                // A failed read stops the loop and marks the result as unmatched,
                                // so every element now in the list is zeroed below.
                                unitTypeErrorFlag = false;
                                break;
                            }
                            // netdz.dllから取得されたリストに配列を挿入する（設定値の変更）
                            outputCmdValUnit.Insert( unitTypeTable[i].getAryNo, retValue );

                        }
                    }
                }

                // どれともパーコードが一致しない場合は0で処理を続ける
                if( !unitTypeErrorFlag ) {
                    // Runs for an unmatched unitType and after a failed read; it zeroes the
                    // existing elements without changing Count.
                    for( int i = 0; i < outputCmdValUnit.Count; ++i ) {
                        outputCmdValUnit[i] = 0;
                    }
                }

                ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return ret;
        }

        /// <summary>
        /// 選択機能確認
        /// </summary>
        /// <param name="selectFunc">選択機能</param>
        /// <returns>処理結果</returns>
        public OFFSETGAIN_RESULT GetSelectFunction( ref OFFSETGAIN_LADA_SELECT_FUNC_VALUE selectFunc )
        {
            // Reads the word at U\G21. Values 0 to 5 map directly and larger ones become UNKNOWN;
            // SUCCESS depends only on the read, and selectFunc is left unchanged when the read
            // fails.
            OFFSETGAIN_RESULT ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            //通信アドレス取得
            string addr = "";
            uint devValue = 0;

            //選択機能の値を取得
            addr = GetDeviceAddr( OFFSETGAIN_DEVICE_TYPE.OFFSETGAIN_DEVICE_U, DEVICE_U_ADDR_SELFUNC_MONISETTING_STATUS );
            if( Read( OFFSETGAIN_DEVICE_RW_DATATYPE.OFFSETGAIN_DEVICE_RW_WORD, addr, ref devValue ) ) {
                if( devValue <= (uint)OFFSETGAIN_LADA_SELECT_FUNC_VALUE.OFFSETGAIN_SELECT_PID ) {
                    //取得できた値がenumの範囲に収まっているかを確認する
                    selectFunc = (OFFSETGAIN_LADA_SELECT_FUNC_VALUE)devValue;
                }
                else {
                    //範囲から外れていた場合は戻り値をUNKNOWNに設定する
                    selectFunc = OFFSETGAIN_LADA_SELECT_FUNC_VALUE.OFFSETGAIN_SELECT_UNKNOWN;
                }
                ret = OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS;
            }

            return ret;
        }
        #endregion
    }
}
