/*
 * Connects the unit diagnostics dialog to the online controllers and to project data.
 * DoOtherFunction turns a function code into a system monitor diagnostics dialog or the LED dot
 * dialog, and several of those codes first check the current connection against OtherCPU.
 * Monitored device words are decoded into display entries through mapping tables and bit or word
 * masks. GetDeviceReadInfo and GetDeviceData collect device names by width and run one monitor
 * open, start, read and close cycle. Other members attach and detach update callbacks on project
 * elements, classify the project and unit, and clear current errors, while SetSlotNo and
 * SetStartIoNo supply the slot and start I/O number that several of these paths read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Converter.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    public partial class UnitdiagnosticsModel
    {
        #region Public Events
        /// <summary>
        /// ”Other Function”ダイアログ表示
        /// </summary>
        /// <param name="stOtherFunction">ダイアログ情報</param>
        /// <return>true：成功、false：失敗</return>               
        public bool DoOtherFunction(UnitdiagnosticsProfileDataAnalysis.ST_OTHER_FUNCTION stOtherFunction)
        {
            // blRet starts true and is overwritten only by a branch that opens something. A call
            // type other than 1, a null controller, an unmatched function code, or a branch that
            // only shows the OtherCPU message all return true.
            bool blRet = true;
            int iCpuNo = 0;
            uint uiBanNo = 0;
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController objCSMController;
            ServiceProvider objProvider = new ServiceProvider();
            // The controller is fetched from the service bus on every call. When the out value is
            // null, the whole dispatch below is skipped and the method reports success.
            objProvider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController>(out objCSMController);

            if (stOtherFunction.iCallTyp == 1)
            {
                if (objCSMController != null)
                {
                    // PC OFF LINEデータ Proxyを取得
                    Mileria.GXW3.Platform.Managed.IDNavi_PcOfflineDataLiteProxy cObjDNavi_PcOfflineDataPro = this.GetUnitDiagnosticsDNavi().GetDNavi_PcOfflineDataProxy();
                    // 接続先のIO Noを取得
                    Mileria.GXW3.Platform.Managed.ST_CNCTDATA stConnectData = new Mileria.GXW3.Platform.Managed.ST_CNCTDATA();
                    // The connection data is read once, up front, because most branches compare
                    // its source and destination I/O numbers with OtherCPU before they open
                    // anything.
                    cObjDNavi_PcOfflineDataPro.GetConnectionData(ref stConnectData);
                    // Codes are tested in this order. Codes 1, 2, 3, 4 and 6 and the simple CPU
                    // code first check whether either end of the connection is OtherCPU. Codes 7,
                    // 8 and 9 and the SD memory card code open their dialogs without that check.
                    if (stOtherFunction.iCallFunction == 1)
                    {
                        //Fieldネット診断
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            // If either end of the connection is OtherCPU, an information message
                            // is shown instead of the diagnostics. blRet stays true, so the caller
                            // still sees success.
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else if (IsRemoteHeadName(m_szUnitName))
                        {
                            // For a remote head unit the port passed to field diagnostics is the
                            // low hex digit of the start I/O number plus one, so it counts from 1.
                            // For example, m_iStartIoNo 0x23 gives 3 + 1 = 4. Other units use the
                            // overload that takes no port.
                            int portno = this.m_iStartIoNo & 0x0f;
                            portno += 1;
                            blRet = objCSMController.OpenFieldDiag(portno);
                        }
                        else
                        {
                            blRet = objCSMController.OpenFieldDiag();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 2)
                    {
                        //Controlネット診断
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            blRet = objCSMController.OpenControlDiag();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 4)
                    {
                        //Ethernetネット診断
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            blRet = objCSMController.OpenEtherDiag();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 6)
                    {
                        //CC-LinkIEネット診断
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            blRet = objCSMController.OpenCCLinkDiag();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 8)
                    {
                        //Net診断
                        blRet = objCSMController.OpenNetDiag();
                    }
                    else if (stOtherFunction.iCallFunction == 3)
                    {
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            blRet = objCSMController.OpenControlMetalDiag();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 7)
                    {
                        // LEDドット表示
                        blRet = this.GetCpuNo(ref this.m_iSlotNo, ref iCpuNo, ref uiBanNo, this.GetUnitDiagnosticsDNavi());
                        // If the CPU number cannot be resolved, the method returns false before
                        // any dialog appears. GetCpuNo takes m_iSlotNo by ref, so it may also
                        // change the slot number that the LED dialog is initialised with.
                        if (false == blRet)
                        {
                            return false;
                        }

                        // The using block disposes the LED dialog once ShowDialog returns. A form
                        // shown modally is only hidden when it closes, not disposed.
                        using (LEDDotDialog led = new LEDDotDialog())
                        {
                            led.Initialize(this, this.m_szCpuType, this.m_iSlotNo, iCpuNo);

                            // Btn_Click(true) is called on the main view before the modal dialog
                            // opens. Btn_Click(false) is called afterwards only when the closed
                            // dialog reports m_bMonitorStatus.
                            this.m_main.Btn_Click(true);
                            led.StartPosition = FormStartPosition.CenterScreen;
                            led.ShowDialog(this.m_main.Owner);
                            if (led.m_bMonitorStatus)
                            {
                                this.m_main.Btn_Click(false);
                            }
                        }
                    }
                    else if (stOtherFunction.iCallFunction == 9)
                    {
                        //CC-LinkIE Field Basic診断
                        blRet = objCSMController.OpenCCIEFBasicDiag();
                    }
                    else if (stOtherFunction.iCallFunction == UnitdiagnosticsModel.m_iSimleCpuDialog)
                    {
                        //Simple CPU
                        if (UnitdiagnosticsModel.OtherCPU == stConnectData.lIONumber
                            || UnitdiagnosticsModel.OtherCPU == stConnectData.lDestinationIONumber)
                        {
                            MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_INFO_10016)
                                            , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            blRet = objCSMController.OpenSimpleCPUDialog();
                        }
                    }
                    else if (stOtherFunction.iCallFunction == UnitdiagnosticsModel.m_iSDMemContoller)
                    {
                        // The SD memory card form receives the start I/O number shifted left by
                        // one hex digit, together with the main view's window handle. For example,
                        // 0x2 becomes 0x20.
                        int portno = this.m_iStartIoNo * 0x10;
                        blRet = objCSMController.ShowSDMemoryCardOperationForm(portno, this.m_main.Handle);
                    }
                }
            }

            return blRet;
        }
        #endregion

        #region Internal Methods

        /// <summary>演算完了イベントをコネクトする／切り離す　　　Moni                </summary>
        internal ulong SetconnectionCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            // Attaches callBack to updates of the project's Connection element and returns the
            // slot id given by Connect. To detach, pass that id to DisConnectCallback together
            // with the same element id.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection connection = this.GetConnection();
            return this.SetElementConnect(callBack, ((Mileria.GXW3.Entity.Managed.Framework.IElement)connection).Id);
        }

        /// <summary>接続情報を取得する                                               </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection GetConnection()
        {
            // The entity tree is searched from the "Project" root, and the first descendant of
            // type Connection is taken. The as-cast yields null if that element is not an
            // IConnection.
            Mileria.GXW3.Entity.Managed.Framework.IElement element = (Mileria.GXW3.Entity.Managed.Framework.IElement)(new Mileria.GXW3.Entity.Managed.EntityProvider()).FindRoot("Project");

            return element.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Connection) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConnection;
        }

        /// <summary>演算完了イベントをコネクトする／切り離す　　　Conve                </summary>
        internal ulong SetConvertCallback(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConvertData convertData = this.GetConvertData();
            // Same pattern as the connection callback, but for the convert data element. The
            // returned slot id is what DisConnectConvertCallback expects.
            return this.SetElementConnect(callBack, ((Mileria.GXW3.Entity.Managed.Framework.IElement)convertData).Id);
        }

        /// <summary>変換データを取得する                                               </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConvertData GetConvertData()
        {
            Mileria.GXW3.Entity.Managed.Framework.IElement element = (Mileria.GXW3.Entity.Managed.Framework.IElement)(new Mileria.GXW3.Entity.Managed.EntityProvider()).FindRoot("Project");

            return element.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ConvertData) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConvertData;
        }

        internal ulong SetElementConnect(Mileria.GXW3.Entity.Managed.Framework.CallBack callBack, ulong elementId)
        {
            // A NullReferenceException raised inside the try reaches callers as
            // Gxw3SystemException, without the original attached. Other exception types pass
            // through unchanged.
            try
            {
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement element = provider.FindElement(elementId);
                    // The slot wraps callBack for the Updated event with the NoBubbling option.
                    // Connect attaches it to the element found by id, and its return value is
                    // passed back as the slot id.
                    Mileria.GXW3.Entity.Managed.Framework.ISlot slot       = m_signalHandler.CreateSlot(callBack, Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                    return element.Connect(slot);
                }
            }
            catch (NullReferenceException)
            {
                // Suppresses FxCop primary problem : CA2000(Call system.idisposable.dispose on object 'slot' before all references to it are out of scope. 
                // Because the system could raise an exception when is trying to dispose this type of object on operation time
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }
        }

        /// <summary>
        /// Counterpart of SetConvertCallback. It looks up the convert data element again and
        /// detaches the slot id that SetConvertCallback returned.
        /// </summary>
        public bool DisConnectConvertCallback(ulong ulSlotId)
        {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IConvertData convertData = this.GetConvertData();
            return this.DisConnectCallback(ulSlotId, ((Mileria.GXW3.Entity.Managed.Framework.IElement)convertData).Id);
        }

        /// <summary>演算完了イベントのコネクションを切り離す                                               </summary>
        public bool DisConnectCallback(ulong ulSlotId, ulong elementId)
        {
            // Returns whatever Disconnect reports for the slot id. A NullReferenceException during
            // the lookup or the detach is turned into Gxw3SystemException, as in
            // SetElementConnect.
            try
            {
                using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    return provider.FindElement(elementId).Disconnect(ulSlotId);
                }
            }
            catch (NullReferenceException)
            {
                // Suppresses FxCop primary problem : CA2000(Call system.idisposable.dispose on object 'slot' before all references to it are out of scope.
                // Because the system could raise an exception when is trying to dispose this type of object on operation time
                throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
            }
        }

        /// <summary>データの分析を行む                                                  </summary>
        public bool StructDataDispSize(int iAnalysisInfoIndex, int EachDataListIndex, int iLevel, ref int iByteSize, ref int iStructCount, ref UnitdiagnosticsProfileDataAnalysis cProfileData)
        {
            // When the display string list is null, nothing is computed and iByteSize and
            // iStructCount keep the caller's values. True is returned on every path.
            int iSize = 0;
            if (null != this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList)
            {
                int iMaxCnt = this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList.Count;
                // iStructCount is taken from the level of the last list entry, so a non-null list
                // must hold at least one entry.
                iStructCount = this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList[iMaxCnt - 1].iLevel;
                int iPosCnt = 0;

                // Finds the first entry at the requested level. If no entry matches, iPosCnt stays
                // 0 and the first entry's data type is used.
                for (int iCnt = 0; iCnt < this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList.Count; iCnt++)
                {
                    if (this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList[iCnt].iLevel == iLevel)
                    {
                        iPosCnt = iCnt;
                        break;
                    }
                }

                string szDataType = this.m_stAnalysisInfo[iAnalysisInfoIndex].stEachDataList[EachDataListIndex].stDispStringList[iPosCnt].szDataType;
                int iBitNum = 0;
                bool isDispDataSize = false;
                cProfileData.ChangeDataTypeToDispNumInfo(szDataType, ref iBitNum, ref isDispDataSize, ref iSize);
                // iByteSize is half of the size reported by ChangeDataTypeToDispNumInfo, using
                // integer division: a size of 4 gives 2, and a size of 3 gives 1.
                iByteSize = iSize / 2;
            }

            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// 共通情報と取得したデバイス値内容との入れ替えを行う
        /// </summary>
        /// <param name="usData">取得したデバイス内容</param>
        /// <param name="uiBaseAdr">あるデバイスのオフセット位置</param>
        /// <param name="szAnalysisLabel">選択した共通情報のエリア</param>
        /// <param name="stUnitInfoList">解析したデバイスの設定情報</param>
        private void AnalysisData(ushort[] usData, uint uiBaseAdr, string szAnalysisLabel, ref List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList)
        {
            int iIndex = 0;

            // Adds one output entry, in list order, for each common-info entry whose szTargetLED
            // equals szAnalysisLabel. Entries with any other label add nothing.
            foreach (UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stInfo in this.m_stCommonInfoList)
            {
                if (stInfo.szTargetLED != szAnalysisLabel)
                {
                    continue;
                }
                else
                {
                    UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stCurrInfo = new UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO();
                    // Entries with iUseSize 0 are copied unchanged, since there is no word to
                    // decode for them. Sizes 1 and 2 are decoded from usData below. A larger size
                    // only gets the port number and then falls into the hidden-entry branch
                    // further down.
                    if (stInfo.iUseSize == 0)
                    {
                        stCurrInfo = stInfo;
                    }

                    if (0 < stInfo.iUseSize)
                    {
                        stCurrInfo.iPortNumber = stInfo.iPortNumber;
                        
                        if (1 == stInfo.iUseSize)//1Word
                        {
                            // iOffset counts from 1 relative to uiBaseAdr, so offset 1 reads
                            // usData[uiBaseAdr]. The resulting index must lie inside usData, or
                            // the read throws.
                            ushort usDevValue = usData[uiBaseAdr + stInfo.iOffset - 1];

                            //Bitマスク処理
                            if ("BOOL" == stInfo.szDataType)
                            {
                                // BOOL entries reduce the word to 0 or 1, using the bit named
                                // after the dot in szDevice. Other types are masked only when a
                                // mask pattern is set.
                                usDevValue = ChangeBitMaskValue(stInfo.szDevice, usDevValue);
                            }
                            else if (stInfo.usMaskPattern != 0)
                            {
                                usDevValue = ChangeWordMaskValue(stInfo.iBitRangeStart, stInfo.usMaskPattern, usDevValue);
                            }

                            //割付処理を行う
                            for (iIndex = 0; iIndex < stInfo.stDispStringList.Count; iIndex++)
                            {
                                // The first mapping entry whose device value equals the decoded
                                // word supplies the display text and colour, and later duplicates
                                // are ignored. If the list has entries but none matches, szName
                                // keeps its initial value, and the entry is handled by the hidden
                                // branch below.
                                if (stInfo.stDispStringList[iIndex].iDeviceValue == usDevValue)
                                {
                                    stCurrInfo.szDevice = stInfo.stDispStringList[iIndex].szDispString;
                                    stCurrInfo.szName = stInfo.szName;
                                    stCurrInfo.iLevel = stInfo.iLevel;
                                    stCurrInfo.iFontR = stInfo.stDispStringList[iIndex].iFontR;
                                    stCurrInfo.iFontG = stInfo.stDispStringList[iIndex].iFontG;
                                    stCurrInfo.iFontB = stInfo.stDispStringList[iIndex].iFontB;
                                    break;
                                }
                            }

                            // Without a mapping table the raw value is formatted instead, and the
                            // colour comes from the common-info entry itself.
                            if (stInfo.stDispStringList.Count == 0)//マッピングデータなし
                            {
                                bool isHexMask;
                                // The mask pattern is reduced to a flag: any non-zero mask makes
                                // isHexMask true, and IsHexNumber takes that flag into account.
                                int iMaskPattern = stInfo.usMaskPattern;

                                if (0 == iMaskPattern)
                                {
                                    iMaskPattern = 0;
                                }
                                else
                                {
                                    iMaskPattern = 1;
                                }
                                isHexMask = (iMaskPattern != 0) ? true : false;

                                // Formats are tried in this order. A type that supports a minimum
                                // increment is scaled by minIncValue. Otherwise the value is shown
                                // as four upper-case hex digits (0x00AB gives "00AB") or else in
                                // decimal.
                                if (IsSupportMinInc(stInfo.szDataType))
                                {
                                    stCurrInfo.szDevice = MultiplyByMinInc(stInfo.minIncValue, usDevValue, stInfo.szDataType, 0);
                                }
                                else if (IsHexNumber(stInfo, isHexMask))
                                {
                                    stCurrInfo.szDevice = usDevValue.ToString("X4");
                                }
                                else
                                {
                                    stCurrInfo.szDevice = usDevValue.ToString();
                                }

                                stCurrInfo.szName = stInfo.szName;
                                stCurrInfo.iLevel = stInfo.iLevel;
                                stCurrInfo.iFontR = stInfo.iFontR;
                                stCurrInfo.iFontG = stInfo.iFontG;
                                stCurrInfo.iFontB = stInfo.iFontB;
                            }
                        }
                        else if (2 == stInfo.iUseSize)//2Word
                        {
                            // Two consecutive words form a 32-bit value, with the lower index as
                            // the low word. For example, low 0x1234 and high 0x0001 give
                            // 0x00011234 = 70196. No bit or word mask is applied in this path.
                            uint uiValue = (uint)usData[uiBaseAdr + stInfo.iOffset - 1];
                            uiValue += (uint)(usData[uiBaseAdr + stInfo.iOffset] << 16);

                            //割付処理を行う
                            for (iIndex = 0; iIndex < stInfo.stDispStringList.Count; iIndex++)
                            {
                                // The comparison casts the value to int, so values from 0x80000000
                                // upward can only match negative iDeviceValue entries.
                                if (stInfo.stDispStringList[iIndex].iDeviceValue == (int)uiValue)
                                {
                                    stCurrInfo.szDevice = stInfo.stDispStringList[iIndex].szDispString;
                                    stCurrInfo.szName = stInfo.szName;
                                    stCurrInfo.iLevel = stInfo.iLevel;
                                    stCurrInfo.iFontR = stInfo.stDispStringList[iIndex].iFontR;
                                    stCurrInfo.iFontG = stInfo.stDispStringList[iIndex].iFontG;
                                    stCurrInfo.iFontB = stInfo.stDispStringList[iIndex].iFontB;
                                    break;
                                }
                            }

                            if (stInfo.stDispStringList.Count == 0)
                            {
                                if (IsSupportMinInc(stInfo.szDataType))
                                {
                                    stCurrInfo.szDevice=MultiplyByMinInc(stInfo.minIncValue, uiValue, stInfo.szDataType, 0);
                                }
                                else if (IsHexNumber(stInfo, false))
                                {
                                    // Without a mapping, the 32-bit value is shown as eight hex
                                    // digits. IsHexNumber is called with the mask flag false,
                                    // whatever usMaskPattern holds.
                                    stCurrInfo.szDevice = uiValue.ToString("X8");
                                }
                                else
                                {
                                    stCurrInfo.szDevice = uiValue.ToString();
                                }

                                stCurrInfo.szName = stInfo.szName;
                                stCurrInfo.iLevel = stInfo.iLevel;
                                stCurrInfo.iFontR = stInfo.iFontR;
                                stCurrInfo.iFontG = stInfo.iFontG;
                                stCurrInfo.iFontB = stInfo.iFontB;
                            }
                        }
                    }

                    //解析用の情報がNothingの場合は権限ない。ダイアログ上では隠蔽する（受入1568、1557対応）
                    if (stCurrInfo.szName == null)
                    {
                        // Besides entries without permission, this branch also catches unmatched
                        // mapped values, use sizes above 2, and size-0 entries that carry no name.
                        // Their font becomes white, and the device text is left as it was.
                        stCurrInfo.iPortNumber = stInfo.iPortNumber;
                        stCurrInfo.szName = stInfo.szName;
                        stCurrInfo.iLevel = stInfo.iLevel;
                        stCurrInfo.iFontR = 255;
                        stCurrInfo.iFontG = 255;
                        stCurrInfo.iFontB = 255;
                    }
                    stUnitInfoList.Add(stCurrInfo);
                }
            }
        }

        /// <summary>
        /// Returns 1 when the bit named by the hex digits after the first dot in szDevice is set in
        /// baseValue, else 0. For example, "D100.A" selects bit 10, mask 0x0400. A name without a
        /// dot gives 0, and a bit number of 16 or more shifts the mask out of the ushort, so the
        /// result is 0.
        /// </summary>
        ushort ChangeBitMaskValue(string szDevice, ushort baseValue)
        {
            ushort returnValue = 0;

            ushort setBitNo = 0;        //Bitマスク用設定ビット
            string[] strArray = szDevice.Split(new Char[] { '.' });            //表示デバイスのBit部分切り出し用
            if (szDevice.Contains("."))
            {
                // The suffix is parsed as plain hex digits, so "A" means 10. If parsing fails,
                // setBitNo is left at 0 and bit 0 is tested.
                UInt16.TryParse(strArray[1], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out setBitNo);

                ushort uiWork = 0x0001;                                              //Shift用Work
                for (int shiftProc = 0; shiftProc < setBitNo; shiftProc++)
                {
                    uiWork = (ushort)(uiWork << 1);
                }
                returnValue = (ushort)((uiWork & baseValue) > 0 ? 1 : 0);
            }

            return returnValue;
        }

        /// <summary>
        /// Keeps the masked bits and shifts them down to bit 0. For example, mask 0x0F00, start 8
        /// and value 0x1234 give 0x0200 &gt;&gt; 8 = 2. The start position is not derived from the
        /// mask, so the two must agree.
        /// </summary>
        ushort ChangeWordMaskValue(int iBitStartPos, ushort usMaskRange, ushort baseValue)
        {
            ushort returnValue = 0;

            returnValue = (ushort)((usMaskRange & baseValue) >> iBitStartPos);

            return returnValue;
        }

        /// <summary>
        /// システムモニタ監視情報を取得する
        /// </summary>
        /// <param name="stSysMonitorData">システムモニタ監視情報を格納する構造体</param>
        /// <returns>True：正常終了，False：正常以上</returns>
        internal bool GetSystemMoniterData(out Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.STSYSMONITORDATA stSysMonitorData)
        {
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController objCSMController;

            ServiceProvider objProvider = new ServiceProvider();
            objProvider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController>(out objCSMController);

            // The out structure is created before any controller call, so it is assigned on every
            // return path, including early failures.
            stSysMonitorData = new Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.STSYSMONITORDATA();
            int iErrCode = 0;
            bool blRet = false;

            // The controller calls run in a fixed order: Initialize, OpenSystemMonitorDialog,
            // StartMonitor, one TimerEventHandler tick, GetSystemMonitorData, then StopMonitor.
            // The first failure returns false.
            objCSMController.Initialize(out iErrCode);
            if (iErrCode != 0)
            {
                return false;
            }

            objCSMController.OpenSystemMonitorDialog(out iErrCode);
            if (iErrCode != 0)
            {
                return false;
            }

            blRet = objCSMController.StartMonitor();
            if (blRet == false)
            {
                // Only failures of StartMonitor and TimerEventHandler are forwarded through
                // SetSystemMonitorErrorCodeToErrorCodeOpenIF. Error codes from Initialize, from
                // opening the dialog and from the data read simply return false.
                SetSystemMonitorErrorCodeToErrorCodeOpenIF(objCSMController);
                return false;
            }

            blRet = objCSMController.TimerEventHandler();
            if (blRet == false)
            {
                SetSystemMonitorErrorCodeToErrorCodeOpenIF(objCSMController);
                return false;
            }

            //監視データを取得
            objCSMController.GetSystemMonitorData(stSysMonitorData, out iErrCode);
            if (iErrCode != 0)
            {
                return false;
            }

            objCSMController.StopMonitor();
            if (blRet == false)
            {
                SetSystemMonitorErrorCodeToErrorCodeOpenIF(objCSMController);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 解析デバイス情報を取得
        /// </summary>
        /// <param name="usBitDevice">Bit型デバイスvalue</param>
        /// <param name="usWordDevice">Word型デバイスvalue</param>
        /// <param name="uiDWordDevice">DWord型デバイスvalue</param>
        private bool GetDeviceData(out ushort[] usBitDevice, out ushort[] usWordDevice, out uint[] uiDWordDevice, out ulong[] ulQWordDevice, out System.Collections.Generic.List<string> szDeviceReadList)
        {
            bool ret = false;
            uint uiBitLength = 0;
            uint uiWordLength = 0;
            uint uiDWordLength = 0;
            uint uiQWordLength = 0;
            string szBitDevice = "";
            string szWordDevice = "";
            string szDWordDevice = "";
            string szQWordDevice = "";
            // The per-type device strings and the type list come from m_stCommonInfoList. The
            // value arrays are then sized to the collected totals, so an empty selection gives
            // zero-length arrays.
            szDeviceReadList = new System.Collections.Generic.List<string>();
            
            GetDeviceReadInfo(ref uiBitLength, ref uiWordLength, ref uiDWordLength, ref uiQWordLength,
                                ref szBitDevice, ref szWordDevice, ref szDWordDevice, ref szQWordDevice, ref szDeviceReadList, m_stCommonInfoList);

            usBitDevice = new ushort[uiBitLength];
            usWordDevice = new ushort[uiWordLength];
            uiDWordDevice = new uint[uiDWordLength];
            ulQWordDevice = new ulong[uiQWordLength];

            // Each step runs only if the previous one succeeded. After a successful open,
            // MonitorClose is called exactly once, whether start fails, the read fails, or both
            // succeed. If MonitorOpen itself fails, nothing is closed.
            ret = this.MonitorOpen(false);
            if (ret == true)
            {
                ret = this.MMRandomDeviceMonitorStart(uiBitLength, uiWordLength, uiDWordLength, uiQWordLength, szBitDevice, szWordDevice, szDWordDevice, szQWordDevice, false);
                if (ret != true)
                {
                    this.MonitorClose();
                }
            }
            if (ret == true)
            {
                // The lengths and arrays are passed by ref, so MonitorGetValue may replace them
                // with what it actually read.
                ret = this.MonitorGetValue(ref uiBitLength, ref uiWordLength, ref uiDWordLength, ref uiQWordLength, ref usBitDevice, ref usWordDevice, ref uiDWordDevice, ref ulQWordDevice, false);
                if (ret != true)
                {
                    this.MonitorClose();
                }
            }
            if (ret == true)
            {
                this.MonitorClose();
            }
            return ret;
        }

        private void GetDeviceReadInfo(ref uint uiTotalBitLength, ref uint uiTotalWordLength, ref uint uiTotalDWordLength, ref uint uiTotalQWordLength,
                                        ref string szBitDevice, ref string szWordDevice, ref string szDWordDevice, ref string szQWordDeivce, ref System.Collections.Generic.List<string> szDeviceReadList, 
                                        System.Collections.Generic.List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stCommonInfoList, int iOffsetAddress = 0)
        {
            const string Others = "Others";
            foreach (UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO stInfo in stCommonInfoList)
            {
                // Only "Others" entries with iUseSize 0 and a non-empty device name are collected.
                // szDevice must not be null, because its Length is read.
                if (stInfo.szTargetLED != Others)
                {
                    continue;
                }
                else if(0 != stInfo.iUseSize)
                {
                    continue;
                }

                if (0 == stInfo.szDevice.Length)
                {
                    continue;
                }

                uint uiBitArea = 0;
                uint uiWordArea = 0;
                uint uiDWordArea = 0;
                uint uiQWordArea = 0;

                string szDeviceNo = "";                                                                                     //Profileから出るType
                // ChangeReadDeviceSize turns the profile device and data type into a device number
                // plus area counts for bit, word, double word and quad word. One entry can
                // therefore add to more than one type.
                ChangeReadDeviceSize(stInfo.szDevice, stInfo.szDataType, ref szDeviceNo, ref uiBitArea, ref uiWordArea, ref uiDWordArea, ref uiQWordArea);
                // A positive iOffsetAddress shifts the device number. Bit-specified devices move
                // by offset × 0x10 (offset 2 adds 0x20), and others move by the offset itself. Any
                // exception from the analyzer is swallowed, and the name is kept as it was before
                // the shift.
                if (0 < iOffsetAddress)
                {
                    try
                    {
                        Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy objCCDeviceAccessProxy = new Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy();
                        if (objCCDeviceAccessProxy.IsBitSpecified(szDeviceNo))
                        {
                            szDeviceNo = objCCDeviceAccessProxy.IncreaseDeviceNo(szDeviceNo, (uint)(iOffsetAddress * 0x10));
                        }
                        else
                        {
                            szDeviceNo = objCCDeviceAccessProxy.IncreaseDeviceNo(szDeviceNo, (uint)iOffsetAddress);
                        }
                    }
                    catch
                    {
                    }
                }

                if (0 < uiBitArea)  //Bit
                {
                    // Names of one type are joined with a single "\0" between them, with none
                    // before the first or after the last: "D0" then "D10" gives "D0\0D10". The
                    // incoming length decides whether a separator is needed, so callers start from
                    // "".
                    if (0 < szBitDevice.Length)
                    {
                        szBitDevice += "\0";
                    }

                    szBitDevice += szDeviceNo;

                    uiTotalBitLength += uiBitArea;
                    // One type tag is added per type that receives this entry. The tag sequence
                    // therefore follows the order in which names were appended across all four
                    // strings.
                    szDeviceReadList.Add(m_szDeviceReadType_Bit);
                }

                if (0 < uiWordArea)//Word型
                {
                    if (0 < szWordDevice.Length)
                    {
                        szWordDevice += "\0";
                    }

                    szWordDevice += szDeviceNo;

                    uiTotalWordLength += uiWordArea;
                    szDeviceReadList.Add(m_szDeviceReadType_Word);
                }

                if (0 < uiDWordArea)//DWord型
                {
                    if (0 < szDWordDevice.Length)
                    {
                        szDWordDevice += "\0";
                    }

                    szDWordDevice += szDeviceNo;

                    uiTotalDWordLength += uiDWordArea;
                    szDeviceReadList.Add(m_szDeviceReadType_Dword);
                }

                if (0 < uiQWordArea)//QWord型
                {
                    if (0 < szQWordDeivce.Length)
                    {
                        szQWordDeivce += "\0";
                    }

                    szQWordDeivce += szDeviceNo;

                    uiTotalQWordLength += uiQWordArea;
                    szDeviceReadList.Add(m_szDeviceReadType_Qword);
                }
            }
        }
        /// <summary>
        /// 取得したデバイスの値を機器の型と同じ差込に合わせる
        /// </summary>
        /// <param name="bDataList"></param>
        /// <returns></returns>
        private List<byte> GetLocalDataList(List<byte> bDataList)
        {
            // Swaps the two bytes of every pair, so [0x12, 0x34, 0x56, 0x78] becomes [0x34, 0x12,
            // 0x78, 0x56]. A trailing odd byte is dropped, and an empty or one-byte list yields an
            // empty list.
            List<byte> stDataList = new List<byte>();
            for (int iDataCount = 0; iDataCount <= bDataList.Count - 2; iDataCount = iDataCount + 2)
            {
                stDataList.Add(bDataList[iDataCount + 1]);
                stDataList.Add(bDataList[iDataCount]);
            }
            return stDataList;
        }
        /// <summary>
        /// 在どののユニットが型名はCPUユニットの名称であるかどうか、
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool IsCpuUnitName(string name)
        {
            // A name counts as a CPU when it contains "CPU" or "MXR" (case-sensitive), or when it
            // is one of the remote head names.
            bool isCpu = name.Contains("CPU");//CPUユニットの名前にCPUの文字がある
            if(!isCpu)
            {
                isCpu = name.Contains("MXR");
            }
            bool isRemoteHead = IsRemoteHeadName(name);
            // When m_iRetSupport is 1, the name is ignored entirely: only slot 0 is treated as a
            // CPU, and remote heads are not.
            if(1 == this.m_iRetSupport)
            {
                isCpu = false;
                isRemoteHead = false;
                if(this.m_iSlotNo == 0)
                {
                    isCpu = true;
                }
            }
            return isCpu | isRemoteHead;
        }

        /// <summary>
        /// 対応情報を取得
        /// </summary>
        /// <param name="ulDocId">ユニットドキュメントID</param>
        /// <param name="ulFuncId">機能ID</param>
        /// <returns>結果対応有無、3（未対応）、1（制限付き対応）,0:OK</returns>
        public int GetSupportInfo(ulong ulDocId, ulong ulFuncId)
        {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider;

            ServiceProvider objProvider = new ServiceProvider();
            objProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out provider);

            // The hardware info provider is fetched from the service bus on every call, and the
            // lookup is passed to it unchanged.
            return provider.GetSupportInfo(ulDocId, ulFuncId);
        }
        private bool IsRemoteHeadName(string szName)
        {
            // Exact, case-sensitive comparison against the three remote head names. Partial names
            // and null return false.
            return this.REMOTE_HEAD_NAME == szName
                || this.REMOTE_HEAD_NAME_SR == szName
                || this.REMOTE_HEAD_NAME_LR == szName;
        }
        /// <summary>
        /// 二重化プロジェクトかどうかを判定
        /// </summary>
        /// <returns>true：二重化プロジェクト，false：それ以外</returns>
        public bool IsDuplexProject()
        {
            // Only the first Project descendant is examined, and the project counts as duplex when
            // its ExecMode is 2. A missing root, or a first element that is not an IProject, gives
            // false.
            bool isDuplex = false;

            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot root = provider.FindRoot("Project");

                if (null == root)
                {
                    isDuplex = false;
                }
                else 
                {
                    Mileria.GXW3.Entity.Managed.Framework.IElement[] elemList = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
                    if ((null != elemList) && (elemList[0] is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject))
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject proj = elemList[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;

                        if (proj.ExecMode == 2)
                        {
                            isDuplex = true;
                        }
                        else
                        {
                            isDuplex = false;
                        }
                    }
                    else
                    {
                        isDuplex = false;
                    }
                }
            }

            return isDuplex;
        }

        /// <summary>
        /// PC型名からプロジェクトタイプを取得
        /// </summary>
        /// <returns>プロジェクトタイプ：LHシリーズの場合はtrue</returns>
        public bool IsLHSeriesProject()
        {
            bool isLH = false;

            Mileria.GXW3.Entity.Managed.Framework.IRoot root = (new Mileria.GXW3.Entity.Managed.EntityProvider()).FindRoot("Project");

            // Same lookup as IsDuplexProject, but compares PCSeries with LHSeries. It returns
            // false when the first element is not an IProject.
            Mileria.GXW3.Entity.Managed.Framework.IElement[] elemList = ((Mileria.GXW3.Entity.Managed.Framework.IElement)root).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project);
            if ((elemList != null) && (elemList[0] is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject))
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject Proj = elemList[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IProject;
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.LHSeries == Proj.PCSeries)
                {
                    isLH = true;
                }
                else
                {
                    isLH = false;
                }
            }

            return isLH;
        }

        public void SetSlotNo(int iSlotNo)
        {
            // The slot number set here is read by IsCpuUnitName and by the LED dialog branch, so
            // it must be set before those calls.
            this.m_iSlotNo = iSlotNo;
        }

        public void SetStartIoNo(int iIoNo)
        {
            // The start I/O number set here feeds the port numbers in DoOtherFunction and the
            // device names built for L unit error clearing.
            this.m_iStartIoNo = iIoNo;
        }

        /// <summary>
        /// 現在エラーの消除
        /// </summary>
        public bool DeleteCurrentErrorSeriesL(int uiIO)
        {
            bool blRet = true;

            // The support query decides the path. A result of 0 means clearing through the
            // intelligent function interface is supported. DZERR_CAB_DIAGNOSE_NO_SUPPORT_FUNCTION
            // sends the unit down the device-based L unit path. Any other code is shown as an
            // interface error message.
            int errCode = IsSuportClearErrorOfIntelligent(uiIO);

            if (0 == errCode)
            {
                //インテリジェント機能エラー消去
                if (false == ClearErrorOfIntelligent(uiIO))
                {
                    MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_ERROR_10017)
                                        , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    blRet = false;
                }
                else
                {
                    // After a successful clear, the error history is cleared as well when that is
                    // supported, and its result is not checked. A not-supported code for the
                    // history is accepted silently and leaves blRet true.
                    errCode = IsSuportClearErrorHistoryOfIntelligent(uiIO);
                    if (0 == errCode)
                    {
                        ClearErrorHistoryOfIntelligent(uiIO);
                    }
                    else if(DZERR_CAB_DIAGNOSE_NO_SUPPORT_FUNCTION != errCode)
                    {
                        uint uiLen;
                        string szBuffer;
                        uiLen = 0;
                        szBuffer = "";
                        GetUnitDiagnosticsDNavi().GetErrorMessage((uint)errCode, ref szBuffer, ref uiLen);
                        MessageBox.Show(szBuffer, UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        blRet = false;
                    }
                }
            }
            else if (DZERR_CAB_DIAGNOSE_NO_SUPPORT_FUNCTION == errCode)//Lユニット対応
            {
                // L units are cleared through device writes only when IsErrorClearOnDevice allows
                // it. Otherwise an error message is shown and false is returned.
                if (IsErrorClearOnDevice())
                {
                    blRet = DeleteCurrentErrorForLUnit();
                }
                else
                {
                    MessageBox.Show(UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_ERROR_10008)
                                                    , UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    blRet = false;
                }
            }
            else
            {
                uint uiLen = 0;
                string szBuffer = "";
                //IFでエラー発生
                GetUnitDiagnosticsDNavi().GetErrorMessage((uint)errCode, ref szBuffer, ref uiLen);
                MessageBox.Show(szBuffer, UnitdiagnosticsMessage.Instance.GetString(GXW3StringID.DIAG_MSGBOX_CAPTION), MessageBoxButtons.OK, MessageBoxIcon.Information);
                blRet = false;
            }

            return blRet;
        }

        /// <summary>
        /// Lユニットのエラーの削除
        /// </summary>
        public bool DeleteCurrentErrorForLUnit()
        {
            // The clear type comes from m_dicLUnitNamePossible, keyed by unit name. An empty or
            // unknown name returns false before anything is written, and the DeviceX0FY0F default
            // is overwritten on every other path.
            UnitErrorClearType clearType = UnitErrorClearType.DeviceX0FY0F;
            List<string[]> szDeviceList = new List<string[]>();
            bool isRet = false;
            if ("" == this.m_szUnitName || !this.m_dicLUnitNamePossible.ContainsKey(this.m_szUnitName))
            {
                return false;
            }
            else
            {
                clearType = this.m_dicLUnitNamePossible[this.m_szUnitName];
            }

            // Each clear type yields pairs of device names. "F" and "2" give one X/Y pair,
            // CH2DeviceXY adds the E pair before the F pair, and Axis4XBuff adds four X/buffer
            // pairs for the digits 8 to B.
            switch (clearType)
            {
                case UnitErrorClearType.DeviceX0FY0F:
                    {
                        MakeErrorClearDevName(ref szDeviceList, "F");
                        break;
                    }
                case UnitErrorClearType.DeviceX02Y02:
                    {
                        MakeErrorClearDevName(ref szDeviceList, "2");
                        break;
                    }
                case UnitErrorClearType.CH2DeviceXY:
                    {
                        MakeErrorClearDevName(ref szDeviceList, "E");
                        MakeErrorClearDevName(ref szDeviceList, "F");
                        break;
                    }
                case UnitErrorClearType.Axis4XBuff:
                    {
                        MakeErrorClearDevNameBuffer(ref szDeviceList, "8", DEVICE_BUFFER_ADDRESS_1502);
                        MakeErrorClearDevNameBuffer(ref szDeviceList, "9", DEVICE_BUFFER_ADDRESS_1602);
                        MakeErrorClearDevNameBuffer(ref szDeviceList, "A", DEVICE_BUFFER_ADDRESS_1702);
                        MakeErrorClearDevNameBuffer(ref szDeviceList, "B", DEVICE_BUFFER_ADDRESS_1802);
                        break;
                    }
            }

            // Pairs are processed in the order they were built, and the loop stops at the first
            // failure, so later pairs are not attempted. A clear type with no case builds no pairs
            // and returns false.
            foreach (string[] szErrDelDevList in szDeviceList)
            {
                isRet = DeleteCurrentErrorForLOnDevice(szErrDelDevList[0], szErrDelDevList[1], clearType);
                if(false == isRet)
                {
                    break;
                }
            }

            return isRet;
        }

        private void MakeErrorClearDevName(ref List<string[]> szDeviceList, string szDevAddress)
        {
            string[] szDevList = new string[2];
            string szIoNo = "";
            // Names are built from the start I/O number as upper-case hex without padding,
            // followed by the address digit and a terminating "\0". For example, start 0x12 with
            // "F" gives "X12F\0" and "Y12F\0".
            szIoNo = this.m_iStartIoNo.ToString("X");
            szDevList[0] = "X" + szIoNo + szDevAddress + "\0";
            szDevList[1] = "Y" + szIoNo + szDevAddress + "\0";

            szDeviceList.Add(szDevList);
        }

        /// <summary>
        /// Lシリーズ用のエラーデバイス情報登録処理
        /// </summary>
        /// <param name="szDeviceList">デバイス保存用リスト</param>
        /// <param name="szDevAddress">デバイスアドレス保存用領域</param>
        /// <param name="szBufferAddress">バッファメモリアドレス保存用領域</param>
        private void MakeErrorClearDevNameBuffer(ref List<string[]> szDeviceList, string szDevAddress, string szBufferAddress)
        {
            string[] szDevList = new string[2];
            string szIoNo = "";
            szIoNo = this.m_iStartIoNo.ToString("X");
            szDevList[0] = "X" + szIoNo + szDevAddress + "\0";
            // The second name addresses buffer memory in the "U<io>\G<address>" form. For example,
            // start 0x3 with digit "8" gives "X38\0", and "U3\G" followed by the buffer address
            // and "\0". The literal escapes the backslash, so the string holds only one.
            szDevList[1] = "U" + szIoNo + "\\G" + szBufferAddress + "\0";
            szDeviceList.Add(szDevList);
        }
        #endregion

    }
}
