/*
 * Keeps the auto refresh settings as managed data. The parameter object holds a refresh mode and
 * an ordered list of blocks. Each block holds a transfer direction flag and an ordered list of
 * device entries. Each device entry holds a point count, a device code and number pair, and a
 * connection number. The connection number links an entry to a buffer memory address and to an
 * editor row index, and both are computed separately for each transfer direction. Copy
 * constructors build deep copies, and the Compare methods check field by field and element by
 * element in order.
 */
using System;

using System.Collections.Generic;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Native.Parameter;

namespace Mileria.GXW3.Utility.Managed.Parameter
{
	/// <summary>
	/// 共通の構造体値定義を定義します。
	/// </summary>
	public class AutoRefreshDataValue
	{
        /// <summary>
        /// リフレッシュ設定無しを表す値
        /// </summary>
        public static ushort AUTO_REF_SETTING_REFMODE_NOREF = 0xFF;
        /// <summary>
        /// リフレッシュ設定有りを表す値（デバイス設定）を表す値
        /// </summary>
        public static ushort AUTO_REF_SETTING_REFMODE_DESIGNDEV = 0x00;

        /// <summary>
        /// コントロールユニットからシンプルCPUユニットへの転送（書き込み）
        /// </summary>
        public static bool AUTO_REF_SETTING_TRANS_UNIT_TO_CPU = false;
        /// <summary>
        /// シンプルCPUユニットからコントロールユニットへの転送（読み込み）
        /// </summary>
        public static bool AUTO_REF_SETTING_TRANS_CPU_TO_UNIT = true;


        /// <summary>
        /// シンプルCPUユニットからコントロールユニットへのハンドシェイク
        /// </summary>
        public static ushort AUTO_REF_SETTING_HANDSHAKE_CPU_TO_UNIT = 0;
        /// <summary>
        /// コントロールユニットからシンプルCPUユニットへのハンドシェイク
        /// </summary>
        public static ushort AUTO_REF_SETTING_HANDSHAKE_UNIT_TO_CPU = 1;

        /// <summary>
        /// The auto refresh editor's setting rows of one transfer direction: its item indexes run
        /// 0-255 to the network unit and 256-511 to the CPU.
        /// </summary>
        public static int MAX_AUTO_REFLASH_SETTING_ROW = 256;
    };

    /// <summary>
    /// オートリフレッシュ設定のデバイス設定を保存する構造体
    /// </summary>
    public class ST_PARAM_AUTOREFRESH_SETTING_DEVDATA
    {
        /// <summary>
        /// 点数
        /// </summary>
        public ushort wAccessPoints;
        /// <summary>
        /// デバイスコード
        /// </summary>
        public ST_PARAM_EDEVICE stDeviceData;
        /// <summary>
        /// 接続番号
        /// </summary>
        public uint dwConnectionNo;

        /// <summary>
        /// Builds an independent copy. The device data goes into a fresh ST_PARAM_EDEVICE one field
        /// at a time, so later edits to the copy's device fields leave the source's device object
        /// as it was.
        /// </summary>
        public ST_PARAM_AUTOREFRESH_SETTING_DEVDATA(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stAutoRefSettingDevData)
        {
            this.wAccessPoints = stAutoRefSettingDevData.wAccessPoints;
            this.stDeviceData = new ST_PARAM_EDEVICE();
            this.stDeviceData.ucDevCode = stAutoRefSettingDevData.stDeviceData.ucDevCode;
            this.stDeviceData.ucExtCode = stAutoRefSettingDevData.stDeviceData.ucExtCode;
            this.stDeviceData.dwDevNo = stAutoRefSettingDevData.stDeviceData.dwDevNo;
            this.stDeviceData.dwExtNo = stAutoRefSettingDevData.stDeviceData.dwExtNo;
            this.dwConnectionNo = stAutoRefSettingDevData.dwConnectionNo;
        }

        /// <summary>
        /// Starts with zero points, connection number 0 and a new device object. Compare and the
        /// marshaller's field copies can then read stDeviceData of a fresh entry without a null
        /// check.
        /// </summary>
        public ST_PARAM_AUTOREFRESH_SETTING_DEVDATA()
        {
            this.wAccessPoints = 0;
            this.dwConnectionNo = 0;
            this.stDeviceData = new ST_PARAM_EDEVICE();
        }

