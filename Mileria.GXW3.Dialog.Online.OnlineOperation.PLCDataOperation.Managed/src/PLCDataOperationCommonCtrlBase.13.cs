using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.MemoryOperation;
using Mileria.GXW3.Controller.Help.Managed.EManualController;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

using Mileria.GXW3.ServiceBus.Managed.Background;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class PLCDataOperationCommonCtrlBase : IDisposable
    {
        /// <summary>
        /// Appends two items to DevMemItemList, Z first and then LZ, and always returns true. When
        /// bIsLocal is false, each point count is a 16-bit little-endian value: bytes 8 and 9 for Z
        /// and bytes 14 and 15 for LZ, so listDataZ must hold at least 16 bytes or the List indexer
        /// throws. When bIsLocal is true, the array is not read and both items are zeroed and
        /// unchecked.
        /// </summary>
        private bool CreateDevMemDataZ(List<Byte> listDataZ, bool bIsLocal, ref List<DevMemDetailSetting.DevMemItemData> DevMemItemList)
        {
            byte ucDevCode = 0;
            byte ucDevCodeType = 0;
            CDeviceAnalyzerProxy cDevAnaPro = new CDeviceAnalyzerProxy();

            // The item starts checked and is only unchecked below when its range turns out to be
            // empty.
            DevMemDetailSetting.DevMemItemData ZItemData = new DevMemDetailSetting.DevMemItemData();
            ZItemData.Cheked = true;
            // Only the device code is kept from this lookup; the code type output is overwritten
            // by the LZ lookup and never stored.
            cDevAnaPro.GetDeviceCode("Z0", out ucDevCode, out ucDevCodeType);
            ZItemData.DevRange.DevCode = ucDevCode;
            ZItemData.DevName = "Z";
            ZItemData.Type = cDevAnaPro.GetRadixType("Z0");
            if (bIsLocal == false)
            {
                // The high byte is shifted left by 8 and the low byte added onto the new item's
                // Point. For example, byte 8 = 0x14 and byte 9 = 0x00 give Point 20, so the range
                // is 0 to 19.
                ZItemData.DevRange.Point += ((ulong)listDataZ[9] << 8);
                ZItemData.DevRange.Point += ((ulong)listDataZ[8]);
                ZItemData.DevRange.Top = 0;
                // A zero count is handled on its own because Point - 1 on an unsigned value would
                // wrap around to a huge End. Instead End is set to 0 and the item is unchecked.
                if (0 == ZItemData.DevRange.Point)
                {
                    ZItemData.DevRange.End = 0;
                    ZItemData.Cheked = false;
                }
                else
                {
                    ZItemData.DevRange.End = ZItemData.DevRange.Point - 1;
                }
            }
            else
            {
                ZItemData.DevRange.Top = 0;
                ZItemData.DevRange.Point = 0;
                ZItemData.DevRange.End = 0;
                ZItemData.Cheked = false;
            }
            // LZ follows the same rules as Z; only its byte offsets (14 and 15) and its device
            // name differ.
            DevMemDetailSetting.DevMemItemData LZItemData = new DevMemDetailSetting.DevMemItemData();
            LZItemData.Cheked = true;
            cDevAnaPro.GetDeviceCode("LZ0", out ucDevCode, out ucDevCodeType);
            LZItemData.DevRange.DevCode = ucDevCode;
            LZItemData.DevName = "LZ";
            LZItemData.Type = cDevAnaPro.GetRadixType("LZ0");
            if (bIsLocal == false)
            {
                LZItemData.DevRange.Point += ((ulong)listDataZ[15] << 8);
                LZItemData.DevRange.Point += ((ulong)listDataZ[14]);
                LZItemData.DevRange.Top = 0;
                if (0 == LZItemData.DevRange.Point)
                {
                    LZItemData.DevRange.End = 0;
                    LZItemData.Cheked = false;
                }
                else
                {
                    LZItemData.DevRange.End = LZItemData.DevRange.Point - 1;
                }
            }
            else
            {
                LZItemData.DevRange.Top = 0;
                LZItemData.DevRange.Point = 0;
                LZItemData.DevRange.End = 0;
                LZItemData.Cheked = false;
            }

            // Only the call order fixes the list order here: Z is added before LZ.
            DevMemItemList.Add(ZItemData);
            DevMemItemList.Add(LZItemData);
            return true;
        }

        /// <summary>
        /// Appends a single RD item and always returns true. In the non-local case, bytes 8 to 11
        /// hold a 32-bit little-endian count in units of 1024 points. An empty array is not read at
        /// all, and a nonempty one must hold at least 12 bytes.
        /// </summary>
        private bool CreateDevMemDataRD(List<Byte> listDataRD, bool bIsLocal, ref List<DevMemDetailSetting.DevMemItemData> DevMemItemList)
        {
            byte ucDevCode = 0;
            byte ucDevCodeType = 0;
            CDeviceAnalyzerProxy cDevAnaPro = new CDeviceAnalyzerProxy();

            DevMemDetailSetting.DevMemItemData RDItemData = new DevMemDetailSetting.DevMemItemData();
            RDItemData.Cheked = true;
            cDevAnaPro.GetDeviceCode("RD0", out ucDevCode, out ucDevCodeType);
            RDItemData.DevRange.DevCode = ucDevCode;
            RDItemData.DevName = "RD";
            RDItemData.Type = cDevAnaPro.GetRadixType("RD0");
            if (bIsLocal == false)
            {
                // An empty array skips the byte reads, leaving Point as the new item had it before
                // the scaling below.
                if (listDataRD.Count != 0)
                {
                    RDItemData.DevRange.Point += (ulong)(listDataRD[11] << 24);
                    RDItemData.DevRange.Point += (ulong)(listDataRD[10] << 16);
                    RDItemData.DevRange.Point += (ulong)(listDataRD[9] << 8);
                    RDItemData.DevRange.Point += ((ulong)listDataRD[8]);
                }
                // The stored count is in 1024-point units. For example, bytes 8 to 11 = 02 00 00
                // 00 give 2 * 1024 = 2048 points, so End is 2047.
                RDItemData.DevRange.Point *= 1024;
                if (0 == RDItemData.DevRange.Point)
                {
                    RDItemData.DevRange.End = 0;
                    RDItemData.Cheked = false;
                }
                else
                {
                    RDItemData.DevRange.End = RDItemData.DevRange.Point - 1;
                }
            }
            else
            {
                // In local mode RD is not read from the array and is always reported as an empty,
                // unchecked range.
                RDItemData.DevRange.Point = 0;
                RDItemData.DevRange.Top = 0;
                RDItemData.DevRange.End = 0;
                RDItemData.Cheked = false;
            }
            DevMemItemList.Add(RDItemData);
            return true;
        }

        // 親画面(Dialog)に"上記外"のデバイスリストを渡す
        // 共通アプローチ24_2
        private bool GetGlobalDevRangeList(List<Byte> ucDataAry, out List<DevMemDetailSetting.stDevRange> ParamDevRangeList)
        {
            // The support result is read once before the loop. It decides both whether S-device
            // entries can be filtered out and how large the added SM and SD ranges are.
            int Supported_Id = GetSupportInfo(1ul, 26300ul);
            ParamDevRangeList = new List<DevMemDetailSetting.stDevRange>();
            // Entries are 8 bytes each and start after a 12-byte header. The bound idx <= Count -
            // 8 lets only whole entries be read: for example, a 28-byte array yields entries at
            // offsets 12 and 20, and an array shorter than 20 bytes yields none.
            for (int idx = 12; idx <= ucDataAry.Count - 8; idx += 8)
            {
                DevMemDetailSetting.stDevRange range = new DevMemDetailSetting.stDevRange();
                range.DevCode = ucDataAry[idx + 0];
                range.Point += ((ulong)ucDataAry[idx + 7] << 24);
                range.Point += ((ulong)ucDataAry[idx + 6] << 16);
                range.Point += ((ulong)ucDataAry[idx + 5] << 8);
                range.Point += ((ulong)ucDataAry[idx + 4]);

                // Bytes 4 to 7 are a 32-bit little-endian count, scaled by 1024 when byte 2 is
                // 0x01. For example, bytes 4 to 7 = 08 00 00 00 with the flag set give 8192 points
                // and End 8191.
                if (0x01 == ucDataAry[idx + 2])     //単位フラグ
                {
                    range.Point *= 1024;
                }
                range.Top = 0;
                range.End = range.Point -1;

                // No.4の修正
                if (0x01 == Supported_Id)
                {
                    // Global versus Local mode comes from the current tab. Only the global memory
                    // tab can drop S-device entries here.
                    Mode mode = (tabMode.GlobalMem == m_TabMode) ? Mode.Global : Mode.Local;
                    if ((Mode.Global == mode) && (Mileria.GXW3.Utility.Managed.DeviceAnalyzer.DevicePCode.DevicePCode_S == range.DevCode))
                    {
                        using (EntityProvider entityProvider = new EntityProvider())
                        {
                            // Reads the SFC program availability setting from the CPU other
                            // settings parameter under the project root.
                            IParameterInfo iParamInfo = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo).FindChild("CpuOtherSettings") as IParameterInfo;
                            IGCParam_IntermediateParam iDataSFCPrgAvail = null;
                            iParamInfo.GetParameterData(NID.SFCSetting_ProgramAvailability, out iDataSFCPrgAvail);
                            IGCParam_IntermediateParam_Bool iCmnDataSFCPrgAvail = iDataSFCPrgAvail as IGCParam_IntermediateParam_Bool;
                            if (iCmnDataSFCPrgAvail == null)
                            {
                                // If the setting is not a boolean parameter, the S range is
                                // skipped. The continue leaves the using block, so the entity
                                // provider is disposed before the next entry is parsed.
                                continue;
                            }
                            Boolean bIsAvail = false;
                            iCmnDataSFCPrgAvail.GetCondition(ref bIsAvail);
                            if (bIsAvail)
                            {
                                // If SFC programs are available, the S range is also left out of
                                // the list. It is only added when the setting reads false.
                                continue;
                            }
                        }
                    }
                }
                // Entries that were not skipped keep the order they have in the byte array. SM and
                // SD are appended after all of them.
                ParamDevRangeList.Add(range);
            }

            // SM,SDデバイスはデバイスメモリエントリのデータ内には存在しない
            // Indexは仕様書29ページの1LINE目から2_DATA(ｵﾌｾｯﾄ='FF'参照)
            // LxTesterのHEXの33と2がSMとSDに相当する。

            DevMemDetailSetting.stDevRange smRange = new DevMemDetailSetting.stDevRange();
            smRange.DevCode = 0x21; //SM
            // With support result 1, SM gets 12000 points (End 11999). Any other result gives 4096
            // points (End 4095).
            if (0x01 == Supported_Id)
            {
                smRange.Point = 12000;
            }
            else
            {
                smRange.Point = 4096;
            }
            smRange.Top = 0;
            smRange.End = smRange.Point - 1;
            ParamDevRangeList.Add(smRange);

            DevMemDetailSetting.stDevRange sdRange = new DevMemDetailSetting.stDevRange();
            sdRange.DevCode = 0x02; //SD
            // SD is sized the same way: 10000 points (End 9999) with support result 1, otherwise
            // 4096 points.
            if (0x01 == Supported_Id)
            {
                sdRange.Point = 10000;
            }
            else
            {
                sdRange.Point = 4096;
            }
            sdRange.Top = 0;
            sdRange.End = sdRange.Point - 1;
            ParamDevRangeList.Add(sdRange);
            // The method has no failing path, so the result is always true and the list always
            // ends with SM followed by SD.
            return true;
        }

        // 親画面(Dialog)に"上記外"のデバイスリストを渡す
        // 共通アプローチ24_2
        private bool GetLocalDevRangeList(List<Byte> ucDataAry, out List<DevMemDetailSetting.stDevRange> ParamDevRangeList)
        {
            // Local entries are 12 bytes long, start after the same 12-byte header, and add a
            // start address. The bound idx <= Count - 12 lets only whole entries be read; for
            // example, a 36-byte array yields entries at offsets 12 and 24.
            ParamDevRangeList = new List<DevMemDetailSetting.stDevRange>();
            for (int idx = 12; idx <= ucDataAry.Count - 12; idx += 12)
            {
                DevMemDetailSetting.stDevRange range = new DevMemDetailSetting.stDevRange();
                range.DevCode = ucDataAry[idx + 0];

                // When the unit flag is set, only byte 4 is used as the count, times 1024. For
                // example, byte 4 = 2 gives 2048 points. Otherwise bytes 4 to 7 form a 32-bit
                // little-endian count.
                if (0x01 == ucDataAry[idx + 2])     //単位フラグ
                {
                    range.Point = ucDataAry[idx + 4] * 1024ul;
                }
                else
                {
                    range.Point += ((ulong)ucDataAry[idx + 7] << 24);
                    range.Point += ((ulong)ucDataAry[idx + 6] << 16);
                    range.Point += ((ulong)ucDataAry[idx + 5] << 8);
                    range.Point += ((ulong)ucDataAry[idx + 4]);

                }

                // Bytes 8 to 11 are the 32-bit little-endian start address, and End is the last
                // address inside the range. For example, Top 100 and Point 50 give End 149.
                range.Top += ((ulong)ucDataAry[idx + 11] << 24);
                range.Top += ((ulong)ucDataAry[idx + 10] << 16);
                range.Top += ((ulong)ucDataAry[idx + 9] << 8);
                range.Top += ((ulong)ucDataAry[idx + 8]);
                range.End = range.Top + (range.Point - 1);
                ParamDevRangeList.Add(range);
            }
            return true;
        }

        /// <summary>
        /// TargetUSB接続時グローバルデバイス情報チェック
        /// </summary>
        private bool CheckTargetDevice(ref List<DevMemDetailSetting.DevMemItemData> ItemDataList)   //共通アプローチ24_2
        {
            // Returns false and leaves the list untouched when no hardware info provider is
            // available. Otherwise it updates every item in place and returns true.
            IHWInfoProvider HardWareInfoProvider = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out HardWareInfoProvider);

            if (null == HardWareInfoProvider)
            {
                return false;
            }
            int Supported_Id = HardWareInfoProvider.GetSupportInfo(1ul, 26300ul);

            // Global versus Local mode comes from the current tab. All of the device-specific
            // unchecking below happens only in Global mode.
            Mode mode = (tabMode.GlobalMem == m_TabMode) ? Mode.Global : Mode.Local;

            CDeviceAnalyzerProxy cDevAnaPro = new CDeviceAnalyzerProxy();

            for (int i = 0; i < ItemDataList.Count; ++i)
            {
                DevMemDetailSetting.DevMemItemData Item = ItemDataList[i];
                // The radix type is looked up again from the device name plus "0", so each item's
                // Type matches the device analyzer before it is used.
                Item.Type = cDevAnaPro.GetRadixType(Item.DevName + "0");
                switch (Item.DevName)
                {
                    case "X":
                    case "Y":
                    case ("SA\\" + "X"):
                    case ("SA\\" + "Y"):
                        {
                            // In Global mode, X, Y and their SA\ forms are always unchecked.
                            if (mode == Mode.Global)
                            {
                                Item.Cheked = false;
                            }
                            break;
                        }
                    case "SD":
                    case "SM":
                        {
                            // In Global mode, SD and SM are unchecked whatever the support result.
                            if (mode == Mode.Global)
                            {
                                Item.Cheked = false;
                            }
                            break;
                        }
                    case ("SA\\" + "SD"):
                    case ("SA\\" + "SM"):
                    case "S":
                        {
                            // SA\SD, SA\SM and S are unchecked in Global mode only when the
                            // support result is not 1. With support result 1 their check state is
                            // left as it was.
                            if (1 != Supported_Id && mode == Mode.Global)
                            {
                                Item.Cheked = false;
                            }
                            break;
                        }
                }
                // An item whose point count, start and end are all zero is unchecked in either
                // mode, even if the switch above left it checked.
                if ((0 == Item.DevRange.Point) && (0 == Item.DevRange.Top) && (0 == Item.DevRange.End))
                {
                    Item.Cheked = false;
                }
                // The changed item is written back into the list. If DevMemItemData is a value
                // type, the changes made to the local copy would otherwise be lost.
                ItemDataList[i] = Item;
            }
            return true;
        }

        // 親画面(Dialog)の情報からデバイスメモリ読み書き用のデータへ変換
        private void GetFormData(List<DevMemDetailSetting.DevMemItemData> ItemDataList, Boolean bIsLocal, out DeviceMemoryItemDataList DevMemDataList)
        {
            // Builds one DeviceMemoryItemData for each dialog item, in list order, including
            // unchecked items. Their selection is carried in bDevSelected rather than by leaving
            // them out.
            byte CODE;
            byte CODE_TYPE;

            DevMemDataList = new DeviceMemoryItemDataList();
            DevMemDataList.ItemDataList = new System.Collections.Generic.List<DeviceMemoryItemData>();
            CDeviceAnalyzerProxy cDevAnaPro = new CDeviceAnalyzerProxy();

            // Header values are fixed here: range mode on, buffer and link memory off, and not
            // user-confirmed. Only the detail count and the local flag come from the arguments.
            DevMemDataList.strDataName = "";
            DevMemDataList.bUserConfirmed = false;
            DevMemDataList.bDevRange = true;
            DevMemDataList.bBufMem = false;
            DevMemDataList.lBufMem = 0x63;
            DevMemDataList.bLinkMem = false;
            DevMemDataList.lLinkMem = 0;
            DevMemDataList.bOptPointEnd = false;
            // The detail count is the full item count, unchecked items included, so it always
            // equals the number of records added below.
            DevMemDataList.lDetailCount = ItemDataList.Count;
            DevMemDataList.bIsLocal = bIsLocal;

            for (int i = 0; i < ItemDataList.Count; i++)
            {
                DeviceMemoryItemData tmp = new DeviceMemoryItemData();
                tmp.bDevSelected = ItemDataList[i].Cheked;

                cDevAnaPro.GetDeviceCode(ItemDataList[i].DevName + "0", out CODE, out CODE_TYPE);
                // The code type goes in the high byte and the device code in the low byte. For
                // example, type 0x01 and code 0x9C give 0x019C.
                tmp.ucDevCode = (((short)CODE_TYPE) << 8) + CODE;

                tmp.strDevName = ConvDevString(ItemDataList[i].DevName);
                tmp.strDevSymbol = ItemDataList[i].DevName;

                // Decimal maps to 10 and octal to 8. Any other radix, hexadecimal included, maps
                // to 16.
                if (RadixType.DECIMAL_NUMBER == ItemDataList[i].Type) { tmp.lNumScale = 10; }
                else if (RadixType.OCTAL_NUMBER == ItemDataList[i].Type) { tmp.lNumScale = 8; }
                else { tmp.lNumScale = 16; }

                tmp.lPoint = (int)(ItemDataList[i].DevRange.Point);
                tmp.lStart = (int)(ItemDataList[i].DevRange.Top);
                tmp.lEnd = (int)(ItemDataList[i].DevRange.End);
                // The range length counts both ends. For example, Start 0 and End 19 give 20.
                tmp.lDevRange = tmp.lEnd + 1 - tmp.lStart;

                tmp.sType = cDevAnaPro.GetDeviceKind(ItemDataList[i].DevName + "0");
                tmp.bstrFormat = "";
                tmp.bstrDspFormat = "";
                DevMemDataList.ItemDataList.Add(tmp);
            }
        }
        /// <summary>
        /// Looks up the display name for a device symbol in the string table. The table is chosen
        /// by the support result, and the string table is disposed when the lookup is done.
        /// </summary>
        private string ConvDevString(string szDevName)
        {
            string strDevName = "";
            using (StringTable tbStringTable = StringTable.CreateStringTable<PLCDataOperationCommonCtrlBase>(this))
            {
                Dictionary<string, string> MapData;

                IHWInfoProvider HardWareInfoProvider = null;
                ServiceProvider serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService<IHWInfoProvider>(out HardWareInfoProvider);
                int Supported_Id = HardWareInfoProvider.GetSupportInfo(1ul, 26300ul);

                // With support result 1 the table has R but no V, LT, LST or RD. The other table
                // has V, LT, LST and RD but no R. A symbol only gets a display name if its active
                // table lists it.
                if (1 == Supported_Id)
                {
                    MapData = new Dictionary<string, string>() {
                    {"X", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000084)},
                    {"Y", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000085)},
                    {"M", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000086)},
                    {"L", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000087)},
                    {"B", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000088)},
                    {"F", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000089)},
                    {"SB", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000090)},
                    {"S", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000103)},
                    {"T", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000092)},
                    {"ST", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000094)},
                    {"C", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000096)},
                    {"LC", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000097)},
                    {"D", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000098)},
                    {"R", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000165)},
                    {"W", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000099)},
                    {"SD", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000105)},
                    {"SW", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000100)},
                    {"SM", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000104)},
                    {"Z", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000101)},
                    {"LZ", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000102)},
                    {"SA\\"+"X", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000186)},
                    {"SA\\"+"Y", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000187)},
                    {"SA\\"+"M", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000188)},
                    {"SA\\"+"B", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000189)},
                    {"SA\\"+"T", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000197)},
                    {"SA\\"+"ST", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000198)},
                    {"SA\\"+"C", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000192)},
                    {"SA\\"+"D", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000193)},
                    {"SA\\"+"W", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000194)},
                    {"SA\\"+"SD", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000195)},
                    {"SA\\"+"SM", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000196)}};
                }
                else
                {
                    MapData = new Dictionary<string, string>() {
                    {"X", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000084)},
                    {"Y", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000085)},
                    {"M", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000086)},
                    {"B", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000088)},
                    {"SB", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000090)},
                    {"F", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000089)},
                    {"V", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000091)},
                    {"S", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000103)},
                    {"T", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000092)},
                    {"LT", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000093)},
                    {"ST", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000094)},
                    {"LST", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000095)},
                    {"C", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000096)},
                    {"LC", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000097)},
                    {"D", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000098)},
                    {"W", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000099)},
                    {"SD", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000105)},
                    {"SW", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000100)},
                    {"SM", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000104)},
                    {"L", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000087)},
                    {"Z", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000101)},
                    {"LZ", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000102)},
                    {"RD", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000181)},
                    {"SA\\"+"X", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000186)},
                    {"SA\\"+"Y", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000187)},
                    {"SA\\"+"M", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000188)},
                    {"SA\\"+"B", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000189)},
                    {"SA\\"+"T", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000197)},
                    {"SA\\"+"ST", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000198)},
                    {"SA\\"+"C", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000192)},
                    {"SA\\"+"D", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000193)},
                    {"SA\\"+"W", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000194)},
                    {"SA\\"+"SD", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000195)},
                    {"SA\\"+"SM", tbStringTable.GetString(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_2000196)}};
                }


                for (int ii = 0; ii < MapData.Count; ii++)
                {
                    // TryGetValue always writes its out argument, so a symbol that is not in the
                    // table returns null, not the empty string the variable started with.
                    MapData.TryGetValue(szDevName, out strDevName);
                }
            }
            return strDevName;
        }
        /// <summary>
        /// Reorders DevMemItemList in place into the fixed device order for the current support
        /// result. Items whose names are not in that order table are dropped, and items sharing a
        /// name keep their original relative order.
        /// </summary>
        private void DeviceSort(ref List<DevMemDetailSetting.DevMemItemData> DevMemItemList)
        {
            // A copy is needed because the original list is cleared before it is rebuilt from the
            // copy.
            List<DevMemDetailSetting.DevMemItemData> preSortList = new List<DevMemDetailSetting.DevMemItemData>();
            for (int i = 0; i < DevMemItemList.Count; ++i)
            {
                preSortList.Add(DevMemItemList[i]);
            }

            Dictionary<int, string> dictionary;

            IHWInfoProvider HardWareInfoProvider = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out HardWareInfoProvider);
            int Supported_Id = HardWareInfoProvider.GetSupportInfo(1ul, 26300ul);
            // With support result 1, R takes a slot and V, LT, LST and RD have none, so those
            // items would be removed by the sort. The other table has no R slot.
            if (1 == Supported_Id)
            {
                dictionary = new Dictionary<int, string>() {
                {0, "X"},
                {1,"Y"},
                {2, "M"},
                {3, "L"},
                {4, "B"},
                {5, "F"},
                {6, "SB"},
                {7, "S"},
                {8, "T"},
                {9, "ST"},
                {10, "C"},
                {11, "LC"},
                {12, "D"},
                {13, "R"},
                {14, "W"},
                {15, "SD"},
                {16, "SW"},
                {17,"SM"},
                {18, "Z"},
                {19,"LZ"},
                {20,"SA\\"+"X"},
                {21,"SA\\"+"Y"},
                {22,"SA\\"+"M"},
                {23,"SA\\"+"B"},
                {24,"SA\\"+"T"},
                {25,"SA\\"+"ST"},
                {26,"SA\\"+"C"},
                {27,"SA\\"+"D"},
                {28,"SA\\"+"W"},
                {29,"SA\\"+"SD"},
                {30,"SA\\"+"SM"}
            };
            }
            else
            {
                dictionary = new Dictionary<int, string>() {
                {0, "X"},
                {1,"Y"},
                {2, "M"},
                {3, "L"},
                {4, "B"},
                {5, "F"},
                {6, "SB"},
                {7, "V"},
                {8, "S"},
                {9, "T"},
                {10, "LT"},
                {11, "ST"},
                {12, "LST"},
                {13, "C"},
                {14, "LC"},
                {15, "D"},
                {16, "W"},
                {17, "SD"},
                {18, "SW"},
                {19,"SM"},
                {20, "Z"},
                {21,"LZ"},
                {22,"RD"},
                {23,"SA\\"+"X"},
                {24,"SA\\"+"Y"},
                {25,"SA\\"+"M"},
                {26,"SA\\"+"B"},
                {27,"SA\\"+"T"},
                {28,"SA\\"+"ST"},
                {29,"SA\\"+"C"},
                {30,"SA\\"+"D"},
                {31,"SA\\"+"W"},
                {32,"SA\\"+"SD"},
                {33,"SA\\"+"SM"}
            };
            }

            DevMemItemList.Clear();  // リストのリセット
            // The index runs from 0 to Count - 1 and reads dictionary[i], so the keys must stay
            // contiguous from 0, or the indexer throws for a missing key. For example, input D, X,
            // Z comes out as X, D, Z.
            for (int i = 0; i < dictionary.Count; ++i)
            {
                for (int j = 0; j < preSortList.Count; ++j)
                {
                    if (dictionary[i] == preSortList[j].DevName)
                    {
                        DevMemItemList.Add(preSortList[j]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the projectFileTree field itself, not a copy, so callers get the same list
        /// object the class holds.
        /// </summary>
        public virtual List<FileTreeItemData> GetProjectFileTreeLocal()
        {
            return projectFileTree;
        }

        /// <summary>
        /// Shows the slave unit warning message at most once per instance, guarded by
        /// m_bShowedSlaveUnitWarning. It only runs when the support result is 1 and the slave unit
        /// data list loads with a zero return code.
        /// </summary>
        public void ShowSlaveUnitWarning_FXV()
        {
            if (m_bShowedSlaveUnitWarning)
            {
                return;
            }

            IHWInfoProvider HardWareInfoProvider = null;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService(out HardWareInfoProvider);
            int Supported_Id = HardWareInfoProvider.GetSupportInfo(1ul, 26300ul);

            if (Supported_Id != 1)
            {
                return;
            }

            // Collects every network unit parameter element under the project root. A null result
            // ends the check without a warning.
            IElement[] elements = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
            if (elements == null)
            {
                return;
            }

            // 4:FXV の識別子
            ushort usFxVParam = 4;
            SlaveUnitSettingInfoList SlaveUnitDataList = new SlaveUnitSettingInfoList();
            // The slave unit list is filled for the given identifier. Any nonzero return code ends
            // the check without a warning.
            uint lRtn = GetSlaveUnitItemDataList(ref SlaveUnitDataList, usFxVParam, false);
            if (lRtn != 0)
            {
                return;
            }

            foreach (IElement element in elements)
            {
                IParameterInfo iParameter = element as IParameterInfo;
                if (iParameter == null)
                {
                    continue;
                }

                // Only mounted modules of the kind "FX5SSCG" are checked, and only if their I/O
                // number is in m_SlaveUnitWarningIOList.
                if (iParameter.GetSystemMounting() && iParameter.GetModuleKindStr() == "FX5SSCG")
                {
                    uint iIO = iParameter.GetIONo();
                    if (m_SlaveUnitWarningIOList.Contains(iIO))
                    {
                        foreach (SlaveUnitSettingInfo OneData in SlaveUnitDataList.DataList)
                        {
                            // The warning is shown only when a checked slave entry names this
                            // module's I/O number as its master.
                            if (iIO == OneData.iMasterIO && OneData.bCheck)
                            {
                                ShowMessage(GXW3StringID.ID_DIALOG_PLCDATAOPERATION_3000349);
                                m_bShowedSlaveUnitWarning = true;
                                break;
                            }
                        }
                        // Setting the flag ends both the inner and outer loops, so the message can
                        // appear only once per call.
                        if (m_bShowedSlaveUnitWarning)
                        {
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true unless the dialog was called through the open interface and the mainframe's
        /// call ID is one of the two IDs listed below. A missing user root or mainframe also leaves
        /// the result true.
        /// </summary>
        public bool IsCreateOperationDialog()
        {
            bool bCreate = true;

            if (PLCDataOperationMessage.Instance.IsCalledFromOpenIF())
            {
                using (EntityProvider entityProvider = new EntityProvider())
                {
                    IRoot iRoot = entityProvider.FindRoot("User");
                    if (iRoot != null)
                    {
                        Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe iMainframe = ((IElement)iRoot).FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.User.Functions.Types.Mainframe) as Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe;
                        if (iMainframe != null)
                        {
                            // Only these two call IDs suppress dialog creation. Any other ID falls
                            // to default and keeps the result true.
                            switch (iMainframe.GetOpenIFCallID())
                            {
                                // 以下のコールIDで呼ばれた場合はダイアログを生成しない
                                case 0x00020049:
                                case 0x00040087:
                                    {
                                        bCreate = false;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }

            return bCreate;
        }

        /// <summary>
        /// ファイルリストから安全用ファイルを削除する
        /// </summary>
        public virtual void RemoveSafetyFileFromFileList(ref List<FileTreeItemData> fileTreeItemDataList)
        {
            for (int i = 0; i < fileTreeItemDataList.Count; i++)
            {
                TreeItemKind iKind = fileTreeItemDataList[i].Kind;
                if (IsSafetyFile((ushort)iKind) || iKind == TreeItemKind.SafetySlaveUnitParameter)
                {
                    fileTreeItemDataList.RemoveAt(i);
                    // Stepping back after RemoveAt makes sure the item that moved into slot i is
                    // also checked. For example, with two safety files in a row at indexes 0 and
                    // 1, both are removed.
                    i--;
                }
            }
        }

        #region private関数
        /// <summary>
        /// Returns true as soon as any mounted network unit reports one of the two module kind
        /// strings below. It returns false when none does or when no elements are found.
        /// </summary>
        private bool IsIncludeTSNPlusUnit()
        {
            using (EntityProvider entity = new EntityProvider())
            {
                IElement[] elements = ((IElement)entity.FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterMELSECNETUnitInfo);
                if (elements == null)
                {
                    return false;
                }

                foreach (IElement element in elements)
                {
                    IParameterInfo iParameter = element as IParameterInfo;
                    if (iParameter == null)
                    {
                        continue;
                    }

                    // Unmounted modules are ignored even if their kind matches.
                    if (iParameter.GetSystemMounting())
                    {
                        string strKind = iParameter.GetModuleKindStr();
                        if (strKind == "TSNPlusTSN" || strKind == "TSNPlusEther")
                        {
                            // Returning from inside the using block still disposes the entity
                            // provider.
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// CIP安全ユニットがシステム内に存在するかチェックする
        /// </summary>
        private bool IsIncludeCipSafetyUnit()
        {
            IElement[] elements = ((IElement)new EntityProvider().FindRoot("Project")).FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModuleFolder);

            if (elements == null)
            {
                return false;
            }

            foreach (IElement element in elements)
            {
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.CipSafetyUnitModuleFolder == element.Type)
                {
                    IElement iIUModule = element.FindFirstChild(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.IntelliUnitModule);
                    // The null check comes first, so a folder without an intelligent unit module
                    // child is skipped and the scan moves on to the next element.
                    if (iIUModule != null && ((IIntelliUnitModule)iIUModule).GetSystemMounting())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion
    }
}
