/*
 * Loads and edits the slave object detail parameters of one axis label for a parameter dialog.
 * Initialize stores the element id and string table. GetParameterWindowRowNo then picks the axis
 * type from the label type and finds the address rows. ReadNetWorkConfig turns an address string
 * into a numeric address and multidrop number, finds the matching slave and loads its CSV object
 * dictionary. CreateItemInfo builds one record per entry of the slave object structure into
 * m_ItemInfoMap, keyed 1, 2, 3 and so on, while m_RowNoConvertMap translates parameter window rows
 * to those keys. The setters, import, default reset and CheckData all work on that shared map.
 * GetObjectName uses the object dictionary to name "[OBJ]" values that belong to the same slave
 * address.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Timers;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Resource.Common;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.Product.PVD;

namespace Mileria.GXW3.Dialog.Parameter.Managed.SlaveObjectDialog
{
    public partial class SlaveObjectDataAccessor
    {
        /// <summary>
        /// objectファイルのフォーマット定義
        /// </summary>
        internal class ObjectFile
        {
            // CSV各カラム
            private const string HexaDecimal = "0x"; // 16進数項目であることを示す接頭語
            /// <summary>
            /// Holds the index with the "0x" prefix whenever the setter could normalize it; Index
            /// strips the prefix and IndexHexa keeps it.
            /// </summary>
            private string m_Index;
            private string m_SubIndex;
            private string m_DataType;
            private string m_BitLength;
            private string m_Name;
            private bool m_IsMapping;

            /// <summary>
            /// Index
            /// </summary>
            public string Index
            {
                get
                {
                    // Gives the index without its prefix, e.g. stored "0x6040" is returned as
                    // "6040".
                    return m_Index.Replace(HexaDecimal, "");
                }
                set
                {
                    // Values shorter than 6 characters are parsed as hex and rewritten as "0x"
                    // plus four uppercase digits, e.g. "6040" becomes "0x6040" and "0x1a" becomes
                    // "0x001A". Text that isn't hex is kept as given, and values of 6 characters
                    // or more, such as "0x6040", are stored unchanged.
                    if (value.Length < 6)
                    {
                        try
                        {
                            m_Index = HexaDecimal + Convert.ToUInt16(value.Replace(HexaDecimal, ""), 16).ToString("X4");
                        }
                        catch (FormatException)
                        {
                            m_Index = value;
                        }
                    }
                    else
                    {
                        m_Index = value;
                    }
                }
            }

            /// <summary>
            /// Gives the index with its prefix; ReadObjectFile puts this at the front of each
            /// dictionary key, so keys start with "0x".
            /// </summary>
            public string IndexHexa
            {
                get
                {
                    return m_Index;
                }
            }

            /// <summary>
            /// SubIndex
            /// </summary>
            public string SubIndex
            {
                get
                {
                    return m_SubIndex.Replace(HexaDecimal, "");
                }
                set
                {
                    // Uses the same scheme as Index but with two digits: "1" or "0x1" becomes
                    // "0x01", and values of 4 characters or more are kept as given. The getter
                    // drops the prefix so the sub-index can follow IndexHexa directly in a key.
                    if (value.Length < 4)
                    {
                        try
                        {
                            m_SubIndex = HexaDecimal + Convert.ToUInt16(value.Replace(HexaDecimal, ""), 16).ToString("X2");
                        }
                        catch (FormatException)
                        {
                            m_SubIndex = value;
                        }
                    }
                    else
                    {
                        m_SubIndex = value;
                    }
                }
            }

            /// <summary>
            /// Data-type codes matched by IsIntegerOver8BitOfDataType. The match is an exact
            /// ordinal string comparison, so the raw DataType column must use this same "0x" plus
            /// four uppercase digit form.
            /// </summary>
            static readonly List<string> DefineIntegerOver8BitList = new List<string> {"0x0002", "0x0003", "0x0010", "0x0004", "0x0012", "0x0013", "0x0014", "0x0015", "0x0005", "0x0006", "0x0016", "0x0007", "0x0018", "0x0019", "0x001A", "0x001B"};

            /// <summary>
            /// DataType
            /// </summary>
            public string DataType
            {
                // Write-only; the raw column value is read back only through
                // IsIntegerOver8BitOfDataType.
                set
                {
                    m_DataType = value;
                }
            }

            public bool IsIntegerOver8BitOfDataType
            {
                get
                {
                    return DefineIntegerOver8BitList.Contains(m_DataType);
                }
            }

            /// <summary>
            /// BitLength
            /// </summary>
            public string BitLength
            {
                // Parses the stored text as hex (Convert.ToInt64 with base 16 also accepts a
                // leading "0x") and reformats it with at least two uppercase digits, e.g. "0x10"
                // becomes "10" and "8" becomes "08". Text that isn't hex throws FormatException,
                // which ReadObjectFile turns into a false result.
                get
                {
                    return Convert.ToInt64(m_BitLength, 16).ToString("X2", CultureInfo.InvariantCulture);
                }
                set
                {
                    m_BitLength = value;
                }
            }

            /// <summary>
            /// Name
            /// </summary>
            public string Name
            {
                get
                {
                    return m_Name;
                }
                set
                {
                    m_Name = value;
                }
            }

            /// <summary>
            /// IsMapping
            /// </summary>
            public bool IsMapping
            {
                get
                {
                    return m_IsMapping;
                }
                set
                {
                    m_IsMapping = value;
                }
            }

        }

        /// <summary>
        /// 現在値格納クラス
        /// </summary>
        public class stItemInfo
        {
            // 行番号
            public UInt32 uiRowNo;

            // パラメータ窓行番号
            public UInt32 uiParameterRowNo;

            // 項目名
            public string szItemName;

            // パス
            public string szLabelPath;

            // 初期値
            public string szInitValue;

            // 現在値
            public string szValue;


            /// <summary>
            /// 初期値の設定
            /// </summary>
            public void SetInitValue()
            {
                // Copies the product initial value over the current one; SetDefaultValueAll calls
                // this for every record.
                szValue = szInitValue;
            }

            /// <summary>
            /// 初期値は設定されているか
            /// </summary>
            public bool IsInit
            {
                get
                {
                    // Uses plain string equality, so a record whose current value was never set
                    // (null) counts as initial only if its initial value is null too.
                    if (szValue != szInitValue)
                    {
                        return false;
                    }
                    return true;
                }
            }
        }

        /// <summary>CSVファイルのフォーマット定義</summary>
        private enum CSV_FILE_INDEX : int
        {
            /// <summary>
            /// Zero-based column positions in each CSV row of the object file. ReadObjectFile reads
            /// INDEX, SUB_INDEX, DATA_TYPE, BIT_LENGTH and NAME, so every data row needs at least
            /// 12 fields.
            /// </summary>
            INDEX = 0, // Index
            SUB_INDEX = 1, // SubIndex
            OBJECT_CODE = 2, // ObjectCode
            DATA_TYPE = 3, // DataType
            BIT_LENGTH = 4, // BitLength
            ACCESS = 5, // Access
            MAPPING = 6, // Mapping
            UNIT_TYPE = 7, // UnitType
            DEFAULT_VALUE = 8, // DefaultValue
            MIN_VALUE = 9, // MinValue
            MAX_VALUE = 10, // MaxValue
            NAME = 11, // Name
            LABEL_NAME = 12, // Label Name
            COMMENT = 13, // Comment
        }
        /// <summary>
        /// m_szFormName, m_usModelCode and m_szObjectFile are set by ReadNetWorkConfig from the
        /// matched slave; m_szElementName and m_szPluginName are passed on to the checker in
        /// CheckData.
        /// </summary>
        public string m_szFormName;
        public string m_szElementName = "";
        public string m_szPluginName = "";
        public ulong m_ulElementId;
        /// <summary>
        /// Set by GetParameterWindowRowNo. ReadNetWorkConfig, GetParentRowNo, CreateItemInfo and
        /// CheckData branch on it, so it must be set before they run; its default 0 equals
        /// AXIS_TYPE_REAL.
        /// </summary>
        public UInt32 m_uiAxisType;
        /// <summary>
        /// Numeric address and multidrop number of the matched slave, compared by GetObjectName
        /// against the address carried in a value.
        /// </summary>
        public UInt32 m_uiIpAddress;
        public UInt32 m_uiMultiDropNo;
        public UInt16 m_usModelCode;
        public string m_szObjectFile;
        private string m_szIpAddress;

        /// <summary>
        /// Reached through GetPvdTreeList; GetParameterWindowRowNo tries CreatePVDAccessor when
        /// this is still null.
        /// </summary>
        private IPVDAccessor m_pvdAccessor;
        private StringTable m_stringTable;
        /// <summary>
        /// Object dictionary from the object file. Each key is "0x" plus index (4 hex digits),
        /// sub-index (2) and bit length (2), e.g. "0x60400010"; each value is the Name column.
        /// </summary>
        private Dictionary<string, string> m_DicObjectName;
        /// <summary>
        /// Maps a parameter window row number to the 1-based key of m_ItemInfoMap; CreateItemInfo
        /// fills it.
        /// </summary>
        private Dictionary<UInt32, UInt32> m_RowNoConvertMap;

        /// <summary>
        /// Axis type codes stored in m_uiAxisType. ReadNetWorkConfig rejects any other value, and
        /// GetParentRowNo ignores it.
        /// </summary>
        readonly UInt32 AXIS_TYPE_REAL = 0;
        readonly UInt32 AXIS_TYPE_ENCORDER = 2;
        /// <summary>
        /// Keys of the dictionary filled by GetParameterWindowRowNo: the row of the station address
        /// and, for encoder axes, the row of the encoder axis type.
        /// </summary>
        public readonly int LABEL_PATH_ADDRESS = 0;
        public readonly int LABEL_PATH_ENCODER_AXISTYPE = 1;

        /// <summary>
        /// Label type names compared against the project's label type, and also the data types
        /// whose trees are analyzed.
        /// </summary>
        private readonly string m_szRealDriveAxisDataType = "AXIS_REAL";
        private readonly string m_szRealEncorderDataType = "AXIS_ENCODER";

        /// <summary>
        /// Slave object type names; CreateItemInfo analyzes "&lt;name&gt;/_ProprietaryStruct" to
        /// list the detail items.
        /// </summary>
        private readonly string m_szRealDriveAxisSlaveObject = "SLAVE_OBJECT_REAL";
        private readonly string m_szRealEncorderSlaveObject = "SLAVE_OBJECT_ENCODER";

        /// <summary>
        /// Holds one record per detail item, keyed 1..n in tree order. SetDefaultValueAll and
        /// ApplyInportData loop over keys 1..Count, so the keys must stay contiguous from 1.
        /// </summary>
        private Dictionary<UInt32, stItemInfo> m_ItemInfoMap;

        public SlaveObjectDataAccessor()
        {
            // Only the maps are created here; the element id and string table come from
            // Initialize, and the PVD accessor through GetParameterWindowRowNo.
            m_DicObjectName = new Dictionary<string, string>();
            m_ItemInfoMap = new Dictionary<UInt32, stItemInfo>();
            m_RowNoConvertMap = new Dictionary<uint, uint>();
        }

        ~SlaveObjectDataAccessor()
        {
        }

        public virtual void Dispose()
        {
        }

        /// <summary>
        /// オフライン用詳細パラメータの初期化処理を行う
        /// </summary>
        /// <param name="ulElementId">Element ID</param>
        /// <param name="stringTable">文字列テーブルアクセサ</param>
        public void Initialize(ulong ulElementId, StringTable stringTable)
        {
            // CheckData needs m_stringTable for its error messages.
            m_ulElementId = ulElementId;
            m_stringTable = stringTable;
        }

        /// <summary>
        /// ネットワーク設定を取得し、IPアドレスを絞り込む
        /// </summary>
        /// <param name="szIpAddress">ネットワーク設定に記載されているIPアドレス</param>
        /// <param name="szEncoderAxisType">エンコーダ軸の場合のAxisType</param>
        /// <returns>処理結果</returns>
        public bool ReadNetWorkConfig(string szIpAddress, string szEncoderAxisType)
        {
            bool bRet = false;
            UInt32 uiIpAddress = 0;
            UInt32 uiMultiDropNo = 0;
            // An address string that doesn't convert makes the method return false at once, with
            // no project lookup.
            if (ConvertIpAddress(szIpAddress, ref uiIpAddress, ref uiMultiDropNo))
            {
                using (var entity = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    var project = entity.FindRoot("Project") as IRoot;
                    if (project == null) return false;
                    var motionSettingConfigData = project.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MotionSettingConfigData) as IElement;
                    if (motionSettingConfigData == null) return false;
                    var motionSettingConfigDataAccessor = motionSettingConfigData as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMotionSettingConfigData;
                    var slaveInfo = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ST_MUC_CCIE_SLAVE_INFO[0];
                    bool bTypeReal = false;
                    // bTypeReal asks GetSlaveInfoForAddress for real-axis slave info. It is true
                    // for a real axis and for an encoder whose axis type text is "1".
                    if (m_uiAxisType == AXIS_TYPE_REAL)
                    {
                        bTypeReal = true;
                    }
                    else if ("1" == szEncoderAxisType)
                    {
                        bTypeReal = true;
                    }
                    motionSettingConfigDataAccessor.GetSlaveInfoForAddress(uiIpAddress, uiMultiDropNo, false, bTypeReal, out slaveInfo);
                    // If no slave matches the address, the method returns false and stores
                    // nothing.
                    if (slaveInfo.Any())
                    {
                        // 実軸情報
                        if (m_uiAxisType == AXIS_TYPE_REAL)
                        {
                            // A real axis is accepted only when the first slave's CAN profile
                            // number is 402.
                            if (402u != slaveInfo[0].stFixedParam.ulCanProfileNum)
                            {
                                Array.Clear(slaveInfo, 0, slaveInfo.Count());
                                return false;
                            }
                            else
                            {
                                bRet = true;
                            }
                        }
                        else if (m_uiAxisType == AXIS_TYPE_ENCORDER)
                        {
                            // エンコーダ情報
                            if ("1" == szEncoderAxisType)
                            {
                                // An encoder with axis type "1" must pass the same profile check.
                                // For any other encoder axis type, bRet stays false, but the
                                // slave's data below is still stored and its object file read.
                                if (402u != slaveInfo[0].stFixedParam.ulCanProfileNum)
                                {
                                    Array.Clear(slaveInfo, 0, slaveInfo.Count());
                                    return false;
                                }
                                else
                                {
                                    bRet = true;
                                }
                            }
                        }
                        else
                        {
                            // Axis types other than real or encoder are rejected.
                            Array.Clear(slaveInfo, 0, slaveInfo.Count());
                            return false;
                        }
                        // Only the first slave entry is used. Its model code later selects the
                        // initial values in CreateItemInfo and the paths allowed to be empty in
                        // CheckData.
                        m_uiIpAddress = uiIpAddress;
                        m_uiMultiDropNo = uiMultiDropNo;
                        m_usModelCode = slaveInfo[0].stFixedParam.wModelCode;
                        m_szFormName = slaveInfo[0].szFormName;
                        m_szObjectFile = slaveInfo[0].szObjectFile;
                        // A failed object file read makes the result false, but the slave data
                        // stored above remains.
                        if (!ReadObjectFile())
                        {
                            bRet = false;
                        }
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// IPアドレスを数値に変換する
        /// </summary>
        /// <param name="szIpAddress">IPアドレス</param>
        /// <param name="uiIpAddress">int型形式IPアドレス</param>
        /// <param name="uiMultiDropNo">マルチドロップ番号</param>
        /// <returns>処理結果</returns>
        public bool ConvertIpAddress(string szIpAddress, ref UInt32 uiIpAddress, ref UInt32 uiMultiDropNo)
        {
            if ("" == szIpAddress)
            {
                return false;
            }

            // Text after '#' is the multidrop number; a '#' at the very end or a non-numeric
            // number fails. Without '#', the multidrop number is 0.
            int iSharp = szIpAddress.IndexOf("#");

            if (0 > iSharp)
            {
                uiMultiDropNo = 0;
            }
            else
            {
                if (szIpAddress.Length <= iSharp + 1 || !UInt32.TryParse(szIpAddress.Substring(iSharp + 1, szIpAddress.Length - (iSharp + 1)), out uiMultiDropNo))
                {
                    return false;
                }
                szIpAddress = szIpAddress.Substring(0, iSharp);
            }

            bool bConvError = false;

            int iDotPos = 0;
            // Reads four dot-separated octets and shifts them into bits 24, 16, 8 and 0. Each pass
            // after the first drops the octet just read along with its dot.
            for (int i = 24; i >= 0; i -= 8)
            {
                if (0 != iDotPos)
                {
                    if (0 <= szIpAddress.Length - iDotPos + 1)
                    {
                        szIpAddress = szIpAddress.Substring(iDotPos + 1, szIpAddress.Length - (iDotPos + 1));
                    }
                    else
                    {
                        bConvError = true;
                        break;
                    }
                }

                // A missing dot (-1) or a leading dot (0) is allowed only for the last octet,
                // which then runs to the end of the text. So fewer than four octets, or an empty
                // octet, make the conversion fail.
                iDotPos = szIpAddress.IndexOf(".");
                if (0 >= iDotPos)
                {
                    if (0 != i)
                    {
                        bConvError = true;
                        break;
                    }
                    else
                    {
                        iDotPos = szIpAddress.Length;
                    }
                }

                UInt32 uiValue;
                if (!UInt32.TryParse(szIpAddress.Substring(0, iDotPos), out uiValue))
                {
                    bConvError = true;
                    break;
                }

                // Each octet must be 0 to 255. A failed octet stops the loop with uiIpAddress
                // partly filled, and the method returns false.
                if (255 < uiValue || 0 > (int)uiValue)
                {
                    bConvError = true;
                    break;
                }
                UInt32 uiShift = uiValue << i;
                uiIpAddress += uiShift;
            }

            if (!bConvError)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// image.objのファイルからオブジェクト辞書を取得する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool ReadObjectFile()
        {
            bool bRet = true;
            // When the file doesn't exist, the method returns true and leaves m_DicObjectName as
            // it was.
            if (File.Exists(m_szObjectFile))
            {
                try
                {
                    using (TextFieldParser parser = new TextFieldParser(m_szObjectFile))
                    {
                        // The old dictionary is cleared only once the file has opened.
                        m_DicObjectName.Clear();
                        // One ObjectFile is reused for all rows; every field that goes into the
                        // key is set again on each row.
                        ObjectFile objectFile = new ObjectFile();
                        parser.SetDelimiters(new string[] { "," });

                        while (!parser.EndOfData)
                        {
                            string[] values = parser.ReadFields();
                            // 1項目目が「Index」はヘッダなので、スルー
                            if (values[(int)CSV_FILE_INDEX.INDEX] == "Index")
                            {
                                continue;
                            }

                            objectFile.Index = values[(int)CSV_FILE_INDEX.INDEX];
                            objectFile.SubIndex = values[(int)CSV_FILE_INDEX.SUB_INDEX];
                            objectFile.DataType = values[(int)CSV_FILE_INDEX.DATA_TYPE];
                            objectFile.BitLength = values[(int)CSV_FILE_INDEX.BIT_LENGTH];
                            objectFile.Name = values[(int)CSV_FILE_INDEX.NAME];
                            // Example: Index "6040", SubIndex "0" and BitLength "10" give the key
                            // "0x60400010". A later row with the same key overwrites the earlier
                            // name.
                            string key = objectFile.IndexHexa + objectFile.SubIndex + objectFile.BitLength;
                            m_DicObjectName[key] = objectFile.Name;
                        }
                    }
                }
                catch (System.Exception)
                {
                    // Any failure, such as a row with fewer than 12 fields or a bit length that
                    // isn't hex, ends reading with false; rows read before it stay in the
                    // dictionary.
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// オブジェクト辞書から、オブジェクト名を取得する
        /// </summary>
        /// <param name="szValue">パラメータ窓の現在値</param>
        /// <returns>オブジェクト名</returns>
        public string GetObjectName(string szValue)
        {
            string szName = "";
            if (m_DicObjectName.Count != 0)
            {
                // Only values starting with "[OBJ]" are looked up; any other value, or an empty
                // dictionary, yields "".
                if ("" == szValue)
                {
                    return szName;
                }
                if (szValue.IndexOf("[OBJ]") != 0)
                {
                    return szName;
                }
                // An "@address" suffix ties the value to a slave: it must convert and equal the
                // stored address and multidrop number, or "" is returned. A value without '@'
                // skips this check.
                int iIndex = szValue.IndexOf("@");
                if (0 < iIndex)
                {
                    if (szValue.Length <= iIndex + 1)
                    {
                        return szName;
                    }
                    UInt32 uiIp = 0;
                    UInt32 uiMultiDrop = 0;
                    string szIp = szValue.Substring(iIndex + 1, szValue.Length - (iIndex + 1));
                    if (!ConvertIpAddress(szIp, ref uiIp, ref uiMultiDrop))
                    {
                        return szName;
                    }
                    if (m_uiIpAddress != uiIp || m_uiMultiDropNo != uiMultiDrop)
                    {
                        return szName;
                    }
                }
                int iHexaPos = szValue.IndexOf("0x");
                if (5 == iHexaPos)
                {
                    if (szValue.Length < iHexaPos + 10)
                    {
                        return szName;
                    }
                    string szKey = szValue.Substring(iHexaPos, 10);
                    if (m_DicObjectName.ContainsKey(szKey))
                    {
                        szName = m_DicObjectName[szKey];
                    }
                }
            }
            return szName;
        }

        /// <summary>
        /// 軸ラベル種別に含まれる行番号と、解釈する際に必要となる行番号マップを返す
        /// </summary>
        /// <param name="DicParameterRowNo">Key行番号とValueに進むパス</param>
        /// <returns>処理結果</returns>
        public bool GetParameterWindowRowNo(ref Dictionary<int, uint> DicParameterRowNo)
        {
            bool bRet = false;
            // Uses the existing PVD accessor or tries CreatePVDAccessor; if neither yields one,
            // the method returns false.
            if (null != m_pvdAccessor || CreatePVDAccessor())
            {
                using (var entity = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    string szLabelTypeName = "";
                    var projectAndTreeViewBridge = entity.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types.ProjectAndTreeViewBridge, "Project") as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
                    if (projectAndTreeViewBridge == null) return bRet;
                    // Any missing element on the way from the dialog's element id to the project's
                    // reference label parameter returns false.
                    ulong projectElementId = projectAndTreeViewBridge.GetProjectElementId(m_ulElementId);
                    if (projectElementId == 0) return bRet;
                    var parameterElement = entity.FindElement(projectElementId, "Project");
                    if (parameterElement == null) return bRet;
                    var referenceLabelParameter = parameterElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IReferenceLabelParameter;
                    if (referenceLabelParameter == null) return bRet;
                    szLabelTypeName = referenceLabelParameter.GetLabelTypeName();

                    // 必要なパスを網羅したリスト
                    Dictionary<int, string> dicItemPATH = new Dictionary<int, string>();
                    // The label type fixes m_uiAxisType and which item paths to look for. Real
                    // axes need only the station address, while encoder axes also need the encoder
                    // axis type; other label types return false.
                    if (szLabelTypeName == m_szRealDriveAxisDataType)
                    {
                        m_uiAxisType = AXIS_TYPE_REAL;
                        dicItemPATH[LABEL_PATH_ADDRESS] = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_AddressOfStation;
                    }
                    else if (szLabelTypeName == m_szRealEncorderDataType)
                    {
                        m_uiAxisType = AXIS_TYPE_ENCORDER;
                        dicItemPATH[LABEL_PATH_ADDRESS] = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_AddressOfStation;
                        dicItemPATH[LABEL_PATH_ENCODER_AXISTYPE] = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_EncoderAxisType;
                    }
                    else
                    {
                        return bRet;
                    }

                    ST_TREE_INFO[] PvdTreeList = new ST_TREE_INFO[0];
                    // Analyzes the label type's tree; its rows are then turned back into paths to
                    // find the wanted items.
                    if (!GetPvdTreeList(szLabelTypeName, ref PvdTreeList))
                    {
                        return bRet;
                    }

                    // For each wanted path, the first row with that path is stored under its
                    // LABEL_PATH_* key; a failed path lookup ends the search for that path only.
                    // The result is true if at least one path was found, even when an encoder's
                    // second path is missing.
                    foreach (KeyValuePair<int, string> dic in dicItemPATH)
                    {
                        foreach (ST_TREE_INFO stInfo in PvdTreeList)
                        {
                            string szPath = "";
                            Result eRet = m_pvdAccessor.GetTreePathFromRowNo(stInfo.dwRowNo, out szPath);
                            if (Result.Result_Error_Success != eRet)
                            {
                                break;
                            }
                            if (dic.Value == szPath)
                            {
                                DicParameterRowNo[dic.Key] = stInfo.dwRowNo;
                                bRet = true;
                                break;
                            }
                        }
                    }
                }
            }
            return bRet;
        }


        /// <summary>
        /// 表示に必要なデータを作成する
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CreateItemInfo()
        {
            bool bRet = true;
            UInt32 uiParentRow = 0;
            // The offset is the row of the slave object item in the axis label tree; it converts
            // rows of the structure tree into parameter window rows.
            if (!GetParentRowNo(ref uiParentRow))
            {
                bRet = false;
                return bRet;
            }

            // Reads m_uiAxisType, so GetParameterWindowRowNo must have run first; any value other
            // than real selects the encoder structure.
            string szLabelTypeName = (AXIS_TYPE_REAL == m_uiAxisType) ? m_szRealDriveAxisSlaveObject : m_szRealEncorderSlaveObject;

            ST_TREE_INFO[] PvdTreeList = new ST_TREE_INFO[0];
            string szPath = szLabelTypeName + "/_ProprietaryStruct";
            if (!GetPvdTreeList(szPath, ref PvdTreeList))
            {
                bRet = false;
                return bRet;
            }

            using (var entity = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                var product = entity.FindRoot("Product") as IRoot;
                // If the product data can't be found, the method returns true without adding
                // records.
                if (product == null) return bRet;
                var slaveObjectData = product.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.SlaveObjectData) as IElement;
                if (slaveObjectData == null) return bRet;
                var slaveObjectDataAccessor = slaveObjectData as ISlaveObjectData;
                if (slaveObjectDataAccessor == null) return bRet;
                // Keys start at 1 and follow the order of the tree list, which SetDefaultValueAll
                // and ApplyInportData rely on. The maps aren't cleared first, so a repeat call
                // overwrites the same keys.
                UInt32 uiRowCount = 1;
                foreach (ST_TREE_INFO stInfo in PvdTreeList)
                {
                    // Example: with the slave object item at row 40 and a structure row of 3, the
                    // record gets the next key and parameter window row 43.
                    stItemInfo stItem = new stItemInfo();

                    //行番号
                    stItem.uiRowNo = uiRowCount;

                    //Pvdで使える行番号
                    stItem.uiParameterRowNo = stInfo.dwRowNo + uiParentRow;

                    //項目名
                    stItem.szItemName = stInfo.szItemName;

                    // パスを含む製品初期値
                    Result eRet = m_pvdAccessor.GetTreePathFromRowNo(stInfo.dwRowNo, out szPath);
                    // The path comes from the structure tree just analyzed. Any failure here
                    // returns false, keeping the records already added.
                    if (Result.Result_Error_Success != eRet)
                    {
                        bRet = false;
                        return bRet;
                    }
                    // The '*' placeholder is replaced with the slave object item path, giving the
                    // full label path used by the product data, by import keys and by the checker.
                    szPath = szPath.Replace("*", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_SlaveObject);
                    stItem.szLabelPath = szPath;
                    string szValue = "";
                    // The initial value depends on the model code from ReadNetWorkConfig; the
                    // current value szValue is left unset here.
                    if (!slaveObjectDataAccessor.GetInitValue(m_usModelCode, szPath, out szValue))
                    {
                        bRet = false;
                        return bRet;
                    }
                    stItem.szInitValue = szValue;

                    m_ItemInfoMap[uiRowCount] = stItem;

                    // パラメータ窓の行と対応を取る
                    m_RowNoConvertMap[stItem.uiParameterRowNo] = stItem.uiRowNo;
                    ++uiRowCount;
                }
            }
            return bRet;
        }

        /// <summary>
        /// パラメータ窓の軸ラベル種別とオブジェクトマッピングの行番号のオフセット値を取得する
        /// </summary>
        /// <param name="uiRowNo">軸ラベル種別の行番号</param>
        /// <returns>処理結果</returns>
        public bool GetParentRowNo(ref UInt32 uiRowNo)
        {
            bool bRet = true;
            string szLabelTypeName = "";
            // For an unknown axis type, the method returns true and leaves uiRowNo as passed in.
            if (AXIS_TYPE_REAL == m_uiAxisType)
            {
                szLabelTypeName = m_szRealDriveAxisDataType;
            }
            else if (AXIS_TYPE_ENCORDER == m_uiAxisType)
            {
                szLabelTypeName = m_szRealEncorderDataType;
            }
            else
            {
                return bRet;
            }
            ST_TREE_INFO[] PvdTreeList = new ST_TREE_INFO[0];
            if (!GetPvdTreeList(szLabelTypeName, ref PvdTreeList))
            {
                bRet = false;
                return bRet;
            }
            // Takes the first row whose path equals the slave object item path; a failed path
            // lookup stops the search.
            foreach (ST_TREE_INFO stInfo in PvdTreeList)
            {
                string szPath = "";
                Result eRet = m_pvdAccessor.GetTreePathFromRowNo(stInfo.dwRowNo, out szPath);
                if (Result.Result_Error_Success != eRet)
                {
                    break;
                }
                if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PVDConstant.LabelPath.ItemPath_SlaveObject == szPath)
                {
                    uiRowNo = stInfo.dwRowNo;
                    break;
                }
            }
            // Not finding the path counts as failure only while uiRowNo is still 0, so callers
            // must pass 0 in, as CreateItemInfo does.
            if (0 == uiRowNo)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// pvdの情報を取得する
        /// </summary>
        /// <param name="szDatatype">指定データタイプ</param>
        /// <param name="PvdTreeList">表示に必要な情報</param>
        /// <returns>処理結果</returns>
        public bool GetPvdTreeList(string szDatatype, ref ST_TREE_INFO[] PvdTreeList)
        {
            bool bRet = true;
            // Fails when no accessor is held. On success, PvdTreeList is replaced by the rows of
            // the tree just analyzed with PKind_DEF, and GetTreePathFromRowNo is later called for
            // those rows.
            if (null == m_pvdAccessor)
            {
                bRet = false;
            }
            else
            {
                Result eRet = m_pvdAccessor.AnalyzeTree(szDatatype, PKind.PKind_DEF);
                if (Result.Result_Error_Success != eRet)
                {
                    bRet = false;
                }
                else
                {
                    eRet = m_pvdAccessor.GetTreeList(out PvdTreeList);
                    if (Result.Result_Error_Success != eRet)
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// アイテム行番号を取得する
        /// </summary>
        /// <param name="RowNoList">アイテムの行番号リスト</param>
        /// <returns>処理結果</returns>
        public bool GetSlaveItemRowNo(ref List<int> RowNoList)
        {
            bool bRet = true;
            // Appends each record's parameter window row without clearing the list; always returns
            // true.
            foreach(KeyValuePair<UInt32, stItemInfo> cdic in  m_ItemInfoMap)
            {
                RowNoList.Add((int)cdic.Value.uiParameterRowNo);
            }
            return bRet;
        }

        /// <summary>
        /// 指定した項目の初期値設定
        /// </summary>
        /// <param name="uiRowNo">行番号</param>
        /// <returns>初期値設定か</returns>
        public bool IsInitValue(UInt32 uiRowNo)
        {
            bool bRet = false;
            // uiRowNo is a 1-based record key, not a parameter window row; unknown keys give
            // false.
            if (m_ItemInfoMap.ContainsKey(uiRowNo))
            {
                bRet = m_ItemInfoMap[uiRowNo].IsInit;
            }
            return bRet;
        }

        /// <summary>
        /// すべての値を初期値にセット
        /// </summary>
        /// <returns>処理結果</returns>
        public bool SetDefaultValueAll()
        {
            bool bRet = true;

            // Walks keys 1..Count, so every key in that range must exist or the indexer throws
            // KeyNotFoundException.
            for (uint i = 1; i <= m_ItemInfoMap.Count; ++i)
            {
                m_ItemInfoMap[i].SetInitValue();
            }

            return bRet;
        }

        /// <summary>
        /// 指定行の値と初期値かどうかを取得する
        /// </summary>
        /// <param name="uiRow">行番号</param>
        /// <param name="szValue">値</param>
        /// <param name="bInit">初期値設定か</param>
        /// <returns>処理結果</returns>
        public bool GetItemValue(UInt32 uiRow, ref string szValue, ref bool bInit)
        {
            bool bRet = true;
            // On an unknown record key, both outputs stay as passed and the method returns false.
            if (m_ItemInfoMap.ContainsKey(uiRow))
            {
                szValue = m_ItemInfoMap[uiRow].szValue;
                bInit = m_ItemInfoMap[uiRow].IsInit;
            }
            else
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 値の格納
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="szValue">格納する値</param>
        /// <returns>処理結果</returns>
        public bool SetValue(int iRow, string szValue)
        {
            bool bRet = true;
            // iRow is a record key. There is no existence check, so an unknown key throws
            // KeyNotFoundException.
            m_ItemInfoMap[(UInt32)iRow].szValue = szValue;
            return bRet;
        }

        /// <summary>
        /// 一括設定の反映
        /// </summary>
        /// <param name="DicValueData">Key行番号,Valueに格納する値</param>
        /// <returns>処理結果</returns>
        public bool ApplyData(Dictionary<int, string> DicValueData)
        {
            bool bRet = true;
            foreach (var dic in DicValueData)
            {
                // Keys here are parameter window rows, translated through m_RowNoConvertMap; rows
                // outside the slave object items are ignored.
                if (m_RowNoConvertMap.ContainsKey((UInt32)dic.Key))
                {
                    m_ItemInfoMap[m_RowNoConvertMap[(UInt32)dic.Key]].szValue = dic.Value;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 移動差分の一括設定を反映する
        /// </summary>
        /// <param name="DicValueData">キー:パス 値:格納する値</param>
        /// <returns>処理結果</returns>
        public bool ApplyInportData(ref Dictionary<string, string> DicValueData)
        {
            bool bRet = true;
            foreach (var kvp in DicValueData)
            {
                // Paths are matched case-sensitively against each record's label path; the first
                // match takes the value, and unmatched paths are ignored. The work grows with the
                // number of paths times the number of records.
                for (uint i = 1; i <= m_ItemInfoMap.Count; ++i)
                {
                    if (m_ItemInfoMap[i].szLabelPath == kvp.Key)
                    {
                        m_ItemInfoMap[i].szValue = kvp.Value;
                        break;
                    }
                }
            }

            return bRet;
        }

        /// <summary>
        /// 情報参照
        /// </summary>
        /// <param name="DicItemInfo">スレーブオブジェクトの詳細パラメータの情報</param>
        public void GetItemInfo(ref Dictionary<UInt32, stItemInfo> DicItemInfo)
        {
            // Hands out the internal dictionary itself, not a copy, so changes the caller makes
            // also change this accessor's records.
            DicItemInfo = m_ItemInfoMap;
        }


        /// <summary>
        /// 設定されている行番号の値を取得する
        /// 常駐プロセスのmap結果の行番号に一致した値を返す
        /// </summary>
        /// <param name="iWindowRowNo">パラメータ窓の行番号</param>
        /// <returns>格納している行番号</returns>
        public int GetRowNoForWindowRowNo(int iWindowRowNo)
        {
            // 0 means the window row isn't a slave object item, since record keys start at 1.
            int iValueRowNo = 0;
            if (m_RowNoConvertMap.ContainsKey((UInt32)iWindowRowNo))
            {
                iValueRowNo = (int)m_RowNoConvertMap[(UInt32)iWindowRowNo];
            }
            return iValueRowNo;
        }

        /// <summary>
        /// 値のチェック
        /// </summary>
        /// <param name="iErrorRowNo">エラー番号</param>
        /// <param name="szErrMsg">エラーメッセージ</param>
        /// <returns>処理結果</returns>
        public bool CheckData(ref int iErrorRowNo, ref string szErrMsg)
        {
            bool bRet = true;
            // The checker comes from the service provider and runs only after every record has
            // passed the empty-value check.
            ServiceProvider ServiceProvider = new ServiceProvider();
            ICheckerController CheckerController;
            ServiceProvider.ProvideService<ICheckerController>(out CheckerController);
            ISlaveObjectData slaveObjectDataAccessor = null;
            List<string> NullItemList = null;
            try
            {
                List<ST_CHECK_DATA_MANAGE> DataList = new List<ST_CHECK_DATA_MANAGE>();
                foreach (var CellValue in m_ItemInfoMap)
                {
                    // An empty value is allowed only when its label path is in the model's list of
                    // paths that may be empty, compared ignoring case. Such records are skipped
                    // and not sent to the checker.
                    if (string.IsNullOrEmpty(CellValue.Value.szValue))
                    {
                        // The product data and that list are fetched once, on the first empty
                        // value. If any step fails, break leaves the whole loop without setting an
                        // error.
                        if (null == slaveObjectDataAccessor)
                        {
                            using (var entity = new Mileria.GXW3.Entity.Managed.EntityProvider())
                            {
                                var product = entity.FindRoot("Product") as IRoot;
                                if (product == null) break;
                                var slaveObjectData = product.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.Product.Types.SlaveObjectData) as IElement;
                                if (slaveObjectData == null) break;
                                slaveObjectDataAccessor = slaveObjectData as ISlaveObjectData;
                                if (slaveObjectDataAccessor == null) break;
                            }

                            if (!slaveObjectDataAccessor.GetEnableNullItemPath(m_usModelCode, out NullItemList))
                            {
                                break;
                            }
                        }
                        string szMatchString = null;
                        if (0 != NullItemList.Count)
                        {
                            szMatchString = NullItemList.Find(delegate(string s)
                            {
                                return s.Equals(CellValue.Value.szLabelPath, StringComparison.OrdinalIgnoreCase);    // 大文字小文字を区別しない検索
                            });
                        }
                        if (null != szMatchString)
                        {
                            continue;
                        }
                        // Otherwise the record fails with the undefined-value message, and its
                        // record key becomes the error row.
                        szErrMsg = m_stringTable.GetString(GXW3StringID.IDS_ERR_CHECK_SLAVE_OBJECT_VALUE_UNDIFINED);
                        iErrorRowNo = (int)CellValue.Value.uiRowNo;
                        bRet = false;
                        break;
                    }

                    {
                        // Non-empty values are collected as Setting-column entries, with their
                        // record key as the row number.
                        ST_CHECK_DATA_MANAGE stDatamanage = new ST_CHECK_DATA_MANAGE();
                        stDatamanage.dwRowNo = CellValue.Value.uiRowNo;
                        stDatamanage.dwColNo = (ulong)ColType.Setting;
                        stDatamanage.szPath = CellValue.Value.szLabelPath;
                        stDatamanage.szValue = CellValue.Value.szValue;
                        DataList.Add(stDatamanage);
                    }
                }

                if (bRet)
                {
                    // The checker receives the axis data type name rather than the slave object
                    // name, plus the plugin and element names; its error row and message are
                    // passed back unchanged.
                    string szLabelTypeName = (AXIS_TYPE_REAL == m_uiAxisType) ? m_szRealDriveAxisDataType : m_szRealEncorderDataType;
                    ST_RESULT_DATA stCheckRet = new ST_RESULT_DATA();
                    stCheckRet.Init();
                    CheckerController.SetParamAxisCheckData(DataList, szLabelTypeName, m_szPluginName, m_szElementName, true);
                    CheckerController.CheckParameterAxisData(ref stCheckRet);
                    if (stCheckRet.bError)
                    {
                        szErrMsg = stCheckRet.szErrorMessage;
                        iErrorRowNo = (int)stCheckRet.dwRowNo;
                        bRet = false;
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception yields the common exception message and error row 1.
                szErrMsg = m_stringTable.GetString((GXW3StringID)Resource.Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                iErrorRowNo = 1;
                bRet = false;
            }
            return bRet;
        }

    }


}