        /// <summary>
        /// ST_PARAM_AUTOREFRESH_SETTING_DEVDATAの比較メソッドです。
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>true:合致    false:不一致</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Compare(ST_PARAM_AUTOREFRESH_SETTING_DEVDATA target)
        {
            // Checks the point count, the four device fields and the connection number in that
            // order, and returns false at the first mismatch. A null target throws
            // NullReferenceException here.
            if (this.wAccessPoints != target.wAccessPoints)
            {
                return false;
            }

            ST_PARAM_EDEVICE tEDeviceA = target.stDeviceData;
            ST_PARAM_EDEVICE tEDeviceT = this.stDeviceData;
            if (tEDeviceA.ucDevCode != tEDeviceT.ucDevCode)
            {
                return false;
            }

            if (tEDeviceA.ucExtCode != tEDeviceT.ucExtCode)
            {
                return false;
            }

            if (tEDeviceA.dwDevNo != tEDeviceT.dwDevNo)
            {
                return false;
            }

            if (tEDeviceA.dwExtNo != tEDeviceT.dwExtNo)
            {
                return false;
            }

            if (this.dwConnectionNo != target.dwConnectionNo)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// バッファメモリアドレスを計算する
        /// </summary>
        /// <param name="bCpuToUnitTransDirection"></param>
        /// <returns></returns>
        public uint CalcBufMemAddress([MarshalAs(UnmanagedType.U1)]bool bCpuToUnitTransDirection)
        {
            uint dwBufMemAddress;
            // 転送方向ごとのエリア先頭アドレスと接続番号からアドレスを計算
            if (bCpuToUnitTransDirection == false)
            {
                // Each connection owns a 722-address slot after its direction's base, counting
                // from connection 1. Example: connection 3 with the flag false gives 2 × 722 =
                // 1444 = 0x5A4, and 0x00702000 + 0x5A4 = 0x007025A4.
                dwBufMemAddress = ((this.dwConnectionNo - 1) * 722) + 0x00702000;
            }
            else
            {
                // Uses the same stride from the other base, so connection 1 with the flag true
                // gives exactly 0x00730000 and connection 2 gives 0x00730000 + 722.
                dwBufMemAddress = ((this.dwConnectionNo - 1) * 722) + 0x00730000;
            }
            return dwBufMemAddress;
        }

        /// <summary>
        /// 接続番号を設定する
        /// </summary>
        /// <param name="bCpuToUnitTransDirection"></param>
        /// <param name="dwBufMemAddress"></param>
        public void SetConnectionNo([MarshalAs(UnmanagedType.U1)]bool bCpuToUnitTransDirection, uint dwBufMemAddress)
        {
            // 転送方向ごとのエリア先頭アドレスを減算して接続番号を求める
            if (bCpuToUnitTransDirection == false)
            {
                // This is the inverse of CalcBufMemAddress for the same flag: 0x007025A4 gives
                // 1444 / 722 + 1 = 3. Integer division drops any offset inside a slot, so
                // 0x007025A5 also yields 3. The ushort cast keeps only the low 16 bits of the
                // result before it is stored in the uint field.
                this.dwConnectionNo = (ushort)((dwBufMemAddress - 0x00702000) / 722 + 1);
            }
            else
            {
                this.dwConnectionNo = (ushort)((dwBufMemAddress - 0x00730000) / 722 + 1);
            }
        }

        /// <summary>
        /// 接続番号を添え字に変換する
        /// </summary>
        /// <param name="bCpuToUnitTransDirection"></param>
        public uint GetItemIndex([MarshalAs(UnmanagedType.U1)]bool bCpuToUnitTransDirection)
        {
            uint dwReturnIndex;

            // With the flag true, connections 1 to 256 map to rows 0 to 255. With the flag false,
            // they map to rows 256 to 511. So connection 1 gives either 0 or 256, which keeps the
            // two directions in separate 256-row halves.
            if (bCpuToUnitTransDirection == true)
            {
                dwReturnIndex = this.dwConnectionNo - 1;
            }
            else
            {
                dwReturnIndex = this.dwConnectionNo + 255;
            }
            return dwReturnIndex;
        }
    }

    /// <summary>
    /// オートリフレッシュ設定のブロック設定を保存する構造体
    /// </summary>
    public class ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA
    {
        /// <summary>
        /// 転送方向
        /// </summary>
        public bool bCpuToUnitTransDirection;

        /// <summary>
        /// オートリフレッシュ設定のデータ配列
        /// </summary>
        public List<ST_PARAM_AUTOREFRESH_SETTING_DEVDATA> stAutoRefDevDataArray;

        /// <summary>
        /// Makes a deep copy. Each device entry is cloned through the DEVDATA copy constructor, so
        /// the new block's list shares no entry objects with the source block and either one can be
        /// edited alone.
        /// </summary>
        public ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefBlockData)
        {
            this.bCpuToUnitTransDirection = stAutoRefBlockData.bCpuToUnitTransDirection;

            this.stAutoRefDevDataArray = new List<ST_PARAM_AUTOREFRESH_SETTING_DEVDATA>();

            foreach (ST_PARAM_AUTOREFRESH_SETTING_DEVDATA tData in stAutoRefBlockData.stAutoRefDevDataArray)
            {
                ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stDevData = new ST_PARAM_AUTOREFRESH_SETTING_DEVDATA(tData);
                this.stAutoRefDevDataArray.Add(stDevData);

            }

        }

