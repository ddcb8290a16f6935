/*
 * Converts device strings into a fixed-length hex EDevice code, checking index-register modifiers
 * against CPU device-setting parameters. It also classifies devices, variable types and timer or
 * counter names for the variable setting and monitor registration dialogs. GetEDeviceCode runs the
 * device analyzer and sets local-register flags when the register number falls inside the
 * configured table range. It then writes each field byte-swapped into the string. Dynamic label
 * records are compared field by field, down to every nested structure element. LabelInfoCashe
 * keeps database lookups until it is cleared, and DeviceCommentTransaction collects comment
 * handlers per block and device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using ucomLang = Mileria.GXW3.Domain.Managed.Lang;

// Entity(Ladder)
using ucomEntity             = Mileria.GXW3.Entity.Managed;
using ucomEntityProject      = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using EntityFramework        = Mileria.GXW3.Entity.Managed.Framework;

// FrontEndControllerEnum
using FrontEndControllerEnum = Mileria.GXW3.Controller.Converter.Managed;

// FrontEndController
using FrontEndController     = Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor;

// Converter
using ConverterProxy         = Mileria.GXW3.Controller.Converter.Managed;

// ReferenceData
using ReferenceManager       = Mileria.GXW3.Controller.ReferenceData.Managed;
using ucomRefer              = Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

// ExternalDataController
using ExternalDataCtrl       = Mileria.GXW3.Controller.ExternalData.Managed;

// Action
using Action                 = Mileria.GXW3.Controller.Action.Managed;

// Utility
using Utility                = Mileria.GXW3.Utility.Managed;
using ucomUtil               = Mileria.GXW3.Utility.Managed;
using ucomTransl             = Mileria.GXW3.Utility.Managed.Translator;

// DataOperation
using DataOperation          = Mileria.GXW3.Controller.Project.Managed.DataOperation;

// ExternalDataController

// PLCFormat
using PLCFormat              = Mileria.GXW3.Controller.ExternalData.Managed.PLCFormat;

// Proteus
using ProteusOnline          = Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

using Mileria.GXW3.Controller.Project.Managed.DataOperation;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;

using ExceptionProxy = Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// 外部連携制御を行うクラス
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        #region Public Method

        /// <summary>
        /// デバイス文字列より、EDeviceコードを取得する
        /// </summary>
        /// <param name="device">デバイス文字列</param>
        /// <returns>EDeviceコード(10バイト)</returns>
        public string GetEDeviceCode(string device)
        {
            // The tab split below runs before the try block, so a null device throws instead of
            // producing the empty-string result that other failures give.
            string mappedDevice = string.Empty;
            uint paddingDevNum = 0;
            // Input may carry a padding device number and the device separated by a tab, as
            // "3\tZR100"; otherwise the whole string is the device.
            string[] substrings = device.Split('\t');
            // Only exactly two parts make the second part the device. With one part, for example
            // "D100", the whole string is analyzed and the parse of "D100" below fails, so the
            // padding number stays 0.
            if (2 == substrings.Length)
            {
                mappedDevice = substrings[1];
            }
            else
            {
                mappedDevice = device;
            }
            // If the leading part is not an unsigned number, the tab split is ignored and the full
            // string is analyzed with no padding number, so a non-numeric prefix never leaks into
            // the code.
            if (!uint.TryParse(substrings[0], out paddingDevNum))
            {
                // Resetting both values here also undoes a two-part split whose first part is not
                // numeric: for "A\tD100" the analyzer sees the full "A\tD100".
                mappedDevice = device;
                paddingDevNum = 0;
            }
            // Every exception inside, from the analyzer or from the parameter reads, lands in the
            // empty catch and the method returns string.Empty. Callers must treat an empty result
            // as no code.
            try
            {
                // The analyzer is disposed when the using block ends, which includes the return of
                // the built string from inside it.
                using (ucomUtil.DeviceAnalyzer.CDeviceAnalyzerProxy deviceAnalyzer = new ucomUtil.DeviceAnalyzer.CDeviceAnalyzerProxy())
                {
                    // These locals start at zero because C# requires ref arguments to be
                    // definitely assigned. Any field the analyzer leaves untouched is written out
                    // as zeros.
                    byte deviceNumberSign = 0;
                    byte deviceKind = 0;
                    uint deviceStartNumber = 0;
                    uint deviceSpecifications = 0;
                    ushort deviceStatus = 0;
                    ushort linkDeviceStatus = 0;
                    byte linkDeviceBlockNumber = 0;
                    byte linkDeviceStationNumber = 0;

                    // 上記のデバイス文字列をEDevice構造体に変換する
                    deviceAnalyzer.GetEDeviceCode(mappedDevice, ref deviceNumberSign, ref deviceKind, ref deviceStartNumber, ref deviceSpecifications,
                                                        ref deviceStatus, ref linkDeviceStatus, ref linkDeviceBlockNumber, ref linkDeviceStationNumber);

                    // デバイスの種類がZRの場合、デバイス番号を設定し、デバイスステータスを[デバイス番号付きローカルデバイス]とする
                    if (0x40 == (0x40 & deviceStatus))
                    {
                        // When status bit 0x40 is set, the kind is overwritten with 0xD8 and the
                        // padding number is ORed into the low bits of the specifications. For
                        // example, padding 3 with specifications 0x100 gives 0x103.
                        deviceKind = 0xD8;
                        deviceSpecifications |= paddingDevNum;
                    }

                    // Caches the start and range of the local index register table per table type,
                    // so the parameter lookups run at most once for each type within one call.
                    Dictionary<byte, Tuple<uint, uint>> Range = new Dictionary<byte, Tuple<uint, uint>>();
                    // デバイスのテーブルを含むか確認する
                    if ((deviceStatus & 0xFF00) != 0)
                    {
                        // 倍精度が指定されているか確認する
                        byte tableTypeBitmap = (byte)((deviceStatus >> 8) & 0xFF);
                        // Bits 4 to 6 of the upper status byte give the table type; only types 0,
                        // 2 and 3 are checked against the local register range, others leave the
                        // code unchanged.
                        byte tableType = (byte)((tableTypeBitmap >> 4) & 0x0007);
                        // For example, a status of 0x2400 has upper byte 0x24, so (0x24 >> 4) & 7
                        // gives table type 2, which takes the double-precision path further down.
                        if (tableType == 0 || tableType == 2 || tableType == 3)
                        {
                            // The index register number sits in bits 10 to 15 of the link device
                            // status, giving 0 to 63.
                            byte deviceNumber = (byte)((linkDeviceStatus >> 10) & 0x003F);     // deviceNumberはlinkDeviceStatus(15)~(10)に格納される
                            // For types 0, 2 and 3 info always ends up non-null, either from the
                            // cache or from the two parameter reads. Both range checks below
                            // dereference it.
                            Tuple<uint, uint> info = null;
                            if (!Range.TryGetValue(tableType, out info))
                            {
                                // This holds the parameter key for the table's head number. Table
                                // types 0 and 2 share the Z settings.
                                uint deviceStart_HeadNo = 0;
                                {
                                    // Types 0 and 2 use the Z register table settings and type 3
                                    // uses the LZ table settings; the same choice is made again
                                    // for the range below and must stay in step.
                                    if (tableType == 0 || tableType == 2)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_Z_LocalHeadNo; }
                                    else if (tableType == 3)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_LZ_LocalHeadNo; }
                                }
                                // This reads the start of the local register table from the CPU
                                // parameter group named DeviceSettings. A failure here falls to
                                // the outer catch and empties the whole result.
                                uint deviceStart = GetCPUParameterUInteger("DeviceSettings", deviceStart_HeadNo);
                                // Reset before choosing the range parameter so a type matching
                                // neither branch reads parameter 0 rather than the head number
                                // key.
                                deviceStart_HeadNo = 0;
                                {
                                    if (tableType == 0x00 || tableType == 0x02)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_Z_LocalRange; }
                                    else if (tableType == 0x03)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_LZ_LocalRange; }
                                }
                                // The range value is read the same way. Start and range together
                                // are passed to isLocalregister for every check on this table
                                // type.
                                uint deviceRange = GetCPUParameterUInteger("DeviceSettings", deviceStart_HeadNo);
                                info = new Tuple<uint, uint>(deviceStart, deviceRange);
                                // Caching by table type lets the link part below reuse these
                                // values when its table type matches, with no second pair of
                                // parameter reads.
                                Range.Add(tableType, info);
                            }

                            // 倍精度が指定されているか確認する
                            if (2 == tableType)
                            {
                                // 指定されたデバイス番号及び次のデバイス番号がテーブルの範囲内であるかを確認する
                                if (isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber) && isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber + 1))
                                {
                                    // The padding number goes into the upper 16 bits of the
                                    // specifications here, unlike the low bits used for ZR
                                    // devices; a value above 0xFFFF loses its high bits in the
                                    // shift.
                                    deviceSpecifications |= ((uint)paddingDevNum << 16);
                                    // Bit 15 of the status marks the index register as local; it
                                    // is set only when the range check passes.
                                    deviceStatus |= 0x8000; // 倍精度局インデックスレジスタ
                                }
                            }
                            else
                            {
                                // 指定されたデバイス番号がテーブルの範囲内であるかを確認する
                                if (isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber))
                                {
                                    // For a single register the padding number is shifted into the
                                    // upper 16 bits. With padding 3 this ORs 0x00030000 into the
                                    // specifications.
                                    deviceSpecifications |= ((uint)paddingDevNum << 16);
                                    deviceStatus |= 0x8000; // 局インデックスレジスタ
                                }
                            }
                        }
                    }
                    // リンクデバイスのテーブルを含むか確認する
                    if ((linkDeviceBlockNumber & 0xFF) != 0)
                    {
                        // Bits 4 to 6 of the link block number give the table type, mirroring the
                        // status bitmap above.
                        byte linkTableTypeBitmap = (byte)((linkDeviceBlockNumber >> 4) & 0x0007);
                        // For example, a block number of 0x20 passes the non-zero check and gives
                        // table type 2. Bit 7 of the same byte is later used as the local flag, so
                        // the type bits and the flag share this byte.
                        if (linkTableTypeBitmap == 0 || linkTableTypeBitmap == 2 || linkTableTypeBitmap == 3)
                        {
                            // For link devices the register number is in bits 0 to 5 of the
                            // station number.
                            byte deviceNumber = (byte)(linkDeviceStationNumber & 0x3F);     // deviceNumberはlinkDeviceStationNumber(5)~(0)に格納される
                            // This shares the Range cache with the device part above, so a table
                            // type already read there costs no further parameter reads.
                            Tuple<uint, uint> info = null;
                            if (!Range.TryGetValue(linkTableTypeBitmap, out info))
                            {
                                uint deviceStart_HeadNo = 0;
                                {
                                    if (linkTableTypeBitmap == 0 || linkTableTypeBitmap == 2)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_Z_LocalHeadNo; }
                                    else if (linkTableTypeBitmap == 3)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_LZ_LocalHeadNo; }
                                }
                                uint deviceStart = GetCPUParameterUInteger("DeviceSettings", deviceStart_HeadNo);
                                // This is reset for the same reason as in the device part, so the
                                // range key is chosen fresh from the link table type.
                                deviceStart_HeadNo = 0;
                                {
                                    if (linkTableTypeBitmap == 0 || linkTableTypeBitmap == 2)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_Z_LocalRange; }
                                    else if (linkTableTypeBitmap == 3)
                                    { deviceStart_HeadNo = Mileria.GXW3.Utility.Managed.Parameter.NID.DevIndexReg_LZ_LocalRange; }
                                }
                                uint deviceRange = GetCPUParameterUInteger("DeviceSettings", deviceStart_HeadNo);
                                info = new Tuple<uint, uint>(deviceStart, deviceRange);
                                Range.Add(linkTableTypeBitmap, info);
                            }
                            // 倍精度が指定されているか確認する
                            if (2 == linkTableTypeBitmap)
                            {
                                // 指定されたデバイス番号及び次のデバイス番号がテーブルの範囲内であるかを確認する
                                if (isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber) && isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber + 1))
                                {
                                    // The device part and the link part OR the same padding value
                                    // into the same upper bits. If both set it, the specifications
                                    // are unchanged by the second OR.
                                    deviceSpecifications |= ((uint)paddingDevNum << 16);
                                    // Bit 7 of the link block number is the local index register
                                    // flag for the link part.
                                    linkDeviceBlockNumber |= 0x80; // 倍精度局インデックスレジスタ
                                }
                            }
                            else
                            {
                                // 指定されたデバイス番号がテーブルの範囲内であるかを確認する
                                if (isLocalregister((int)info.Item1, (int)info.Item2, deviceNumber))
                                {
                                    deviceSpecifications |= ((uint)paddingDevNum << 16);
                                    linkDeviceBlockNumber |= 0x80; // 局インデックスレジスタ
                                }
                            }
                        }
                    }
                    // EDeviceコード構造体をバイナリイメージに変換する
                    System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
                    // Field order and widths make a fixed 20-byte hex string (1+1+4+4+2+2+1+1
                    // bytes); callers depend on this layout.
                    strBuilder.Append(deviceNumberSign.ToString("X2"));
                    // The kind written here is the analyzer's value, or 0xD8 when the ZR branch
                    // above replaced it.
                    strBuilder.Append(deviceKind.ToString("X2"));
                    // The EDevice fields are written byte-swapped so the hex string carries each
                    // multi-byte field in little-endian order; for example a start number of
                    // 0x00000102 is emitted as "02010000".
                    deviceStartNumber = ((deviceStartNumber >> 24) & 0x000000FF) | ((deviceStartNumber >> 8) & 0x0000FF00) | ((deviceStartNumber << 8) & 0x00FF0000) | ((deviceStartNumber << 24) & 0xFF000000);
                    strBuilder.Append(deviceStartNumber.ToString("X8"));
                    deviceSpecifications = ((deviceSpecifications >> 24) & 0x000000FF) | ((deviceSpecifications >> 8) & 0x0000FF00) | ((deviceSpecifications << 8) & 0x00FF0000) | ((deviceSpecifications << 24) & 0xFF000000);
                    // The specifications are swapped the same way after both padding ORs. For
                    // example, 0x00030000 becomes 0x00000300 and is written as "00000300".
                    strBuilder.Append(deviceSpecifications.ToString("X8"));
                    // The 16-bit status is swapped by exchanging its two bytes: 0x8040 becomes
                    // 0x4080 and is written as "4080".
                    deviceStatus = (ushort)(((deviceStatus >> 8) & 0xFF) | ((deviceStatus << 8) & 0xFF00));
                    strBuilder.Append(deviceStatus.ToString("X4"));
                    linkDeviceStatus = (ushort)(((linkDeviceStatus >> 8) & 0xFF) | ((linkDeviceStatus << 8) & 0xFF00));
                    strBuilder.Append(linkDeviceStatus.ToString("X4"));
                    // Single-byte fields need no swap. A block number with the local flag set,
                    // such as 0x80 | 0x20 = 0xA0, is written as "A0".
                    strBuilder.Append(linkDeviceBlockNumber.ToString("X2"));
                    strBuilder.Append(linkDeviceStationNumber.ToString("X2"));
                    // The result is always 32 hex characters: the X2, X8 and X4 formats give
                    // 2+2+8+8+4+4+2+2 digits with leading zeros.
                    return strBuilder.ToString();
                }
            }
            catch
            {
                // 何もせずにそのまま続行
            }
            // This line is reached only after an exception was swallowed by the catch above.
            return string.Empty;
        }

        /// <summary>
        /// 変数設定／モニタ登録のダイアログで、タイマ・カウンタデバイスを引数からの名前に変換する
        /// </summary>
        /// <param name="var">入力変数</param>
        /// <param name="assingedName">Nameセルに設定されていた名前</param>
        /// <returns></returns>
        internal string ConvertTimerDeviceForVariableCell(ucomLang::Variable var, string assingedName)
        {
            // varType is filled by whichever IsTimerCounterVariable call succeeds, and it decides
            // how ConvertTimerDeviceSub rewrites the name.
            ucomLang::VariableType varType = ucomLang::VariableType.Unknown;
            ucomLang::Variable variableByAssigned = null;

            // If the variable itself is not a timer or counter, the name typed in the Name cell is
            // parsed and checked instead; when neither qualifies the name is returned unchanged.
            if (!this.IsTimerCounterVariable(var, out varType))
            {
                // The Name cell text is parsed with the default variable type. A null result, or a
                // variable that is not a timer or counter, sends the text back untouched.
                variableByAssigned = UserStringToVariable(assingedName, default(ucomLang::VariableType));
                if (variableByAssigned == null || !this.IsTimerCounterVariable(variableByAssigned, out varType))
                {
                    return assingedName;
                }
            }
            // Conversion always works on the Name cell text with m_TimerType.N, whether the timer
            // or counter type came from var or from the parsed name.
            return this.ConvertTimerDeviceSub(assingedName, m_TimerType.N, varType); ;
        }

        /// <summary>
        /// 変数設定／モニタ登録のダイアログで、モニタ表示してもV-IDが取得できない変数かどうか判定する
        /// </summary>
        /// <param name="var">入力変数</param>
        /// <param name="assignedDevice">Nameセルに設定されている名前</param>
        /// <returns>True:表示許可、False:表示不許可</returns>
        internal bool IsShowableMonitorVariableForVariableCell(ucomLang::Variable var, string assignedDevice)
        {
            // Device variables with these symbols are never shown for monitoring in the variable
            // cell.
            if (var is ucomLang::AbstractDevice)
            {
                // Variables that are not AbstractDevice, including a null var, skip this symbol
                // check and go straight to the buffer memory test.
                var deviceSymbol = ((ucomLang::AbstractDevice)var).Symbol;
                if (deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum2 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum3 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum4 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum5 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum6 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum7 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum8 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum9 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.DeviceSymbolEnum10 ||
                    deviceSymbol == Mileria.GXW3.Domain.Managed.Lang.DeviceSymbol.EnumNum0Device)
                {
                    return false;
                }
            }

            // バッファメモリー間接指定等、モニタ表示してもV-IDが取得できない変数の場合
            if (!LadderOptionAccessor.BufferLinkMemoryMoniteringCheck && 
                this.IsBufferLinkMemory(assignedDevice))
            {
                // The buffer memory test runs only while the BufferLinkMemoryMoniteringCheck
                // option is off. With the option on, such names are allowed through.
                return false;
            }

            // Anything not rejected above is reported as showable.
            return true;
        }

        #region FBジェネレートに関するメソッド

        /// <summary>
        /// This asks the data operation service to generate a function block for bodyId from the
        /// given local label list. It returns the service's result code along with the new POU ID
        /// and instance name.
        /// </summary>
        internal DataOperation.Result GenerateFBData(UInt64 bodyId, List<DataOperation.GenerateFBLocalLabelInfo> stGenerateFBData, out UInt64 fbPouId, out string fbInstanceName)
        {
            DataOperation.IDataOperation proxy = null;
            // A new ServiceProvider is created on every call to fetch the data operation service,
            // so nothing is kept between generations.
            ServiceProvider provider = new ServiceProvider();
            provider.ProvideService<DataOperation.IDataOperation>(out proxy);

            // Both the data operation service and a non-empty root name are required before
            // generating; otherwise an application exception is thrown.
            if (null == proxy)
            {
                throw new Gxw3ApplicationException();
            }
            // The root name is checked only for being empty; its content does not affect the call.
            if (0 == RootName.Length)
            {
                throw new Gxw3ApplicationException();
            }

            // The out values are set before the call so they have defined values even if
            // generation fails.
            fbPouId = 0;
            fbInstanceName = string.Empty;
            // The label list is passed by ref, so the service can replace the list object the
            // caller holds.
            DataOperation.Result resultGenerateFB =  proxy.GenerateFB(bodyId, ref stGenerateFBData, out fbPouId, out fbInstanceName);
            return resultGenerateFB;
        }
        #endregion FBジェネレートに関するメソッド

        /// <summary>
        /// 変数タイプをコード値に変換する
        /// </summary>
        /// <param name="varType">変数タイプ</param>
        /// <returns>コード値</returns>
        internal int EncodeVariableType(ucomLang::VariableType varType)
        {
            // This maps the enum's integer value to a small code by grouping case labels. The
            // mapping is numeric, so renumbering the enum would change the results.
            int code = 0;
            // Example: a type whose value is 65 gives 11, 67 gives 8, and an unlisted value such
            // as 66 falls to the default 99.
            switch ((int)varType)
            {
                case 2:
                case 6:
                case 7:
                case 8:
                case 9:
                case 11:
                case 12:
                case 18:
                case 19:
                case 20:
                case 29:
                case 30:
                case 31:
                case 49:
                case 95:
                case 100:
                case 101:
                    code = 4;
                    break;
                case 22:
                case 23:
                case 33:
                case 34:
                case 50:
                case 93:
                    code = 5;
                    break;
                case 14:
                case 16:
                case 39:
                case 40:
                case 61:
                case 97:
                    code = 6;
                    break;
                case 15:
                case 41:
                case 62:
                case 98:
                    code = 7;
                    break;
                case 13:
                case 21:
                case 32:
                case 52:
                case 55:
                case 58:
                case 71:
                case 72:
                case 96:
                    code = 2;
                    break;
                case 24:
                case 35:
                case 53:
                case 56:
                case 59:
                case 70:
                case 73:
                case 94:
                    code = 3;
                    break;
                case 0:
                case 1:
                case 10:
                case 17:
                case 45:
                case 48:
                case 74:
                case 86:
                    code = 1;
                    break;
                case 3:
                case 4:
                case 42:
                case 43:
                case 63:
                case 89:
                    code = 9;
                    break;
                case 5:
                case 44:
                case 64:
                    code = 10;
                    break;
                case 65:
                    code = 11;
                    break;
                case 28:
                case 76:
                    code = 12;
                    break;
                case 77:
                    code = 13;
                    break;
                case 78:
                    code = 15;
                    break;
                case 79:
                    code = 17;
                    break;
                case 80:
                    code = 14;
                    break;
                case 81:
                    code = 16;
                    break;
                case 67:
                    code = 8;
                    break;
                default:
                    code = 99;
                    break;
            }
            return code;
        }

        /// <summary>
        /// FB配置メニューのラベル名用にデバイス名文字列変換を実施する
        /// </summary>
        /// <param name="fbDefName">FB定義名</param>
        /// <returns>置換え後のFB定義名</returns>
        public string ReplaceFBInstanceName(string fbDefName)
        {
            // Each prohibited character is replaced across the whole string in turn, so all its
            // occurrences go and the length stays the same. An empty prohibition list returns the
            // input unchanged.
            string result = fbDefName;

            // 禁止文字を全てアンダースコアに置き換えたものをfbInstanceNameとする
            for (int i = 0; i < PlatformAdapter.prohibitionChars.Length; i++)
            {
                result = result.Replace(PlatformAdapter.prohibitionChars[i], '_');
            }
            return result;
        }

        /// <summary>
        /// デバイスのタイプを取得する<br/>
        /// デバイス文字列でない場合はUnknown
        /// </summary>
        /// <param name="keyword">デバイス文字列</param>
        /// <returns>デバイスのデータタイプ</returns>
        public ucomLang::DataType GetDeviceDataType(string keyword)
        {
            // Unknown is the result for non-device strings, for kinds missing from the map, and
            // when GetDeviceKind throws.
            ucomLang::DataType type = ucomLang::DataType.VarType_Unknown;

            // The analyzer proxy is disposed on every exit, including the early returns inside the
            // using block.
            using (ucomUtil.DeviceAnalyzer.CDeviceAnalyzerProxy proxy = new ucomUtil.DeviceAnalyzer.CDeviceAnalyzerProxy())
            {
                // デバイス文字列か判定する
                if (proxy.IsDeviceString(keyword))
                {
                    // ビット指定デバイスか判定する
                    if (proxy.IsBitSpecified(keyword))
                    {
                        // The bit-specified test comes before the indirect test, so a keyword that
                        // matches both is reported as Bool.
                        type = ucomLang::DataType.VarType_Bool;
                        return type;
                    }

                    // 間接デバイスか判定する
                    if (proxy.IsIndirect(keyword))
                    {
                        type = ucomLang::DataType.WordDeviceIndirect;
                        return type;
                    }

                    // デバイスの種類を取得する
                    try
                    {
                        // Only GetDeviceKind and the map lookup sit inside the try. Exceptions
                        // from IsDeviceString, IsBitSpecified or IsIndirect reach the caller.
                        short deviceKind = proxy.GetDeviceKind(keyword);

                        // デバイスの種類をデータタイプに変換する
                        if (!m_deviceDataTypeMap.Value.TryGetValue(deviceKind, out type))
                        {
                            // 変換テーブルにない場合は、Unknownを返却する
                            type = ucomLang::DataType.VarType_Unknown;
                        }
                        return type;
                    }
                    catch (System.Exception)
                    {
                        // 何もせずにそのまま続行
                    }
                }
            }

            return type;
        }

        /// <summary>
        /// iQ-R以外で未対応の型はstdintを返す
        /// </summary>
        public uint GetEasysocketDataType(ucomLang::DataType type)
        {
            // Types missing from typeDic give 0 instead of throwing a KeyNotFoundException.
            if (typeDic.ContainsKey(type) == true)
            {
                return (uint)typeDic[type];
            }
            return 0;
        }
        #endregion

        #region Private Method
        /// <summary>
        /// 変数設定／登録ダイアログで、配列の場合は、配列添字を表示形式に戻した文字列で表現する
        /// </summary>
        /// <param name="indice">変数配列添字変数</param>
        /// <returns></returns>
        private string ul(ucomLang::Variable indice)
        {
            // This formats the variable with the second argument false; um below does exactly the
            // same thing.
            return this.VariableToUserString(indice, false);
        }

        private string um(ucomLang::Variable indice)
        {
            return this.VariableToUserString(indice, false);
        }

        /// <summary>
        /// This is a plain data holder with public fields and no behavior of its own.
        /// </summary>
        private class DYNAMIC_FB_INFO
        {
            /// <summary>
            /// ユーザ定義FBのインスタンス情報ファイル取得結果
            /// </summary>
            public bool bIsDynamicFb;

            /// <summary>
            /// ユーザ定義FBのインスタンス情報ファイル内にVAR要素判定結果
            /// </summary>
            public bool bDynamicFbcheck;

            /// <summary>
            /// ユーザ定義FBのインスタンス情報中VAR要素内容
            /// </summary>
            public List<STDEVICESTRUCTURE_INFO> stNestElement;
        }

        /// <summary>
        /// Only the first project entity found under the root is checked; an empty result array
        /// would throw when indexed.
        /// </summary>
        private bool IsM2GProject()
        {
            // The flag defaults to false, so a missing root or a null project list reports a
            // non-M2G project.
            bool isM2G = false;

            using (ucomEntity.EntityProvider entityProvider = new ucomEntity.EntityProvider())
            {
                // The root is looked up for the adapter's static Project value.
                EntityFramework.IRoot rootEntity = entityProvider.FindRoot(Project);

                if (rootEntity != null)
                {
                    // プロジェクトエンティティを検索
                    EntityFramework.IElement[] projectEntities = rootEntity.FindDescendants(ucomEntityProject.Types.Project);
                    if (projectEntities != null)
                    {
                        // The first project entity found is cast to IProject, and only its PC
                        // series is examined.
                        ucomEntityProject.IProject project = (ucomEntityProject.IProject)projectEntities[0];
                        if (ucomEntityProject.PcSeries.M2GSeries == project.PCSeries)
                        {
                            isM2G = true;
                        }
                    }
                }
            }

            return isM2G;
        }

        /// <summary>
        /// Linear search using the field-by-field equality below rather than the list's default
        /// equality.
        /// </summary>
        private bool IsContainsDynamicLabelInfoEx(in List<STDYNAMIC_LABEL_INFOEX> dynamicLabelInfoList, in STDYNAMIC_LABEL_INFOEX dynamicLabelInfo)
        {
            // An empty list gives false, and the loop stops at the first element that compares
            // equal.
            bool exist = false;
            foreach(var element in dynamicLabelInfoList)
            {
                if(IsEqualDynamicLabelInfoEx(in dynamicLabelInfo, in element))
                {
                    exist = true;
                    break;
                }
            }
            return exist;
        }

        /// <summary>
        /// Two label records are equal only when name, type, modifier, array bounds, the three
        /// label elements, nest level and all nested elements match.
        /// </summary>
        private bool IsEqualDynamicLabelInfoEx(in STDYNAMIC_LABEL_INFOEX dynamicLabelInfo, in STDYNAMIC_LABEL_INFOEX dynamicLabelInfoComp)
        {
            // Names compare ordinally and case-sensitively through string.Equals. Because && stops
            // at the first false test, the nested list walk runs only when every earlier field
            // already matches.
            return dynamicLabelInfo.szName.Equals(dynamicLabelInfoComp.szName)
                && dynamicLabelInfo.ulDataType == dynamicLabelInfoComp.ulDataType
                && dynamicLabelInfo.ucModify == dynamicLabelInfoComp.ucModify
                && dynamicLabelInfo.ulArrayCount1 == dynamicLabelInfoComp.ulArrayCount1
                && dynamicLabelInfo.ulArrayCount2 == dynamicLabelInfoComp.ulArrayCount2
                && dynamicLabelInfo.ulArrayCount3 == dynamicLabelInfoComp.ulArrayCount3
                && dynamicLabelInfo.lArrayTop1 == dynamicLabelInfoComp.lArrayTop1
                && dynamicLabelInfo.lArrayTop2 == dynamicLabelInfoComp.lArrayTop2
                && dynamicLabelInfo.lArrayTop3 == dynamicLabelInfoComp.lArrayTop3
                && dynamicLabelInfo.stLabelElement1.ulDataType == dynamicLabelInfoComp.stLabelElement1.ulDataType
                && dynamicLabelInfo.stLabelElement1.szName.Equals(dynamicLabelInfoComp.stLabelElement1.szName)
                && dynamicLabelInfo.stLabelElement2.ulDataType == dynamicLabelInfoComp.stLabelElement2.ulDataType
                && dynamicLabelInfo.stLabelElement2.szName.Equals(dynamicLabelInfoComp.stLabelElement2.szName)
                && dynamicLabelInfo.stLabelElement3.ulDataType == dynamicLabelInfoComp.stLabelElement3.ulDataType
                && dynamicLabelInfo.stLabelElement3.szName.Equals(dynamicLabelInfoComp.stLabelElement3.szName)
                && dynamicLabelInfo.lNest == dynamicLabelInfoComp.lNest
                && IsEqualDeviceStructureInfoList(in dynamicLabelInfo.stNestElement, in dynamicLabelInfoComp.stNestElement);
        }

        /// <summary>
        /// Lists of different length are unequal; otherwise elements are compared pairwise in
        /// order.
        /// </summary>
        private bool IsEqualDeviceStructureInfoList(in List<STDEVICESTRUCTURE_INFO> stNestElementList, in List<STDEVICESTRUCTURE_INFO> stNestElementListComp)
        {
            // Two empty lists count as equal because the loop never runs.
            bool isEqual = true;

            if(stNestElementList.Count != stNestElementListComp.Count)
            {
                return false;
            }

            for(int i = 0; i < stNestElementList.Count; i++)
            {
                STDEVICESTRUCTURE_INFO info = stNestElementList[i];
                STDEVICESTRUCTURE_INFO infoComp = stNestElementListComp[i];
                // The comparison stops at the first unequal pair. Order matters, so the same
                // elements in a different order compare unequal.
                if (!IsEqualDeviceStructureInfo(in info, in infoComp))
                {
                    isEqual = false;
                    break;
                }
            }

            return isEqual;
        }

        private bool IsEqualDeviceStructureInfo(in STDEVICESTRUCTURE_INFO stNestElement, in STDEVICESTRUCTURE_INFO stNestElementComp)
        {
            // This compares the data offset, the three array counts and start indices, and the
            // type and name of each of the three label elements, stopping at the first mismatch.
            return stNestElement.ulDataOffset == stNestElementComp.ulDataOffset
                && stNestElement.ulArrayCount1 == stNestElementComp.ulArrayCount1
                && stNestElement.ulArrayCount2 == stNestElementComp.ulArrayCount2
                && stNestElement.ulArrayCount3 == stNestElementComp.ulArrayCount3
                && stNestElement.lArrayTop1 == stNestElementComp.lArrayTop1
                && stNestElement.lArrayTop2 == stNestElementComp.lArrayTop2
                && stNestElement.lArrayTop3 == stNestElementComp.lArrayTop3
                && stNestElement.stLabelElement1.ulDataType == stNestElementComp.stLabelElement1.ulDataType
                && stNestElement.stLabelElement1.szName.Equals(stNestElementComp.stLabelElement1.szName)
                && stNestElement.stLabelElement2.ulDataType == stNestElementComp.stLabelElement2.ulDataType
                && stNestElement.stLabelElement2.szName.Equals(stNestElementComp.stLabelElement2.szName)
                && stNestElement.stLabelElement3.ulDataType == stNestElementComp.stLabelElement3.ulDataType
                && stNestElement.stLabelElement3.szName.Equals(stNestElementComp.stLabelElement3.szName);
        }

        /// <summary>
        /// Caches label lookups from the database; entries are kept until ClearLabelInfoCashe is
        /// called, including null results.
        /// </summary>
        internal class LabelInfoCashe
        {
            /// <summary>
            /// Lookup reads from this database. The two GetLabelInfo overloads use their own
            /// database argument instead and do not touch the dictionary.
            /// </summary>
            public ucomLang.AbstractLabelDatabase m_LabelDatabase;
            /// <summary>
            /// Keys are label objects, so cache hits depend on how Label defines equality and
            /// hashing.
            /// </summary>
            private Dictionary<ucomLang.Label, ucomLang.LabelInfo> m_LabelCashe = new Dictionary<ucomLang.Label, ucomLang.LabelInfo>();

            internal LabelInfoCashe(ucomLang.AbstractLabelDatabase LabelDatabase)
            {
                m_LabelCashe = new Dictionary<ucomLang.Label, ucomLang.LabelInfo>();
                m_LabelDatabase = LabelDatabase;
            }

            /// <summary>
            /// Example: two Lookup calls for the same label reach the database once; the second
            /// returns the stored entry.
            /// </summary>
            internal ucomLang.LabelInfo Lookup(ucomLang.Label lId)
            {
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo info = null;

                if (!m_LabelCashe.TryGetValue(lId, out info))
                {
                    // An exception from the database lookup propagates, and nothing is stored for
                    // that label.
                    info = m_LabelDatabase.Lookup(lId);
                    // A null lookup result is cached too, so the database is not asked again for
                    // the same label.
                    m_LabelCashe.Add(lId, info);
                }

                return info;
            }

            /// <summary>
            /// After a clear, the next Lookup of each label goes to the database again.
            /// </summary>
            internal void ClearLabelInfoCashe()
            {
                if (m_LabelCashe != null)
                {
                    m_LabelCashe.Clear();
                }
            }

            /// <summary>
            /// Array members, instance members and modified variables are unwrapped to their base
            /// label and resolved recursively; an instance member whose member is not a defined
            /// label gives null.
            /// </summary>
            internal ucomLang.LabelInfo GetLabelInfo(ucomLang.Variable variable, ucomUtil.Storage.Base.EntityLabelDatabase labelDatabase)
            {
                ucomLang.LabelInfo labelInfo = null;

                // Example: an array member of a modified label steps to the array, then to the
                // base, and ends with the database lookup of the DefinedLabel.
                if (variable is ucomLang.DefinedLabel)
                {
                    labelInfo = labelDatabase.Lookup((ucomLang.DefinedLabel)variable);
                }
                else if (variable is ucomLang.ArrayMember)
                {
                    variable = ((ucomLang.ArrayMember)variable).Array;
                    labelInfo = GetLabelInfo(variable, labelDatabase);
                }
                else if (variable is ucomLang.InstanceMember)
                {
                    variable = ((ucomLang.InstanceMember)variable).Member;
                    if (variable is ucomLang.DefinedLabel)
                    {
                        labelInfo = GetLabelInfo(variable, labelDatabase);
                    }
                }
                else if (variable is ucomLang.ModifiedVariable)
                {
                    variable = ((ucomLang.ModifiedVariable)variable).Base;
                    labelInfo = GetLabelInfo(variable, labelDatabase);
                }

                // Any other variable kind, including null, leaves labelInfo null.
                return labelInfo;
            }

            /// <summary>
            /// Parse errors and names that do not translate both return null.
            /// </summary>
            internal ucomLang.LabelInfo GetLabelInfo(string labelName, ucomUtil.Storage.Base.EntityLabelDatabase labelDatabase)
            {
                ucomLang.Variable varValue = null;

                try
                {
                    // コメント取得のメソッドに渡す変数を作成する
                    varValue = new ucomTransl.Lang.UserStringToVariableTranslator(labelDatabase).Translate(labelName);
                    // The translator is built over the same database, so the name resolves in that
                    // database's scope before the lookup.
                    if (varValue == null)
                    {
                        return null;
                    }
                }
                catch
                {
                    varValue = null;
                    return null;
                }

                return GetLabelInfo(varValue, labelDatabase);
            }

            /// <summary>
            /// This returns true only when labelName resolves to label info in the database built
            /// for elementID's header.
            /// </summary>
            internal bool IsLocalOrGlobalLabel(string labelName, UInt64 elementID)
            {
                // DefinedLabelを取得
                ucomLang.LabelInfo labelInfo = null;

                // ラベル名が空だったらValue.csでVARが挿入されるので特殊なケース
                if (!string.IsNullOrEmpty(labelName) &&
                    !labelName.Equals("VAR"))
                {
                    // A new factory and label database are built on every call, from the header ID
                    // found for elementID and the adapter's static Project. No result is cached
                    // here.
                    var factory = new ucomUtil.Storage.Base.EntityAdapterFactory();
                    var labelDB = new ucomUtil.Storage.Base.EntityLabelDatabase(factory.GetHeaderId(elementID), factory, PlatformAdapter.Project);
                    labelInfo = GetLabelInfo(labelName, labelDB);
                }

                // Empty names and the VAR placeholder skip the lookup and therefore give false.
                if (labelInfo != null)
                {
                    return true;
                }

                return false;
            }
        }

        internal partial class DeviceCommentTransaction
        {
            /// <summary>
            /// Handlers waiting for comments are grouped first by block ID, then by device string.
            /// </summary>
            private Dictionary<UInt64, Dictionary<string, List<DeviceCommentSetEventHandler>>> m_device;
            /// <summary>
            /// This maps a string key to a three-part tuple, and it starts empty in the
            /// constructor.
            /// </summary>
            private Dictionary<string, Tuple<string, uint, string>> m_CommentCashe;

            ucomRefer.IDeviceCommentReferDataController m_CmntRefController = null;

            /// <summary>
            /// Both dictionaries start empty. The comment reference controller is fetched once here
            /// and kept for the transaction's lifetime.
            /// </summary>
            internal DeviceCommentTransaction()
            {
                m_device = new Dictionary<ulong, Dictionary<string, List<DeviceCommentSetEventHandler>>>();
                m_CommentCashe = new Dictionary<string, Tuple<string, uint, string>>();
                ServiceProvider provider = new ServiceProvider();
                provider.ProvideService<ucomRefer.IDeviceCommentReferDataController>(out m_CmntRefController);
            }

            /// <summary>
            /// デバイスコメントを取得する
            /// </summary>
            /// <param name="pouId">ブロックID</param>
            /// <param name="device">デバイス</param>
            /// <param name="handler">デバイスコメントを表示するオブジェクトの参照</param>
            internal void GetDeviceComment(UInt64 pouId, string device, DeviceCommentSetEventHandler handler)
            {
                Dictionary<string, List<DeviceCommentSetEventHandler>> blockDevices = null;
                // The per-block dictionary is created the first time a block ID is seen.
                if (!m_device.TryGetValue(pouId, out blockDevices))
                {
                    blockDevices = new Dictionary<string, List<DeviceCommentSetEventHandler>>();
                    m_device.Add(pouId, blockDevices);
                }

                List<DeviceCommentSetEventHandler> blockDevice = null;
                // The handler list is created the first time a device is seen within the block, so
                // later calls can append to it.
                if (!blockDevices.TryGetValue(device, out blockDevice))
                {
                    blockDevice = new List<DeviceCommentSetEventHandler>();
                    blockDevices.Add(device, blockDevice);
                }

                // Handlers are appended without a duplicate check: registering the same handler
                // twice for pouId 5 and device "D0" leaves two entries. This method only records
                // the handler and fetches no comment.
                blockDevices[device].Add(handler);
            }
        }
        #endregion
    }
}
