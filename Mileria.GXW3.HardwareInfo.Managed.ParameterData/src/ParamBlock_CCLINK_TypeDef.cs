/*
 * Defines value-type records for network unit composition and parameter detail data. They range
 * from small unit and mode items up to ST_PARAM_WNDINFO_NETCCOMPOSITION, which nests one
 * ST_PARAM_WNDINFO_NETCOMPOSITION_LINKDEV (six ST_PARAM_WNDINFO_NET_LINKDEV ranges) and a list of
 * per-axis PDO mappings, each holding its own list of mapping entries. Every struct here has a
 * copy constructor and a Clear, and the copy constructors rebuild the lists so a copy can be
 * edited without changing its source. Clear gives start values that differ from default(...) in
 * several fields and creates the lists. A new instance should therefore be cleared before it is
 * filled or copied, since copying a null list throws.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /**
    * @brief    ネットワークユニット構成/パラメータ詳細情報Settings.Pageアイテム
    * @remarks  [ネットワークユニット構成/パラメータ詳細情報]
    */
    public struct ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM
    {
        public string szNetWorkUnitID;                                   //!< ネットワークユニット構成/パラメータ詳細情報：ネットワークユニットの型名？
        public string szConfigModeName;                                  //!< ネットワークユニット構成/パラメータ詳細情報：動作モード名
        public uint dwConfigModeID;                                      //!< ネットワークユニット構成/パラメータ詳細情報：動作モードID
        public bool IsConnMonitoringTimerVisible;                       //!< 接続監視タイマーの表示の有無(TRUE:表示, FALSE：非表示)

        /// <summary>
        /// Copies all four fields; strings are immutable in .NET, so sharing their references still
        /// leaves the copy independent of src.
        /// </summary>
        public ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM(ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM src)
        {
            this.szNetWorkUnitID = src.szNetWorkUnitID;
            this.szConfigModeName = src.szConfigModeName;
            this.dwConfigModeID = src.dwConfigModeID;
            this.IsConnMonitoringTimerVisible = src.IsConnMonitoringTimerVisible;
        }

        /// <summary>
        /// Strings become empty rather than null, unlike
        /// default(ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM), and the timer flag is reset to hidden.
        /// </summary>
        public void Clear()
        {
            szNetWorkUnitID = "";
            szConfigModeName = "";
            dwConfigModeID = 0;
            IsConnMonitoringTimerVisible = false;
        }
    }


    /**
    * @brief    CC-Linkユニット構成構造体
    * @remarks  [ドキュメントUnitInfoで使用]
    */
    public struct ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM
    {

        /// <summary>
        /// Same three fields as ST_PARAM_WNDINFO_NETECOMPOSITION_ITEM without the connection
        /// monitoring timer flag; no conversion between the two types exists here.
        /// </summary>
        public string szNetWorkUnitID;          //!< CC-Link型名？
        public string szConfigModeName;         //!< 動作モード名
        public uint dwConfigModeID;             //!< 動作モードID

        /// <summary>
        /// Copies the three fields; the shared string references cause no aliasing because strings
        /// are immutable.
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM(ST_PARAM_WNDINFO_NETCCLINKCOMPOSITION_ITEM src)
        {
            this.szNetWorkUnitID = src.szNetWorkUnitID;
            this.szConfigModeName = src.szConfigModeName;
            this.dwConfigModeID = src.dwConfigModeID;
        }

        public void Clear()
        {
            szNetWorkUnitID = "";
            szConfigModeName = "";
            dwConfigModeID = 0;
        }
    }


    /**
    * @brief    リンク設定構造体(リモートデバイス、リモートレジスタなど)
    * @remarks  [ネットワークユニット構成/パラメータ詳細情報]
    */
    public struct ST_PARAM_WNDINFO_NET_LINKDEV
    {
        public uint dwDevPoint;		//!<デバイス指定総点数
        public uint dwTopDevNo;		//!<デバイス指定先頭No

        public ST_PARAM_WNDINFO_NET_LINKDEV(ST_PARAM_WNDINFO_NET_LINKDEV src)
        {
            this.dwDevPoint = src.dwDevPoint;
            this.dwTopDevNo = src.dwTopDevNo;
        }

        /// <summary>
        /// Sets a zero-length range with top number 0xFFFF; default(ST_PARAM_WNDINFO_NET_LINKDEV)
        /// instead has dwTopDevNo 0, so only Clear produces this start value.
        /// </summary>
        public void Clear()
        {
            dwDevPoint = 0;
            dwTopDevNo = 0xFFFF;				// 初期値は0xFFFF固定
        }
    }


    /**
     * @brief    ネットワークユニット構成/パラメータ詳細情報、リンク設定画面用Settings.Page
     * @remarks  [ネットワークユニット構成/パラメータ詳細情報]
     * @remarks	 CCIEF
    */
    public struct ST_PARAM_WNDINFO_NETCOMPOSITION_LINKDEV
    {
        /// <summary>
        /// Six device ranges, each a point count and a top number, held by value so copying the
        /// outer struct copies all of them.
        /// </summary>
        public ST_PARAM_WNDINFO_NET_LINKDEV stRXDevice;
        public ST_PARAM_WNDINFO_NET_LINKDEV stRYDevice;
        public ST_PARAM_WNDINFO_NET_LINKDEV stRWrDevice;
        public ST_PARAM_WNDINFO_NET_LINKDEV stRWwDevice;
        public ST_PARAM_WNDINFO_NET_LINKDEV stLBDevice;
        public ST_PARAM_WNDINFO_NET_LINKDEV stLWDevice;

        /// <summary>
        /// Gives the same result as plain struct assignment, since every field is a value type with
        /// no references inside.
        /// </summary>
        public ST_PARAM_WNDINFO_NETCOMPOSITION_LINKDEV(ST_PARAM_WNDINFO_NETCOMPOSITION_LINKDEV src)
        {
            this.stRXDevice = src.stRXDevice;
            this.stRYDevice = src.stRYDevice;
            this.stRWrDevice = src.stRWrDevice;
            this.stRWwDevice = src.stRWwDevice;
            this.stLBDevice = src.stLBDevice;
            this.stLWDevice = src.stLWDevice;
        }

        /// <summary>
        /// Each call runs on the field itself, not on a copy, so the six ranges are reset in place
        /// to 0 points and top number 0xFFFF.
        /// </summary>
        public void Clear()
        {
            stRXDevice.Clear();
            stRYDevice.Clear();
            stRWrDevice.Clear();
            stRWwDevice.Clear();
            stLBDevice.Clear();
            stLWDevice.Clear();
        }
    }

    /**
     * @brief	PDOマッピングエントリ
     * @remarks	[PDOマッピング設定画面で使用されるエントリ構造体]
     * @remarks	CCIEF
     */
    public struct ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY
    {
	    //データサイズ（BYTE)
        public byte ucDataType;
    	//サブインデックス（BYTE）
        public byte ucSubIndex;
    	//インデックス（WORD）
        public ushort wIndex;

	    //マッピング情報取得。
        public ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY(ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY src)
        {
            // All fields are byte or ushort, so this is a full copy, the same as plain assignment.
            this.ucDataType = src.ucDataType;
            this.ucSubIndex = src.ucSubIndex;
            this.wIndex = src.wIndex;
        }

        /// <summary>
        /// Zeroes all three fields, which matches
        /// default(ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY).
        /// </summary>
        public void Clear()
        {
            ucDataType = 0;
            ucSubIndex = 0;
            wIndex = 0;
        }
    }


    /**
     * @brief	１軸分のPDOマッピング設定情報
     * @remarks	[PDOマッピング設定画面で使用される構造体]
     * @remarks	CCIEF
     */
    public struct ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING
    {
        public byte ucAxisID;		                                                //ID 9140で割り振られた軸数を割り振る
        public ushort wPDOConfig;
        public ushort wPDOMapping;
        public ushort wMemoryAddress;
        public byte ucDataCount;
        /// <summary>
        /// Entries hold only byte and ushort values, so copying them into a new list makes them
        /// independent of the source. ucDataCount is a separate field, and nothing here keeps it
        /// equal to the list's Count.
        /// </summary>
        public List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY> stMappingEntry;//MappingEntry

        public ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING(ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING src)
        {
            this.ucAxisID = src.ucAxisID;
            this.wPDOConfig = src.wPDOConfig;
            this.wPDOMapping = src.wPDOMapping;
            this.wMemoryAddress = src.wMemoryAddress;
            this.ucDataCount = src.ucDataCount;
            // The List constructor throws ArgumentNullException if src.stMappingEntry is null, as
            // in a default-initialized src that never had Clear. The
            // ST_PARAM_WNDINFO_NETCCOMPOSITION copy constructor checks for null before calling
            // this.
            this.stMappingEntry = new List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY>(src.stMappingEntry);
        }

        public void Clear()
        {
            ucAxisID = 0;
            wPDOConfig = 0;
            wPDOMapping = 0;
            wMemoryAddress = 0;
            ucDataCount = 0;
            // Creates a new list rather than calling List.Clear, so a struct copy made by plain
            // assignment still shares the old list and keeps its entries after this reset.
            stMappingEntry = new List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING_ENTRY>();
        }
    }


    /**
     * @brief	ネットワークユニット構成/パラメータ詳細情報、運用パラメータ画面用Settings.Page
     * @remarks	[ネットワークユニット構成/パラメータ詳細情報]
     * @remarks	CCIEF
     */
    public struct ST_PARAM_WNDINFO_NETCCOMPOSITION
    {
        //基本設定
        public uint dwStNo;                                                    //局番
        public uint dwStationType;                                             //局種別
        public uint dwOccupationCnt;                                           //占有局数
        public uint dwShareGroup;                                              //連続運転グループ
        public uint dwReserveSt;                                               //予約局
        public uint dwErrInvalidSt;                                            //データリンクエラー時の設定
        public uint dwSystemSwitching;                                         //情報伝達設定
        public uint dwPairing;                                                 //ペアリング設定設定
        public uint dwSyncSetting;                                             //同期設定
        /// <summary>
        /// Copied by reference in the copy constructor and reset to an empty string, not null, by
        /// Clear.
        /// </summary>
        public string szUnitName;                                              //カスタムユニットテーブルでのユニット名
        public string szComment;                                               //備考
        // リンク設定
        public uint dwLW1Address;														//ID 9090
        public uint dwLW1Point;                                                         //ID 909F
        public uint dwLB1Address;                                                       //ID 9091
        public uint dwLB1Point;                                                         //ID 90A0
        public uint dwLW2Address; 														//ID 90DA
        public uint dwLW2Point;                                                         //ID 90E9
        public uint dwLB2Address;														//ID 90DB
        public uint dwLB2Point;                                                         //ID 90EA

        public uint dwLocalLY1Address;                                                  //ID 9092
        public uint dwLocalLY1Point;                                                    //※ IDが定義されていないためハードウェア情報管理側で単体で持つ
        public uint dwMasterRcvLX1Address;												//ID 9093
        public uint dwLocalLX1Address;													//ID 9094
        public uint dwLX1Point;                                                         //ID 90A1
        public uint dwMasterSndLY1Address;												//ID 9095
        public uint dwLocalLY2Address;                                                  //ID 90DC
        public uint dwLocalLY2Point;                                                    //※ IDが定義されていないためハードウェア情報管理側で単体で持つ
        public uint dwMasterRcvLX2Address;												//ID 90DD
        public uint dwLocalLX2Address;													//ID 90DE
        public uint dwLX2Point;                                                         //ID 90EB
        public uint dwMasterSndLY2Address;												//ID 90DF
        public uint dwRWwAddress;														//ID 9096
        public uint dwRWwPoint;                                                         //ID 90A2
        public uint dwRWrAddress;														//ID 9097
        public uint dwRWrPoint;                                                         //ID 90A3
        public uint dwLocalRYAddress;                                                   //ID 9098
        public uint dwLocalRYPoint;                                                     //※ IDが定義されていないためハードウェア情報管理側で単体で持つ
        public uint dwMasterRcvRXAddress;												//ID 9099
        public uint dwLocalRXAddress;													//ID 909A
        public uint dwRXPoint;                                                          //ID 90A4
        public uint dwMasterSndRYAddress;												//ID 909B
        public uint dwMountNo;															//ID 90C1
        public uint dwMotionMaster;														//ID 90C3
        public uint dwSlaveParamDelivery;												//ID 90C2
        public uint dwPDOMappingCount;													//ID 90B0
        public uint dwIPAddress;														//ID 90E0
        public uint dwSubnetMask;														//ID 90E1
        public uint dwDefaultGateway;													//ID 90E2
        public uint dwCommunicationCycle;												//ID 90EC
        public uint dwStationFixedMode;													//ID 90F0
        public uint dwStationFixedModeValue;											//ID 90F1
        public uint dwFrameCycle;														//ID 90F2
        /// <summary>
        /// Nested by value, so struct assignment and the copy constructor copy all six ranges;
        /// Clear resets it through its own Clear.
        /// </summary>
        public ST_PARAM_WNDINFO_NETCOMPOSITION_LINKDEV stLinkDevSetting;
        public uint dwSendBitAddress;													//ID 90BA
        public uint dwSendWordAddress;													//ID 90BB
        public uint dwRecvBitAddress;													//ID 90BC
        public uint dwRecvWordAddress;													//ID 90BD
        public uint dwLinkRelayAddress;													//ID 90F7
        public uint dwLinkRegisterAddress;												//ID 90F8
        public uint dwStsWAddress;														//ID 90F9

        /// <summary>
        /// Each element is one axis's PDO mapping; no code here ties the list's Count to
        /// dwPDOMappingCount.
        /// </summary>
        public List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING> stPDOMapping;	//ID 90D1

        /// <summary>
        /// Value fields and strings are copied by assignment. Only stPDOMapping needs extra work,
        /// because assigning a List copies just the reference and the copy would share entries with
        /// src.
        /// </summary>
        public ST_PARAM_WNDINFO_NETCCOMPOSITION(ST_PARAM_WNDINFO_NETCCOMPOSITION src)
        {
            this.dwStNo = src.dwStNo;
            this.dwStationType = src.dwStationType;
            this.dwOccupationCnt = src.dwOccupationCnt;
            this.dwShareGroup = src.dwShareGroup;
            this.dwReserveSt = src.dwReserveSt;
            this.dwErrInvalidSt = src.dwErrInvalidSt;
            this.dwSystemSwitching = src.dwSystemSwitching;
            this.dwPairing = src.dwPairing;
            this.dwSyncSetting = src.dwSyncSetting;
            this.szUnitName = src.szUnitName;
            this.szComment = src.szComment;
            // リンク設定
            this.dwLW1Address = src.dwLW1Address;
            this.dwLW1Point = src.dwLW1Point;
            this.dwLB1Address = src.dwLB1Address;
            this.dwLB1Point = src.dwLB1Point;
            this.dwLW2Address = src.dwLW2Address;
            this.dwLW2Point = src.dwLW2Point;
            this.dwLB2Address = src.dwLB2Address;
            this.dwLB2Point = src.dwLB2Point;
            this.dwLocalLY1Address = src.dwLocalLY1Address;
            this.dwLocalLY1Point = src.dwLocalLY1Point;
            this.dwMasterRcvLX1Address = src.dwMasterRcvLX1Address;
            this.dwLocalLX1Address = src.dwLocalLX1Address;
            this.dwLX1Point = src.dwLX1Point;
            this.dwMasterSndLY1Address = src.dwMasterSndLY1Address;
            this.dwLocalLY2Address = src.dwLocalLY2Address;
            this.dwLocalLY2Point = src.dwLocalLY2Point;
            this.dwMasterRcvLX2Address = src.dwMasterRcvLX2Address;
            this.dwLocalLX2Address = src.dwLocalLX2Address;
            this.dwLX2Point = src.dwLX2Point;
            this.dwMasterSndLY2Address = src.dwMasterSndLY2Address;
            this.dwRWwAddress = src.dwRWwAddress;
            this.dwRWwPoint = src.dwRWwPoint;
            this.dwRWrAddress = src.dwRWrAddress;
            this.dwRWrPoint = src.dwRWrPoint;
            this.dwLocalRYAddress = src.dwLocalRYAddress;
            this.dwLocalRYPoint = src.dwLocalRYPoint;
            this.dwMasterRcvRXAddress = src.dwMasterRcvRXAddress;
            this.dwLocalRXAddress = src.dwLocalRXAddress;
            this.dwRXPoint = src.dwRXPoint;
            this.dwMasterSndRYAddress = src.dwMasterSndRYAddress;
            this.dwMountNo = src.dwMountNo;
            this.dwMotionMaster = src.dwMotionMaster;
            this.dwSlaveParamDelivery = src.dwSlaveParamDelivery;
            this.dwPDOMappingCount = src.dwPDOMappingCount;
            this.dwIPAddress = src.dwIPAddress;
            this.dwSubnetMask = src.dwSubnetMask;
            this.dwDefaultGateway = src.dwDefaultGateway;
            this.dwCommunicationCycle = src.dwCommunicationCycle;
            this.dwStationFixedMode = src.dwStationFixedMode;
            this.dwStationFixedModeValue = src.dwStationFixedModeValue;
            this.dwFrameCycle = src.dwFrameCycle;
            // Struct assignment copies the six nested ranges by value, so no further copy step is
            // needed here.
            this.stLinkDevSetting = src.stLinkDevSetting;
            this.dwSendBitAddress = src.dwSendBitAddress;
            this.dwSendWordAddress = src.dwSendWordAddress;
            this.dwRecvBitAddress = src.dwRecvBitAddress;
            this.dwRecvWordAddress = src.dwRecvWordAddress;
            this.dwLinkRelayAddress = src.dwLinkRelayAddress;
            this.dwLinkRegisterAddress = src.dwLinkRegisterAddress;
            this.dwStsWAddress = src.dwStsWAddress;

            // Copies the outer list, then gives each PDOMAPPING element its own copy of its
            // stMappingEntry list so the copy is independent. A null source list throws
            // ArgumentNullException.
            this.stPDOMapping = new List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING>(src.stPDOMapping);
            for (int i = 0; i < this.stPDOMapping.Count; i++)
            {
                // Elements with a null entry list are kept as they are, null included, because
                // passing them to the PDOMAPPING copy constructor would throw.
                if (this.stPDOMapping[i].stMappingEntry != null)
                {
                    // The indexer returns a copy of the struct, so the rebuilt element has to be
                    // stored back through the indexer; a field of stPDOMapping[i] cannot be
                    // assigned in place.
                    this.stPDOMapping[i] = new ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING(this.stPDOMapping[i]);
                }
            }
        }

        /// <summary>
        /// Sets start values field by field: most counts, modes and settings become 0, strings
        /// become empty, most link addresses get a fixed all-ones value, and the PDO list becomes a
        /// new empty one. For the addresses and the list, default(ST_PARAM_WNDINFO_NETCCOMPOSITION)
        /// gives something else.
        /// </summary>
        public void Clear()
        {
            dwStNo = 0;
            dwStationType = 0;
            dwOccupationCnt = 0;
            dwShareGroup = 0;
            dwReserveSt = 0;
            dwErrInvalidSt = 0;
            dwSystemSwitching = 0;
            dwPairing = 0;
            dwSyncSetting = 0;
            szUnitName = "";
            szComment = "";
            // Widths differ by field. LW1, LW2 and the send, receive, link relay, link register
            // and StsW addresses start at 0xFFFFFFFF. The LB addresses, the local and master LX/LY
            // addresses, RWw, RWr and the local RX/RY addresses start at 0xFFFF. Compare each
            // field with its own cleared value.
            dwLW1Address = 0xFFFFFFFF;
            dwLW1Point = 0;
            dwLB1Address = 0xFFFF;
            dwLB1Point = 0;
            dwLW2Address = 0xFFFFFFFF;
            dwLW2Point = 0;
            dwLB2Address = 0xFFFF;
            dwLB2Point = 0;
            dwLocalLY1Address = 0xFFFF;
            dwLocalLY1Point = 0;
            dwMasterRcvLX1Address = 0xFFFF;
            dwLocalLX1Address = 0xFFFF;
            dwLX1Point = 0;
            dwMasterSndLY1Address = 0xFFFF;
            dwLocalLY2Address = 0xFFFF;
            dwLocalLY2Point = 0;
            dwMasterRcvLX2Address = 0xFFFF;
            dwLocalLX2Address = 0xFFFF;
            dwLX2Point = 0;
            dwMasterSndLY2Address = 0xFFFF;
            dwRWwAddress = 0xFFFF;
            dwRWwPoint = 0;
            dwRWrAddress = 0xFFFF;
            dwRWrPoint = 0;
            dwLocalRYAddress = 0xFFFF;
            dwLocalRYPoint = 0;
            // dwMasterRcvRXAddress and, below, dwMasterSndRYAddress start at 0, while
            // dwLocalRXAddress and dwLocalRYAddress start at 0xFFFF.
            dwMasterRcvRXAddress = 0;
            dwLocalRXAddress = 0xFFFF;
            dwRXPoint = 0;
            dwMasterSndRYAddress = 0;
            dwMountNo = 0;
            dwMotionMaster = 0;
            dwSlaveParamDelivery = 0;
            dwPDOMappingCount = 0;
            dwIPAddress = 0;
            dwSubnetMask = 0;
            dwDefaultGateway = 0;
            // Among the cycle and fixed-mode fields, only dwCommunicationCycle (0xFF) and
            // dwFrameCycle (1) start non-zero.
            dwCommunicationCycle = 0xFF;
            dwStationFixedMode = 0;
            dwStationFixedModeValue = 0;
            dwFrameCycle = 1;
            // Leaves each of the six nested ranges at 0 points with top number 0xFFFF.
            stLinkDevSetting.Clear();
            dwSendBitAddress = 0xFFFFFFFF;
            dwSendWordAddress = 0xFFFFFFFF;
            dwRecvBitAddress = 0xFFFFFFFF;
            dwRecvWordAddress = 0xFFFFFFFF;
            dwLinkRelayAddress = 0xFFFFFFFF;
            dwLinkRegisterAddress = 0xFFFFFFFF;
            dwStsWAddress = 0xFFFFFFFF;
            // Assigns a fresh empty list, so a struct copy made by plain assignment keeps its
            // mappings.
            stPDOMapping = new List<ST_PARAM_WNDINFO_NETCOMPOSITION_PDOMAPPING>();
        }
    }
}