        /// <summary>
        /// A new block has the direction flag false and no device entries.
        /// </summary>
        public ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA()
        {
            this.bCpuToUnitTransDirection = false;

            this.stAutoRefDevDataArray = new List<ST_PARAM_AUTOREFRESH_SETTING_DEVDATA>();
        }

        /// <summary>
        /// ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATAの比較メソッドです。
        /// </summary>
        /// <param name="target">比較対象</param>
        /// <returns>true:合致    false:不一致</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Compare(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA target)
        {

            if (this.bCpuToUnitTransDirection != target.bCpuToUnitTransDirection)
            {
                return false;
            }

            // The count check comes first so that the indexed loop below never reads past the end
            // of the target's list.
            if (this.stAutoRefDevDataArray.Count != target.stAutoRefDevDataArray.Count)
            {
                return false;
            }

            // Entries are compared position by position, so the same entries in a different order
            // count as a mismatch.
            for (int index = 0; index < stAutoRefDevDataArray.Count; index++)
            {
                ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stDevDataTarget = this.stAutoRefDevDataArray[index];
                ST_PARAM_AUTOREFRESH_SETTING_DEVDATA stDevData = target.stAutoRefDevDataArray[index];
                if (stDevDataTarget.Compare(stDevData) == false)
                {
                    return false;
                }
            }

            return true;
        }


        /// <summary>
        /// Picks the handshake number from the direction flag: false gives 1 and true gives 0.
        /// These are the same values as AUTO_REF_SETTING_HANDSHAKE_UNIT_TO_CPU and
        /// AUTO_REF_SETTING_HANDSHAKE_CPU_TO_UNIT.
        /// </summary>
        public ushort GetHandShakeNo()
        {
            ushort wHandShakeNo;

            // CPU→Unitフラグ＝falseなら、Unit→CPUを読み取り元とする
            if (this.bCpuToUnitTransDirection != true)
            {
                wHandShakeNo = 1;
            }
            else
            {
                wHandShakeNo = 0;
            }

            return wHandShakeNo;
        }
    }

    /// <summary>
    /// 自動リフレッシュ設定クラス
    /// </summary>
    public class CGCParam_IntermediateParam_AutoRefreshSetting : CGCParam_IntermediateParam, IGCParam_IntermediateParam_AutoRefreshSetting
    {
        /// <summary>
        /// リフレッシュモード
        /// </summary>
        private ushort m_wRefreshMode;
        /// <summary>
        /// 自動更新設定一覧
        /// </summary>
        private List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA> m_stAutoRefBlockDataArray;

        /// <summary>
        /// コンストラクタ（CGCParam_IntermediateParam_AutoRefreshSetting）
        /// </summary>
        public CGCParam_IntermediateParam_AutoRefreshSetting()
            : base()
        {
            // 値の初期化
            this.m_wRefreshMode = 0;
            // Tags this object as intermediate type 50 through the base class. The refresh mode of
            // 0 set just above equals AUTO_REF_SETTING_REFMODE_DESIGNDEV.
            this.SetIntermediateType(50u);
            this.m_stAutoRefBlockDataArray = new List<ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA>();

        }

        #region IGCParam_IntermediateParam_AutoRefreshSetting メンバ

        /// <summary>
        /// リフレッシュモードの設定
        /// </summary>
        public virtual uint SetRefreshMode(ushort wRefreshMode)
        {
            // Stores the value as given, with no range check. Every method in this interface
            // region returns 0.
            m_wRefreshMode = wRefreshMode;

            return 0;
        }

        /// <summary>
        /// リフレッシュモードの取得
        /// </summary>
        public virtual uint GetRefreshMode(ref ushort wRefreshMode)
        {
            wRefreshMode = this.m_wRefreshMode;

            return 0;
        }

        /// <summary>
        /// ブロックデータ登録
        /// </summary>
        public virtual uint AddBlockData(ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stSimpleExtDev)
        {
            // Keeps the caller's block object itself, not a copy, so later changes the caller
            // makes to that block show up here. Duplicates are accepted.
            m_stAutoRefBlockDataArray.Add(stSimpleExtDev);

            return 0;
        }

        /// <summary>
        /// ブロックデータ件数取得
        /// </summary>
        public virtual uint GetBlockListSize(ref uint lpdwListSize)
        {
            lpdwListSize = (uint)m_stAutoRefBlockDataArray.Count;
            return 0;
        }

        /// <summary>
        /// ブロックデータ取得
        /// </summary>
        public virtual uint GetAtBlockData(ref ST_PARAM_AUTOREFRESH_SETTING_BLOCKDATA stAutoRefSetting, uint dwIndex)
        {
            // The index is zero-based. An index at or past the count throws
            // ArgumentOutOfRangeException from the list indexer instead of returning an error
            // code. The stored block object itself is handed back.
            stAutoRefSetting = m_stAutoRefBlockDataArray[(int)dwIndex];
            return 0;
        }
        #endregion
    }
}
