/*
 * Holds the settings of one boot file item: its ID, name and target node, a limit on how many boot
 * files are registered, and the maximum name length for each kind of file. It also holds two
 * description strings and four lists of class IDs, class names, data names and extensions. The
 * copy constructor builds new lists so the copy can be changed without touching the source. Clear
 * resets numbers to 0, strings to empty and lists to new empty ones.
 */
using System.Collections.Generic;

namespace Mileria.GXW3.HardwareInfo.Managed.ParameterData
{
    /// <summary>
    /// ParamBlock 共通定義構造体
    /// </summary>
    /// <remarks>
    /// 特殊モジュールブートファイル設定に係る定義を行う
    /// ・難読化対象外
    /// </remarks>
    public struct ST_PARAM_WNDINFO_BOOTFILE_ITEM
    {
        /// <summary>
        /// Item ID
        /// </summary>
        public uint dwItemID;

        /// <summary>
        /// Item Name
        /// </summary>
        public string szItemName;

        /// <summary>
        /// 編置先のNode ID
        /// </summary>
        public uint dwNodeID;

        /// <summary>
        /// ブートファイルの登録最大数
        /// </summary>
        public uint dwBootFileMaxNum;

        /// <summary>
        /// プログラムファイルのファイル名の最大長
        /// </summary>
        public uint dwMaxLenProgramFile;

        /// <summary>
        /// FBファイルのファイル名の最大長
        /// </summary>
        public uint dwMaxLenFBFile;

        /// <summary>
        /// デバイスコメントのファイル名の最大長
        /// </summary>
        public uint dwMaxLenDeviceComment;

        /// <summary>
        /// デバイス初期値のファイル名の最大長
        /// </summary>
        public uint dwMaxLenDeviceInitialVal;

        /// <summary>
        /// 備考(分類)
        /// </summary>
        public string szDescriptionClass;           // 備考(分類)

        /// <summary>
        /// 備考(データ名)
        /// </summary>
        public string szDescriptionDataName;        // 備考(データ名)

        /// <summary>
        /// 共通フィールドの文字数
        /// </summary>
        public uint dwMaxLenCommon;
        
        /// <summary>
        /// 分類のID(ID+分類名方式)
        /// </summary>
        public List<uint> dwClassIDList;
        /// <summary>
        /// 分類名(ID+分類名方式)
        /// </summary>
        public List<string> szClassNameList;
        /// <summary>
        /// データ名
        /// </summary>
        public List<string> szDataNameList;
        /// <summary>
        /// 拡張子
        /// </summary>
        public List<string> szExtensionList;

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        public ST_PARAM_WNDINFO_BOOTFILE_ITEM(ST_PARAM_WNDINFO_BOOTFILE_ITEM src)
        {
            this.dwItemID = src.dwItemID;
            this.szItemName = src.szItemName;

            this.dwNodeID = src.dwNodeID;               // 装置先頭付近は途中でずれない。

            this.dwBootFileMaxNum = src.dwBootFileMaxNum;
            this.dwMaxLenProgramFile = src.dwMaxLenProgramFile;
            this.dwMaxLenFBFile = src.dwMaxLenFBFile;
            this.dwMaxLenDeviceComment = src.dwMaxLenDeviceComment;
            this.dwMaxLenDeviceInitialVal = src.dwMaxLenDeviceInitialVal;
            this.szDescriptionClass = src.szDescriptionClass;
            this.szDescriptionDataName = src.szDescriptionDataName;
            this.dwMaxLenCommon = src.dwMaxLenCommon;

            // Elements are uint values and immutable strings, so these new lists make the copy
            // fully independent. A null list in src, as in a
            // default(ST_PARAM_WNDINFO_BOOTFILE_ITEM) that was never cleared, makes the List
            // constructor throw ArgumentNullException.
            this.dwClassIDList = new List<uint>(src.dwClassIDList);
            this.szClassNameList = new List<string>(src.szClassNameList);
            this.szDataNameList = new List<string>(src.szDataNameList);
            this.szExtensionList = new List<string>(src.szExtensionList);
        }

        public void Clear()
        {
            dwItemID = 0;
            szItemName = "";

            dwNodeID = 0;

            dwBootFileMaxNum = 0;
            dwMaxLenProgramFile = 0;
            dwMaxLenFBFile = 0;
            dwMaxLenDeviceComment = 0;
            dwMaxLenDeviceInitialVal = 0;
            szDescriptionClass = "";
            szDescriptionDataName = "";
            dwMaxLenCommon = 0;

            // Creates new list objects rather than calling List.Clear, so another struct copy made
            // by plain assignment, which shares the old lists, keeps its items. Nothing here
            // checks that the four lists have equal lengths.
            dwClassIDList = new List<uint>();
            szClassNameList = new List<string>();
            szDataNameList = new List<string>();
            szExtensionList = new List<string>();
        }
    }
}
