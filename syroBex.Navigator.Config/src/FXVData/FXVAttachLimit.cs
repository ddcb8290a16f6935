namespace syroBex.Navigator.Config.FXVData
{
    /// <summary>
    /// FXV用の構成ユニット数制限クラス
    /// </summary>
    public class FXVAttachLimit
    {
        #region 構造体

        /// <summary>
        /// FXVプロジェクトの複数サブシリーズに対応するために、マクロに対応する値を変数化
        /// </summary>
        public const int NO_LIMIT_ATTACHMENT_COUNT = -1;
        /// <summary>
        /// 接続なしの場合の添付可能数を定数化
        /// </summary>
        public const int NO_CONNECT_ATTACHMENT_COUNT = 0;

        /// <summary>
        /// 追加ユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_POWER_UNIT = 2;
        /// <summary>
        /// バスチェンジユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_BUS_CHANGE_UNIT = 1;
        /// <summary>
        /// MELSECNET/Hユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_HIGHSPEEDIO_UNIT = 4;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCIEFIELD_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINK_MASTER_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINK_INTELLIGENTDEVICE_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_MASTER_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_LOCAL_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ASLINK_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ETHERNET_ENET_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ETHERNET_ENETIP_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_PROFIBUS_UNIT = 1;
        /// <summary>
        /// ユニットの種類が、">＝MOTION＿I/Oルータ"は1以下の配置可能数
        /// </summary>
        private const int MAX_COUNT_SAFETYUNIT_MAIN = 1;
        /// <summary>
        /// ユニットの種類が、">＝MOTION＿I/Oルータ"で、
        /// マスタユニットとしての機能しか持たないユニットで、
        /// なおかつ、以下のマクロがＴｒｕｅになっているユニット群を、マスタユニットとして機能することは、
        /// すの際のユニット自身が指す添付可能数。
        /// SCCHECK_SM_LOADON
        /// SCCHECK_SM_LOADOFF
        /// SCCHECK_SM_DEVCOLOADON
        /// とすれば、取っていた２が最大数量か判斷できる。
        /// </summary>
        private const int MAX_COUNT_SAFETYUNIT_EX = 2;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_SIMPLEMOTION_UNIT = NO_LIMIT_ATTACHMENT_COUNT;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_OPC_UNIT = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_MOTION_SMM_UNIT = 4;
        /// <summary>
        /// 追加ユニット配置可能数
        /// </summary>
        private const int MAX_COUNT_POWER_UNIT_FX5UJ = 1;
        /// <summary>
        /// バスチェンジユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_BUS_CHANGE_UNIT_FX5UJ = 0;
        /// <summary>
        /// MELSECNET/Hユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_HIGHSPEEDIO_UNIT_FX5UJ = 4;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCIEFIELD_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINK_MASTER_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINK_INTELLIGENTDEVICE_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_MASTER_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_LOCAL_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ASLINK_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ETHERNET_ENET_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_ETHERNET_ENETIP_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_PROFIBUS_UNIT_FX5UJ = 1;
        /// <summary>
        /// ユニットの種類が、">＝MOTION＿I/Oルータ"は1以下の配置可能数
        /// </summary>
        private const int MAX_COUNT_SAFETYUNIT_MAIN_FX5UJ = 1;
        /// <summary>
        /// ユニットの種類が、">＝MOTION＿I/Oルータ"で、
        /// マスタユニットとしての機能しか持たないユニットで、
        /// なおかつ、以下のマクロがＴｒｕｅになっているユニット群を、マスタユニットとして機能することは、
        /// すの際のユニット自身が指す添付可能数。
        /// SCCHECK_SM_LOADON
        /// SCCHECK_SM_LOADOFF
        /// SCCHECK_SM_DEVCOLOADON
        /// とすれば、取っていた２が最大数量か判斷できる。
        /// </summary>
        private const int MAX_COUNT_SAFETYUNIT_EX_FX5UJ = 2;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_SIMPLEMOTION_UNIT_FX5UJ = 1;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_OPC_UNIT_FX5UJ = 0;
        /// <summary>
        /// ネットワークユニットの配置可能数
        /// </summary>
        private const int MAX_COUNT_CCLINKIETSN_MOTION_SMM_UNIT_FX5UJ = 0;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_SERIAL_ADAPTER_UNIT = 2;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_ANALOG_ADAPTER_UNIT = 4;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_SERIAL_ADAPTER_UNIT_FX5UJ = 2;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_ANALOG_ADAPTER_UNIT_FX5UJ = 2;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_SERIAL_ADAPTER_UNIT_FX5S = 2;
        /// <summary>
        /// アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
        /// </summary>
        private const int MAX_COUNT_ANALOG_ADAPTER_UNIT_FX5S = 4;
        /// <summary>
        /// CPU
        /// </summary>
        private const int MAX_COUNT_NEARCPU_ADAPTER_UNIT = 1;
        /// <summary>
        /// BASEユニット左側へのアタッチメント最大数値
        /// </summary>
        private const int MAX_COUNT_LEFT_ADAPTER_UNIT = 1;
        /// <summary>
        /// CPU
        /// </summary>
        private const int MAX_COUNT_NEARCPU_ADAPTER_UNIT_FX5UJ = 1;
        /// <summary>
        /// BASEユニット左側へのアタッチメント最大数値
        /// </summary>
        private const int MAX_COUNT_LEFT_ADAPTER_UNIT_FX5UJ = 1;
        /// <summary>
        /// CPU
        /// </summary>
        private const int MAX_COUNT_NEARCPU_ADAPTER_UNIT_FX5S = 1;
        /// <summary>
        /// BASEユニット左側へのアタッチメント最大数値
        /// </summary>
        private const int MAX_COUNT_LEFT_ADAPTER_UNIT_FX5S = 1;

        /// <summary>
        /// ユニット数を管理する構造体
        /// </summary>
        public struct ST_ATTACHMENT_UNIT
        {
            /// <summary>
            /// EX_UNITのサイズ
            /// </summary>
            public int[] iExKindArray;
            /// <summary>
            /// ADPUNITのサイズ
            /// </summary>
            public int[] iAdpKindArray;
            /// <summary>
            /// ADPUNIT_MAXのサイズ
            /// </summary>
            public int[] iAdpMaxArray;

            /// <summary>
            /// 配列の初期化
            /// </summary>
            public void Initialize()
            {
                // Each array is sized from its *_MAX enum member, so adding an enum member before
                // *_MAX grows the array; all counts start at zero.
                this.iExKindArray = new int[(int)ATTACHMENT_UNIT_KIND_EX.UNIT_KIND_EX_MAX];
                this.iAdpKindArray = new int[(int)ATTACHMENT_UNIT_KIND_ADP.UNIT_KIND_ADP_MAX];
                this.iAdpMaxArray = new int[(int)ATTACHMENT_UNIT_MAX_ADP.UNIT_MAX_ADP_MAX];
            }
        }

        /// <summary>
        /// ユニット配置可能数種別
        /// </summary>
        public enum ATTACHMENT_COUNT_UNIT_KIND
        {
            /// <summary>
            /// 増設ユニットの個数
            /// </summary>
            EXUNIT = 0,      // 増設ユニットの個数
            /// <summary>
            /// アダプタの個数
            /// </summary>
            ADPUNIT,        // アダプタの個数
            /// <summary>
            /// アダプタの最大値
            /// </summary>
            ADPUNIT_MAX,    // アダプタの最大値
            /// <summary>
            /// ユニットの最大種別
            /// </summary>
            COUNT_UNIT_KIND_MAX,
        }

        /// <summary>
        /// アダプタ種別
        /// </summary>
        public enum ATTACHMENT_UNIT_KIND_ADP
        {
            /// <summary>
            /// シリアル通信ユニット
            /// </summary>
            SERIAL_ADAPTER_UNIT = 0, // シリアル通信ユニット
            /// <summary>
            /// アナログ調整ユニット
            /// </summary>
            ANALOG_ADAPTER_UNIT,    // アナログ調整ユニット
            /// <summary>
            /// デフォルトの設定
            /// </summary>
            UNIT_KIND_ADP_DEFAULT,
            /// <summary>
            /// ユニットの最大種別
            /// </summary>
            UNIT_KIND_ADP_MAX   // ユニットの最大値を調整するときに使用
        }

        /// <summary>
        /// 添付ユニット種別
        /// </summary>
        public enum ATTACHMENT_UNIT_KIND_EX
        {
            /// <summary>
            /// 電源ユニット
            /// </summary>
            POWER_UNIT = 0,  // 電源ユニット
            /// <summary>
            /// バスチェンジユニット
            /// </summary>
            BUS_CHANGE_UNIT,  // バスチェンジユニット
            /// <summary>
            /// MELSECNET/Hユニット
            /// </summary>
            HIGHSPEEDIO_UNIT, // MELSECNET/Hユニット
            /// <summary>
            /// CC-Link IEフィールドネットワークセットアップソフトウエアユニット
            /// </summary>
            CCIEFIELD_UNIT,      // CC-Link IEフィールドネットワークセットアップソフトウエアユニット
            /// <summary>
            /// CC-Linkユニット(マスタユニット)
            /// </summary>
            CCLINK_MASTER_UNIT,           // CC-Linkユニット(マスタユニット)
			/// <summary>
            /// CC-Linkユニット(インテリジェントデバイスユニット)
            /// </summary>
            CCLINK_INTELLIGENTDEVICE_UNIT,  // CC-Linkユニット(インテリジェントデバイスユニット)
			/// <summary>
            /// CC-Link IE TSNマスタユニット
            /// </summary>
            CCLINKIETSN_MASTER_UNIT,      // CC-Link IE TSNマスタユニット
			/// <summary>
            /// CC-Link IE TSNローカルユニット
            /// </summary>
            CCLINKIETSN_LOCAL_UNIT,       // CC-Link IE TSNローカルユニット
            /// <summary>
            /// AnyWireユニット
            /// </summary>
            ASLINK_UNIT,      // AnyWireユニット
			/// <summary>
            /// Ethernet(4E/5E/MODBUSTCP)対応ユニット
            /// </summary>
            ETHERNET_ENET_UNIT,    // Ethernet(4E/5E/MODBUSTCP)対応ユニット
			/// <summary>
            /// Ethernet(DHCP/BOOTP/FL-net)対応ユニット
            /// </summary>
            ETHERNET_ENETIP_UNIT,  // Ethernet(DHCP/BOOTP/FL-net)対応ユニット
			/// <summary>
            /// PROFIBUSユニット
            /// </summary>
            PROFIBUS_UNIT,          // PROFIBUSユニット
            /// <summary>
            /// セーフティユニット(メイン)
            /// </summary>
            SAFETYUNIT_MAIN,        // セーフティユニット(メイン)
            /// <summary>
            /// セーフティユニット(拡張)
            /// </summary>
            SAFETYUNIT_EX,          // セーフティユニット(拡張)
            /// <summary>
            /// シンプルモーションユニット
            /// </summary>
            SIMPLEMOTION_UNIT,      // シンプルモーションユニット
            /// <summary>
            /// OPCユニット
            /// </summary>
            OPC_UNIT,   // OPCユニット
			/// <summary>
            /// CC-Link IE TSNモーション対応マスタユニット
            /// </summary>
            CCLINKIETSN_MOTION_MASTER_UNIT,
            /// <summary>
            /// ユニットの種別が不定値である場合
            /// </summary>
            UNIT_KIND_EX_DEFAULT,   // ユニットの種別が不定値である場合
            /// <summary>
            /// ユニットの最大種別
            /// </summary>
            UNIT_KIND_EX_MAX    // ユニットの最大値を調整する場合に使用
        }

        /// <summary>
        /// アダプタの最大添付数 
        /// </summary>
        public enum ATTACHMENT_UNIT_MAX_ADP
        {
            /// <summary>
            /// CPU
            /// </summary>
            NEARCPU_ADAPTER_UNIT = 0,    // CPU
            /// <summary>
            /// BASEユニット左側へのアタッチメント最大数値
            /// </summary>
            LEFT_ADAPTER_UNIT,  // BASEユニット左側へのアタッチメント最大数値
            /// <summary>
            /// デフォルトの設定
            /// </summary>
            UNIT_MAX_ADP_DEFAULT,
            /// <summary>
            /// ユニットの最大種別
            /// </summary>
            UNIT_MAX_ADP_MAX    // ユニットの最大値を調整する場合に使用
        }

        /// <summary>
        /// FXVプロジェクトの複数サブシリーズに対応する為、サブシリーズ種別を定義
        /// </summary>
        public enum SUBSERIES_KIND_FXV
        {
            /// <summary>
            /// These values index the per-sub-series rows in InitializeAttachmentUnitLimit, so the
            /// order must match the row order there.
            /// </summary>
            SUBSERIES_FX5U = 0,
            SUBSERIES_FX5UJ = 1,
            SUBSERIES_FX5S = 2,
            /// <summary>
            /// サブシリーズの最大種別
            /// </summary>
            SUBSERIES_FXV_MAX   // サブシリーズの最大値を調整する場合に使用
        }

        #endregion
        #region メンバ変数

        /// <summary>
        /// ST_ATTACHMENT_UNIT構造体格納する
        /// </summary>
        // 定義は、「FXコントローラ ハードウェアマニュアル」から取得。
        private ST_ATTACHMENT_UNIT m_stAttachmentUnitLimit;

        #endregion
        #region プロパティ

        /// <summary>
        /// 配置可能数を取得する
        /// </summary>
        public ST_ATTACHMENT_UNIT AttachmentUnitLimit
        {
            // The struct is returned by value, but its arrays are shared references, so writing
            // through the returned arrays changes the stored limits.
            get { return m_stAttachmentUnitLimit; }
        }

        #endregion
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iTargetSubSeriesIndex">対象サブシリーズ種別</param>
        public FXVAttachLimit(int iTargetSubSeriesIndex)
        {
            // The index must be 0 to 2 (SUBSERIES_KIND_FXV); any other value throws an
            // IndexOutOfRangeException.
            InitializeAttachmentUnitLimit(iTargetSubSeriesIndex);
        }

        #endregion
        /// <summary>
        /// 増設、アダプタユニットの最大接続数を定義する
        /// </summary>
        /// <param name="iTargetSubSeriesIndex">対象サブシリーズ種別</param>
        private void InitializeAttachmentUnitLimit(int iTargetSubSeriesIndex)
        {
            // Each row must list its limits in ATTACHMENT_UNIT_KIND_EX order; -1 means no limit
            // and 0 means none may be attached.
            int[][] aiExKindArray = new int[][] { 
                // FX5U
                new int[] {
                            MAX_COUNT_POWER_UNIT,               // 追加ユニットの配置可能数
                            MAX_COUNT_BUS_CHANGE_UNIT,          // バスチェンジユニットの配置可能数
                            MAX_COUNT_HIGHSPEEDIO_UNIT,         // MELSECNET/Hユニットの配置可能数
                            MAX_COUNT_CCIEFIELD_UNIT,           // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINK_MASTER_UNIT,       // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINK_INTELLIGENTDEVICE_UNIT, // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_MASTER_UNIT,  // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_LOCAL_UNIT,   // ネットワークユニットの配置可能数
                            MAX_COUNT_ASLINK_UNIT,              // ネットワークユニットの配置可能数
                            MAX_COUNT_ETHERNET_ENET_UNIT,       // ネットワークユニットの配置可能数
                            MAX_COUNT_ETHERNET_ENETIP_UNIT,     // ネットワークユニットの配置可能数
                            MAX_COUNT_PROFIBUS_UNIT,            // ネットワークユニットの配置可能数
                            MAX_COUNT_SAFETYUNIT_MAIN,          // ユニットの種類が、”>＝MOTION＿I/Oルータ”は1以下の配置可能数
                            MAX_COUNT_SAFETYUNIT_EX,            // ユニットの種類が、">＝MOTION＿I/Oルータ"で、のみの配置可能数
                            MAX_COUNT_SIMPLEMOTION_UNIT,        // ネットワークユニットの配置可能数
                            MAX_COUNT_OPC_UNIT,                 // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_MOTION_SMM_UNIT,     // Master局機能が「モーション対応マスター局」の場合の配置可能数
                            NO_LIMIT_ATTACHMENT_COUNT},         // ユニットの種別が不定値である場合
                // FX5UJ
                        new int[] {
                            MAX_COUNT_POWER_UNIT_FX5UJ,               // 追加ユニットの配置可能数
                            MAX_COUNT_BUS_CHANGE_UNIT_FX5UJ,          // バスチェンジユニットの配置可能数
                            MAX_COUNT_HIGHSPEEDIO_UNIT_FX5UJ,         // MELSECNET/Hユニットの配置可能数
                            MAX_COUNT_CCIEFIELD_UNIT_FX5UJ,           // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINK_MASTER_UNIT_FX5UJ,       // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINK_INTELLIGENTDEVICE_UNIT_FX5UJ, // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_MASTER_UNIT_FX5UJ,  // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_LOCAL_UNIT_FX5UJ,   // ネットワークユニットの配置可能数
                            MAX_COUNT_ASLINK_UNIT_FX5UJ,              // ネットワークユニットの配置可能数
                            MAX_COUNT_ETHERNET_ENET_UNIT_FX5UJ,       // ネットワークユニットの配置可能数
                            MAX_COUNT_ETHERNET_ENETIP_UNIT_FX5UJ,     // ネットワークユニットの配置可能数
                            MAX_COUNT_PROFIBUS_UNIT_FX5UJ,            // ネットワークユニットの配置可能数
                            MAX_COUNT_SAFETYUNIT_MAIN_FX5UJ,          // ユニットの種類が、”>＝MOTION＿I/Oルータ”は1以下の配置可能数
                            MAX_COUNT_SAFETYUNIT_EX_FX5UJ,            // ユニットの種類が、">＝MOTION＿I/Oルータ"で、のみの配置可能数
                            MAX_COUNT_SIMPLEMOTION_UNIT_FX5UJ,        // ネットワークユニットの配置可能数
                            MAX_COUNT_OPC_UNIT_FX5UJ,                 // ネットワークユニットの配置可能数
                            MAX_COUNT_CCLINKIETSN_MOTION_SMM_UNIT_FX5UJ,     // Master局機能が「モーション対応マスター局」の場合の配置可能数
                            NO_LIMIT_ATTACHMENT_COUNT},         // ユニットの種別が不定値である場合
                // FX5S（全種別 配置可能数0）
                        new int[(int)ATTACHMENT_UNIT_KIND_EX.UNIT_KIND_EX_MAX]
            };
            // Adapter rows follow ATTACHMENT_UNIT_KIND_ADP order: serial, analog, then the default
            // slot with no limit.
            int[][] aiAdpKindArray = new int[][] {
                new int[]{   // FX5U
                        MAX_COUNT_SERIAL_ADAPTER_UNIT,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        MAX_COUNT_ANALOG_ADAPTER_UNIT,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        NO_LIMIT_ATTACHMENT_COUNT },
                new int[]{   // FX5UJ
                        MAX_COUNT_SERIAL_ADAPTER_UNIT_FX5UJ,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        MAX_COUNT_ANALOG_ADAPTER_UNIT_FX5UJ,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        NO_LIMIT_ATTACHMENT_COUNT },
                new int[]{   // FX5S
                        MAX_COUNT_SERIAL_ADAPTER_UNIT_FX5S,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        MAX_COUNT_ANALOG_ADAPTER_UNIT_FX5S,      // アダプタ種別の配置可能数(接続対象ユニットにセットするのと一緒)
                        NO_LIMIT_ATTACHMENT_COUNT }
            };

            // Rows follow ATTACHMENT_UNIT_MAX_ADP order: next to the CPU, left of the base unit,
            // then the default slot with no limit.
            int[][] aiAdpMaxArray = new int[][] {
                new int[]{   // FX5U
                        MAX_COUNT_NEARCPU_ADAPTER_UNIT,//CPU
                        MAX_COUNT_LEFT_ADAPTER_UNIT,//BASEユニット左側へのアタッチメント最大数値
                        NO_LIMIT_ATTACHMENT_COUNT },
                new int[]{   // FX5UJ
                        MAX_COUNT_NEARCPU_ADAPTER_UNIT_FX5UJ,//CPU
                        MAX_COUNT_LEFT_ADAPTER_UNIT_FX5UJ,//BASEユニット左側へのアタッチメント最大数値
                        NO_LIMIT_ATTACHMENT_COUNT },
                new int[]{   // FX5S
                        MAX_COUNT_NEARCPU_ADAPTER_UNIT_FX5S,//CPU
                        MAX_COUNT_LEFT_ADAPTER_UNIT_FX5S,//BASEユニット左側へのアタッチメント最大数値
                        NO_LIMIT_ATTACHMENT_COUNT }
            };

            // The arrays allocated here are replaced right after by the selected rows.
            m_stAttachmentUnitLimit.Initialize();

            // 配置可能数値の設定
            m_stAttachmentUnitLimit.iExKindArray = aiExKindArray[iTargetSubSeriesIndex];
            // The chosen row is stored by reference, not copied.
            m_stAttachmentUnitLimit.iAdpKindArray = aiAdpKindArray[iTargetSubSeriesIndex];
            m_stAttachmentUnitLimit.iAdpMaxArray = aiAdpMaxArray[iTargetSubSeriesIndex];
        }
    }
}
