/*
 * Reads the recorder unit setup of the connected CPU through IPlatformCallback and stores it in
 * the MonitorData singleton. Connect checks the CPU and its recording support, finds a head I/O
 * number in the equipment information and checks the unit code at that slot. It then reads, from
 * that unit's buffer memory, the I/O numbers of the units to monitor and adds one UnitInfo per
 * number. ReadCameraDetailInfo then appends four NetworkCamera objects per unit, and
 * ReadCameraStatus fills or refreshes their status lists, so the calls must come in that order.
 * CheckSysMonData re-reads the system information and checks each stored I/O number against the
 * expected unit code.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Recording.CallbackIF;
using System.Globalization;

namespace Recording.BusinessLogicLayer.Controller.Online
{
    /// <summary>
    /// カメラ一覧表示プレビューコントローラビジネスロジックレイヤクラス
    /// </summary>
    internal class CameraMonitorCAB
    {
        /// <summary>
        /// RD81RC96のCPU UNITCODE
        /// </summary>
        public static readonly ushort UNITCODE_RD81RC96 = 0x6480;

        /// <summary>
        /// RD81RC96-CAのCPU UNITCODE
        /// </summary>
        public static readonly ushort UNITCODE_RD81RC96_CA = 0x6481;

        /// <summary>
        /// システム情報項目コード（先頭Ｉ／Ｏ番号）
        /// </summary>
        private const uint ITEM_CODE_IO_NUMBER = 563;

        /// <summary>
        /// システム情報項目コード（ユニットコード）
        /// </summary>
        private const uint ITEM_CODE_UNIT_CODE = 562;

        /// <summary>
        /// プラットフォームコールバックインスタンス
        /// </summary>
        private readonly IPlatformCallback m_platformCallback = null;

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="platformCallback">プラットフォームコールバックインスタンス</param>
        public CameraMonitorCAB(IPlatformCallback platformCallback)
        {
            this.m_platformCallback = platformCallback;
        }

        /// <summary>
        /// CPU接続処理
        /// </summary>
        /// <param name="error">エラーコード</param>
        /// <returns>成否</returns>
        /// <remarks>
        /// Ver.1.95.0 チケット#12162417 エラーメッセージ調整
        ///     C言語版より処理を移植
        ///       EcmcUnitGetPlc
        /// </remarks>
        public bool Connect(ref CameraMonitorController.ErrorCode error)
        {
            bool result = false;

            // Reset first so a successful run reports None; each failure path sets its own code
            // before returning false.
            error = CameraMonitorController.ErrorCode.None;

            #region CPU種別
            int cpuType = 0;
            string cpuTypeString;

            // ターゲットCPU系列情報を取得
            result = m_platformCallback.NeoWhoAreYou(out cpuType, out cpuTypeString);
            // Every failed platform call maps to ConnectionError, for which the controller asks
            // the platform to show its own last error message.
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }
            #endregion

            #region Model 名称
            // The fixed information must have more than 7 words and bit 0x0010 set in word 7; a
            // shorter reply counts as no recording support.
            ushort[] modelInfo;

            // Ｉユニットの固定情報を取得
            result = m_platformCallback.ReadWorkDevice(99, out modelInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            #region ターゲット PLC 検索
            // 録画機能サポート確認
            if ((modelInfo.Length <= 7) || ((modelInfo[7] & 0x0010) == 0x0000))
            {
                // 録画機能未サポート
                error = CameraMonitorController.ErrorCode.NotSupportRecordingFunction;
                return false;
            }
            #endregion

            #endregion

            #region 相手機器情報 PLC
            ushort[] otherEquipmentInfo;

            // 非シーケンサー系一般ユニットの固有情報を取得
            result = m_platformCallback.ReadWorkDevice(115, out otherEquipmentInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            // Collects the head I/O number found in the equipment information; the loop below adds
            // at most one entry.
            System.Collections.Generic.List<ushort> ioList = new System.Collections.Generic.List<ushort>();

            #region ターゲット PLC 検索
            // Word 1 holds the entry count and entries start at word 2, each led by its own length
            // word, so the next entry starts length + 1 words later; with a length of 3 at word 2,
            // the second entry starts at word 6.
            for (int i = 2, j = 0; (i < otherEquipmentInfo.Length && j < otherEquipmentInfo[1]); i += otherEquipmentInfo[i] + 1, j++)
            {
                // The word after the length is the entry type; only type 1 carries a head I/O
                // number, in the word after that, stored here multiplied by 16 (0x4 becomes 0x40).
                if (otherEquipmentInfo[1 + i] == 0x0001)
                {
                    // 先頭Ｉ／Ｏ番号取得
                    ioList.Add((ushort)(otherEquipmentInfo[2 + i] * 16)); // 1 -> 10 -> 100 -> 1000 ...
                    // Only the first type 1 entry is used; any later ones are ignored.
                    break;
                }
            }
            #endregion

            // 録画機ユニット存在チェック
            if (ioList.Count == 0)
            {
                error = CameraMonitorController.ErrorCode.CPUHasNoRecorderUnit;
                return false;
            }
            #endregion

            #region シーケンサー系一般ユニットの固有情報
            ushort[] systemInfo;
            // GetSystemInformationData is called twice per item: the first call reports the
            // element count in dim, and the array used afterwards is the one the second call
            // returns.
            int dim = -1;

            // システム管理情報取得
            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_IO_NUMBER, out dim, out systemInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            systemInfo = new ushort[dim];

            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_IO_NUMBER, out dim, out systemInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            ushort[] ioInfo;
            dim = -1;

            // システム管理情報取得
            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_UNIT_CODE, out dim, out ioInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            ioInfo = new ushort[dim];

            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_UNIT_CODE, out dim, out ioInfo);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            // systemInfo and ioInfo are read at the same index, so entry i of each describes the
            // same slot; if no slot's I/O number times 16 equals the head I/O, the unit code check
            // is skipped.
            for (int i = 0; i < systemInfo.Length; i++)
            {
                if (ioList[0] == (systemInfo[i] * 16))
                {
                    // Either recorder unit code passes here, while CheckSysMonData later accepts
                    // only UNITCODE_RD81RC96_CA.
                    if ((ioInfo[i] != UNITCODE_RD81RC96) && (ioInfo[i] != UNITCODE_RD81RC96_CA))
                    {
                        // CPUユニットに録画機ユニットが装着されていない
                        error = CameraMonitorController.ErrorCode.CPUHasNoRecorderUnit;
                        return false;
                    }
                    break;
                }
            }
            #endregion

            // GetUnitInfo returns the distinct I/O numbers listed in the recorder unit's buffer
            // memory, in ascending order.
            System.Collections.Generic.List<ushort> io_List;

            // Ｉ／Ｏ番号取得
            result = GetUnitInfo(ioList[0], out io_List);
            if (!result)
            {
                error = CameraMonitorController.ErrorCode.ConnectionError;
                return false;
            }

            // Entries are appended to the singleton list and are not cleared here; the controller
            // clears both lists when a step fails.
            for (int i = 0; i < io_List.Count(); i++)
            {
                Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Add(new Model.Online.Monitor.UnitInfo(io_List[i]));
            }

            // Counts the whole singleton list, so entries left from an earlier call would also
            // count.
            if (Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Count() == 0)
            {
                error = CameraMonitorController.ErrorCode.UnitNotExist;
                return false;
            }

            return true;
        }

        /// <summary>
        ///  情報取得処理
        /// </summary>
        public bool ReadCameraStatus()
        {
            // Needs at least four cameras in each unit's CameraList, which ReadCameraDetailInfo
            // adds; it returns false at the first failed read, leaving earlier units updated.
            for (int i = 0; i < Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Count(); i++)
            {
                // One read of 16 words from address 47000 covers all four cameras of the unit.
                string dev = GetDeviceString(Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].IoNo, Model.Online.Monitor.NetworkCamStatus.ADDRESS[0]);
                ulong[] numVal = null;
                if (!m_platformCallback.ReadBufferMemory(dev, Model.Online.Monitor.NetworkCamStatus.ALLSIZE, out numVal))
                {
                    return false;
                }

                for (int j = 0; j < Model.Online.Monitor.NetworkCamStatus.CAMERA_COUNT; j++)
                {
                    // The first call adds four status objects per camera; later calls overwrite
                    // their Status values in place.
                    if (0 < Enumerable.Count(Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].CameraList[j].CamStatusList))
                    {
                        for (int k = 0; k < Model.Online.Monitor.NetworkCamStatus.RECORDING_SETTING_COUNT; k++)
                        {
                            // Camera j, setting k comes from word OFFSET[j] + k; camera 2, setting
                            // 1 reads word 8 + 1 = 9, which is address 47009.
                            Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].CameraList[j].CamStatusList[k].Status = numVal[Model.Online.Monitor.NetworkCamStatus.OFFSET[j] + k];
                        }
                    }
                    else
                    {
                        for (int k = 0; k < Model.Online.Monitor.NetworkCamStatus.RECORDING_SETTING_COUNT; k++)
                        {
                            Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].CameraList[j].CamStatusList.Add(new Model.Online.Monitor.NetworkCamStatus(numVal[Model.Online.Monitor.NetworkCamStatus.OFFSET[j] + k]));
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads 2000 words from address 34000 for each unit and splits them into four 500-word
        /// camera blocks.
        /// </summary>
        public bool ReadCameraDetailInfo()
        {
            for (int i = 0; i < Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Count(); i++)
            {
                // ネットワークカメラ情報取得
                string dev = GetDeviceString(Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].IoNo, Model.Online.Monitor.NetworkCamInfo.ADDRESS[0]);
                ulong[] numVal = null;
                if (!m_platformCallback.ReadBufferMemory(dev, Model.Online.Monitor.NetworkCamInfo.ALLSIZE, out numVal))
                {
                    return false;
                }

                for (int j = 0; j < Model.Online.Monitor.NetworkCamInfo.OFFSET.Length; j++)
                {
                    ulong[] retVal = new ulong[Model.Online.Monitor.NetworkCamInfo.SIZE];
                    // OFFSET is 0, 500, 1000 and 1500, so camera 1 is built from words 500 to 999
                    // of the read.
                    Array.Copy(numVal, (int)Model.Online.Monitor.NetworkCamInfo.OFFSET[j], retVal, 0, (int)Model.Online.Monitor.NetworkCamInfo.SIZE);

                    // Appended, so each call adds four more cameras per unit; ReadCameraStatus
                    // only touches indexes 0 to 3.
                    Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].CameraList.Add(new Model.Online.Monitor.NetworkCamera(retVal));
                }
            }

            return true;
        }

        /// <summary>
        /// Shows the message for the platform's last failure; the controller uses it for
        /// ConnectionError.
        /// </summary>
        public void ShowLastErrorMessage()
        {
            m_platformCallback.ShowLastErrorMessage();
        }

        /// <summary>
        /// 接続ターゲットPLC検査
        /// </summary>
        /// <param name="unitUnmatch">ユニットアンマッチ</param>
        /// <returns>成否</returns>
        /// <remarks>
        /// Ver.1.95.0 チケット#12162417 エラーメッセージ調整
        ///     C言語版より処理を移植
        ///       EcmcChkUnit
        /// </remarks>
        public bool CheckSysMonData(out bool unitUnmatch)
        {
            bool result = false;
            // unitUnmatch stays false when a platform call fails, so the caller can tell a
            // connection error from a mismatch.
            unitUnmatch = false;

            // The 500-element arrays are replaced by the arrays the calls return.
            ushort[] systemInfo = new ushort[500];
            int dim = -1;

            // システム管理情報取得
            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_IO_NUMBER, out dim, out systemInfo);
            if (!result)
            {
                return false;
            }

            systemInfo = new ushort[dim];

            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_IO_NUMBER, out dim, out systemInfo);
            if (!result)
            {
                return false;
            }

            ushort[] ioInfo = new ushort[500];
            dim = -1;

            // システムＩＯ情報取得
            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_UNIT_CODE, out dim, out ioInfo);
            if (!result)
            {
                return false;
            }

            ioInfo = new ushort[dim];

            result = m_platformCallback.GetSystemInformationData(ITEM_CODE_UNIT_CODE, out dim, out ioInfo);
            if (!result)
            {
                return false;
            }

            // With no units in the list the method returns true without checking anything.
            for (int i = 0; i < Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList.Count; i++)
            {
                // ユニットに接続されているＣＰＵと、相播したユニットを使用しているＣＰＵを検査
                unitUnmatch = true;

                int j = 0;
                for (; j < systemInfo.Length; j++)
                {
                    if (Model.Online.Monitor.MonitorData.GetInstance().UnitInfoList[i].IoNo == (systemInfo[j] * 16))
                    {
                        // Only UNITCODE_RD81RC96_CA clears the mismatch; a slot with
                        // UNITCODE_RD81RC96 leaves it set.
                        if (UNITCODE_RD81RC96_CA == ioInfo[j])
                        {
                            unitUnmatch = false;
                        }
                        break;
                    }
                }

                // Stops at the first mismatched unit and returns false with unitUnmatch still
                // true.
                if (unitUnmatch)
                {
                    // ユニットに接続されているＣＰＵと、相播したユニットを使用しているＣＰＵ
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列取得処理
        /// </summary>
        private string GetDeviceString(uint ioNum, uint address)
        {
            // The I/O number divided by 16 is written in uppercase hex; 0x40 gives "4" and 0x120
            // gives "12".
            string asciiByte = (ioNum / 16).ToString("X", CultureInfo.InvariantCulture);

            // The address stays decimal, so I/O 0x120 and address 47000 give U12\G47000.
            return string.Format(CultureInfo.InvariantCulture, "U{0}\\G{1}", asciiByte, address);
        }

        /// <summary>
        /// ユニットＩＯ情報取得
        /// </summary>
        private bool GetUnitInfo(ushort masterIo, out System.Collections.Generic.List<ushort> ioList)
        {
            // ユニットＩＯ情報取得
            ioList = new System.Collections.Generic.List<ushort>();

            // Reads 400 words from address 11000 of the unit given by masterIo.
            string dev = GetDeviceString(masterIo, Model.Online.Monitor.UnitInfo.ADDRESS[0]);
            ulong[] memoryValue = null;
            if (!m_platformCallback.ReadBufferMemory(dev, Model.Online.Monitor.UnitInfo.ALLSIZE, out memoryValue))
            {
                return false;
            }
            // Walks four 100-word blocks at offsets 0, 100, 200 and 300; the first word of each
            // block is the count of I/O numbers that follow it.
            for (int i = 0; i < Model.Online.Monitor.NetworkCamStatus.CAMERA_COUNT; i++)
            {
                var num = memoryValue[Model.Online.Monitor.UnitInfo.OFFSET[i]];
                // Each block appends exactly one state to the singleton list, so every call adds
                // four entries.
                if (num == 0)
                {
                    Model.Online.Monitor.MonitorData.GetInstance().RecordingFileStateList.Add(Model.Online.Monitor.MonitorData.RecordingFileState.NoSetting);
                }
                else
                {
                    Model.Online.Monitor.MonitorData.GetInstance().RecordingFileStateList.Add(Model.Online.Monitor.MonitorData.RecordingFileState.Setting);
                }

                // A block holding 2, 0x40, 0x50 adds 0x40 and 0x50; a following block holding 1,
                // 0x40 adds nothing new.
                for (int j = 0; j < (int)num; j++)
                {
                    var dat = (ushort)memoryValue[(Model.Online.Monitor.UnitInfo.OFFSET[i] + 1) + j];

                    // Duplicates across blocks are dropped, so each unit gets one UnitInfo.
                    if (!ioList.Contains(dat))
                    {
                        ioList.Add(dat);
                    }
                }
            }

            // ＩＯ番号でソート。
            ioList.Sort();
            return true;
        }
    }
}
