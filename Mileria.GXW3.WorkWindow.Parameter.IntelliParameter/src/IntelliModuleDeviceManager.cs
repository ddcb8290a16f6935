/*
 * Checks and converts PLC device names for intelligent-module auto-refresh settings. Parsing is
 * delegated to a CDeviceAnalyzerProxy, and range checks go to an ICheckerController that the
 * constructor obtains from ServiceProvider. PcSeriesId, stored at construction, selects which
 * static table of supported device symbols applies; each table maps a symbol to a bit size of 1 or
 * 16. DeviceCheckForAutoRef runs its checks in a fixed order (device syntax and normalization,
 * safety device, supported symbol, device kind, bit alignment, range) and reports the first
 * failure as an ErrorCodeAtDeviceCheckForAutoRef value. The increase and decrease helpers step a
 * device number and pass the result through that check to fill an ST_INTELLI_DEVICE_DETAIL_INFO.
 * The two detail-info methods build the same structure for plain devices and for buffer memory.
 */
using DeviceKind = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DeviceKind;
using System;
using System.Collections.Generic;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// The class of IntelliModuleDevice
    /// </summary>
    public class IntelliModuleDeviceManager
    {
        #region 定数宣言
        /// <summary>
        /// Common I/F RD device name
        /// </summary>
        public const string szRdDeviceName = "RD";
        #endregion

        #region Propeties
        /// <summary>
        /// Q/L シーケンサシリーズ
        /// </summary>
        public int PcSeriesId { get; set; }
        #endregion

        #region メン`バ涫
        /// <summary>
        /// Device Analyzer
        /// </summary>
        private CDeviceAnalyzerProxy m_DeviceAnalyzer;
        /// <summary>
        /// Check Device的Is有Target iModule也砩许协喂管理者
        /// </summary>
        ICheckerController m_CheckerController;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public IntelliModuleDeviceManager(int iPcSeriedId)
        {
            // Several members read this stored series ID: DeviceCheckForAutoRef, the U0/U1 prefix
            // choice for G devices and buffer memory, and IsDeviceRange. GetIntelliDeviceBitSize
            // and GetIntelliDeviceDetailInfo also take a series ID as an argument.
            PcSeriesId = iPcSeriedId;                   // Q/L Pc系列I
            m_DeviceAnalyzer = new CDeviceAnalyzerProxy();
            // The checker controller is resolved once here and kept for the object's lifetime.
            // IsDeviceRange calls its DeviceCheck on every range test.
            new ServiceProvider().ProvideService<ICheckerController>(out m_CheckerController); // 回昔a绦蟹Q工具

        }
        #endregion

        #region 成员列表
        /// <summary>
        /// Device参照Amount配置器用的Device确认的错`i
        /// </summary>
        public enum ErrorCodeAtDeviceCheckForAutoRef
        {
            /// <summary>
            /// Error未l生
            /// </summary>
            NoError,
            /// <summary>
            /// 未支持的Device名
            /// </summary>
            UnSupportDeviceName,
            /// <summary>
            /// Bit Device，Word Device以外的Device
            /// </summary>
            NotWordOrBitDevice,
            /// <summary>
            /// Bit device指定不正_
            /// </summary>
            IllegalBitDeviceFormat,
            /// <summary>
            /// Range外
            /// </summary>
            OutOfRange,
            /// <summary>
            /// 例外l生
            /// </summary>
            ExceptionOccured,
            // UQ対応 Add Start
            /// <summary>
            /// 安全Device
            /// </summary>
            SafetyDevice,
            // UQ対応 Add End
        }
        #endregion

        #region 参照型
        /// <summary>
        /// Intelli模块的Device配置器用的Support Device名Type
        /// </summary>
        public static Dictionary<string, ushort> SupportDeviceForRAutoRefDic = new Dictionary<string, ushort>
        {
            { CDeviceSymbol.DeviceSymbolX, 1 },
            { CDeviceSymbol.DeviceSymbolY, 1 },
            { CDeviceSymbol.DeviceSymbolM, 1 },
            { CDeviceSymbol.DeviceSymbolL, 1 },
            { CDeviceSymbol.DeviceSymbolB, 1 },
            { CDeviceSymbol.DeviceSymbolD, 16 },
            { CDeviceSymbol.DeviceSymbolW, 16 },
            { CDeviceSymbol.DeviceSymbolR, 16 },
            { CDeviceSymbol.DeviceSymbolZR, 16 },
            // ICS対応 Add Start
            { szRdDeviceName, 16 }
            // ICS対応 Add End
        };

        /// <summary>
        /// Intelli模块的Device配置器用的Support Device名Type
        /// </summary>
        public static Dictionary<string, ushort> SupportDeviceForFXVAutoRefDic = new Dictionary<string, ushort>
        {
            { CDeviceSymbol.DeviceSymbolX, 1 },
            { CDeviceSymbol.DeviceSymbolY, 1 },
            { CDeviceSymbol.DeviceSymbolM, 1 },
            { CDeviceSymbol.DeviceSymbolL, 1 },
            { CDeviceSymbol.DeviceSymbolB, 1 },
            { CDeviceSymbol.DeviceSymbolD, 16 },
            { CDeviceSymbol.DeviceSymbolW, 16 },
            { CDeviceSymbol.DeviceSymbolR, 16 },
        }; 

        /// <summary>
        /// Intelli模块的Device配置器用的Support Device名Type
        /// </summary>
        public static Dictionary<string, ushort> SupportDeviceForLHAutoRefDic = new Dictionary<string, ushort>
        {
            { CDeviceSymbol.DeviceSymbolX, 1 },
            { CDeviceSymbol.DeviceSymbolY, 1 },
            { CDeviceSymbol.DeviceSymbolM, 1 },
            { CDeviceSymbol.DeviceSymbolL, 1 },
            { CDeviceSymbol.DeviceSymbolB, 1 },
            { CDeviceSymbol.DeviceSymbolD, 16 },
            { CDeviceSymbol.DeviceSymbolW, 16 },
            { CDeviceSymbol.DeviceSymbolR, 16 },
            { CDeviceSymbol.DeviceSymbolZR, 16 },
            // ICS対応 Add Start
            { szRdDeviceName, 16 }
            // ICS対応 Add End
        };

        /// <summary>
        /// Intelli模块的Device配置器用的Support Device名Type
        /// </summary>
        public static Dictionary<string, ushort> SupportDeviceForAutoRefDic = new Dictionary<string, ushort>
        {
            { CDeviceSymbol.DeviceSymbolX, 1 },
            { CDeviceSymbol.DeviceSymbolY, 1 },
            { CDeviceSymbol.DeviceSymbolM, 1 },
            { CDeviceSymbol.DeviceSymbolL, 1 },
            { CDeviceSymbol.DeviceSymbolB, 1 },
            { CDeviceSymbol.DeviceSymbolT, 16 },
            { CDeviceSymbol.DeviceSymbolC, 16 },
            { CDeviceSymbol.DeviceSymbolST, 16 },
            { CDeviceSymbol.DeviceSymbolD, 16 },
            { CDeviceSymbol.DeviceSymbolW, 16 },
            { CDeviceSymbol.DeviceSymbolR, 16 },
            { CDeviceSymbol.DeviceSymbolZR, 16 },
            // ICS対応 Add Start
            { szRdDeviceName, 16 }
            // ICS対応 Add End
        };

        /// <summary>
        /// Intelli模块的Device配置器用的Support Device名Type
        /// </summary>
        public static Dictionary<string, ushort> SupportDeviceForRAutoRefDicRH = new Dictionary<string, ushort>
        {
            { CDeviceSymbol.DeviceSymbolY, 1 },
            { CDeviceSymbol.DeviceSymbolX, 1 },
            { CDeviceSymbol.DeviceSymbolSB, 1 },
            { CDeviceSymbol.DeviceSymbolW, 16 },
            { CDeviceSymbol.DeviceSymbolSW, 16 },
            { szRdDeviceName, 16 }
        };

        // Add Start
        /// <summary>
        /// Device名的配置 下面有值表Type
        /// </summary>
        public static Dictionary<string, string> HaveCurrentValueDeviceDic = new Dictionary<string, string>
        {
            { CDeviceSymbol.DeviceSymbolT, CDeviceSymbol.DeviceSymbolTN },
            { CDeviceSymbol.DeviceSymbolC, CDeviceSymbol.DeviceSymbolCN },
            { CDeviceSymbol.DeviceSymbolST, CDeviceSymbol.DeviceSymbolSTN }
        };
        // Add End

        #endregion

        #region @得/O定使用Device O定
        /// <summary>
        /// @得增加的Device 比y特定Value后的Device Hard Information追加
        /// </summary>
        public void GetIncreasedDeviceNo(
            string szCurrentDeviceName,
            uint increaseNo,
            ref ST_INTELLI_DEVICE_DETAIL_INFO nextInfo
        )
        {
            // The analyzer steps the device number up by increaseNo. The stepped name then goes
            // through DeviceCheckForAutoRef, which writes its normalized form into
            // nextInfo.szDeviceName; for T, C and ST that form carries the TN, CN or STN symbol
            // instead.
            string nextDeviceName = m_DeviceAnalyzer.IncreaseDeviceNo(szCurrentDeviceName, increaseNo);
            DeviceCheckForAutoRef(nextDeviceName, ref nextInfo.szDeviceName);

            // The device number is parsed from the stepped name as the analyzer returned it, not
            // from the normalized name stored just above.
            UInt64 deviceNo = m_DeviceAnalyzer.GetDeviceNo(nextDeviceName);
            nextInfo.ullDeviceNo = deviceNo;
        }

        /// <summary>
        /// @得p少的Device
        /// </summary>
        public void GetDecreasedDeviceNo(
            string szCurrentDeviceName,
            uint decreaseNo,
            ref ST_INTELLI_DEVICE_DETAIL_INFO nextInfo
        )
        {
            // Mirrors GetIncreasedDeviceNo: the number is stepped down by decreaseNo, and the
            // result is normalized into nextInfo.szDeviceName through the same check.
            string nextDeviceName = m_DeviceAnalyzer.DecreaseDeviceNo(szCurrentDeviceName, decreaseNo);
            DeviceCheckForAutoRef(nextDeviceName, ref nextInfo.szDeviceName);

            // As in the increase path, the number comes from the analyzer's stepped name rather
            // than the normalized one.
            UInt64 deviceNo = m_DeviceAnalyzer.GetDeviceNo(nextDeviceName);
            nextInfo.ullDeviceNo = deviceNo;
        }
        #endregion


        #region z查方法
        /// <summary>
        /// 设定^ICSf
        /// </summary>
        /// <returns>RD0</returns>
        public string GetRdDeviceBaseNo()
        {
            // Builds the fixed name "RD0" from szRdDeviceName. That symbol is a 16-bit entry in
            // every support table except the FXV one.
            return szRdDeviceName + "0";
        }
        

        /// <summary>
        /// @得Intelli模块的Device size
        /// </summary>
        /// <param name="szDeviceSymbol">Device名</param>
        /// <param name="iPcSeriesId">I了肿_</param>
        /// <returns>1Bit:1Word:16</returns>
        public ushort GetIntelliDeviceBitSize(
            string szDeviceSymbol,
            int iPcSeriesId
        )
        {
            // Zero is returned for any symbol missing from the selected table, so callers can read
            // 0 as unsupported. TryGetValue also sets bitSize to 0 on a miss.
            ushort bitSize = 0;

            // Series 1 uses the R table and 11 the FXV table. The branch for 12 tests the
            // instance's PcSeriesId instead of the iPcSeriesId argument. Every other value, 10
            // included, falls to the general table, which is the only one listing T, C and ST.
            if (1 == iPcSeriesId)
            {
                if (SupportDeviceForRAutoRefDic.TryGetValue(szDeviceSymbol, out bitSize))
                {
                    return bitSize;
                }
            }
            else if (11 == iPcSeriesId)
            {
                if (SupportDeviceForFXVAutoRefDic.TryGetValue(szDeviceSymbol, out bitSize))
                {
                    return bitSize;
                }               
            }
            else if (PcSeriesId == 12)
            {
                if (SupportDeviceForLHAutoRefDic.TryGetValue(szDeviceSymbol, out bitSize))
                {
                    return bitSize;
                }
            }
            else
            {
                if (SupportDeviceForAutoRefDic.TryGetValue(szDeviceSymbol, out bitSize))
                {
                    return bitSize;
                }               
            }

            return 0;
        }

        /// <summary>
        /// @得Intelli模块的Device的Detail
        /// </summary>
        /// <param name="szSrcDeviceName">z查Du象Device名</param>
        /// <param name="iPcSeriesId">C-Q/L</param>
        /// <returns>Detail</returns>
        public ST_INTELLI_DEVICE_DETAIL_INFO GetIntelliDeviceDetailInfo(
            string szSrcDeviceName,
            int iPcSeriesId
        )
        {
            // Fields are filled in as parsing proceeds, and nothing in this method catches an
            // exception thrown by the analyzer.
            ST_INTELLI_DEVICE_DETAIL_INFO assignDetailInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();

            string szDeviceSymbol = "";
            string szDeviceSymbolBase = "";
            // The analyzer splits the name into a symbol and a base symbol. This method records
            // the full symbol; the buffer-memory variant records the base instead.
            m_DeviceAnalyzer.GetDeviceSymbolString(szSrcDeviceName, out szDeviceSymbol, out szDeviceSymbolBase);
            assignDetailInfo.szDeviceSymbol = szDeviceSymbol;
            

            string szGDevName; 
            // A G device is rewritten into module-qualified form before parsing: series 11 gets
            // U1\G and all others U0\G. Replace acts on every "G" in the string, so "G100" becomes
            // "U0\G100".
            if ("G" == szDeviceSymbol)
            {
                if (PcSeriesId == 11)
                {
                    szGDevName = szSrcDeviceName.Replace("G", "U1\\G");                     // Intelli模块指定USBC0 eADevice O定
                }
                else
                {
                    szGDevName = szSrcDeviceName.Replace("G", "U0\\G");                     // Intelli模块指定USBC0 eADevice O定
                }              

                // G devices always get a 16-bit size, without consulting any support table.
                assignDetailInfo.dwBitSize = 16;                                        // BitSize只有Gh16            
             }
            else
            {
                szGDevName = szSrcDeviceName;
                // Other symbols get 1 or 16 from the table chosen for iPcSeriesId, or 0 when the
                // symbol is unsupported.
                assignDetailInfo.dwBitSize = GetIntelliDeviceBitSize(szDeviceSymbol, iPcSeriesId);
            }

            m_DeviceAnalyzer.IsDeviceString(szGDevName);
            // The number is parsed from the possibly rewritten name, so for G it comes from the
            // U0\ or U1\ form.
            assignDetailInfo.ullDeviceNo = m_DeviceAnalyzer.GetDeviceNo(szGDevName);

            // Bit指定のあるデバイス指定の@得
            if (m_DeviceAnalyzer.IsBitSpecified(szGDevName))
            {
                // A bit specifier stores its bit number and sets bBitSpecified. Without one, the
                // number is forced to 0 so the field never keeps a stale value.
                assignDetailInfo.wDeviceBitNo = m_DeviceAnalyzer.GetSpecifiedNo(szGDevName);
                assignDetailInfo.bBitSpecified = true;
            }
            else
            {
                assignDetailInfo.wDeviceBitNo = 0;    // 指定がない榈デバイスBit番が重要なので、0の取得
                assignDetailInfo.bBitSpecified = false;
            }
        	
        	return assignDetailInfo;
        }

        /// <summary>
        /// @得Intelli模块的Buffer Memory的Detail
        /// </summary>
        /// <param name="szSrcAssignValue">z查Du象Device名</param>
        /// <returns>Detail</returns>
        public ST_INTELLI_DEVICE_DETAIL_INFO GetIntelliBufferMemoryDetailInfo(
            string szSrcAssignValue
        )
        {
            ST_INTELLI_DEVICE_DETAIL_INFO assignDetailInfo = new ST_INTELLI_DEVICE_DETAIL_INFO();

            string szDeviceSymbol = "";
            string szDeviceSymbolBase = "";
            // Null or empty input returns the default-initialized structure without calling the
            // analyzer.
            if (string.IsNullOrEmpty(szSrcAssignValue))
            {
            	return assignDetailInfo;
            }

            string szBufferMemoryAssignValue;
            // The value always gets a module prefix: U1\ for series 11, U0\ otherwise. On most
            // series "G20" therefore becomes "U0\G20".
            if (PcSeriesId == 11)
            {
                szBufferMemoryAssignValue = "U1\\" + szSrcAssignValue;
            }
            else
            {
                szBufferMemoryAssignValue = "U0\\" + szSrcAssignValue;      // Intelli模块指定USBC0 eADevice O定
            }           

            m_DeviceAnalyzer.GetDeviceSymbolString(szBufferMemoryAssignValue, out szDeviceSymbol, out szDeviceSymbolBase);
            // Only the base symbol is kept here. dwBitSize is never set by this method and stays
            // at its default.
            assignDetailInfo.szDeviceSymbol = szDeviceSymbolBase;

            m_DeviceAnalyzer.IsDeviceString(szBufferMemoryAssignValue);
            // The number and any bit specifier are both parsed from the prefixed text, not the
            // caller's original value.
            assignDetailInfo.ullDeviceNo = m_DeviceAnalyzer.GetDeviceNo(szBufferMemoryAssignValue);

            // Bit指定のあるデバイス指定の@得
            if (m_DeviceAnalyzer.IsBitSpecified(szBufferMemoryAssignValue))
            {
                assignDetailInfo.wDeviceBitNo = m_DeviceAnalyzer.GetSpecifiedNo(szBufferMemoryAssignValue);
                assignDetailInfo.bBitSpecified = true;
            }
            else
            {
                assignDetailInfo.wDeviceBitNo = 0;    // 指定がない榈デバイスBit番が重要なので、0の取得
                assignDetailInfo.bBitSpecified = false;
            }

            return assignDetailInfo;
        }

        #endregion

        #region デバイスチェック
        /// <summary>
        /// Device参照Amount配置器用的Use Device的Format确认
        /// </summary>
        /// <param name="szCheckedDeviceName">z查Device名</param>
        /// <param name="szNormalizedDevName">正封Device名</param>
        /// <returns>错`</returns>
        public ErrorCodeAtDeviceCheckForAutoRef DeviceCheckForAutoRef(
            string szCheckedDeviceName,
            ref string szNormalizedDevName
        )
        {
            // szNormalizedDevName is overwritten as soon as Normalize returns. The caller
            // therefore receives the normalized name even on most error results; it keeps its
            // incoming value only when IsDeviceString or Normalize throws.
            ushort wMaxBit = 0;
            string szSymbol = null;
            string szSymbolBase = null;
            bool isBitPointErr = false;

            ErrorCodeAtDeviceCheckForAutoRef returnValue;
            try
            {
                // Whether you or Device
                m_DeviceAnalyzer.IsDeviceString(szCheckedDeviceName);
                // Normalization happens before any support check. The later kind, bit-alignment
                // and range checks still use the original szCheckedDeviceName, not this normalized
                // text.
                szNormalizedDevName = m_DeviceAnalyzer.Normalize(szCheckedDeviceName);

                // UQ対応 Add Start
                if (m_DeviceAnalyzer.IsSafetyDevice(szCheckedDeviceName) == true)
                {
                    // Safety devices are rejected before the symbol lookup, so they report
                    // SafetyDevice even when their symbol is also unsupported.
                    return ErrorCodeAtDeviceCheckForAutoRef.SafetyDevice;
                }
                // UQ対応 Add End

                // Check this，Device名
                m_DeviceAnalyzer.GetDeviceSymbolString(szNormalizedDevName, out szSymbol, out szSymbolBase);
                
                // Device名的Want信
                // ホストパラメータか取得したボードIDでリモ`トかローカルを判断する

                IHWInfoProvider hwProvider;
                int isRemote;
                // For series 10 the table depends on the hardware info provider: a GetSupportInfo
                // result of 2 selects the RH table (Y, X, SB, W, SW, RD), and any other result
                // selects the R table. The provider is resolved on each call, and only for this
                // series.
                if (PcSeriesId == 10) // RH
                {
                    new ServiceProvider().ProvideService<IHWInfoProvider>(out hwProvider);
                    isRemote = hwProvider.GetSupportInfo(1, 11600);
                    if (isRemote == 2)
                    {
                        if (!(SupportDeviceForRAutoRefDicRH.TryGetValue(szSymbolBase, out wMaxBit)))
                        {
                            return ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                        }
                    }
                    else
                    {
                        if (!(SupportDeviceForRAutoRefDic.TryGetValue(szSymbolBase, out wMaxBit)))
                        {
                            return ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                        }
                    }
                }
                else if (PcSeriesId == 11)
                {
                    // Series 11 checks the FXV table and 12 the LH table. Every other series
                    // checks the general table, so T, C and ST pass this step only there.
                    if (!(SupportDeviceForFXVAutoRefDic.TryGetValue(szSymbolBase, out wMaxBit)))
                    {
                        return ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                    }                          
                }
                else if (PcSeriesId == 12)
                {
                    if (!(SupportDeviceForLHAutoRefDic.TryGetValue(szSymbolBase, out wMaxBit)))
                    {
                        return ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                    }
                }
                else
                {
                    if (!(SupportDeviceForAutoRefDic.TryGetValue(szSymbolBase, out wMaxBit)))
                    {
                        return ErrorCodeAtDeviceCheckForAutoRef.UnSupportDeviceName;
                    }                    
                }

                // 当前值的Deviceの
                // T,C,STから始まる255中绩喝恕。上绩浩D化する
                string szNewSymbol = "";
                // For T, C and ST the normalized name is rewritten to the current-value symbol,
                // e.g. "T10" becomes "TN10" and "ST5" becomes "STN5". Replace swaps every
                // occurrence of the base symbol text.
                if (HaveCurrentValueDeviceDic.TryGetValue(szSymbolBase, out szNewSymbol))
                {
                    szNormalizedDevName = szNormalizedDevName.Replace(szSymbolBase, szNewSymbol);
                }

                // Word 或者 BitDevice确认
                if (!IsAnyDeviceForAutoRefFormat(szCheckedDeviceName))
                {
                    // Any device kind other than bit or word stops the check here.
                    return ErrorCodeAtDeviceCheckForAutoRef.NotWordOrBitDevice;

                }
                // Bit Device确认
                if (!IsBitDeviceForAutoRefFormat(szCheckedDeviceName, ref isBitPointErr))
                {
                    // Bit devices must have no bit specifier and must start on a multiple of 16.
                    // Both failures give the same IllegalBitDeviceFormat result here, though
                    // isBitPointErr tells them apart.
                    return ErrorCodeAtDeviceCheckForAutoRef.IllegalBitDeviceFormat;
                }
                //  Device 超c确认
                if (!IsDeviceRange(szCheckedDeviceName))
                {
                    // Range is judged last, by the checker controller, for the current PcSeriesId.
                    return ErrorCodeAtDeviceCheckForAutoRef.OutOfRange;
                }
            }
            catch (DeviceAnalyzerApplicationException)	// 意外
            {
                // Analyzer application exceptions become an ExceptionOccured result instead of
                // propagating to the caller.
                returnValue = ErrorCodeAtDeviceCheckForAutoRef.ExceptionOccured;
                return returnValue;

            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3Exception)					// 通常
            {
                // Any other Gxw3Exception is turned into IntelliModuleSystemException with
                // SystemError. Exceptions outside the Gxw3Exception hierarchy are not caught here.
                throw new IntelliModuleSystemException(ErrorCode.SystemError);
            }
            // Reached only when every check above has passed.
            returnValue = ErrorCodeAtDeviceCheckForAutoRef.NoError;
            return returnValue;
        }

        /// <summary>
        /// Device参照Amount配置器用的Device Format确认
        /// Set Device System
        /// </summary> 
        /// <param name="szCheckedDeviceName">to check Device name</param>
        /// <returns>排除false：⒒韦true</returns>
        public bool IsAnyDeviceForAutoRefFormat(string szCheckedDeviceName)
        {
            // An empty name is rejected without calling the analyzer. A null name is not tested
            // here and goes straight to GetDeviceKind.
            if ("" == szCheckedDeviceName)
            {
                return false;
            }

            Int16 wDevKind = m_DeviceAnalyzer.GetDeviceKind(szCheckedDeviceName);
            // Only DeviceKindBit and DeviceKindWord pass.
            if ((DeviceKind.DeviceKindBit != wDevKind) && (DeviceKind.DeviceKindWord != wDevKind))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Device参照Amount配置器用的Interval Device Format确认
        /// 不可能的Device 
        /// Not allowed device 
        /// </summary>
        /// <param name="szCheckedDeviceName">to check Device name</param>
        /// <returns>排除false：⒒韦true</returns>
        public bool IsBitDeviceForAutoRefFormat(string szCheckedDeviceName, ref bool bBitPointErr)
        {
            // For an empty name this returns before resetting bBitPointErr, so the flag keeps
            // whatever value the caller passed in.
            if ("" == szCheckedDeviceName)
            {
                return false;
            }
            bBitPointErr = false;

            Int16 wDevKind = m_DeviceAnalyzer.GetDeviceKind(szCheckedDeviceName);
            // Word devices and every other non-bit kind return true without further tests.
            if (DeviceKind.DeviceKindBit == wDevKind)
            {
                // Bit指定Device，out
                if (m_DeviceAnalyzer.IsBitSpecified(szCheckedDeviceName))
                {
                    return false;
                }
                // 16的位置out
                UInt64 ullDevNo = m_DeviceAnalyzer.GetDeviceNo(szCheckedDeviceName);
                // A bit device must start on a 16-point boundary, judged on the number GetDeviceNo
                // returns. A number of 32 passes (32 % 16 == 0); 20 leaves 4, so it fails and sets
                // bBitPointErr.
                if (0 != ullDevNo % 16)
                {
                    bBitPointErr = true;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Device参照Amount配置器用的Device的Value确认
        /// </summary>
        /// <param name="szCheckedDeviceName">to check Device name</param>
        /// <returns>排除false：⒒韦true</returns>
        public bool IsDeviceRange(string szCheckedDeviceName)
        {
            // An empty name counts as out of range without calling the checker.
            if ("" == szCheckedDeviceName)
            {
                return false;
            }
            //PC Remote追加
    
            try
            {
                CheckResults pCheckResult = null;
                // Device绕械ashu比结果：OK/NG
                m_CheckerController.DeviceCheck(PcSeriesId, szCheckedDeviceName, out pCheckResult);
                if (pCheckResult.GetSize() == 0)
                {
                    return true;
                }

                return (pCheckResult.GetErrorCode(0) == 0);

            }
            catch (OutOfMemoryException)
            {
                // OutOfMemoryException is rethrown unchanged. Every other exception type is
                // replaced by IntelliModuleSystemException with SystemError.
                throw;
            }
            catch
            {
                throw new IntelliModuleSystemException(ErrorCode.SystemError);
            }
        }
        #endregion

        #region private 方法
        /// <summary>
        /// @得某个Device的Type
        /// </summary>
        /// <param name="szCheckedDeviceName">z查Device名</param>
        /// <returns>Device的Type</returns>
        public Int16 GetDeviceKind(string szCheckedDeviceName)
        {
            if ("" == szCheckedDeviceName)
            {
                // Returns 255 for an empty name instead of calling the analyzer;
                // IsAnyDeviceForAutoRefFormat rejects any kind other than bit or word.
                return 255;
            }

            return m_DeviceAnalyzer.GetDeviceKind(szCheckedDeviceName);
        }


        #endregion
    }
}
