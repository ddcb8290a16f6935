/*
 * Builds and writes one address record of the UEX output. SerializeToUex writes devCode, extCode,
 * devNo, extNo, bitWithinWord, stringLength, maxAge, blockOffset and offsetInBlock in that fixed
 * order. The device fields are filled by GetAddressSettings, which picks a device string from
 * address, constant or the label reference data and runs it through the device analyzer. Any
 * analyzer step that fails ends resolution before a field is written. Constant strings can be
 * remapped by GetAddressSettingsForConstantStrings, and UexDataBlock uses parentVarListIndex with
 * isParentVariableGlobal to compute where the owning variable record lies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using DataType = Mileria.GXW3.Domain.Managed.Lang.DataType;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.OpcUa.AddressSpace.AddressSpaceEditor.Uex.UexActualDataBlocks
{
    class UexAddress
    {
        /// <summary>
        /// devCode through offsetInBlock are the serialized fields; everything below is input for
        /// resolution or for offset computation elsewhere.
        /// </summary>
        public byte devCode { get; set; }
        public byte extCode { get; set; }
        public uint devNo { get; set; }
        public uint extNo { get; set; }
        public byte bitWithinWord { get; set; }
        public byte stringLength { get; set; }
        public UInt16 maxAge { get; set; }
        public uint blockOffset { get; set; }
        public UInt16 offsetInBlock { get; set; }

        public string instanceName { get; set; }
        public ulong labelListElementId { get; set; }
        public string resourceName { get; set; }
        public string constant { get; set; }
        public uint constantStringOffset { get; set; }
        public DataType dataType { get; set; }
        public string address { get; set; }

        public int dataBlockListIndex { get; set; }
        public int parentVarListIndex { get; set; }
        public bool isParentVariableGlobal { get; set; }

        public UexAddress()
        {
            blockOffset = 0;
            offsetInBlock = 0;
            // -1 marks the list indexes as not yet assigned; UexDataBlock multiplies
            // parentVarListIndex into a record offset, so it has to be set before that
            // serialization.
            dataBlockListIndex = -1;
            parentVarListIndex = -1;
        }

        public void SerializeToUex(MemoryStream stream)
        {
            //devCode
            stream.Write(this.devCode);

            //extCode
            stream.Write(this.extCode);

            //devNo
            stream.Write(this.devNo);

            //extNo
            stream.Write(this.extNo);

            //bitWithinWord
            stream.Write(this.bitWithinWord);

            //stringLength
            stream.Write(this.stringLength);

            //maxAge
            stream.Write(this.maxAge);

            //blockOffset
            stream.Write(this.blockOffset);

            //offsetInBlock
            stream.Write(this.offsetInBlock);
        }

        /// <summary>
        /// Chooses the device string by precedence. A non-empty address is used as is; otherwise a
        /// non-empty constant is converted by GetDeviceFromConstant; otherwise the label's assigned
        /// device is looked up by instanceName and labelListElementId. For a BOOL label whose
        /// assigned device is a K or H constant such as "K1", that constant is replaced by SM400 or
        /// SM401.
        /// </summary>
        public void GetAddressSettings(ILabelReferenceDataController labelRefController, CDeviceAnalyzerProxy deviceAnalyzer, IParameterCpuProgramSetting cpuProgramSetting)
        {
            string device = address;
            if (string.IsNullOrEmpty(device))
            {
                if(!string.IsNullOrEmpty(constant))
                {
                    device = GetDeviceFromConstant();
                }else
                {
                    device = labelRefController.SeeAssignedDevice(instanceName, labelListElementId);

                    // Constants set to bitwise variables send Kn/Hn values.
                    // Those constant values need to be exchanged to SM400/SM401.
                    if(DataType.VarType_Bool == dataType)
                    {
                        if(device.StartsWith("K")||device.StartsWith("H"))
                        {
                            device = ConvertBoolConstantDeviceToSM(device);
                        }
                    }
                }
            }

            // abort parsing if no defice could be generate
            if (string.IsNullOrEmpty(device))
            {
                // An empty result, for example from a constant that failed to convert, leaves
                // every device field at its earlier value, which is zero for a fresh instance.
                return;
            }

            GetAddressSettings(device, deviceAnalyzer, cpuProgramSetting);
        }

        // get address settings for strings which are constants
        public void GetAddressSettingsForConstantStrings(uint offsetNames)
        {
            // Applies only to STRING entries that carry a constant, and it overwrites five device
            // fields, so calling it after GetAddressSettings makes this mapping win. devNo is
            // offsetNames plus the string's own offset: offsetNames 1000 and constantStringOffset
            // 24 give devNo 1024.
            if(DataType.VarType_String==dataType && constant!=null)
            {
                // constant strings are always mapped to naming block
                this.devCode = 174;
                this.extCode = 0;
                this.devNo = offsetNames + this.constantStringOffset;
                this.extNo = 0;
                this.bitWithinWord = 0;
            }
        }

        //DeviceNoと同様にExDeviceNo算出
        private void GetAddressSettings(string device, CDeviceAnalyzerProxy deviceAnalyzer, IParameterCpuProgramSetting cpuProgramSetting)
        {
            //Devicecodeと拡張デバイスコードの算出
            byte devCode;
            byte extCode;
            // Runs four analyzer queries in order and returns at the first failure, before
            // anything is assigned, so the fields change all together or not at all.
            if (!GetDeviceCode(device, deviceAnalyzer, out devCode, out extCode))
            {
                //エラー
                return;
            }

            //Devicenumberと拡張デバイス番号算出
            uint extNo;
            bool hasExtendedDevice;
            if (!GetExtendedDeviceNo(device, deviceAnalyzer, out extNo, out hasExtendedDevice))
            {
                //エラー
                return;
            }

            //Device番号算出
            ulong devNo;
            if (!GetDeviceNo(device, deviceAnalyzer, out devNo))
            {
                //エラー
                return;
            }

            //bitNo算出
            byte bitNo;
            if (!GetBitNo(device, deviceAnalyzer, out bitNo))
            {
                //エラー
                return;
            }

            //設定
            this.devCode = devCode;
            this.extCode = extCode;
            // devNo comes back as ulong, and the cast keeps only its low 32 bits.
            this.devNo = (uint)devNo;
            this.extNo = extNo;
            this.bitWithinWord = bitNo;

            //プログラム名指定がある場合は書き換え
            if ((234 == this.devCode) || (235 == this.devCode))
            {
                // LabelのReference Data Editorに設定されているPGM No.とProject設定のProgramNameおよびManagementPGM No.を用いて置き換える
                if (this.resourceName != null)
                {
                    // The program number found for resourceName replaces the analyzer's extNo, and
                    // extCode is forced to 216. When resourceName is null, the analyzer's values
                    // for code 234 or 235 are kept.
                    cpuProgramSetting.GetProgramNo(this.resourceName, out extNo);

                    //ExDevに書き換え
                    this.extCode = 216;
                    this.extNo = extNo;
                }
            }
        }

        // Create "K10"or "DEADBEEFh" like strings from constant strings like
        // "10" or "DEADBEEF16#"
        private string GetDeviceFromConstant()
        {
            // Returns an empty string when no branch produces a device or a conversion throws. Any
            // exception, such as Convert.ToInt64 rejecting "2#12", is swallowed here, so the
            // caller simply aborts.
            string device = string.Empty;
            try
            {
                // Constant bools  set to SM400/401.
                if(DataType.VarType_Bool==dataType)
                {
                    // BOOL is checked first, so a BOOL constant becomes SM400 or SM401 whatever
                    // its notation.
                    device = ConvertBoolConstantDeviceToSM(constant);
                }else if (constant.StartsWith("K")||constant.StartsWith("H")||constant.StartsWith("E"))
                {
                    // Constants already in K, H or E device notation pass through unchanged.
                    device = constant;
                }else if (constant.StartsWith("2#"))
                {
                    // Radix prefixes are converted to a decimal K device: "2#1010" gives K10,
                    // "8#17" gives K15 and "16#FF" gives K255.
                    string bin = constant.Substring(2);
                    long decimalNumber = Convert.ToInt64(bin, 2);
                    device = "K" + decimalNumber.ToString();
                }
                else if (constant.StartsWith("8#"))
                {
                    string oct = constant.Substring(2);
                    long decimalNumber = Convert.ToInt64(oct, 8);
                    device = "K" + decimalNumber.ToString();
                }
                else if (constant.StartsWith("16#"))
                {
                    string hex = constant.Substring(3);
                    long decimalNumber = Convert.ToInt64(hex, 16);
                    device = "K" + decimalNumber.ToString();
                }
                else if (DataType.VarType_Real == dataType)
                {
                    string lowerdConstant = constant;

                    // For REAL, only the letter E of an E+ or E- exponent is removed, and then E
                    // is prefixed: "1.5E+3" becomes "E1.5+3", "2e-5" becomes "E2-5" and "3.14"
                    // becomes "E3.14".
                    int posInc = constant.IndexOf("E+", GXW3StringComparison.CurrentCultureIgnoreCase);
                    if (0 <= posInc)
                    {
                        lowerdConstant = constant.Remove(posInc, 1);
                    }
                    else 
                    {
                        int posDec = constant.IndexOf("E-", GXW3StringComparison.CurrentCultureIgnoreCase);

                        if (0 <= posDec)
                        {
                            lowerdConstant = constant.Remove(posDec, 1);
                        }
                    }

                    device = "E" + lowerdConstant;
                }
                else
                {
                    // Any other type is taken as decimal, so "10" becomes "K10".
                    device = "K" + constant;
                }
            }
            catch (System.Exception e)
            {
                ;
            }
            return device;
        }

        private string ConvertBoolConstantDeviceToSM(string constantDevice)
        {
            // Only strings listed in UexConstant.falseStrings give SM401; every other string,
            // including unrecognized ones, gives SM400.
            if(UexConstant.falseStrings.Contains(constantDevice))
            {
                return "SM401";
            }else
            {
                return "SM400";
            }
        }

        private bool GetDeviceCode(string deviceString, CDeviceAnalyzerProxy deviceAnalyzer, out byte devCode, out byte extCode)
        {
            bool ret = true;
            devCode = 0;
            extCode = 0;

            try
            {
                // Only Gxw3Exception is turned into a false result; other exception types
                // propagate to the caller.
                deviceAnalyzer.GetDeviceCode(deviceString, out devCode, out extCode);
            }
            catch (Gxw3Exception ex)
            {
                ret = false;
            }

            return ret;
        }

        private bool GetExtendedDeviceNo(string deviceString, CDeviceAnalyzerProxy deviceAnalyzer, out uint extNo, out bool hasExtendedDevice)
        {
            bool ret = true;
            // 拡張デバイスNoを初期化
            extNo = 0;
            hasExtendedDevice = false;

            // The extended number is queried only when the analyzer reports an extended device;
            // otherwise extNo stays 0 and the call succeeds.
            if (deviceAnalyzer.HasExtendedDevice(deviceString))
            {
                hasExtendedDevice = true;

                //拡張デバイスNo取得
                try
                {
                    // A NoneExtendeddeviceError from this query is tolerated and leaves extNo at
                    // 0; any other Gxw3Exception makes the call fail.
                    extNo = deviceAnalyzer.GetExtendedDeviceNo(deviceString);
                }
                catch (Gxw3Exception ex)
                {
                    //拡張デバイスがない場合のexceptionは無視する。
                    if (ResultCode.NoneExtendeddeviceError != ex.Code)
                    {
                        //エラー
                        ret = false;
                    }
                }
            }
            return ret;
        }

        private bool GetDeviceNo(string deviceString, CDeviceAnalyzerProxy deviceAnalyzer, out ulong devNo)
        {
            bool ret = true;
            // デバイスNoを初期化
            devNo = 0;

            // デバイスNo取得
            try
            {
                // As in GetExtendedDeviceNo, a NoneExtendeddeviceError is tolerated and devNo
                // stays 0; other Gxw3Exceptions fail the resolution.
                devNo = deviceAnalyzer.GetDeviceNo(deviceString);
            }
            catch (Gxw3Exception ex)
            {
                // 拡張デバイスが存在しない場合のExceptionは無視する。
                if (ResultCode.NoneExtendeddeviceError != ex.Code)
                {
                    // エラー
                    ret = false;
                }
            }
            return ret;
        }

        private bool GetBitNo(string deviceString, CDeviceAnalyzerProxy deviceAnalyzer, out byte bitNo)
        {
            bool ret = true;
            bitNo = 0;
            if (deviceAnalyzer.IsBitSpecified(deviceString))
            {
                try
                {
                    // The bit number is queried only when the device string specifies a bit, and
                    // without one bitNo stays 0. The cast to byte keeps the low 8 bits of the
                    // analyzer's number.
                    bitNo = (byte)deviceAnalyzer.GetSpecifiedNo(deviceString);
                }
                catch (Gxw3Exception ex)
                {
                    ret = false;
                }
            }
            return ret;
        }
    }
}
