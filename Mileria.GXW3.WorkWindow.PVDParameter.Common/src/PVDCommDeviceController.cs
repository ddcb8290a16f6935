/*
 * Keeps the editable device rows for each Comm instance position, the label definitions keyed by
 * row position, and the resolved base-device records keyed by instance name, and uses them to
 * validate, register and read back device values. Callers fill it through AddItem,
 * AddPVDLabelDefine and AddInstanceInfo. ValidateInstance then marks instances valid and assigns
 * their positions. PrepareNameResolution builds the paths to resolve, and UpdateBaseDeviceInfo
 * stores the results in that same order. Base-device lookups go through the first valid instance
 * whose Share flag fits the requested instance's refresh mode, so instances with the same mode
 * share one resolved map, and GetDeviceCode moves device numbers into each instance's own range.
 * RegisterDevice queues devices on an ST_RANDOMDEVICE, SetRandomReadValue turns the read results
 * back into text, and both the validation and read paths apply the forbid-flag checks in
 * _validateOptionalData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Platform.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Linq;


namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    /// <summary>
    /// XPLCCommunicationDataEditor上で使用する
    /// シーケンスプログラム上のCommデバイスを定義したデータを保持するクラス
    /// </summary>
    public partial class PVDCommDeviceController
    {
        /// <summary>
        /// The declaration order gives each unit its index in _ConvTimeToText's value array and
        /// format table, from largest unit to smallest. _maxTime equals the unit count, 5, and also
        /// serves there as the "no index found yet" sentinel.
        /// </summary>
        enum TimeLayer
        {
            enumDay = 0,
            enumHour,
            enumMin,
            enumSec,
            enumMilliSec,
            _maxTime
        }


        /// <summary>項目数</summary>
        private Dictionary<Int32, List<ST_COMM_DEVICE>> m_DeviceMapAll;

        /// <summary>項目数</summary>
        public Dictionary<int, List<ST_COMM_DEVICE>> ItemMap { get { return m_DeviceMapAll; } }


        /// <summary>デバイス数の取得</summary>
        public int DeviceCount { get { return m_DeviceMapAll.Count; } }

        // 有効なCommインスタンス数を返す
        public int ValidInstanceCount
        {
            // The loop stops at the first valid instance, so the result is 1 when ValidateInstance
            // has marked any instance valid and 0 otherwise.
            get
            {
                int iVia = 0;
                foreach (CommInstanceInfo e in m_LstInstance)
                {
                    if (e.bIsValid)
                    {
                        iVia++;
                        break;
                    }
                }
                return iVia;
            }
        }

        /// <summary>Commインスタンスデータリスト</summary>
        private List<CommInstanceInfo> m_LstInstance;
        /// <summary>Commインスタンスデータリスト</summary>
        public List<CommInstanceInfo> InstanceList { get { return m_LstInstance; } }
        

        /// <summary>ラベルリストにインデックスを張ったデータ</summary>
        private SortedDictionary<int, LABEL_INFO> m_LabelDefineMap;

        /// <summary>リフレッシュバッファ記憶用データ</summary>
        private Dictionary<string, Dictionary<int, ST_BASE_DEVICE>> m_BaseDeviceMapAll;



        // PVDParameterDataAccessor
        private PVDParameterDataAccessor m_cDataAccessor;


        /// <summary>PVDのデータ型をEditorのデータ型に変換</summary>
        /// <param name="pvdDataType">PVDデータ型</param>
        public bool PvdDataTypeToEsDataType(long pvdDataType, ref UInt32 EsDataType)
        {
            // Codes 1 through 10 map to themselves, 32 folds into 4 and 33 becomes 100. Any other
            // code returns false and leaves EsDataType as the caller passed it. ValidateParameter
            // and GetBaseInstanceWordNum treat that false result as a failure.
            bool bVia = true;
            switch (pvdDataType)
            {
                case 1:
                    EsDataType = 1;
                    break;
                case 2:
                    EsDataType = 2;
                    break;
                case 3:
                    EsDataType = 3;
                    break;
                case 4:
                case 32:
                    EsDataType = 4;
                    break;
                case 5:
                    EsDataType = 5;
                    break;
                case 6:
                    EsDataType = 6;
                    break;
                case 7:
                    EsDataType = 7;
                    break;
                case 8:
                    EsDataType = 8;
                    break;
                case 9:
                    EsDataType = 9;
                    break;
                case 10:
                    EsDataType = 10;
                    break;
                case 33:
                    EsDataType = 100;
                    break;
                default:
                    bVia = false;
                    break;
            }
            return bVia;
        }

        /// <summary>ラベルのデータ型をPVDのデータ型に変換</summary>
        /// <param name="LabelDataType">SequenceProgramラベルデータ型</param>
        public bool LabelDataTypeToPvdDataType(long LabelDataType, ref long PvdDataType)
        {
            // Codes 1 through 10 pass through unchanged and 267 becomes 33, which
            // PvdDataTypeToEsDataType in turn maps to 100. Other codes return false without
            // touching PvdDataType.
            bool bVia = true;
            switch (LabelDataType)
            {
                case 1:
                    PvdDataType = 1;
                    break;
                case 2:
                    PvdDataType = 2;
                    break;
                case 3:
                    PvdDataType = 3;
                    break;
                case 4:
                    PvdDataType = 4;
                    break;
                case 5:
                    PvdDataType = 5;
                    break;
                case 6:
                    PvdDataType = 6;
                    break;
                case 7:
                    PvdDataType = 7;
                    break;
                case 8:
                    PvdDataType = 8;
                    break;
                case 9:
                    PvdDataType = 9;
                    break;
                case 10:
                    PvdDataType = 10;
                    break;
                case 267:
                    PvdDataType = 33;
                    break;
                default:
                    bVia = false;
                    break;
            }
            return bVia;
        }
        

        /// <summary>PVD Comm設定Json ラベルテーブルバージョン</summary>
        public int JsonVersion { get; set; }

        /// <summary>PVD Comm設定Json Instance数</summary>
        public int JsonInstanceNum { get; set; }

        /// <summary>Jsonでの設定をサポートするか</summary>
        public bool SupportInstanceJson { get; set; }

        /// <summary>コンストラクタ</summary>
        public PVDCommDeviceController(PVDParameterDataAccessor dataAccessor)
        {
            // Device rows grouped by instance position. Each position gets its own list, created
            // by the first AddItem for that position.
            m_DeviceMapAll = new Dictionary<int, List<ST_COMM_DEVICE>>();
            // The list keeps insertion order, and every name or position lookup in this class
            // returns the first match, so the order decides which of two equal entries is used.
            m_LstInstance = new List<CommInstanceInfo>();
            // Resolved base devices per instance name. Only names returned by
            // _getInstanceNameForNameResolution at PrepareNameResolution time get an entry, and
            // every later base-device lookup indexes into it.
            m_BaseDeviceMapAll = new Dictionary<string, Dictionary<int, ST_BASE_DEVICE>>();

            // Sorted, so label definitions are always enumerated in ascending row position.
            // PrepareNameResolution emits paths in this order, and UpdateBaseDeviceInfo counts
            // through the keys in the same order to place the results.
            m_LabelDefineMap = new SortedDictionary<int, LABEL_INFO>();
            m_cDataAccessor = dataAccessor;
        }

        /// <summary>コレクションに項目を追加</summary>
        public void AddItem(int iPos, ST_COMM_DEVICE Item)
        {
            // Rows for one position build up in the order they are added, and identical rows are
            // not merged.
            if (!m_DeviceMapAll.ContainsKey(iPos))
            {
                List<ST_COMM_DEVICE> lstNew = new List<ST_COMM_DEVICE>();
                m_DeviceMapAll.Add(iPos, lstNew);
            }
            m_DeviceMapAll[iPos].Add(Item);
        }

        /// <summary>
        /// XPLCCommunicationParameterBuilder.AddPVDLabel にて使用
        /// </summary>
        /// <param name="iPos">ItemPath格納コレクションのインデックスにあたる値</param>
        /// <param name="labelInfo">義ラベル情報</param>
        public void AddPVDLabelDefine(int iPos, LABEL_INFO labelInfo)
        {
            // Dictionary.Add throws ArgumentException when a label is already defined at iPos, so
            // each row position can be registered only once.
            m_LabelDefineMap.Add(iPos, labelInfo);
        }

        /// <summary>
        /// 指定されたインスタンスと項目に対応するデバイスコードを取得する。
        /// </summary>
        /// <param name="iInstancePos">インスタンスPos</param>
        /// <param name="iItemPos">ItemPath格納コレクションのインデックスにあたる値(行位置)</param>
        /// <param name="stBaseDevice">基準デバイス情報（返し）</param>
        /// <param name="DeviceCode">デバイスコード（返し）</param>
        public void GetDeviceCode(int iInstancePos, int iItemPos, out ST_BASE_DEVICE stBaseDevice, ref STEDEVICECODE_MANAGE DeviceCode)
        {
            // 指定項目に対応するインスタンスを取得
            CommInstanceInfo labelInstance = null;
            // Precondition: iInstancePos must match an instance whose iPos was set by
            // ValidateInstance, and a valid base instance must exist for that instance's refresh
            // mode. Otherwise a null instance is dereferenced below.
            GetLabelInstance(iInstancePos, out labelInstance);

            // リフレッシュを行うインスタンスを取得
            GetBaseDevice(iInstancePos, iItemPos, out stBaseDevice);
            // Starts from the device resolved for the base instance. When the requested instance
            // is itself the base instance, this is the final answer.
            DeviceCode = stBaseDevice.stDevice;

            // 基準インスタンス取得
            CommInstanceInfo baseInstance = null;
            GetBaseInstance(labelInstance.RefleshMode, out baseInstance);
            // Other instances that share the base map are shifted: the device's offset inside the
            // base instance is applied again to this instance's head address. For example, if
            // CalcOffset yields 16 and GetHeadDevice returns address 2000, dwDevNo becomes 2016.
            if(baseInstance.iPos != iInstancePos)
            {
                // オフセット計算
                UInt64 ui64Offset = 0;
                baseInstance.CalcOffset(DeviceCode.dwDevNo, ref ui64Offset);

                ST_JSON_DEVICE stJsonDev;
                // 対象インスタンスの先頭デバイス番号を取得
                labelInstance.GetHeadDevice(DeviceCode.dwDevNo, out stJsonDev);
                // Both terms are cast to UInt32 before they are added, so the sum stays within 32
                // bits.
                DeviceCode.dwDevNo = (UInt32)stJsonDev.Address + (UInt32)ui64Offset;
            }
        }

        /// <summary>
        /// XPLCCommunicationParameterBuilder.GetRange にて使用。
        /// 指定されたラベル名で定義されている先頭デバイスと、次のラベルまでの範囲を取得する。
        /// </summary>
        /// <param name="iItemPos">ItemPath格納コレクションのインデックスにあたる値(行位置)</param>
        /// <param name="labelInfo">ラベル情報（参照先返し）</param>
        public bool GetLabelInfo(int iItemPos, out LABEL_INFO labelInfo)
        {
            // labelInfo stays null and the result is false when no label is defined at iItemPos.
            // ValidateParameter reads labelInfo without checking the result, so every row it
            // visits needs a definition.
            labelInfo = null;
            bool bVia = m_LabelDefineMap.ContainsKey(iItemPos);
            if (bVia)
            {
                LABEL_INFO tmpInfo = m_LabelDefineMap[iItemPos];
                labelInfo = tmpInfo;
            }
            return bVia;
        }

        /// <summary>
        /// Xplcからのパラメータ設定用
        /// PrjCommInstanceから取得したInstance情報を追加する
        /// </summary>
        /// <param name="cInstanceInfo">CommInstanceInfo</param>
        public void AddInstanceInfo(CommInstanceInfo cInstanceInfo)
        {
            // Added instances start out invalid for lookups by position until ValidateInstance
            // marks them valid and gives them an iPos.
            m_LstInstance.Add(cInstanceInfo);
        }

        /// <summary>
        /// プロジェクト情報と定義情報の突き合わせ
        /// </summary>
        /// <returns>matchしたらSucceed</returns>
        public ReturnCode ValidateInstance(int iDeclType, int iPos, SELECTED_INSTANCE PrjInstanceInfo)
        {
            ReturnCode uiResult = ReturnCode.Succeed;

            //インスタンス名の照合
            bool bMatched = false;
            // Only the first instance whose name equals the project instance's name is marked
            // valid and given iPos. The search stops there.
            foreach (CommInstanceInfo labelInstance in m_LstInstance)
            {
                if (labelInstance.Name == PrjInstanceInfo.szInstanceName)
                {
                    // 有効なインスタンスであることを（CPU型名OKの情報であることを）示す
                    labelInstance.bIsValid = true;
                    labelInstance.iPos = iPos;
                    bMatched = true;// matched
                    break;
                }
            }
            // A project name missing from the instance list yields CommInstanceUnMatch and changes
            // no instance.
            if (!bMatched && uiResult == ReturnCode.Succeed)
            {
                uiResult = ReturnCode.CommInstanceUnMatch;
            }

            return uiResult;
        }

        /// <summary>
        /// インスタンスリストから、リフレッシュを行うインスタンスの情報の取得
        /// </summary>
        /// <param name="RefleshMode">リフレッシュモード</param>
        /// <param name="labelInstance">基準インスタンス情報（返し）</param>
        public bool GetBaseInstance(BufferRefleshMode RefleshMode, out CommInstanceInfo labelInstance)
        {
            // Returns false with a null instance when no valid instance fits the mode.
            // GetDeviceCode and GetBaseDevice use the instance without checking this result, so
            // they need a fitting valid instance.
            string szInstanceName = "";
            bool bVia = _getBaseInstanceName(RefleshMode, ref szInstanceName);
            if(bVia)
                GetLabelInstance(szInstanceName, out labelInstance);
            else
                labelInstance = null;
            return bVia;
        }

        

        /// <summary>
        /// インスタンスリストから名称解決用にInstanceを取得する
        /// </summary>
        private void _getInstanceNameForNameResolution(ref List<string> szInstanceNameAry)
        {
            string szInstanceName = "";

            // With JSON support, only the two base instances are resolved: the shared one (refresh
            // On) first, then the non-shared one (refresh Off); a missing one is left out. Without
            // it, every listed instance, valid or not, is resolved in list order.
            // PrepareNameResolution and UpdateBaseDeviceInfo both call this, so it must return the
            // same list between the two calls.
            if(SupportInstanceJson)
            {
                // 共有、非共有それぞれ
                if (_getBaseInstanceName(BufferRefleshMode.On, ref szInstanceName))
                {
                    szInstanceNameAry.Add(szInstanceName);
                }
                if (_getBaseInstanceName(BufferRefleshMode.Off, ref szInstanceName))
                {
                    szInstanceNameAry.Add(szInstanceName);
                }
            }
            else
            {
                foreach (CommInstanceInfo e in m_LstInstance)
                    szInstanceNameAry.Add(e.Name);
            }
        }


        /// <summary>
        /// インスタンスリストから、リフレッシュを行うインスタンスの名前かを返却する
        /// </summary>
        /// <param name="RefleshMode">リフレッシュモード</param>
        /// <param name="szInstanceName">インスタンス名称（返し）</param>
        private bool _getBaseInstanceName(BufferRefleshMode RefleshMode, ref string szInstanceName)
        {
            bool bVia = false;
            //share=trueで、リフレッシュON、share=falseで、リフレッシュOFFのインスタンス
            foreach (CommInstanceInfo instance in m_LstInstance)
            {
                // Only instances marked valid by ValidateInstance are candidates. The first one
                // whose Share flag fits the mode wins: Share true for On, Share false for Off.
                if (instance.bIsValid)
                {
                    if (instance.Share && RefleshMode == BufferRefleshMode.On
                        || !instance.Share && RefleshMode == BufferRefleshMode.Off)
                    {
                        szInstanceName = instance.Name;
                        bVia = true;
                        break;
                    }
                }

            }
            return bVia;
        }
        

        /// <summary>
        /// インスタンス名から、Pos情報を返却する
        /// </summary>
        public void GetInstancePos(string szInstanceName, ref int iPos)
        {
            // When no instance has the name, iPos keeps the value the caller passed in.
            foreach (CommInstanceInfo item in m_LstInstance)
            {
                if (szInstanceName == item.Name)
                {
                    iPos = item.iPos;
                    return;
                }
            }
        }

        /// <summary>
        /// インスタンスリストから指定のPos情報を抜き出す
        /// </summary>
        public void GetLabelInstance(int iPos, out CommInstanceInfo labelInstance)
        {
            // Matches on the iPos assigned by ValidateInstance and returns null when nothing
            // matches.
            labelInstance = null;
            foreach (CommInstanceInfo item in m_LstInstance)
            {
                if (iPos == item.iPos)
                {
                    labelInstance = item;
                    return;
                }
            }
        }

        /// <summary>
        /// インスタンスリストから指定のPos情報を抜き出す
        /// </summary>
        public void GetLabelInstance(string szInstanceName, out CommInstanceInfo labelInstance)
        {
            // Name lookup used after _getBaseInstanceName. The result is null when no instance has
            // the name.
            labelInstance = null;
            foreach (CommInstanceInfo item in m_LstInstance)
            {
                if (szInstanceName == item.Name)
                {
                    labelInstance = item;
                    return;
                }
            }
        }

        /// <summary>
        /// PVDのパラメータファイルの整合性を取る
        /// </summary>
        public ReturnCode ValidateParameter(bool bWrite)
        {
            // For every instance's rows, runs three checks: the forbid-flag check (before write or
            // before read, by bWrite), the data-type check and, for types 9 and 10, the length
            // check. The first failure ends the whole walk, and its code is returned.
            ReturnCode eResult = ReturnCode.Succeed;
            ValidateOptionalMode eOptionalMode = bWrite ? ValidateOptionalMode.beforeWrite : ValidateOptionalMode.beforeRead;
            //バリデート

            foreach (KeyValuePair<int, List<ST_COMM_DEVICE>> e in m_DeviceMapAll)
            {
                CommInstanceInfo labelInstance;
                // labelInstance is null when no instance has this position. _validateOptionalData
                // reads its iPos, so every key in m_DeviceMapAll needs a matching instance.
                GetLabelInstance(e.Key, out labelInstance);
                foreach (ST_COMM_DEVICE v in e.Value)
                {
                    // オプション条件チェック
                    eResult =_validateOptionalData(eOptionalMode, labelInstance, v);
                    if(eResult != ReturnCode.Succeed)
                        break;

                    ST_BASE_DEVICE stBaseDevice;
                    GetBaseDevice(e.Key, v.iPos, out stBaseDevice);
                    LABEL_INFO labelInfo;
                    GetLabelInfo( v.iPos, out labelInfo);
                    // データタイプの一致チェック
                    uint uiRet = 0;
                    // The label's PVD type, converted to the editor type, must equal the type
                    // found by name resolution, and a label type that cannot be converted also
                    // fails. For example, label type 32 converts to 4 and passes only if the
                    // resolved dwType is 4.
                    if(!PvdDataTypeToEsDataType(labelInfo.DataType, ref uiRet) || uiRet != stBaseDevice.dwType)
                    {
                        eResult = 	ReturnCode.CommParameterInvalid;
                        break;
                    }
                    // ストリング長チェック
                    if(9u == stBaseDevice.dwType ||
                        10u == stBaseDevice.dwType)
                    {

                        // dwSize is turned into a character count by halving it and subtracting
                        // one: a size of 22 gives 10, which must equal the cell's input length. A
                        // size of 0 gives 0.
                        uint uiSize = (uint)((0 < stBaseDevice.dwSize) ? stBaseDevice.dwSize /2 -1 : 0);    // 文字数に変換
                        CELL_FORMAT cCellFormat = new CELL_FORMAT(v.iPos, e.Key);
                        // The cell is addressed by row position and instance position, the reverse
                        // of the argument order GetBaseDevice takes.
                        eResult = m_cDataAccessor.GetCellFormat(cCellFormat);
                        if(ReturnCode.Succeed != eResult)
                            break;

                        if(uiSize != cCellFormat.lInputLength)
                        {
                            eResult = 	ReturnCode.CommParameterInvalid;
                            break;
                        }
                    }
                }
                // The inner break only leaves the row loop, so this check is needed to end the
                // instance loop as well.
                if((ReturnCode.Succeed != eResult))
                    break;
            }
            return eResult;
        }

        /// <summary>
        /// 基準インスタンスのデバイス槽数で
        /// Comm条件上限(2M)内に収まるかのチェック
        /// </summary>
        /// <param name="iInstanceStartPos">走査開始行位置</param>
        /// <param name="iInstanceEndPos">終了行位置</param>
        public ReturnCode CheckDeviceSize(int iInstanceStartPos, int iInstanceEndPos, ref bool ShowedMessage)
        {
            // The per-instance amount comes from the start instance's label layout, and every
            // instance from start to end position, both included, is counted at that same amount.
            ReturnCode eResult = ReturnCode.Succeed;
            UInt32 uiDevNum = 0;
            eResult = GetBaseInstanceWordNum(iInstanceStartPos, ref uiDevNum);
            if(eResult == ReturnCode.Succeed)
            {
                int iInstanceNum = iInstanceEndPos - iInstanceStartPos +1;
                // uint times int is evaluated as long in C#, so the product cannot overflow before
                // the comparison.
                long lTotalNum = uiDevNum * iInstanceNum;
                if (CommunicationDefine.MaxDeviceNum < lTotalNum)
                {
                    // The excess is rounded up to whole instances. With 100 per instance and an
                    // excess of 150, 150 / 100 is 1 with remainder 50, so 2 instances are reported
                    // in the message.
                    long nUnitOver = lTotalNum - CommunicationDefine.MaxDeviceNum;
                    long nCountOver = nUnitOver / uiDevNum;
                    if (0 != nUnitOver % uiDevNum)
                        ++nCountOver;
                    string szMessage = string.Format(PVDStringResource.Instance.GetString(GXW3StringID.MESSAGE_WITE_DEVICENUM), nCountOver);
                    string szMessageCaption = PVDStringResource.Instance.GetString(GXW3StringID.COMMON_MESSAGE_CAPTION);
                    MessageBox.Show(szMessage, szMessageCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    eResult = ReturnCode.CommDeviceNumExeeded;
                    // ShowedMessage is set only on this path and is never cleared, so the caller
                    // supplies its starting value.
                    ShowedMessage = true;
                }
            }
            return eResult;
        }

        /// <summary>
        /// 基準インスタンスに含まれるデバイスの64bit単位のデバイス総数を計算する
        /// </summary>
        /// <param name="iInstancePos">基準インスタンス開始Pos</param>
        /// <param name="nWordNum">デバイスの64bit単位総数</param>
        /// <returns>処理結果</returns>
        public ReturnCode GetBaseInstanceWordNum(int iInstancePos, ref UInt32 nWordNum)
        {
            // Sums over every label definition, whatever the instance. iInstancePos only picks
            // whose cell formats supply the string lengths. Non-string types add half their
            // register destination, except destination 1, which adds 1: labels of types 1, 3 and 7
            // give 1 + 2 + 4 = 7. A label of type 33 converts to 100, which GetRegisterDestination
            // rejects, so this returns InternalError.
            ReturnCode eResult = ReturnCode.Succeed;
            nWordNum = 0;
            foreach (KeyValuePair<int, LABEL_INFO> e in m_LabelDefineMap)
            {
                uint uiRet = 0;
                if (!PvdDataTypeToEsDataType(e.Value.DataType, ref uiRet))
                {
                    eResult = ReturnCode.InternalError;
                    break;
                }
                if (9u == uiRet ||
                    10u == uiRet)
                {
                    CELL_FORMAT cCellFormat = new CELL_FORMAT(e.Key, iInstancePos);
                    eResult = m_cDataAccessor.GetCellFormat(cCellFormat);
                    if (ReturnCode.Succeed != eResult)
                        break;

                    // Types 9 and 10 add the cell's configured input length directly.
                    nWordNum += (uint)cCellFormat.lInputLength;
                }
                else
                {
                    int iDestination;
                    eResult = GetRegisterDestination(uiRet, out iDestination);
                    if (ReturnCode.Succeed != eResult)
                        break;

                    nWordNum += (uint)((1 == iDestination) ? 1 : iDestination / 2);
                }
            }
            return eResult;
        }

        /// <summary>オプション条件の整合性チェック</summary>
        private ReturnCode _validateOptionalData(ValidateOptionalMode Mode, CommInstanceInfo instance, ST_COMM_DEVICE device)
        {
            // Reads the forbid-flag cell for this row and instance. A failed read becomes
            // InternalError, a missing key passes with Succeed, and a flag that does not parse as
            // int becomes InternalError.
            ReturnCode eResult = ReturnCode.Succeed;
            Dictionary<string, string> lstValue = new Dictionary<string, string>();
            eResult = m_cDataAccessor.GetCellData(device.iPos, instance.iPos, "", CommonStrDefine.PVD_DATAKEY_COMM_FORBID_, lstValue);
            if(eResult != ReturnCode.Succeed)
            {
                eResult = ReturnCode.InternalError;
            }
            else if(lstValue.ContainsKey(CommonStrDefine.PVD_DATAKEY_COMM_FORBID_))
            {
                int iFlag;
                if(!int.TryParse(lstValue[CommonStrDefine.PVD_DATAKEY_COMM_FORBID_], out iFlag) )
                {
                    eResult = ReturnCode.InternalError;
                }
                // 禁則条件フラグによる分岐
                else
                {
                    // インスタンス番号チェックが指定されている場合
                    if((CommonStrDefine.PVD_DATA_COMM_FORBID_INSTANCE_NO & iFlag) != 0 && Mode == ValidateOptionalMode.beforeWrite)
                    {
                        // The instance-number check applies only before writing. The editor text
                        // must parse as an integer equal to the instance's No; otherwise the
                        // result is InternalError (not a number) or CommParameterInvalid (a
                        // different number).
                        int iVal;
                        if(!int.TryParse( device.szEditorValue, out iVal))
                        {
                            eResult = ReturnCode.InternalError;
                        }
                        else if(iVal != instance.No)
                        {
                            eResult = ReturnCode.CommParameterInvalid;
                        }
                    }
                    // 読出し結果、上書き禁止ビットが指定されている場合
                    if(ReturnCode.Succeed == eResult && (CommonStrDefine.PVD_DATA_COMM_FORBID_OVERWRITEOWNDATA & iFlag) != 0 && ValidateOptionalMode.AfterRead == Mode)
                    {
                        // The overwrite check applies only after reading, and only if nothing
                        // failed above. The editor text and the read text are both converted with
                        // the base device's type and size, and any difference between the two
                        // value lists gives CommParameterInvalid.
                        ST_BASE_DEVICE stBaseDevice;
                        GetBaseDevice(instance.iPos, device.iPos, out stBaseDevice);
                        
                        List<UInt64> lstEditorVal = new List<UInt64>();
                        eResult = _convTextToBinary( device.szEditorValue,stBaseDevice.dwType,stBaseDevice.dwSize, ref lstEditorVal);
                        if (ReturnCode.Succeed == eResult)
                        {
                            List<UInt64> lstReadVal = new List<UInt64>();
                            eResult = _convTextToBinary(device.szReadValue, stBaseDevice.dwType, stBaseDevice.dwSize, ref lstReadVal);
                            if(ReturnCode.Succeed == eResult)
                            {
                                // 上書き禁止違反
                                if(!lstEditorVal.SequenceEqual(lstReadVal))
                                    eResult = ReturnCode.CommParameterInvalid;
                            }
                        }
                    }
                }
            }
            // In beforeRead mode neither flag starts a check, so only a failed cell read or an
            // unparsable flag can fail.
            return eResult;
        }

        /// <summary>
        /// 名称解決の準備
        /// </summary>
        /// <param name="lstFullPath">名称解決を念頭に置いた情報の返し</param>
        public void PrepareNameResolution(out String[] lstFullPath)
        {
            // Paths come out grouped by instance, then by ascending row position. Two instances
            // with labels at rows 2, 5 and 9 give six paths, the first three for the first
            // instance. UpdateBaseDeviceInfo depends on exactly this order.
            List<string> lstInstance = new List<string>();
            _getInstanceNameForNameResolution(ref lstInstance);
            List<string> lstFP = new List<string>();
            foreach(String instName in lstInstance)
            {
                // Empty names produce neither paths nor a base-device map.
                if(!string.IsNullOrEmpty(instName))
                {
                    Dictionary<int, ST_BASE_DEVICE> mapBaseDevice = new Dictionary<int,ST_BASE_DEVICE>();
                    foreach(KeyValuePair<int,LABEL_INFO> itemPos in m_LabelDefineMap)
                    {
                        // Wildcard置換し名称解決用のパスに変換
                        string szFullPath = itemPos.Value.ItemPath;
                        // Every '*' in the label's item path is replaced with the instance name.
                        szFullPath = szFullPath.Replace("*", instName);
                        lstFP.Add(szFullPath);

                        // 置換したものに名称解決して得た情報を返す為のセット
                        ST_BASE_DEVICE stItem = new ST_BASE_DEVICE();
                        // Each record starts with only its row position set. UpdateBaseDeviceInfo
                        // fills in type, size and device later.
                        stItem.iItemPos = itemPos.Key;
                        mapBaseDevice.Add(itemPos.Key, stItem);
                    }
                    // Add throws when this name already has a map. A second call without clearing
                    // m_BaseDeviceMapAll, or a repeated instance name, therefore fails here.
                    m_BaseDeviceMapAll.Add(instName, mapBaseDevice);
                }
            }
            lstFullPath = new string[lstFP.Count];
            Array.Copy(lstFP.ToArray(), lstFullPath, lstFP.Count);
        }



        /// <summary>
        /// 名称解決で得たラベルの情報を更新
        /// </summary>
        /// <param name="lstDynamicLabelInfo">名称解決で得たラベル情報</param>
        public void UpdateBaseDeviceInfo(ValueType[] lstDynamicLabelInfo)
        {
            // i0 counts through the instance names and i1 through the label definitions in
            // ascending key order. Together they walk the results in the order
            // PrepareNameResolution produced the paths.
            int i0 = 0; // インスタンスの位置
            int i1 = 0; // ラベルの位置
            List<string> lstInstance = new List<string>();
            _getInstanceNameForNameResolution(ref lstInstance);
            // ラベルの順番=ペアインストールの順番であるため、
            // GetMultipleDynamicLabelInfoの情報はリストの並びで得られるので、
            // ラベルリストの情報から、m_BaseDeviceMapAllにセットする

            int iPos = 0;

            // foreach casts each element to STDYNAMIC_LABEL_INFORMATION_MANAGE, so an element of
            // any other type throws InvalidCastException.
            foreach (STDYNAMIC_LABEL_INFORMATION_MANAGE stDynamicLabelInfo in lstDynamicLabelInfo)
            {
                // Finds the key at position i1 by enumerating the sorted keys. With keys 2, 5 and
                // 9 and i1 = 1, iPos becomes 5.
                foreach (var x in m_LabelDefineMap.Keys.Select((value, index) =>
                                                            new { value, index }))
                {
                    if (x.index == i1)
                    {
                        iPos = x.value;
                        break;
                    }
                }
                // 型情報をの更新
                m_BaseDeviceMapAll[lstInstance[i0]][iPos].dwType =  stDynamicLabelInfo.dwDataType;
                m_BaseDeviceMapAll[lstInstance[i0]][iPos].dwSize = stDynamicLabelInfo.dwLabelDataSize;
                // デバイス情報の更新
                STEDEVICECODE_MANAGE stDevice = (STEDEVICECODE_MANAGE)stDynamicLabelInfo.stDeviceCode;
                m_BaseDeviceMapAll[lstInstance[i0]][iPos].stDevice = stDevice;

                i1++;

                // After the last label, the walk moves on to the next instance, and once every
                // instance is filled, any further results are ignored. With three labels, results
                // 0 to 2 go to the first instance and result 3 to the second instance's first
                // label.
                if(i1 >= m_LabelDefineMap.Count)
                {
                    i1 = 0;
                    i0++;
                    if(i0 >= lstInstance.Count)
                        break;
                }
            }
        }
        
        /// <summary>
        /// ラベルから取得した基準となるデバイス情報を得る
        /// </summary>
        /// <param name="iInstancePos">インスタンスPos</param>
        /// <param name="iItemPos">ラベル定義のPos（ST_COMM_DEVICEと同じ値）</param>
        /// <param name="stBaseDevice">基準デバイス情報</param>
        public void GetBaseDevice(int iInstancePos,int iItemPos, out ST_BASE_DEVICE stBaseDevice)
        {
            // The instance position leads to its refresh mode, and the mode leads to the base
            // instance. Every instance with the same mode therefore gets the base instance's
            // record for the row. Throws KeyNotFoundException when the base name was not prepared
            // or the row has no label.
            stBaseDevice = null;
            CommInstanceInfo LabelInstance = null;
            GetLabelInstance(iInstancePos, out LabelInstance);	// インスタンスドライブ名の得る

            CommInstanceInfo cBaseInstance = null;
            GetBaseInstance(LabelInstance.RefleshMode, out cBaseInstance);
            
            Dictionary<int,ST_BASE_DEVICE> MapBaseDevice = m_BaseDeviceMapAll[cBaseInstance.Name];
            stBaseDevice = MapBaseDevice[iItemPos];
        }

        /// <summary>ラベルから取得したデータタイプからデバイス割り当て先を得る</summary>
        /// <param name="dwDataType">ラベルから取得したデータタイプ</param>
        public ReturnCode GetRegisterDestination(UInt32 dwDataType, out int iDestination)
        {
            // Groups editor types by destination 1, 2, 4 or 8, with types 9 and 10 sharing 2. Any
            // other type, including 100, returns InternalError with iDestination left at 0.
            ReturnCode eResult = ReturnCode.Succeed;
            iDestination = 0;
            switch (dwDataType)
            {
                case 1:
                    iDestination = 1;
                    break;

                case 2:
                case 4:
                case 9:
                case 10:
                    iDestination = 2;
                    break;
                case 3:
                case 5:
                case 6:
                case 8:
                    iDestination = 4;
                    break;
                case 7:
                    iDestination = 8;
                    break;
                default:
                    eResult = ReturnCode.InternalError;
                    break;
            }
            return eResult;
        }

        /// <summary>データタイプとサイズからデバイス指定数を得る</summary>
        /// <param name="dwDataType">データタイプ</param>
        /// <param name="dwDataSize">ストリングサイズ</param>
        /// <returns>デバイス指定数</returns>
        public int GetDeviceRegisterNum(UInt32 dwDataType, UInt32 dwDataSize)
        {
            // Types 9 and 10 need dwSize / 2 - 1 registrations, so 22 gives 10, and a size of 0
            // gives 0. Every other type needs exactly one.
            int iVia = 0;
            switch (dwDataType)
            {
                case 9:
                case 10:
                    iVia = (0 < dwDataSize) ? (int)(dwDataSize / 2) - 1 : 0;
                    break;
                default:
                    iVia = 1;
                    break;
            }
            return iVia;
        }
        
        /// <summary>PVDCommParameterCtrll 全リフレッシュバッファ分のデバイス登録</summary>
        /// <param name="stRandomDevice">ランダムアクセスデバイス操作インスタンス</param>
        /// <returns>処理結果</returns>
        public ReturnCode RegisterDevice(bool bWrite, ref ST_RANDOMDEVICE stRandomDevice)
        {
            // Only valid instances are registered. Each one needs rows in ItemMap under its iPos,
            // or the indexer throws KeyNotFoundException. Rows not marked editable are skipped.
            ReturnCode eResult = ReturnCode.Succeed;
            foreach (CommInstanceInfo instance in InstanceList)
            {
                if (instance.bIsValid)
                {
                    List<ST_COMM_DEVICE> lstComminicationInfo = ItemMap[instance.iPos];
                    for (int i2 = 0; i2 < lstComminicationInfo.Count; i2++)
                    {
                        ST_COMM_DEVICE comDevice = lstComminicationInfo[i2];
                        if (comDevice.IsEditable)
                        {
                            ST_BASE_DEVICE stBaseDevice = null;
                            STEDEVICECODE_MANAGE stStartDevice = default(STEDEVICECODE_MANAGE);
                            // GetDeviceCode has already moved the start device into this
                            // instance's own range.
                            GetDeviceCode(instance.iPos, comDevice.iPos, out stBaseDevice, ref stStartDevice);

                            // エディタの入力値を取得
                            List<UInt64> lstValue = new List<UInt64>();
                            if (bWrite)
                            {
                                // For writes, the editor text becomes one value per registration.
                                // The list must hold at least nDeviceNum entries, because
                                // lstValue[get] is indexed below.
                                eResult = _convTextToBinary(comDevice.szEditorValue, stBaseDevice.dwType, stBaseDevice.dwSize, ref lstValue);
                                // A failure leaves the row loop, and the check after that loop
                                // ends the instance loop, so registration stops at the first
                                // failure.
                                if (ReturnCode.Succeed != eResult)
                                    break;
                            }

                            int iDestination;
                            eResult = GetRegisterDestination(stBaseDevice.dwType, out iDestination);
                            if (ReturnCode.Succeed != eResult)
                                break;
                            int nDeviceNum = GetDeviceRegisterNum(stBaseDevice.dwType, stBaseDevice.dwSize);

                            // Each row registers nDeviceNum entries under the same destination.
                            // For reads, the value argument is 0.
                            for (int get = 0; get < nDeviceNum; get++)
                            {
                                string szDrive = "";
                                stStartDevice.dwDevNo++;
                                int iRegisterIndex = 0;
                                if (bWrite)
                                {
                                    iRegisterIndex = stRandomDevice.RegisterDevice(iDestination, szDrive, true, lstValue[get]);
                                }
                                else
                                {
                                    iRegisterIndex = stRandomDevice.RegisterDevice(iDestination, szDrive, false, 0);
                                }
                                // Only the first index is kept. SetRandomReadValue later passes it
                                // to GetValue together with the count to read the whole run back.
                                if (get == 0)
                                    comDevice.RegisterIndex = iRegisterIndex;
                                
                            }
                        }
                    }
                    if (ReturnCode.Succeed != eResult)
                        break;
                }
            }
            return eResult;
        }

        /// <summary>リフレッシュ読取値を変数にセット</summary>
        public ReturnCode SetRandomReadValue(ST_RANDOMDEVICE stRandomDevice)
        {
            // Walks every row at every instance position, not only valid instances, but acts only
            // on rows flagged Registered. A failed GetValue or a failed optional check stops the
            // walk, and that code is returned.
            ReturnCode eResult = ReturnCode.Succeed;
            foreach (KeyValuePair<int, List<ST_COMM_DEVICE>> e in ItemMap)
            {
                for (int i2 = 0; i2 < e.Value.Count; i2++)
                {
                    ST_COMM_DEVICE comDevice = e.Value[i2];
                    if (comDevice.Registered)
                    {
                        // 読み出し値の取得
                        ST_BASE_DEVICE stBaseDevice = null;
                        GetBaseDevice(e.Key, comDevice.iPos, out stBaseDevice);
                        int iDestination;
                        GetRegisterDestination(stBaseDevice.dwType, out iDestination);

                        // Reads the same number of entries that RegisterDevice registered for this
                        // type and size, starting at the saved first index.
                        int nDeviceNum = GetDeviceRegisterNum( stBaseDevice.dwType, stBaseDevice.dwSize);
                        byte[] byBuf = null;

                        if (!stRandomDevice.GetValue(iDestination, comDevice.RegisterIndex, nDeviceNum, out byBuf))
                        {
                            eResult = 	ReturnCode.InternalError;
                            break;
                        }
                        CommInstanceInfo labelInstance = null;
                        GetLabelInstance(e.Key, out labelInstance);

                        // The text is stored in the row's szReadValue, which the AfterRead check
                        // then compares with the editor value.
                        _convBinalyToText(byBuf, stBaseDevice.dwType, ref comDevice.szReadValue);

                        // 読み返し禁止条件チェック
                        eResult = _validateOptionalData(ValidateOptionalMode.AfterRead, labelInstance, comDevice);
                        if(eResult != ReturnCode.Succeed)
                            break;
                        

                    }
                }
                if (ReturnCode.Succeed != eResult)
                    break;
            }
            return eResult;
        }

        /// <summary>ミリ秒の時間値を時間書式の文字列に変換</summary>
        private void _ConvTimeToText(int inVal, ref string szValue)
        {
            
            // 時間書式名称構造体
            TimeFormat[] stTimeFormat = new TimeFormat[]
            {
                new TimeFormat((int)TimeLayer.enumDay, "{0}D"),	    // 日
				new TimeFormat((int)TimeLayer.enumHour, "{0}H"),	// 時
				new TimeFormat((int)TimeLayer.enumMin, "{0}M"),	    // 分
				new TimeFormat((int)TimeLayer.enumSec, "{0}S"),	    // 秒
				new TimeFormat((int)TimeLayer.enumMilliSec, "{0}MS") // ミリ秒
			};
  
            // Holds one value per TimeLayer unit. The millisecond slot starts with the whole
            // input, and repeated division moves the larger units out of it.
            long[] lTmVal = new long[(int)TimeLayer._maxTime];	    // 表示時間値

            // 入力値（ミリ秒）
            lTmVal[(int)TimeLayer.enumMilliSec] = inVal;
            // Integer division truncates toward zero, so a negative input gives parts that are all
            // zero or negative. The sign is printed once after T#, and each part is negated for
            // display: -1500 gives T#-1S500MS.
            bool bTmValMinus = lTmVal[(int)TimeLayer.enumMilliSec] < 0L;

            // 各桁数を計算（日、時、... の順に計算する）
            lTmVal[(int)TimeLayer.enumDay] = lTmVal[(int)TimeLayer.enumMilliSec] / 86400000L;
            // Example, 90061001 ms: 1 day leaves 3661001, 1 hour leaves 61001, 1 minute leaves
            // 1001, and 1 second leaves 1 millisecond, giving T#1D1H1M1S1MS.
            lTmVal[(int)TimeLayer.enumMilliSec] -= lTmVal[(int)TimeLayer.enumDay] * 86400000L;

            lTmVal[(int)TimeLayer.enumHour] = lTmVal[(int)TimeLayer.enumMilliSec] / 3600000L;
            lTmVal[(int)TimeLayer.enumMilliSec] -= lTmVal[(int)TimeLayer.enumHour] * 3600000L;

            lTmVal[(int)TimeLayer.enumMin] = lTmVal[(int)TimeLayer.enumMilliSec] / 60000L;
            lTmVal[(int)TimeLayer.enumMilliSec] -= lTmVal[(int)TimeLayer.enumMin] * 60000L;

            lTmVal[(int)TimeLayer.enumSec] = lTmVal[(int)TimeLayer.enumMilliSec] / 1000L;
            lTmVal[(int)TimeLayer.enumMilliSec] -= lTmVal[(int)TimeLayer.enumSec] * 1000L;



            // 桁数が0以上のもののインデックス取得
            int iTimeMinIndex = (int)TimeLayer._maxTime;            // 桁数が0以上のうち、最上位にあるもののインデックス
            int iTimeMaxIndex = (int)TimeLayer._maxTime;            // 桁数が0以上のうち、最下位にあるもののインデックス
            // Finds the first and the last non-zero unit. Every unit between them is printed,
            // zeros included, so 3600500 ms becomes T#1H0M0S500MS, while 3600000 becomes T#1H.
            for(int i = 0; i < (int)TimeLayer._maxTime; ++i)
            {
                // 最初見つけて代入したら更新しない
                if (iTimeMinIndex == (int)TimeLayer._maxTime && lTmVal[i] != 0L)
                    iTimeMinIndex = i;
                // 後方から最初に見つけて代入したら更新しない
                if (iTimeMaxIndex == (int)TimeLayer._maxTime && lTmVal[(int)TimeLayer._maxTime - i - 1] != 0L)
                    iTimeMaxIndex = (int)TimeLayer._maxTime - i - 1;
            }

            // When every part is zero, both bounds would stay at the sentinel and nothing would
            // print. Pointing both at milliseconds gives T#0MS.
            if( lTmVal[(int)TimeLayer.enumDay] == 0 
                && lTmVal[(int)TimeLayer.enumHour] == 0 
                && lTmVal[(int)TimeLayer.enumMin] == 0 
                && lTmVal[(int)TimeLayer.enumSec] == 0 
                && lTmVal[(int)TimeLayer.enumMilliSec] == 0 )
            {
                // 先頭と後尾に同じ値を格納
                iTimeMinIndex = (int)TimeLayer.enumMilliSec;
                iTimeMaxIndex = (int)TimeLayer.enumMilliSec;
            }


            // データを文字列にする
            szValue = (bTmValMinus ? "T#-" : "T#");
            for (int iTmUnit = iTimeMinIndex; iTmUnit <= iTimeMaxIndex; ++iTmUnit)
            {
                string szTime;
                long lTmValUnit = lTmVal[iTmUnit] * (bTmValMinus ? -1 : 1);
                szTime = string.Format(stTimeFormat[iTmUnit].szFormat, lTmValUnit);
                szValue += szTime;
            }


            return;
		}

		/// <summary>時間書式の文字列をミリ秒の時間値に変換</summary>
		private ReturnCode _convTextToTime(string inStr, ref UInt64 outVal)
		{
            // Starts as CommParameterInvalid and becomes Succeed only when the whole text parses
            // and fits the 32-bit signed range. Any exception, such as Substring on text shorter
            // than the prefix or a null input, is caught and leaves the failure code.
            ReturnCode eResult = ReturnCode.CommParameterInvalid;

			// 出力値計算処理
			try
			{
				string szToken = inStr;

				// 「T#*D*H*M*S*MS」の状態の様に「#」以降の文字が来ているかのトークンを作成
				if (!("T#" != szToken.Substring(0, 2)) || !("t#" != szToken.Substring(0, 2)))
				{
					// Accepts the prefix T# or t#, then an optional minus sign right after it. The
					// rest must consist only of digits and the lowercase letters d, h, m and s.
					szToken = szToken.Substring(2);

					// マイナスの数値かチェック＆トークン更新
					bool bMinus = false;
					// Substring(0, 1) throws on an empty remainder, and the catch turns that into
					// CommParameterInvalid.
					if ("-" == szToken.Substring(0, 1))
					{
						bMinus = true;
						szToken = szToken.Substring(1);
					}

					// 残りのトークンが数字、「d」、「h」、「m」、「s」の何れかである事をチェック
					if(new string(szToken.ToCharArray().TakeWhile(c => "0123456789dhms".Contains(c)).ToArray()) == szToken)
					{
						// 「D」「H」「M」「S」「MS」を区切りにしてトークンに分割

						int iDateValue = 0;		// 日(D)の値格納
						// Units are parsed in the order day, hour, minute, second, millisecond,
						// each taking its text from the front of szToken. The limits are 24, 23,
						// 59, 59 and 999, and a unit that is absent counts as 0.
						int iHourValue = 0;		// 時(H)の値格納
						int iMinitValue = 0;	// 分(M)の値格納
						int iSecValue = 0;		// 秒(S)の値格納
						int iMilliSecValue= 0;	// ミリ秒(MS)の値格納

						// 各トークンに切り出して格納（成功したら次へ）
						if (_getDayTimePart("d", 24, ref iDateValue, ref szToken))
						{
							if (_getDayTimePart("h", 23, ref iHourValue, ref szToken))
							{
								// 「ms」を先にチェック
								int iMilliSecIndex = szToken.IndexOf("ms");
								// Since "ms" also contains an m, the minute step is skipped when
								// there is no m or when the first m found starts the ms suffix.
								int iMinitIndex = szToken.IndexOf("m");
								if (iMinitIndex == -1 || iMinitIndex == iMilliSecIndex || _getDayTimePart("m", 59, ref iMinitValue, ref szToken))
								{
									// The second step is skipped when no s remains in the token.
									int iSecIndex = szToken.IndexOf("s");
									if (iSecIndex == -1 || iSecIndex == iMilliSecIndex || _getDayTimePart("s", 59, ref iSecValue, ref szToken))
									{
										if (_getDayTimePart("ms", 999, ref iMilliSecValue, ref szToken))
										{
											// 残りのトークンサイズが0になっているかチェック
											if (0 >= szToken.Length)
											{
												// トークンが正常に読み進められていたならPrm値に変換
												long lPrmVal =
												    iDateValue * 1000L * 3600L * 24L
												    + iHourValue * 1000L * 3600L
												    + iMinitValue * 1000L * 60L
												    + iSecValue * 1000L
												    + iMilliSecValue;

												// マイナスの場合は補正
												if (bMinus) lPrmVal *= (-1);

												// 32bit範囲内ならoutに格納
												if (lPrmVal <= int.MaxValue && lPrmVal >= int.MinValue)
												{
												    // The limits allow up to 2159999999 ms
												    // (24d23h59m59s999ms), which is above int.MaxValue,
												    // so the range check above rejects such totals. For
												    // example, t#1d2h gives 86400000 + 7200000 =
												    // 93600000. A negative total is stored as its 64-bit
												    // two's-complement bit pattern in an unchecked
												    // context.
												    outVal = (UInt64)lPrmVal;
                                                    eResult = ReturnCode.Succeed;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch
			{
				// do nothing
			}
            return eResult;
		}


		/// <summary>_ConvTextToTime補正付き逆変換補助</summary>
		private bool _getDayTimePart(string szSpecify, int iMaxValue, ref int iTarget, ref string szToken)
		{
            // Takes the text before the unit as the value and keeps the text after it as the
            // remaining token. A unit that is not found, or found at position 0, leaves the token
            // unchanged and yields 0. Split treats each character of szSpecify as a separator, so
            // for ms the text is cut at the first m or s.
            bool bVia = true;
            int iStartPos = 0;
            string szNumPart = "0";    // 見つからない場合を考慮して、初期値は0

            iStartPos = szToken.IndexOf(szSpecify);
            if (0 < iStartPos)
            {
                szNumPart = szToken.Split(szSpecify.ToCharArray())[0];
                szToken = szToken.Split(szSpecify.ToCharArray())[1];
            }

            int iValue;
            // Text that is not an int, or a value outside 0 to iMaxValue, fails. For the token
            // 1d2h with unit d, the value is 1 and the token becomes 2h.
            if (int.TryParse(szNumPart, out iValue))
            {
                iTarget = iValue;
                if(0 > iTarget || iMaxValue < iTarget) 
                    bVia = false;
            }
            else
            {
                bVia = false;
            }
            return bVia;
		}

        /// <summary>
        /// beforeWrite and beforeRead come from ValidateParameter's bWrite flag, and AfterRead is
        /// used when SetRandomReadValue checks the values read back.
        /// </summary>
        private enum ValidateOptionalMode
        {
            beforeWrite,
            beforeRead,
            AfterRead,

        };

        /// <summary>
        /// Pairs a TimeLayer index with the composite format that _ConvTimeToText applies. That
        /// method looks up the table by array position, which matches iTimeIndex for every entry.
        /// </summary>
        private struct TimeFormat
        {
            public int iTimeIndex;              // 時間の単位
            public string szFormat;             // 書式名称

            public TimeFormat(int index, string format)
            {
                iTimeIndex = index;
                szFormat = format;
            }
        }
    }


}
