using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
    /// <summary>
    /// シンプルCPU通信対象ユニット選択の値の定義（ST_PARAM_SIM_CPU_COMM_TARGET.dwTransUnitKind)
    /// </summary>
    public class SimpleCPUDataValue
    {
        /// <summary>
        /// ユニット機種 シンプルCPUユニット
        /// </summary>
        public static ushort SIM_CPU_UNIT_KIND_SIEMENS_EX = 44;

        /// <summary>
        /// シンプルCPUデバイスコード
        /// </summary>
        public static ushort SIM_CPU_DEVICE_DB_SIEMENS_EX = 132;


    }

    /// <summary>
    /// シンプルCPU通信用共通設定のマスクタイプの定義
    /// </summary>
    public class SimCPUMaskPortNoType
    {
        /// <summary>
        /// マスクしない
        /// </summary>
        public static uint NoMask = 0;
        /// <summary>
        /// Mask
        /// </summary>
        public static uint Mask = 1;
        /// <summary>
        /// UDP
        /// </summary>
        public static uint UDP = 2;
    }

    /// <summary>
    /// シンプルCPU送信元/送信先 構造体
    /// </summary>
    public partial class ST_PARAM_SIM_CPU_COMM_TRANS_TARGET
    {
        /// <summary>
        /// 送信元/送信先フラグ 設定：＝true／未設定 ＝false：
        /// </summary>
        public bool bCommTransSetting;

        /// <summary>
        /// ユニット機種
        /// </summary>
        public uint dwTransUnitKind;

        /// <summary>
        /// IPアドレスの入力方法（第1、第2、第3、第4～）
        /// </summary>
        public ushort wTransIPAddrInputType;

        /// <summary>
        /// 送信元/送信先IPアドレス
        /// </summary>
        public List<ushort> TransIPAddress;
        
        /// <summary>
        /// 通信プロトコル TCP＝0,UDP＝1,ELVIVIA Direct（UDP）＝2,ELVIVIA Direct（TCP）＝3
        /// </summary>
        public uint dwProtocolType;

        /// <summary> 
        /// ポート番号
        /// </summary>
        public uint dwTransPortNo;

        /// <summary> 
        /// ホストポート番号
        /// </summary>
        public uint dwTransHostPortNo;

        /// <summary> 
        /// オプション設定  空欄設定不可=1
        /// </summary>
        public uint dwOption;
        /// <summary>
        /// グループ番号
        /// </summary>
        public uint dwGroupNo;

        /// <summary>
        /// ST_PARAM_SIM_CPU_COMM_TARGET初期化
        /// </summary>
        public ST_PARAM_SIM_CPU_COMM_TRANS_TARGET()
        {
            // Every number starts at 0 and the flag at false. The IP list starts empty, so the
            // address loop in IsSameCommTarget runs zero times for a fresh target.
            this.bCommTransSetting = false;
            this.dwTransUnitKind = 0;
            this.wTransIPAddrInputType = 0;
            this.dwProtocolType = 0;
            this.dwTransPortNo = 0;
            this.dwTransHostPortNo = 0;
            this.dwOption = 0;
            this.dwGroupNo = 0;
            TransIPAddress = new List<ushort>();
        }

        /// <summary>
        /// Defines the equality used for grouping. IP entries are compared position by position
        /// over this object's list length. Then the unit kind is checked through
        /// SameTransUnitKindJugdement, followed by the input type, protocol and both port numbers.
        /// bCommTransSetting, dwOption and dwGroupNo take no part, so a target that differs only in
        /// its group number still matches.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSameCommTarget(ST_PARAM_SIM_CPU_COMM_TRANS_TARGET target)
        {
            // IPアドレス
            for (int index = 0; index < this.TransIPAddress.Count; index++)
            {
                if(this.TransIPAddress[index] != target.TransIPAddress[index])
                {
                    return false;
                }
            }

            return (true == this.SameTransUnitKindJugdement(target.dwTransUnitKind))
                && (this.wTransIPAddrInputType == target.wTransIPAddrInputType)
                && (this.dwProtocolType == target.dwProtocolType)   // 通信プロトコル
                && (this.dwTransPortNo == target.dwTransPortNo)   // ポート番号
                && (this.dwTransHostPortNo == target.dwTransHostPortNo)   // ホストポート番号
            ;
        }
    }

    /// <summary>
    /// シンプルCPU複合通信設定 構造体
    /// </summary>
    public class ST_PARAM_SIM_CPU_COMM_SETTING
    {
        /// <summary>
        /// 設定No
        /// </summary>
        public uint dwSettingNo;

        /// <summary>
        /// 通信接続形態=0／送信元シンプルCPU=1
        /// </summary>
        public uint dwConnectPattern;

        /// <summary>
        /// 通信タイミング 自動=0／手動=1
        /// </summary>
        public uint dwCommTiming;
        
        /// <summary>
        /// 通信実行間隔
        /// </summary>
        public uint dwCommInterval;

        /// <summary>
        /// 送信元
        /// </summary>
        public ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stSrcTransTarget;

        /// <summary>
        /// 送信先 
        /// </summary>
        public ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stDstTransTarget;

        /// <summary>
        /// PLC No.
        /// </summary>
        public uint dwPLCNo;

        /// <summary>
        /// 送信元ビットデバイス由来送信点数
        /// </summary>
        public uint dwTransBitDevSendPoint;

        /// <summary>
        /// 送信元ワードデバイス由来送信点数
        /// </summary>
        public uint dwTransWordDevSendPoint;

        /// <summary>
        /// 送信先ビットデバイス
        /// </summary>
        public string szDstTransBitDev;

        /// <summary>
        /// 送信先ワードデバイス
        /// </summary>
        public string szDstTransWordDev;

        /// <summary>
        /// 送信元ビットデバイス
        /// </summary>
        public string szSrcTransBitDev;

        /// <summary>
        /// 送信元ワードデバイス
        /// </summary>
        public string szSrcTransWordDev;

        // 通信タイムアウト時間
        public uint dwCommTimeOutTime;

        // 通信リトライ回数
        public uint dwCommRetryCount;

        // 異常検出時間
        public uint dwErrorListenTime;

        // 特記事項
        public string szComment;

        /// <summary>
        /// Strings start as empty text and both endpoints as new objects. CalcGroupNo and
        /// GetMaxGroupNo can therefore read stSrcTransTarget and stDstTransTarget of a fresh
        /// setting without null checks.
        /// </summary>
        public ST_PARAM_SIM_CPU_COMM_SETTING()
        {
            this.dwSettingNo = 0;
            this.dwConnectPattern = 0;
            this.dwCommTiming = 0;
            this.dwCommInterval = 0;
            this.dwPLCNo = 0;
            this.dwTransBitDevSendPoint = 0;
            this.dwTransWordDevSendPoint = 0;
            this.szDstTransBitDev = "";
            this.szDstTransWordDev = "";
            this.szSrcTransBitDev = "";
            this.szSrcTransWordDev = "";
            this.dwCommTimeOutTime = 0;
            this.dwCommRetryCount = 0;
            this.dwErrorListenTime = 0;
            this.szComment = "";
            this.stSrcTransTarget = new ST_PARAM_SIM_CPU_COMM_TRANS_TARGET();
            this.stDstTransTarget = new ST_PARAM_SIM_CPU_COMM_TRANS_TARGET();
        }
    };

    /// <summary>
    /// シンプルCPU通信設定クラス
    /// </summary>
	public class CGCParam_IntermediateParam_SimpleCPUCommunication : CGCParam_IntermediateParam , IGCParam_IntermediateParam_SimpleCPUCommunication
    {
        /// <summary>
        /// 通信起動待ち時間
        /// </summary>
        private uint m_dwCommStartWaitTime;
        /// <summary>
        /// シンプルCPU複合通信設定リスト
        /// </summary>
        private List<ST_PARAM_SIM_CPU_COMM_SETTING> m_stSimpleCPUCommunicationArray;
        /// <summary>
        /// リストの最上部から通信設定があるか
        /// </summary>
        private bool m_bFirstCommSetting;

        /// <summary>
        /// コンストラクタ（CGCParam_IntermediateParam_SimpleCPUCommunication）
        /// </summary>
		public CGCParam_IntermediateParam_SimpleCPUCommunication()
		{
            // 値の初期化
			SetIntermediateType(47u);
			// Tagged as intermediate type 47 by the call just above. The list starts empty, the
			// start wait time at 0 and the first-setting flag at false.
			m_stSimpleCPUCommunicationArray = new List<ST_PARAM_SIM_CPU_COMM_SETTING>();
            m_dwCommStartWaitTime = 0;
            m_bFirstCommSetting = false;
		}

		#region IGCParam_IntermediateParam_SimpleCPUCommunication メンバ
        /// <summary>
        /// シンプルCPU通信設定追加
        /// </summary>
		public virtual uint AddSimpleCPUComm(ST_PARAM_SIM_CPU_COMM_SETTING stSimpleCPUCommunication)
		{
			// Stores the setting object itself, so CalcGroupNo later writes group numbers straight
			// into the caller's object. Duplicates are accepted.
			m_stSimpleCPUCommunicationArray.Add(stSimpleCPUCommunication);
			
			return 0;
		}

        /// <summary>
        /// 通信起動待ち時間設定
        /// </summary>
        /// <param name="dwCommStartWaitTime"></param>
        /// <returns></returns>
        public virtual uint SetCommStartWaitTime(uint dwCommStartWaitTime)
        {
            // Stored as given, with no range check. Here only GetCommStartWaitTime reads it back.
            m_dwCommStartWaitTime = dwCommStartWaitTime;
            
            return 0;
        }

        /// <summary>
        /// シンプルCPU通信の設定件数取得
        /// </summary>
		public virtual uint GetSimpleCPUCommListSize(ref uint lpdwListSize)
		{
            lpdwListSize = (uint)m_stSimpleCPUCommunicationArray.Count;
			return 0;
        }

        /// <summary>
        /// 通信起動待ち時間取得
        /// </summary>
        /// <param name="dwCommStartWaitTime"></param>
        /// <returns></returns>
        public virtual uint GetCommStartWaitTime(ref uint dwCommStartWaitTime)
        {
            dwCommStartWaitTime = m_dwCommStartWaitTime;

            return 0;
        }

        /// <summary>
        /// シンプルCPU通信の設定値取得
        /// </summary>
		public virtual uint GetSimpleCPUCommListAt(ref ST_PARAM_SIM_CPU_COMM_SETTING lpstSimpleCPUCommunicationSetting, uint dwIndex)
		{
            // The index is zero-based. An index at or past the count throws from the list indexer
            // instead of returning an error code, and the stored setting object itself is
            // returned.
            lpstSimpleCPUCommunicationSetting = m_stSimpleCPUCommunicationArray[(int)dwIndex];
			return 0;
        }

        /// <summary>
        /// シンプルCPU通信設定のリストコピー
        /// </summary>
        /// <param name="lpstSimpleCPUCommList"></param>
        public virtual void CopyList(ref List<ST_PARAM_SIM_CPU_COMM_SETTING> lpstSimpleCPUCommList)
        {
            // Refills the caller's list with the same setting objects, not copies. Group numbers
            // written later by CalcGroupNo are therefore visible through that list.
            lpstSimpleCPUCommList.Clear();
            lpstSimpleCPUCommList.InsertRange(0, this.m_stSimpleCPUCommunicationArray);
        }

        /// <summary>
        /// グループ番号振り分け
        /// </summary>
        public virtual void CalcGroupNo()
        {
            // bSrcFlag never changes, so every comparison against it is a plain test for true.
            bool bSrcFlag = true;
            ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stCompareTarget;

            // Holds one representative endpoint for each group found so far. The list is local, so
            // each call regroups the whole setting list from scratch and numbering restarts at 1.
            List<ST_PARAM_SIM_CPU_COMM_TRANS_TARGET> stTransTargetList = new List<ST_PARAM_SIM_CPU_COMM_TRANS_TARGET>();
            // Counts the groups created so far, so the next new group gets this value plus one.
            uint dwMaxGroupNo = 0;
            for (int index = 0; index < this.m_stSimpleCPUCommunicationArray.Count; index++)
            {
                // Settings are visited in list order, and that order fixes which endpoint founds
                // each group and so the numbering.
                ST_PARAM_SIM_CPU_COMM_SETTING stSetting = this.m_stSimpleCPUCommunicationArray[index];
                ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stTransTargetSrc = stSetting.stSrcTransTarget;
                ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stTransTargetDst = stSetting.stDstTransTarget;
                // A source marked as set takes part in grouping; otherwise the destination does.
                // The side that is not chosen keeps whatever dwGroupNo it already had.
                bool bUseSrc;
                // 送信元が設定されているか
                if (stTransTargetSrc.bCommTransSetting == bSrcFlag)
                {
                    stCompareTarget = stTransTargetSrc;
                    bUseSrc = true;
                }
                else
                {
                    stCompareTarget = stTransTargetDst;
                    bUseSrc = false;
                }

                // 登録済みの送信元・送信先と等しいかチェック
                uint dwGroupNo = 0;
                bool bFound = false;
                // Searches the representatives in order with IsSameCommTarget, called on the
                // representative with the candidate as argument. The first match supplies the
                // group number.
                for (int Counter = 0; Counter < stTransTargetList.Count; Counter++)
                {
                    ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stTransTarget = stTransTargetList[Counter];
                    if (bSrcFlag == stTransTarget.IsSameCommTarget(stCompareTarget))
                    {
                        dwGroupNo = stTransTarget.dwGroupNo;
                        bFound = true;
                        break;
                    }
                }
                
                // リストに同じ送信元・送信先がなければリスト直下に追加
                if (!bFound)
                {
                    // For a new endpoint, the counter rises by one and the endpoint itself becomes
                    // the representative. Because it is the same object as the setting's chosen
                    // side, writing its dwGroupNo already updates the setting. Example: a source
                    // X, then a source Y, then a setting with no source and a destination equal to
                    // X give groups 1, 2 and 1.
                    dwMaxGroupNo++;
                    dwGroupNo = dwMaxGroupNo;
                    stCompareTarget.dwGroupNo = dwMaxGroupNo;
                    stTransTargetList.Add(stCompareTarget);
                }

                // Writes the chosen side's number. For a group that was found, this is the only
                // write. For a new group, it repeats the value already stored on the same object.
                if (bUseSrc == bSrcFlag)
                {
                    m_stSimpleCPUCommunicationArray[index].stSrcTransTarget.dwGroupNo = dwGroupNo;
                }
                else
                {
                    m_stSimpleCPUCommunicationArray[index].stDstTransTarget.dwGroupNo = dwGroupNo;
                }
            }   

        }

        /// <summary>
        /// Chooses each setting's side the way CalcGroupNo does, source if marked as set and
        /// otherwise destination, and returns the largest dwGroupNo, or 0 for an empty list. For
        /// the example above it returns 2. Right after CalcGroupNo, this equals the number of
        /// groups.
        /// </summary>
        public virtual uint GetMaxGroupNo()
        {
            uint dwMaxGroupNo = 0;
            ST_PARAM_SIM_CPU_COMM_SETTING stSetting;
            ST_PARAM_SIM_CPU_COMM_TRANS_TARGET stTransTarget;
            for (int index = 0; index < this.m_stSimpleCPUCommunicationArray.Count; index++)
            {
                uint dwGroupNo;
                stSetting = this.m_stSimpleCPUCommunicationArray[index];
                stTransTarget = stSetting.stSrcTransTarget;

                if (stTransTarget.bCommTransSetting == true)
                {
                    dwGroupNo = stTransTarget.dwGroupNo;
                    if (dwGroupNo > dwMaxGroupNo)
                    {
                        dwMaxGroupNo = dwGroupNo;   // 送信元グループ番号が最大値なら、最大値を更新
                    }
                }
                else
                {
                    dwGroupNo = stSetting.stDstTransTarget.dwGroupNo;
                    dwMaxGroupNo = (dwGroupNo > dwMaxGroupNo) ? dwGroupNo : dwMaxGroupNo;   // 送信先のグループ番号が最大値なら、最大値を更新
                }
            }

            return dwMaxGroupNo;
        }

        #endregion

        #region IGCParam_IntermediateParam_SimpleCPUCommunication メンバ


        /// <summary>
        /// Only stored here and returned by GetFirstCommSetting; nothing else here reads it.
        /// </summary>
        public virtual uint SetFirstCommSetting([MarshalAs(UnmanagedType.U1)]bool bFirstCommSetting)
        {
            this.m_bFirstCommSetting = bFirstCommSetting;

            return 0;
        }

        public virtual uint GetFirstCommSetting(ref bool bFirstCommSetting)
        {
            bFirstCommSetting = this.m_bFirstCommSetting;

            return 0;
        }

        #endregion
    }

    /// <summary>
    /// BacnetObjectタイプ定数
    /// </summary>
    public class BACnetObjectType
    {
        /// <summary>
        /// Numeric codes for the object kinds; the listed values are not contiguous, running from 0
        /// to 23 with gaps.
        /// </summary>
        public static uint BACnet_ObjectType_AnalogInput = 0;
        public static uint BACnet_ObjectType_AnalogOutput = 1;
        public static uint BACnet_ObjectType_AnalogValue = 2;
        public static uint BACnet_ObjectType_BinaryInput = 3;
        public static uint BACnet_ObjectType_BinaryOutput = 4;
        public static uint BACnet_ObjectType_BinaryValue = 5;
        public static uint BACnet_ObjectType_Device = 8;
        public static uint BACnet_ObjectType_MultistateInput = 13;
        public static uint BACnet_ObjectType_MultistateOutput = 14;
        public static uint BACnet_ObjectType_Accumulator = 23;

        /// <summary>
        /// 0xFF lies outside all the listed codes and serves as the value named for an unknown
        /// type.
        /// </summary>
        public static uint BACnet_ObjectType_Unknow = 0xFF;
	};

}
