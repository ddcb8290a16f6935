/*
 * Holds the rows of a boot file setting grid and converts them between the stored setting list and
 * the text shown while editing. SetWndStructInfo must run first: it fixes the row limit, the kind,
 * data-name and extension lists, the per-position error lists and the protocol unit map.
 * InitializeItemInfo then connects the EntityAccessor and loads the stored list into
 * m_stEditValueList, turning kinds 3 and 10 into "IO:unit" text found through the project tree.
 * RegistEditValue converts the rows back, reorders them and records in m_CheckIndexList which grid
 * row each written entry came from, so error lookups can map back to rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Parameter.Managed;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.Controller.Settings.Managed;
using System.Data;
using Mileria.GXW3.Resource.StringTable.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// ブートファイル設定アイテム情報クラス
    /// </summary>
    public partial class BootFileSettingItemInfo
    {
        #region "IFM詳細設定0x1066対応で、実施する処理"
        /// <summary>
        /// 実際に使用するProgram、FB数を判定
        /// </summary>
        /// <returns>True:1個以上 False:0個</returns>
        public bool UseSLibFbFileInProgram()
        {
            // Opens an entity provider for the search; the using block disposes it on every return
            // path, including the early returns inside the loops below.
            using (EntityProvider workEntityProvider = new EntityProvider())
            {
                // Projectを取得
                IRoot projectRoot = workEntityProvider.FindRoot("Project");

                // FBFileを取得
                IFbFile systemFbFile = null;

                // 組込みFBを格納しているFBFileを検索
                IElement[] workFBFile = projectRoot.FindDescendants(Project.Types.FbFile);
                // Only the first FB file named SlibFbFile (compared without case) whose parent
                // type derives from the built-in library FB/function folder is taken; a file with
                // that name anywhere else in the tree is ignored.
                foreach (IElement workElement in workFBFile)
                {
                    IElement parent = workElement.Parent;

                    if ((workEntityProvider.IsDerived(parent.Type, Project.Types.BuildinLibFbFunFolder))
                        && workElement.Name.Equals("SlibFbFile", StringComparison.OrdinalIgnoreCase))
                    {
                        // 組込みFBを格納しているSlibFbFileを対象とする
                        systemFbFile = workElement as IFbFile;
                        break;
                    }
                }

                // 組込みFBを格納しているFBFileがない場合
                if (systemFbFile == null)
                {
                    // Without the built-in library FB file there are no POUs whose callers could
                    // be checked.
                    return false;
                }

                // FBFuleから使用されているFB、Pouを取得
                ICallGraphOperator workInstance = null;
                // The call graph operator comes from the service bus and is used for every POU in
                // the loop below.
                ServiceProvider workSvcProvider = new ServiceProvider();
                workSvcProvider.ProvideService<ICallGraphOperator>(out workInstance);

                // Only the direct FbPou children of the found file are checked.
                IElement[] systemPou = systemFbFile.FindChildren(Project.Types.FbPou);
                foreach (IElement workPou in systemPou)
                {
                    try
                    {
                        //当該POUが呼出されているFB,POU情報の収集
                        _stReferenceTree structCallMap;
                        // Builds the caller tree of the POU; a non-null child tree means at least
                        // one caller exists, so the first POU that has a caller ends the search
                        // with true.
                        workInstance.GetCallerTree(workPou.ElemId, out structCallMap, true);
                        if (structCallMap.m_stChildTree != null)
                        {
                            //どこかで1つでも使用されていたらOkで終了
                            return true;
                        }
                    }
                    catch (CallGraphApplicationException)
                    {
                        // A call graph failure on any POU ends the whole check with false, and the
                        // POUs after it are not examined.
                        return false;
                    }
                }
            }
            // Reached when the file has no POUs or none of them has a caller.
            return false;
        }

        #endregion

        #region メンバ変数

        /// <summary>エンティティアクセサインスタンス</summary>
        protected EntityAccessor m_EntityAccessor;
        /// <summary>ブートファイル設定アイテム構造体情報</summary>
        private ST_PARAM_WNDINFO_BOOTFILE_ITEM m_stWndStructInfo;
        /// <summary>ブートファイル設定ファイルリスト</summary>
        private List<ST_PARAM_BOOTFILE_SETTING> m_stEditValueList { get; set; }
        /// <summary>エラーフラグ</summary>
        private bool m_bItemError;
        /// <summary>チェックNG状態を格納する</summary>
        private Dictionary<uint, List<uint>> m_ItemErrorInfo;
        /// <summary>ブートファイル設定の最大数</summary>
        private uint m_BootFileSettingMaxNum;
        /// <summary>種別ごとのデータ長 key:種別index value:データ長</summary>
        private Dictionary<int, uint> m_DataLengthMap;
        /// <summary>種別名リスト</summary>
        private List<string> m_kindNameList;
        /// <summary>データ名リスト</summary>
        private List<string> m_dataNameList;
        /// <summary>拡張子リスト</summary>
        private List<string> m_extension;
        /// <summary>プロトコルデータ設定を利用できるユニットタイプ</summary>
        private Dictionary<string, uint> m_ProtocolUnitMap;

        /// <summary>チェック対象のエディットデータのインデックスリスト</summary>
        private List<short> m_CheckIndexList;
        /// <summary>説明文</summary>
        private string[] m_GridDescription;
        /// <summary>種別のリスト
        /// 設定選択の行と使用する値が異なる場合に使用する。
        /// カテゴリ（行）に応じて対応する種別のindex値を格納する。
        /// </summary>
        private List<int> m_KindIndexList;

        /// <summary>
        /// Support result read in InitializeItem. The value 1 switches the conversions between data
        /// names and display text: slot number instead of IO number, no division by 16, and the
        /// type 4 protocol unit cases. It stays 0 until InitializeItem runs.
        /// </summary>
        private int m_iRetSupport;

        #endregion

        #region メソッド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BootFileSettingItemInfo()
        {
            m_EntityAccessor = new EntityAccessor();
            m_BootFileSettingMaxNum = 0;

            // Keys of this map are positions in the list written by RegistEditValue, not grid
            // rows. They are added in SetWndStructInfo, so the SetError call here only resets the
            // flag while the map is still empty.
            m_ItemErrorInfo = new Dictionary<uint, List<uint>>();
            SetError(false, null);
            // Filled by RegistEditValue; until then no row has a written position, so row-specific
            // error queries return false.
            m_CheckIndexList = new List<short>();
            m_stEditValueList = new List<ST_PARAM_BOOTFILE_SETTING>();
            m_iRetSupport = 0;
        }

        /// <summary>
        /// エンティティアクセサの初期化処理
        /// </summary>
        /// <param name="llElementID">エレメントID</param>
        /// <param name="szChildElementName">操作対象の子エレメント名称</param>
        /// <returns>初期化結果</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">
        /// エンティティアクセス時に異常が発生した場合
        /// </exception>
        public bool InitializeEntityAccessor(ulong llElementID, string szChildElementName)
        {
            // Every later read and write of the boot file setting goes through this connection, so
            // it must succeed before InitializeItem or RegistEditValue are used.
            return (m_EntityAccessor.ConnectEntity(llElementID, szChildElementName));
        }

        /// <summary>
        /// ブートファイル設定アイテム構造体情報の設定
        /// </summary>
        /// <param name="stWndInfo">ブートファイル設定アイテム構造体情報</param>
        /// <param name="stProtocolUnitList">データリストアップユニット構造体リスト</param>
        public void SetWndStructInfo(ST_PARAM_WNDINFO_BOOTFILE_ITEM stWndInfo, List<ST_PARAM_PROTOCOL_UNIT> stProtocolUnitList)
        {
            // All later reads of item ID, node ID, name lists and lengths use this copy, not the
            // caller's object.
            m_stWndStructInfo = new ST_PARAM_WNDINFO_BOOTFILE_ITEM(stWndInfo);

            // ブートファイル設定の最大数を設定
            m_BootFileSettingMaxNum = m_stWndStructInfo.dwBootFileMaxNum;

            // 説明文の配列サイズ（項目説明分+1）
            m_GridDescription = new string[3];
            // The description is indexed by grid column: column 0, the row number column, has no
            // text, column 1 has the kind description and column 2 the data-name description.
            // GetDescription indexes this array directly.
            m_GridDescription[0] = "";
            m_GridDescription[1] = m_stWndStructInfo.szDescriptionClass;
            m_GridDescription[2] = m_stWndStructInfo.szDescriptionDataName;

            // Maximum data length per kind index. Kinds whose length is not taken from the window
            // info are entered as 0, and each key is added once, so the key set is fixed here.
            m_DataLengthMap = new Dictionary<int, uint>();
            m_DataLengthMap.Add(0, 0);  // program
            m_DataLengthMap.Add(1, 0);  // system
            m_DataLengthMap.Add(2, 0);  // sfc
            m_DataLengthMap.Add(3, 0);  // uex
            m_DataLengthMap.Add(10, 0); // プロトコルデータポインタ
            m_DataLengthMap.Add(4, 0);  // コメント
            m_DataLengthMap.Add(5, 0);  // SourceInfo
            m_DataLengthMap.Add(11, 0); // デバイスコメント
            m_DataLengthMap.Add(12, m_stWndStructInfo.dwMaxLenProgramFile);  // プログラム本体
            m_DataLengthMap.Add(6, m_stWndStructInfo.dwMaxLenProgramFile);  // プログラム本体
            m_DataLengthMap.Add(7, m_stWndStructInfo.dwMaxLenFBFile);  // FB本体
            m_DataLengthMap.Add(8, m_stWndStructInfo.dwMaxLenDeviceComment);  // デバイスコメント
            m_DataLengthMap.Add(9, m_stWndStructInfo.dwMaxLenDeviceInitialVal);  // デバイス初期値
            m_DataLengthMap.Add(13, 0); // CallTreeInfo
            m_DataLengthMap.Add(14, m_stWndStructInfo.dwMaxLenCommon);  // 共通モジュールプログラム本体
            m_DataLengthMap.Add(15, m_stWndStructInfo.dwMaxLenCommon);  // 共通モジュールFB本体

            // The kind names, data names and extensions are copied into new lists and are indexed
            // by tree item position, which ConvKindToTreeItem derives from m_KindIndexList.
            m_kindNameList = new List<string>(m_stWndStructInfo.szClassNameList);
            m_dataNameList = new List<string>(m_stWndStructInfo.szDataNameList);
            m_extension = new List<string>(m_stWndStructInfo.szExtensionList);

            // エラー情報のリストを用意
            for (uint index = 0; index < m_BootFileSettingMaxNum; index++)
            {
                // One error list for each position from 0 to the maximum count minus one.
                // Dictionary.Add throws if SetWndStructInfo runs a second time on the same
                // instance, because these keys already exist.
                m_ItemErrorInfo.Add(index, new List<uint>());
            }

            m_ProtocolUnitMap = new Dictionary<string, uint>();
            foreach (ST_PARAM_PROTOCOL_UNIT unit in stProtocolUnitList)
            {
                // Maps a unit name to its protocol unit type; a duplicate unit name in the input
                // list makes Add throw. GetProtocolUnitType returns 0 for names missing here.
                m_ProtocolUnitMap.Add(unit.szProtocolUnit, unit.wUnitType);
            }

            m_KindIndexList = new List<int>();
            // HWから取得した種別リストからIDList作る
            for (int i = 0; i < m_stWndStructInfo.dwClassIDList.Count; i++)
            {
                // The position in this list is the tree item and the value is the kind index. For
                // example, if the hardware list were {0, 6, 3}, tree item 2 would mean kind 3, and
                // kind 6 would map back to tree item 1.
                m_KindIndexList.Add((int)m_stWndStructInfo.dwClassIDList[i]);
            }
        }

        /// <summary>
        /// バグ63456対応 項目情報テーブルのエラーを全てクリアし、行数を削除する。
        /// </summary>
        public void ItemErrorInfoClear()
        {
            // Empties every error list but keeps the keys, so SetError and the per-row lookups
            // still find each position.
            foreach (KeyValuePair<uint, List<uint>> data in m_ItemErrorInfo)
            {
                data.Value.Clear();
            }
            // Clearing the check list also makes every row-specific IsError call return false
            // until RegistEditValue rebuilds it.
            m_CheckIndexList.Clear();
        }

        /// <summary>
        /// バグ63456対応 項目情報テーブルのエラーを指定した行または列分クリアする。
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        public void ItemErrorInfoCellClear(int iRow = -1, int iCol = -1)
        {
            int iIndex;
            // Grid rows are one-based: row 3 becomes list index 2, which is then searched in the
            // check list to find the written position whose error list belongs to that row.
            bool ret = ConvRowToIndex(iRow, out iIndex);
            int iEditIndex = m_CheckIndexList.IndexOf((short)iIndex);
            if (ret)
            {
                // A row that produced no written entry has no error list to clear.
                if (0 > iEditIndex)
                {
                    return;
                }

                if (-1 == iRow)
                {
                    ItemErrorInfoClear();
                }
                else if (-1 == iCol)
                {
                    // 行全体の場合
                    m_ItemErrorInfo[(uint)iEditIndex].Clear();
                }
                else
                {
                    // 項目単体を指定
                    List<uint> itemInfo = m_ItemErrorInfo[(uint)iEditIndex];
                    // リストから指定データ検索
                    int nIndex = -1;
                    // Column 1 removes the data type error code and column 2 the file ID error
                    // code; any other column leaves nIndex at -1 and removes nothing.
                    switch (iCol)
                    {
                        case 1:
                            nIndex = itemInfo.IndexOf((uint)EnErrorStatus.ERR_DATA_TYPE);
                            break;
                        case 2:
                            nIndex = itemInfo.IndexOf((uint)EnErrorStatus.ERR_FILE_ID);
                            break;
                    }
                    // Only the first matching error code is removed from the row's list.
                    if (0 <= nIndex)
                    {
                        // 存在したらエラー情報を削除する。
                        itemInfo.RemoveAt(nIndex);
                        if (itemInfo.Count == 0)
                        {
                            // エラーの項目がなかったらクリア
                            m_ItemErrorInfo[(uint)iEditIndex].Clear();
                        }
                    }
                }
            }
        }

        /// <summary>アイテムID</summary>
        public uint ItemID
        {
            get { return m_stWndStructInfo.dwItemID; }
        }

        /// <summary>アイテム名称</summary>
        public string ItemName
        {
            get { return m_stWndStructInfo.szItemName; }
        }

        /// <summary>ノードID</summary>
        public uint NodeID
        {
            get { return m_stWndStructInfo.dwNodeID; }
        }

        /// <summary>説明文</summary>
        public string[] Description
        {
            get { return m_GridDescription; }
        }

        /// <summary>基準値情報</summary>
        public ST_PARAM_BOOTFILE_SETTING DefaultValue
        {
            get
            {
                // A new object is built on each read, so a caller that changes the returned value
                // cannot alter the default. Data type 0xFF with an empty file name is the same
                // empty-row marker used by the padding in InitializeItem and skipped by
                // RegistEditValue.
                ST_PARAM_BOOTFILE_SETTING DefaultValue =
                    new ST_PARAM_BOOTFILE_SETTING()
                    {
                        dwDataType = 0xFF,
                        szFileName = string.Empty
                    };
                return DefaultValue;
            }
        }

        /// <summary>編集値の変更フラグ</summary>
        public bool Modified
        {
            // Set by SetBootFileList and RestoreDefaultValue when a value changes and cleared by
            // ApplyEditValue; loading values in InitializeItem does not set it.
            get;
            set;
        }

        /// <summary>ブートファイル設定の最大数</summary>
        public uint BootFileSettingMaxNum
        {
            get { return m_BootFileSettingMaxNum; }
        }

        /// <summary>データ長</summary>
        public Dictionary<int, uint> DataLengthMap
        {
            get { return m_DataLengthMap; }
        }

        /// <summary>種別名リスト</summary>
        public List<string> KindNameList
        {
            get { return m_kindNameList; }
        }

        /// <summary>データ名リスト</summary>
        public List<string> DataNameList
        {
            get { return m_dataNameList; }
        }

        /// <summary>
        /// 項目情報の初期化処理
        /// </summary>
        /// <returns>初期化結果</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">
        /// エンティティアクセス時に異常が発生した場合
        /// </exception>
        public bool InitializeItem()
        {
            // The hardware info provider is fetched from the service bus only to read the support
            // result below.
            IHWInfoProvider wInstance;
            ServiceProvider serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IHWInfoProvider>(out wInstance);

            //対応済みの確認
            m_iRetSupport = wInstance.GetSupportInfo(1UL, 11200UL);

            // ブートファイル設定の取得
            List<ST_PARAM_BOOTFILE_SETTING> bootFileList = new List<ST_PARAM_BOOTFILE_SETTING>();
            // A nonzero result from the accessor means the read failed; nothing is added to the
            // edit list and false is returned.
            uint ret = m_EntityAccessor.GetEditingValue_BootFileSetting(this.NodeID, ref bootFileList);
            if (ret != 0)
            {
                return false;
            }

            ST_PARAM_BOOTFILE_SETTING bootFileSetting;
            uint ioNo;
            string unitName;
            // Rows are appended to m_stEditValueList, which this method does not clear; the
            // constructor creates it empty.
            foreach (ST_PARAM_BOOTFILE_SETTING bootFile in bootFileList)
            {
                // Stored data names become grid text: kinds 3 and 10 become "IO:unit" style
                // strings, kind 13 entries are dropped and produce no row, and every other kind
                // keeps its file name unchanged.
                switch (bootFile.dwDataType)
                {
                    case 3:
                        #region ブートファイル設定システム+(DataName)
                        bootFileSetting =
                            new ST_PARAM_BOOTFILE_SETTING()
                            {
                                dwDataType = bootFile.dwDataType
                            };
                        // Reads the IO number from the data name and looks up a mounted unit with
                        // that number; unitName stays empty when none matches.
                        GetExUnitInfoFromDataName(bootFile.szFileName, out ioNo, out unitName);
                        // The IO number is shown as four hex digits, so 16 becomes "0010:"
                        // followed by the unit name; ConvertUexDataName parses this text back.
                        bootFileSetting.szFileName = ioNo.ToString("X4") + ":" + unitName;
                        m_stEditValueList.Add(bootFileSetting);
                        #endregion
                        break;
                    case 10:
                        #region ブートファイル設定システム+(DataName)
                        bootFileSetting =
                            new ST_PARAM_BOOTFILE_SETTING()
                            {
                                dwDataType = bootFile.dwDataType
                            };
                        // Fills ioNo and unitName from the stored protocol data name.
                        GetProtocolUnitInfoFromDataName(bootFile.szFileName, out ioNo, out unitName);
                        if (1 == m_iRetSupport)
                        {
                            #region バグ93920(750,1500,iX)対応（MC24LINエラーの回避）+(快速PLC)
                            // In support mode a type 4 unit is shown as the unit name plus one of
                            // two resource strings, chosen by which of two fixed suffixes follows
                            // data name 4. ConvertUexDataName maps those strings back to the same
                            // suffixes.
                            if (GetProtocolUnitType(unitName) == 4)
                            {
                                if (DataNameList[4] + "3FF00" == bootFile.szFileName)
                                {
                                    bootFileSetting.szFileName = unitName + ":" + StringResource.Instance.GetString((GXW3StringID)70010);

                                }
                                else if (DataNameList[4] + "3FF01" == bootFile.szFileName)
                                {
                                    bootFileSetting.szFileName = unitName + ":" + StringResource.Instance.GetString((GXW3StringID)70011);
                                }
                                else
                                {
                                    // Any other data name for a type 4 unit is kept unchanged. The
                                    // entry is added here, and the break leaves the switch, so the
                                    // Add after the if-chain is not reached a second time.
                                    bootFileSetting =
                                    new ST_PARAM_BOOTFILE_SETTING()
                                    {
                                        dwDataType = bootFile.dwDataType
                                    };
                                    bootFileSetting.szFileName = bootFile.szFileName;
                                    m_stEditValueList.Add(bootFileSetting);
                                    break;
                                }
                                #endregion
                            }
                            else
                            {
                                // Units of other types show the number as four hex digits and the
                                // unit name.
                                bootFileSetting.szFileName = ioNo.ToString("X4") + ":" + unitName;
                            }
                        }
                        else
                        {
                            // Without support, a type 1 unit is shown by its name alone, with no
                            // IO number; ConvertUexDataName recognises a bare type 1 name and
                            // writes back the fixed suffix.
                            if (GetProtocolUnitType(unitName) == 1) // 伝送ユニット
                            {
                                bootFileSetting.szFileName = unitName;
                            }
                            else
                            {
                                bootFileSetting.szFileName = ioNo.ToString("X4") + ":" + unitName;
                            }
                        }
                        m_stEditValueList.Add(bootFileSetting);
                        #endregion
                        break;
                    // No grid row is created for these entries, so later rows move up by one
                    // position.
                    case 13: // CallTreeInfoは不要なので弾く
                        break;
                    default:
                        bootFileSetting =
                            new ST_PARAM_BOOTFILE_SETTING()
                            {
                                dwDataType = bootFile.dwDataType,
                                szFileName = bootFile.szFileName
                            };
                        m_stEditValueList.Add(bootFileSetting);
                        break;
                }
            }

            // 足りない分は空のものを入れる
            for (int i = m_stEditValueList.Count; i < (int)BootFileSettingMaxNum; i++)
            {
                // Pads the list with empty rows up to the maximum. With a maximum of 5 and 3
                // stored entries, rows 4 and 5 are added empty; when more entries were stored than
                // the maximum, nothing is removed.
                ST_PARAM_BOOTFILE_SETTING tmp =
                    new ST_PARAM_BOOTFILE_SETTING()
                    {
                        dwDataType = 0xFF,
                        szFileName = string.Empty
                    };
                m_stEditValueList.Add(tmp);
            }
            // True only reports that the stored list was read; an unmatched unit still produces a
            // row with an empty unit name.
            return true;
        }

        /// <summary>
        /// 編集値データを取得
        /// </summary>
        /// <returns>引数取得結果</returns>
        public List<ST_PARAM_BOOTFILE_SETTING> GetValueString()
        {
            #region "編集値に設定しておく"
            // Each row is returned as a new object holding only data type and file name, so
            // changes made by the caller do not reach m_stEditValueList.
            List<ST_PARAM_BOOTFILE_SETTING> bootFileList = new List<ST_PARAM_BOOTFILE_SETTING>();

            foreach (ST_PARAM_BOOTFILE_SETTING mEditValueList in m_stEditValueList)
            {
                ST_PARAM_BOOTFILE_SETTING editValueItem = new ST_PARAM_BOOTFILE_SETTING()
                {
                    dwDataType = mEditValueList.dwDataType,
                    szFileName = mEditValueList.szFileName
                };
                bootFileList.Add(editValueItem);
            }
            #endregion

            return bootFileList;
        }

        /// <summary>
        /// 編集値の登録
        /// </summary>
        /// <returns>登録結果</returns>
        public bool RegistEditValue()
        {
            // Registers the rows as currently edited; the overload converts and reorders them
            // before writing.
            return RegistEditValue(m_stEditValueList);
        }

        /// <summary>
        /// 編集値の登録
        /// </summary>
        /// <param name="bootFileList">ブートファイル設定リスト</param>
        /// <returns>登録結果</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">
        /// エンティティアクセス時に異常が発生した場合
        ///  -拡張子を付与する処理が失敗した場合
        /// </exception>
        public bool RegistEditValue(List<ST_PARAM_BOOTFILE_SETTING> bootFileList)
        {
            // Entries of kinds 14 and 15 are held back in uex and share together with their grid
            // row, so they are written after all other entries: kind 14 before kind 15, each group
            // in row order.
            List<ST_PARAM_BOOTFILE_SETTING> workBootFileList = new List<ST_PARAM_BOOTFILE_SETTING>();
            // 共通モジュールは最後にまとめて登録する
            List<Tuple<short, ST_PARAM_BOOTFILE_SETTING>> uex = new List<Tuple<short, ST_PARAM_BOOTFILE_SETTING>>();
            List<Tuple<short, ST_PARAM_BOOTFILE_SETTING>> share = new List<Tuple<short, ST_PARAM_BOOTFILE_SETTING>>();

            // currentRow counts every input row, empty ones included, so the recorded value is the
            // zero-based grid position (grid row minus one).
            short currentRow = 0;
            // The check list is rebuilt in the same order as workBootFileList. Its position n
            // names the grid row that produced written entry n, which is how error positions,
            // keyed by written position, are mapped back to grid rows.
            m_CheckIndexList.Clear();
            foreach (ST_PARAM_BOOTFILE_SETTING bootFile in bootFileList)
            {
                // Rows with data type 0xFF are empty and are neither written nor given a check
                // index.
                if (0xFF != bootFile.dwDataType)
                {
                    ST_PARAM_BOOTFILE_SETTING addData;
                    switch (bootFile.dwDataType)
                    {
                        case 3:
                        case 10:
                            // Kinds 3 and 10 are written under the data name rebuilt from the
                            // "IO:unit" display text; text that cannot be parsed becomes an empty
                            // name.
                            addData =
                                new ST_PARAM_BOOTFILE_SETTING()
                                {
                                    dwDataType = bootFile.dwDataType,
                                    szFileName = ConvertUexDataName(bootFile.dwDataType, bootFile.szFileName),
                                };
                            // The extension comes from the kind's tree item; AddExtension returns
                            // an empty string for kinds missing from the kind list.
                            addData.szExtName = AddExtension(addData.dwDataType);
                            workBootFileList.Add(addData);
                            m_CheckIndexList.Add(currentRow);
                            break;
                        case 14:
                            addData =
                                new ST_PARAM_BOOTFILE_SETTING()
                                {
                                    dwDataType = bootFile.dwDataType,
                                    szFileName = bootFile.szFileName,
                                };
                            addData.szExtName = AddExtension(addData.dwDataType);
                            uex.Add(Tuple.Create(currentRow, addData));
                            break;
                        case 15:
                            addData =
                                new ST_PARAM_BOOTFILE_SETTING()
                                {
                                    dwDataType = bootFile.dwDataType,
                                    szFileName = bootFile.szFileName,
                                };
                            addData.szExtName = AddExtension(addData.dwDataType);
                            share.Add(Tuple.Create(currentRow, addData));
                            break;
                        default:
                            // All other kinds are written with the file name as edited.
                            addData =
                                new ST_PARAM_BOOTFILE_SETTING()
                                {
                                    dwDataType = bootFile.dwDataType,
                                    szFileName = bootFile.szFileName,
                                };
                            addData.szExtName = AddExtension(addData.dwDataType);
                            workBootFileList.Add(addData);
                            m_CheckIndexList.Add(currentRow);
                            break;
                    }
                }
                currentRow++;
            }

            // Two reconstruction entries, CallTreeInfo then SourceInfo, are written when any row
            // uses one of the kinds tested in IsIncludeSourceInfo; -1 in the check list marks them
            // as having no grid row.
            if (IsIncludeSourceInfo(bootFileList))
            {
                var addCallTree =
                    new ST_PARAM_BOOTFILE_SETTING()
                    {
                        dwDataType = (uint)KindIndex.ReconstructionInfo,
                        szFileName = "CallTreeInfo"
                    };
                addCallTree.szExtName = AddExtension(addCallTree.dwDataType);
                workBootFileList.Add(addCallTree);
                m_CheckIndexList.Add(-1);

                var addSourceInfo =
                    new ST_PARAM_BOOTFILE_SETTING()
                    {
                        dwDataType = (uint)KindIndex.ReconstructionInfo,
                        szFileName = "SourceInfo"
                    };
                addSourceInfo.szExtName = AddExtension(addSourceInfo.dwDataType);
                workBootFileList.Add(addSourceInfo);
                m_CheckIndexList.Add(-1);
            }

            // Example: rows 0 kind A, 1 empty, 2 kind 14, 3 kind B give the written order A, B,
            // then the two reconstruction entries if they apply, then the kind 14 entry, with
            // check list 0, 3, (-1, -1), 2.
            foreach (var elem in uex)
            {
                workBootFileList.Add(elem.Item2);
                m_CheckIndexList.Add(elem.Item1);
            }
            foreach (var elem in share)
            {
                workBootFileList.Add(elem.Item2);
                m_CheckIndexList.Add(elem.Item1);
            }

            // The converted list replaces the stored boot file setting of this node. A nonzero
            // result means failure, and m_CheckIndexList then still describes the list that was
            // attempted.
            uint ret = m_EntityAccessor.SetEditingValue_BootFileSetting(this.NodeID, ref workBootFileList);
            if (ret != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true as soon as one row has the program file, FB file or device comment kind; an
        /// empty list gives false.
        /// </summary>
        private bool IsIncludeSourceInfo(List<ST_PARAM_BOOTFILE_SETTING> bootFileList)
        {
            foreach (ST_PARAM_BOOTFILE_SETTING bootFile in bootFileList)
            {
                // プログラム、SFC、DEVCOMの何れかが指定されている場合、ソース情報の登録を行う。
                if ((((uint)KindIndex.ProgramFile == bootFile.dwDataType)
                    || ((uint)KindIndex.FBFile == bootFile.dwDataType)
                    || ((uint)KindIndex.DeviceComment == bootFile.dwDataType)))
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 拡張子リスト追加処理
        /// </summary>
        /// <param name="szSource">編集値の文字列（番地:ユニット名称）</param>
        /// <param name="kindIndex">種別index値</param>
        /// <returns>拡張子付きの文字列</returns>
        public string ConvertUexDataName(uint kindIndex, string szSource)
        {
            string szResult;
            // The kind must be in the hardware kind list, because its tree item selects the data
            // name prefix; otherwise, or for an empty source, no name is produced.
            int treeItemIndex = ConvKindToTreeItem(kindIndex);
            if (0 > treeItemIndex || string.IsNullOrEmpty(szSource))
            {
                return string.Empty;
            }
            if (1 == m_iRetSupport)
            {
                // In support mode the text must contain a colon; text without one is not a display
                // string and gives an empty name.
                string[] iioAndUnit = szSource.Split(':');
                if (szSource == iioAndUnit[0])
                {
                    return string.Empty;
                }

                #region バグ93920(750,1500,iX)対応（MC24LINエラーの回避）+(快速PLC)
                // Type 4 units with kind 10 map the two resource strings back to the data name
                // plus the matching fixed suffix, the reverse of InitializeItem. Any other text
                // falls through to the hex parsing below.
                if (GetProtocolUnitType(iioAndUnit[0]) == 4 && kindIndex == 10)
                {
                    if (StringResource.Instance.GetString((GXW3StringID)70010) == iioAndUnit[1])
                    {
                        szResult = DataNameList[treeItemIndex] + "3FF00";
                        return szResult;
                    }
                    else if (StringResource.Instance.GetString((GXW3StringID)70011) == iioAndUnit[1])
                    {
                        szResult = DataNameList[treeItemIndex] + "3FF01";
                        return szResult;
                    }
                }
                #endregion

            }
            else
            {
                // Without support the whole text is checked as a unit name, matching the bare name
                // InitializeItem shows for a type 1 unit.
                if (GetProtocolUnitType(szSource) == 1 && kindIndex == 10)
                {
                    szResult = DataNameList[treeItemIndex] + "3FF00";
                    return szResult;
                }
            }

            // The part before the first colon must be a hex number; for "0010:UnitA" it is "0010",
            // which is 16.
            string[] workio = szSource.Split(':');
            if (szSource == workio[0])
            {
                return string.Empty;
            }

            uint result;
            // TryParse with HexNumber keeps the Convert.ToUInt32 call below from throwing on text
            // that is not hex.
            if (false == uint.TryParse(workio[0], System.Globalization.NumberStyles.HexNumber, null, out result))
            {
                return string.Empty;
            }

            uint ioNo = System.Convert.ToUInt32(workio[0], 16);
            // Worked example with IO number 16: in support mode the name is the prefix + "010" +
            // "01". Otherwise the number is divided by 16 first, giving the prefix + "001" + "01".
            // Protocol parameters use the same digits with "00" at the end.
            if (((uint)KindIndex.ExUnitParameter) == kindIndex)
            {
                if (1 == m_iRetSupport)
                {
                    szResult = DataNameList[treeItemIndex] + ioNo.ToString("X3") + "01";
                }
                else
                {
                    szResult = DataNameList[treeItemIndex] + (ioNo / 16).ToString("X3") + "01";
                }
            }
            else if (((uint)KindIndex.ProtocolParameter) == kindIndex)
            {
                if (1 == m_iRetSupport)
                {
                    szResult = DataNameList[treeItemIndex] + ioNo.ToString("X3") + "00";
                }
                else
                {
                    szResult = DataNameList[treeItemIndex] + (ioNo / 16).ToString("X3") + "00";
                }
            }
            else
            {
                // Kinds other than the two parameter kinds produce no name, and the row is written
                // with an empty file name.
                szResult = string.Empty;
            }
            return szResult;
        }

        /// <summary>
        /// 拡張し追加処理
        /// </summary>
        /// <param name="DataType">データ種別index値</param>
        /// <returns>拡張子</returns>
        public string AddExtension(uint DataType)
        {
            string addExtension = string.Empty;
            // The empty-row marker 0xFF and kinds absent from the kind list both get an empty
            // extension.
            if (0xFF != DataType)
            {
                int treeItemIndex = ConvKindToTreeItem(DataType);
                if (0 <= treeItemIndex)
                {
                    addExtension = m_extension[treeItemIndex];
                }
            }
            return addExtension;
        }

        /// <summary>
        /// 指定項目をデフォルト値に戻す。
        /// </summary>
        /// <param name="iRow">リセットする項目の行番号</param>
        /// <param name="iCol">リセットする項目の列番号</param>
        public void RestoreDefaultValue(int iRow, int iCol = -1)
        {
            // Only rows that differ from the default are touched, so resetting an unchanged row
            // does not set Modified.
            if (!IsDefaultValue(iRow, iCol))
            {
                // A reset of the kind column is widened to the whole row, so the file name is
                // cleared together with the data type.
                if (1 == iCol)
                {
                    iCol = -1;
                }
                // 編集値の設定を書変える。
                this.SetmEditValueData(iRow, iCol, DefaultValue);
                // 変更フラグを立てる
                this.Modified = true;
            }
        }

        /// <summary>
        /// デフォルト値であるか判定
        /// </summary>
        /// <param name="iRow">検証する項目の行番号（-1の場合編集データ全体で判定）</param>
        /// <param name="iCol">検証する項目の列番号（-1の場合行方向での判定を行う）</param>
        /// <returns>True%編集値がデフォルト値 False%デフォルト値以外</returns>
        public virtual bool IsDefaultValue(int iRow = -1, int iCol = 1)
        {
            // Row -1 checks every row and stops at the first one that is not default; any other
            // row outside the list skips the check and reports true. Column 1 compares the data
            // type, column 2 the file name, -1 both, and any other column leaves the result true.
            bool bRet = true;
            int iMapRow;
            bool bConvert = ConvRowToIndex(iRow, out iMapRow);
            if (bConvert || (-1 == iRow))
            {
                int minIndex = ((iRow == -1) ? 0 : iMapRow);
                int maxIndex = ((iRow == -1) ? m_stEditValueList.Count : iMapRow + 1);
                for (int index = minIndex; index < maxIndex; index++)
                {
                    switch (iCol)
                    {
                        case 1:
                            bRet = DefaultValue.dwDataType == m_stEditValueList[index].dwDataType;
                            break;
                        case 2:
                            bRet = DefaultValue.szFileName == m_stEditValueList[index].szFileName;
                            break;
                        case -1:
                            bRet = (DefaultValue.dwDataType == m_stEditValueList[index].dwDataType) &&
                                (DefaultValue.szFileName == m_stEditValueList[index].szFileName);
                            break;
                        default:
                            break;
                    }
                    if (bRet == false)
                    {
                        break;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 編集値を適用する
        /// </summary>
        /// <returns>編集値適用可否フラグ</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">エンティティアクセス時に異常が発生した場合</exception>
        public bool ApplyEditValue()
        {
            // Applying only clears the modified and error state; values reach the entity through
            // RegistEditValue.
            Modified = false;
            SetError(false);
            return true;
        }

        /// <summary>
        /// 編集値の変更フラグを返す
        /// </summary>
        /// <returns>編集値変更フラグ</returns>
        public bool IsModified()
        {
            return Modified;
        }

        /// <summary>
        /// アイテムの説明文を取得
        /// </summary>
        /// <param name="iRow">編集するアイテムの行番号</param>
        /// <param name="iCol">編集するアイテムの列番号</param>
        /// <returns>アイテムの説明文</returns>
        public string GetDescription(int iRow, int iCol)
        {
            // The row is not used; iCol must be 0, 1 or 2, or the array index throws.
            return this.Description[iCol];
        }

        /// <summary>
        /// 異常データのチェック
        /// </summary>
        /// <returns>異常状態（正常、警告、異常のいずれか）</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">エンティティアクセス時に異常が発生した場合</exception>
        public ushort CheckDataStatus()
        {
            //異常データのチェック
            if (IsError())
            {
                // The overall error flag is checked first, so an error outranks a warning.
                return ((ushort)EnErrStatus.ERROR);
            }
                //デフォルト値以外のチェック
            else if (!IsDefaultValue())
            {
                // IsDefaultValue() uses its defaults, row -1 and column 1, so the status is a
                // warning as soon as any row has a data type other than 0xFF; file names are not
                // compared.
                return ((ushort)EnErrStatus.WARNING);
            }
            return ((ushort)EnErrStatus.NORMAL);
        }

        /// <summary>
        /// 項目情報の初期化処理
        /// </summary>
        /// <param name="llElementID">操作対象の親エレメントの要素番号</param>
        /// <param name="szChildElementName">操作対象の子エレメント名称。未操作の場合はnull</param>
        /// <returns>初期化結果</returns>
        /// <exception cref="Mileria.GXW3.WorkWindow.Parameter.ParameterCommonException">
        /// エンティティアクセス時に異常が発生した場合
        /// </exception>
        public bool InitializeItemInfo(ulong llElementID, string szChildElementName)
        {
            //エンティティアクセサの初期化
            if (!InitializeEntityAccessor(llElementID, szChildElementName))
            {
                // InitializeItem does not run when the accessor cannot connect, so the edit list
                // stays as it was.
                return false;
            }

            //項目情報の初期化
            return InitializeItem();
        }

        /// <summary>
        /// ブートファイルリストにデータ設定
        /// </summary>
        /// <param name="bootFileList">ブートファイル設定リスト</param>
        public void SetBootFileList(List<ST_PARAM_BOOTFILE_SETTING> bootFileList)
        {
            // Entries are matched by position: input entries beyond the current list length are
            // ignored, and rows not covered by the input keep their values.
            int index = 0;
            foreach (ST_PARAM_BOOTFILE_SETTING bootFile in bootFileList)
            {
                if (m_stEditValueList.Count > index)
                {
                    if (false == (m_stEditValueList[index].dwDataType == bootFile.dwDataType &&
                        m_stEditValueList[index].szFileName == bootFile.szFileName))
                    {
                        // The fields are written into the existing row objects, and Modified is
                        // raised only when a row actually changes.
                        m_stEditValueList[index].dwDataType = bootFile.dwDataType;
                        m_stEditValueList[index].szFileName = bootFile.szFileName;
                        Modified = true;
                    }
                }
                index++;
            }
        }

        /// <summary>
        /// 行のIndex値変換処理
        /// </summary>
        /// <returns>iRow指定行</returns>
        public bool ConvRowToIndex(int iRow, out int iListIndex)
        {
            // Grid row 1 is list index 0. The result is true only when that index lies inside the
            // edit list, so rows -1 and 0 give false.
            iListIndex = iRow - 1;
            return (m_stEditValueList.Count > iListIndex && 0 <= iListIndex);
        }

        /// <summary>
        /// 編集データの変更を行う。
        /// </summary>
        /// <param name="iRow">リセットする項目の行番号</param>
        /// <param name="iCol">リセットする項目の列番号</param>
        /// <param name="data">変更するデータ</param>
        private void SetmEditValueData(int iRow, int iCol, ST_PARAM_BOOTFILE_SETTING data)
        {
            int iIndex = 0;
            // Rows outside the list are ignored. Column 0 is the row number column, 1 the data
            // type, 2 the file name and -1 the whole row; any other column changes nothing.
            if (ConvRowToIndex(iRow, out iIndex))
            {
                switch (iCol)
                {
                    case 0:
                        // 左側行番号欄なので何もしない
                        break;
                    case 1:
                        m_stEditValueList[iIndex].dwDataType = data.dwDataType;
                        break;
                    case 2:
                        m_stEditValueList[iIndex].szFileName = data.szFileName;
                        break;
                    case -1:
                        m_stEditValueList[iIndex].dwDataType = data.dwDataType;
                        m_stEditValueList[iIndex].szFileName = data.szFileName;
                        break;
                }
            }
        }

        /// <summary>
        /// エラーがあった行内の列数を取得
        /// </summary>
        /// <param name="iRow">エラーのある項目、列番号</param>
        /// <param name="iCol">エラーのある項目、行番号</param>
        /// <returns>エラーあり、なし</returns>
        public bool GetFirstErrorPoint(out int iRow, out int iCol)
        {
            // Scans the error lists in dictionary order and pairs the n-th list with the n-th
            // check index, which is turned into a one-based grid row.
            bool bRet = false;

            iRow = 0;
            iCol = 0;
            // エラーのチェックIndexをリスト化しておく。
            List<int> checkList = new List<int>();
            // チェックIndex値
            int nCheckIndex = 0;
            // 行ごとにループ
            foreach (KeyValuePair<uint, List<uint>> data in m_ItemErrorInfo)
            {
                // 行の項目にエラーがあるなら
                if (0 < data.Value.Count)
                {
                    // チェックIndexと画面上の行数を取得する（チェックIndexは０から、画面上は１から）
                    checkList.Add((int)(m_CheckIndexList[nCheckIndex] + 1));
                    bRet = true;
                }
                ++nCheckIndex;
            }
            // The smallest grid row with an error is returned; for errors at grid rows 5 and 2,
            // iRow is 2, and iCol always points at the file name column.
            if (bRet)
            {
                // リストを昇順ソート
                checkList.Sort();
                // 先頭のエラーを取得
                iRow = checkList[0];
                // 異常入力の場合，列番号のみ異常を表す値を返す
                iCol = (int)FlexGridColmunIndex.FileNamePath;
            }
            return bRet;
        }

        /// <summary>
        /// エラーフラグを設定する
        /// </summary>
        /// <param name="value">エラーフラグ</param>
        /// <param name="info">エラー箇所 無い場合はnull</param>
        public void SetError(bool value, Dictionary<uint, List<uint>> info = null)
        {
            // 格納しているエラー情報を初期化する
            foreach (KeyValuePair<uint, List<uint>> data in m_ItemErrorInfo)
            {
                // All stored error codes are dropped first, so each call replaces the whole error
                // state rather than adding to it.
                data.Value.Clear();
            }

            if (info != null)
            {
                // Each key of info is a written-list position created by SetWndStructInfo; an
                // unknown key makes the indexer throw KeyNotFoundException.
                foreach (KeyValuePair<uint, List<uint>> dic in info)
                {
                    // エラー情報を格納する
                    m_ItemErrorInfo[dic.Key].AddRange(dic.Value);
                }
            }
           
            // The overall flag is kept apart from the lists and is what IsError returns when no
            // row is given.
            m_bItemError = value;
        }

        /// <summary>
        /// 異常が存在するかを取得
        /// </summary>
        /// <param name="iRow">異常を判定するアイテムの行番号</param>
        /// <param name="iCol">異常を判定するアイテムの列番号</param>
        /// <returns>異常有無（判定可能な場合：true、判定不能な場合：false）</returns>
        public bool IsError(int iRow = -1, int iCol = -1)
        {
            // With row -1 the overall flag is returned as it is. For a given row, the row is first
            // mapped to its written position through m_CheckIndexList, and a row that was not
            // written reports no error.
            bool bRet = m_bItemError;
            int index;
            bool ret = ConvRowToIndex(iRow, out index);
            int editIndex = m_CheckIndexList.IndexOf((short)index);
            if (-1 != iRow && 0 > editIndex)
            {
                // 存在していないなら
                return false;
            }

            if (-1 != iRow)
            {
                // Column -1 reports whether the written entry for the row has any error code at
                // all.
                if (-1 == iCol)
                {
                    //項目判定
                    if (ret)
                    {
                        // This looks up by editIndex as the column branch does, so both branches
                        // read the same written entry.
                        bRet = 0 < m_ItemErrorInfo[(uint)editIndex].Count;
                    }
                }
                else
                {
                    if (ret)
                    {
                        // 行番号の項目があるなら
                        List<uint> workInfo = m_ItemErrorInfo[(uint)editIndex];
                        uint iInfoSum = 0;
                        // リストから指定データ検索
                        switch (iCol)
                        {
                            case 1: // データ種別
                                // List.Find returns 0 when no code matches, so a nonzero sum means
                                // the column's error code is present in the list.
                                iInfoSum += workInfo.Find(data => data == (uint)EnErrorStatus.ERR_DATA_TYPE);
                                break;
                            case 2: // ファイル
                                iInfoSum += workInfo.Find(data => data == (uint)EnErrorStatus.ERR_FILE_ID);
                                break;
                        }
                        bRet = 0 < iInfoSum;
                    }
                }
            }
            return bRet;
        }

        /// <summary>
        /// 外部ユニットモジュールからIO番号とユニット名を取得
        /// </summary>
        /// <param name="szSource">設定されているデータ<IO番号：ユニット名>の引数</param>
        /// <param name="argIoNo">取得結果</param>
        /// <param name="szUnitType">設定したいユニット名称</param>
        public void GetExUnitInfoFromDataName(string szSource, out uint argIoNo, out string szUnitType)
        {
            szUnitType = string.Empty;
            if (1 == m_iRetSupport)
            {
                // Characters 3 to 5 of the data name are read as hex, so names shorter than six
                // characters make Substring throw. If those characters are "001" the number is 1;
                // without support it becomes 16, because ConvertUexDataName stores the number
                // divided by 16 in that mode.
                argIoNo = System.Convert.ToUInt32(szSource.Substring(3, 3), 16);
            }
            else
            {
                argIoNo = System.Convert.ToUInt32(szSource.Substring(3, 3), 16) * 16;
            }
            using (EntityProvider entProvider = new EntityProvider())
            {
                //Projectを取得
                IRoot projectRoot = entProvider.FindRoot("Project");
                // Unit module folders are searched first; the first folder that GetExUnitInfo
                // accepts with the same IO number gives the unit name.
                IElement[] workIUMFolder = projectRoot.FindDescendants(Project.Types.IntelliUnitModuleFolder);
                if (workIUMFolder != null)
                {
                    // 組込ユニットモジュールをチェック
                    uint ioNo;
                    string unitType;
                    foreach (IElement folder in workIUMFolder)
                    {
                        if (GetExUnitInfo(folder, out ioNo, out unitType) && argIoNo == ioNo)
                        {
                            szUnitType = unitType;
                            break;
                        }
                    }
                }
                // If no folder matched, elements of the listed module types are checked through
                // their parent element, again taking the first one whose IO number matches; when
                // nothing matches, the unit name stays empty.
                List<uint> moduleList = new List<uint>();
                moduleList.Add(Project.Types.TSNPlusUnitModule);

                foreach (uint type in moduleList)
                {
                    if (string.IsNullOrEmpty(szUnitType))
                    {
                        IElement[] workSubModule = projectRoot.FindDescendants(type);
                        if (workSubModule != null)
                        {
                            // ユニットモジュールをチェック
                            uint ioNo;
                            string unitType;
                            foreach (IElement folder in workSubModule)
                            {
                                // 親要素がユニットモジュールだったら対象なので情報取得し同じ番地だったら採用
                                if (GetExUnitInfo(folder.Parent, out ioNo, out unitType) && argIoNo == ioNo)
                                {
                                    szUnitType = unitType;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 伝送ユニットモジュールから伝送ユニットのIO番号とユニット名を取得
        /// </summary>
        /// <param name="wUnitType">ユニット種別ID</param>
        /// <param name="element">対象エレメント</param>
        /// <param name="bCheckIoNo">IO番号が特定していない場合はfalse</param>
        /// <param name="srcIoNo">チェック元IO番号</param>
        /// <param name="argIoNo">IO番号</param>
        /// <param name="szUnitType">ユニットタイプ</param>
        public void GetProtocolUnitDispName(uint wUnitType, IElement element, bool bCheckIoNo, uint srcIoNo, out uint argIoNo, out string szUnitType)
        {
            // Both outputs stay 0 and empty unless the unit type is 2 or 3 and the lookup
            // succeeds.
            bool ret = false;
            uint ioNo = 0;
            string unitType = string.Empty;
            argIoNo = 0;
            szUnitType = string.Empty;
            if (2 == wUnitType)
            {
                // Type 2 treats the element as network unit info; an element of another type makes
                // the cast throw.
                ret = GetProtocolUnitInfo((IParameterMELSECNETUnitInfo)element, out ioNo, out unitType);
            }
            else if (3 == wUnitType)
            {
                ret = GetProtocolUnitInfo(element, out ioNo, out unitType);
            }

            if (ret)
            {
                // With bCheckIoNo false any found unit is accepted; otherwise its number must
                // equal srcIoNo.
                if ((bCheckIoNo && srcIoNo == ioNo) || !bCheckIoNo)
                {
                    argIoNo = ioNo;
                    szUnitType = unitType;
                }
            }
        }


        /// <summary>
        /// 外部ユニットモジュールからIO番号とユニット名を取得
        /// </summary>
        /// <param name="unitModuleFolder">ユニットモジュールフォルダー</param>
        /// <param name="ioNo">IO番号</param>
        /// <param name="szUnitType">ユニットタイプ</param>
        /// <returns>検査結果</returns>
        public bool GetExUnitInfo(IElement unitModuleFolder, out uint ioNo, out string szUnitType)
        {
            ioNo = 0;
            szUnitType = string.Empty;

            bool bTarget = false;
            // A null folder, or a simple motion FXV or motion folder, is rejected before any child
            // is read.
            if (unitModuleFolder == null)
            {
                return bTarget;
            }

            // シンプル・モーション設定のモジュールフォルダは対象外
            if (Project.Types.SimpleMotionUnitModuleFolderFXV == unitModuleFolder.Type ||
                Project.Types.MotionUnitModuleFolder == unitModuleFolder.Type)
            {
                return bTarget;
            }

            // Each intelligent unit module child is checked in turn. bTarget keeps the value from
            // the last module that set it, and an unmounted unit sets it to false and ends the
            // loop.
            List<uint> TSNPlusUnitModules = new List<uint> { Project.Types.TSNPlusUnitModule };
            IElement[] workEEPROM = unitModuleFolder.FindChildren(Project.Types.IntelliUnitModule);
            if (workEEPROM != null)
            {
                uint paramType;
                //組込ユニット中で対象となるアイテムか検査
                foreach (IIntelliUnitModule workElem in workEEPROM)
                {
                    paramType = workElem.GetParameterType();

                    // Parameter type 1: a simple motion folder counts only if the module has
                    // enhanced parameters. A listed module type takes mounting, IO number and name
                    // from the folder's parameter info. Any other module counts without setting an
                    // IO number or name.
                    if (1 == paramType)
                    {
                        // 組込のユニットモジュール
                        if (Project.Types.SimpleMotionUnitModuleFolder == unitModuleFolder.Type)
                        {
                            if (workElem.IsHavingEnhanceParameter())
                            {
                                bTarget = true;
                            }
                        }
                        else if (TSNPlusUnitModules.Contains(workElem.Type))
                        {
                            bTarget = true;
                            IParameterInfo parameterInfo = unitModuleFolder.FindFirstChild(Project.Types.ParameterInfo) as IParameterInfo;
                            if (parameterInfo != null)
                            {
                                // ユニット有無
                                if (!parameterInfo.GetSystemMounting())
                                {
                                    bTarget = false;
                                    break;
                                }
                                ioNo = parameterInfo.GetIONo();
                                szUnitType = parameterInfo.GetUnitName();
                            }
                        }
                        else
                        {
                            bTarget = true;
                        }
                    }
                    else if (paramType == 0)
                    {
                        // 外部のユニットモジュール
                        if (!workElem.GetSystemMounting())
                        {
                            bTarget = false;
                            break;
                        }
                        // Parameter type 0: the mounted unit's IO number and name are taken from
                        // the module, but it counts only when the name maps to protocol unit type
                        // 3.
                        ioNo = workElem.GetIONo();
                        szUnitType = workElem.GetUnitName();

                        // ユニットタイプ取得
                        if (3 == GetProtocolUnitType(szUnitType))
                        {
                            bTarget = true;
                        }
                    }
                }
            }

            return bTarget;
        }

        /// <summary>
        /// 伝送ユニットモジュールから伝送ユニットのIO番号とユニット名を取得
        /// </summary>
        /// <param name="mNetInfo">外部ユニット</param>
        /// <param name="argIoNo">IO番号</param>
        /// <param name="szUnitType">ユニットタイプ</param>
        /// <returns>検査結果</returns>
        public bool GetProtocolUnitInfo(IParameterMELSECNETUnitInfo mNetInfo, out uint argIoNo, out string szUnitType)
        {
            // An unmounted unit gives 0 and an empty name, and false is returned.
            if (!mNetInfo.GetSystemMounting())
            {
                argIoNo = 0;
                szUnitType = string.Empty;
            }
            else
            {
                // In support mode the slot number is returned in place of the IO number.
                if (1 == m_iRetSupport)
                {
                    argIoNo = mNetInfo.GetSlotNo();
                }
                else
                {
                    argIoNo = mNetInfo.GetIONo();
                }
                szUnitType = mNetInfo.GetUnitName();

                // Only protocol unit type 2 on port 0 or 1 returns true; for other mounted units
                // the number and name are still filled in, but false is returned.
                uint UnitTypeID = GetProtocolUnitType(szUnitType);
                // ユニットタイプ取得（伝送ユニット）
                if (2 == UnitTypeID)
                {
                    // 付加ボード番号取得
                    byte additionalBoardNo = mNetInfo.GetPortNo();
                    // ポート番号が0または1の場合のみ採用
                    if (additionalBoardNo == 0 || 1 == additionalBoardNo)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 伝送ユニットモジュールから伝送ユニットのIO番号とユニット名を取得
        /// </summary>
        /// <param name="unitModuleFolder">ユニットモジュールフォルダー</param>
        /// <param name="argIoNo">IO番号</param>
        /// <param name="szUnitType">ユニットタイプ</param>
        /// <returns>検査結果</returns>
        public bool GetProtocolUnitInfo(IElement unitModuleFolder, out uint argIoNo, out string szUnitType)
        {
            // Accepts a folder only when GetExUnitInfo finds a unit and its name maps to protocol
            // unit type 3; the number and name stay filled in even when false is returned.
            if (GetExUnitInfo(unitModuleFolder, out argIoNo, out szUnitType))
            {
                uint workUnitTypeID = GetProtocolUnitType(szUnitType);
                // ユニットタイプ取得（伝送ユニット）
                if (3 == workUnitTypeID)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ユニット名からユニット種別のIDを取得
        /// </summary>
        /// <param name="szUnitType">ユニット名</param>
        /// <returns>ユニット種別ID</returns>
        public uint GetProtocolUnitType(string szUnitType)
        {
            // Names missing from the map give 0, a value that none of the type comparisons in this
            // class test for.
            uint ret = 0;
            if (m_ProtocolUnitMap.ContainsKey(szUnitType))
            {
                ret = m_ProtocolUnitMap[szUnitType];
            }
            return ret;
        }

        /// <summary>
        /// 種別リストと行の対応がずれているため、行インデックスと種別index値の関連付けを行う
        /// </summary>
        /// <param name="treeItemIndex">行インデックス</param>
        /// <returns>種別値index</returns>
        public uint ConvTreeItemToKind(uint treeItemIndex)
        {
            // Tree items beyond the kind list give 0xFF, the same value used for an empty row.
            uint ret = 0xFF;
            if (treeItemIndex < m_KindIndexList.Count)
            {
                ret = (uint)m_KindIndexList[(int)treeItemIndex];
            }
            return ret;
        }

        /// <summary>
        /// 種別index値から種別リストの行インデックスと関連付けを行う
        /// </summary>
        /// <param name="kindIndex">種別値index</param>
        /// <returns>行インデックス</returns>
        public int ConvKindToTreeItem(uint kindIndex)
        {
            // Returns -1 for a kind that is not in the hardware kind list; AddExtension and
            // ConvertUexDataName test for that before they index their lists.
            return m_KindIndexList.IndexOf((int)kindIndex);
        }



        /// <summary>
        /// グローバルラベル情報取得
        /// </summary>
        /// <returns>グローバルラベル情報</returns>
        private IElement[] GetGlobalLabelElement()
        {
            IElement[] GlobalLabelElement = null;
            // A missing project root, global label folder or label list, or a result that holds
            // only safety labels, gives null rather than an empty array.
            using (EntityProvider workEntityProvider = new EntityProvider())
            {
                // Projectを取得
                IRoot projectRoot = workEntityProvider.FindRoot("Project");
                if (null == projectRoot)
                {
                    return null;
                }
                IElement globalLabelFolderElement = projectRoot.FindFirstDescendant(Project.Types.GlobalLabelFolder);
                if (null == globalLabelFolderElement)
                {
                    return null;
                }

                IElement[] workGlobalLabelElement = null;
                workGlobalLabelElement = globalLabelFolderElement.FindDescendants(Project.Types.GlobalLabel);
                if (null == workGlobalLabelElement)
                {
                    return null;
                }

                List<IElement> labelList = new List<IElement>();
                foreach (IElement label in workGlobalLabelElement)
                {
                    IProjectData projectData = label as IProjectData;
                    // セーフティラベルでないならリストに加える
                    if (FunctionMode.Safety != (FunctionMode.Safety & projectData.FunctionMode))
                    {
                        labelList.Add(label);
                    }
                }
                if (0 == labelList.Count)
                {
                    return null;
                }

                // The kept labels are copied into an array in the order they were found.
                GlobalLabelElement = new IElement[labelList.Count];
                for (int i = 0; i < GlobalLabelElement.Length; i++)
                {
                    GlobalLabelElement[i] = labelList[i];
                }
            }
            return GlobalLabelElement;
        }

        /// <summary>
        /// グローバルラベル設定確認処理
        /// </summary>
        /// <returns>T：ラベルあり　F:ラベルなし</returns>
        public bool IsExistGlobalLabel()
        {
            IElement[] GlobalLabelElement = GetGlobalLabelElement();
            bool bRet = false;
            // True when at least one global label that is not a safety label exists.
            if ((null != GlobalLabelElement) && (0 != GlobalLabelElement.Length))
            {
                bRet = true;
            }
            return bRet;
        }

        /// <summary>
        /// グローバルラベル初期値設定確認処理
        /// </summary>
        /// <returns>T：初期値あり　F:初期値なし</returns>
        public bool IsExistGlobalLabelInitValue()
        {
            IElement[] GlobalLabelElement = GetGlobalLabelElement();

            if (null != GlobalLabelElement)
            {
                // Stops at the first global label that has an initial value anywhere; the foreach
                // casts each array entry to Element.
                foreach (Element element in GlobalLabelElement)
                {
                    if (CheckLabelInitData(element))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// ラベル内初期値設定確認処理
        /// </summary>
        /// <param name="Element">ラベル定義のエレメント</param>
        /// <returns>T：初期値あり F:初期値なし</returns>
        public bool CheckLabelInitData(IElement Element)
        {
            bool bRet = false;
            // The provider is used to resolve labels that device assignments refer to.
            using (EntityProvider workEP = new EntityProvider())
            {
                List<IRowData> workRowDataList = new List<IRowData>();
                ((ILabelBase)Element).GetRowData(workRowDataList);
                for (int row = 0; row < workRowDataList.Count; row++)
                {
                    int VarType = workRowDataList[row].VarType;
                    List<IColumnData> workColumnDataList = new List<IColumnData>();
                    workRowDataList[row].GetColumnData(workColumnDataList);
                    //初期値
                    if ("" != workColumnDataList[(int)LabelColumn.InitValue].ColumnStringValue)
                    {
                        // Any row with a non-empty initial value column ends the check with true.
                        return true;
                    }

                    //デバイスラベルなら関連付けデバイスの初期値のチェック
                    if ((2 == VarType) || (3 == VarType))
                    {
                        // Rows of variable type 2 or 3 also check their related device
                        // assignments. A non-empty initial value on an assignment, or on the row
                        // of another label that the assignment refers to, counts as an initial
                        // value.
                        List<IRelationData> relationDataList = new List<IRelationData>();
                        workRowDataList[row].GetRelatedLabelData(relationDataList);
                        for (int relation = 0; relation < relationDataList.Count; relation++)
                        {
                            List<IDeviceAssign> deviceAssignList = new List<IDeviceAssign>();
                            relationDataList[relation].GetDeviceAssign(deviceAssignList);
                            for (int deviceAssign = 0; deviceAssign < deviceAssignList.Count; deviceAssign++)
                            {
                                if ("" != deviceAssignList[deviceAssign].InitialValue)
                                {
                                    return true;
                                }
                                //変数・関数出力で初期値に割付している場合も
                                ulong relatedID = deviceAssignList[deviceAssign].RelatedLabelID;
                                int relatedRowID = deviceAssignList[deviceAssign].RelatedRowID;
                                // The referenced label is found by its ID and only the referenced
                                // row is read; a label that cannot be found is skipped.
                                ILabelBase labelBase = (ILabelBase)workEP.FindElement(relatedID);
                                if (null != labelBase)
                                {
                                    List<int> iRow = new List<int>();
                                    iRow.Add(relatedRowID);
                                    List<IRowData> workList = new List<IRowData>();
                                    labelBase.GetRowData(iRow, workList);
                                    for (int wkRow = 0; wkRow < workList.Count; wkRow++)
                                    {
                                        List<IColumnData> workListColumn = new List<IColumnData>();
                                        workList[wkRow].GetColumnData(workListColumn);
                                        if (null != workListColumn && "" != workListColumn[(int)LabelColumn.InitValue].ColumnStringValue)
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // False when no row, assignment or referenced row carries an initial value.
            return bRet;
        }

        #endregion
    }
}
