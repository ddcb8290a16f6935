/*
 * Shared constants and small data holders for a profile data editor grid and its printing:
 * cell-style strings, records that pair a type code with a class name (and a DLL name), per-cell
 * settings keyed by row and column, colour tables, print separators and display-pattern state.
 * Most types only carry data. ST_DISP_PATTERNINFO is the one with behaviour: its
 * bGetSubPrintDocument setter resets the pattern count and index whenever it is set to false, and
 * its constructors and Clear rely on that reset.
 */
using System.Drawing;
using System.Collections.Generic;

namespace Mileria.GXW3.WorkWindow.ProfileData.Common
{
	/// <summary>
    /// EPROJ用のCellStyleの定数
	/// </summary>
	public class CellStyleButtonStr 
	{
		/// <summary>アイテム種類の文字列(入力枠付きリスト)</summary>
		public const string CellTypeButton = @"|...";
		/// <summary>アイテム種類の文字列(リストのみ)</summary>
		public const string CellTypeButtonNoInput = @"...";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CellStyleButtonStr()
		{
		}
	}
    #region 構造体

    /// <summary>
    /// EditorFactoryに登録するクラスの型
    /// </summary>
    public struct ST_ITEMINFO_CLASS
    {
        /// <summary>
        /// Both fields are public and travel by value with the struct, so a default instance has
        /// type 0 and a null name.
        /// </summary>
        public ushort wItemType;       // 登録したいクラスの種類
        public string szClassName;     // 登録したいクラスの名称

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="wType">登録したいクラスの種類</param>
        /// <param name="szName">登録したいクラス名</param>
        public ST_ITEMINFO_CLASS( ushort wType, string szName )
        {
            wItemType = wType;
            szClassName = szName;
        }
    }
    /// <summary>
    /// EditorFactoryに登録するクラスの型(Print)
    /// </summary>
    public struct ST_PARTSEDITOR_INFO
    {
        /// <summary>
        /// As with ST_ITEMINFO_CLASS, a default instance has type 0 and null DLL and class names.
        /// </summary>
        public uint dwEditorType;       // 登録したいクラスの種類
        public string szDllName;        // 登録したいクラスのDLL名称
        public string szClassName;      // 登録したいクラスの名称

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dwType">登録したいクラスの種類</param>
        /// <param name="szDll">登録したいクラスのDLL名称</param>
        /// <param name="szClass">登録したいクラス名</param>
        public ST_PARTSEDITOR_INFO( uint dwType, string szDll, string szClass )
        {
            dwEditorType = dwType;
            szDllName = szDll;
            szClassName = szClass;
        }
    }
    #endregion	//-------< 構造体 >-------

    /// <summary>
    /// グリッドのBindキー
    /// </summary>
    public class CELL_FORMAT
    {
        /// <summary>
        /// 行番号
        /// </summary>
        public int iRowNo;
        /// <summary>
        /// 列番号
        /// </summary>
        public int iColNo;
        /// <summary>
        /// Input文字列
        /// </summary>
        public long lInputLength;
        /// <summary>
        /// Manual可否
        /// </summary>
        public bool bStateManualFlag;
        /// <summary>
        /// ラベル可否
        /// </summary>
        public bool bStateLabelFlag;
        /// <summary>
        /// プルダウンの表示項目
        /// </summary>
        public string szListValue;
        /// <summary>
        /// ファンクションキー
        /// </summary>
        public string szFunctionKey;
        /// <summary>
        /// ヘルプ
        /// </summary>
        public string szHelp;
        /// <summary>
        /// ヘルプキー
        /// </summary>
        public string szHelpKey;
        /// <summary>
        /// 詳細キー
        /// </summary>
        public string szDetailKey;
        /// <summary>
        /// アイテム種類
        /// </summary>
        public ushort ItemType;
        /// <summary>
        /// 機械個別
        /// </summary>
        public uint IPType;

        /// <summary>行番号・列番号初期化</summary>
        public CELL_FORMAT(int iRow, int iCol)
        {
            // Only row and column are set here. The strings stay null, and the numeric and flag
            // fields stay 0 or false until a caller assigns them.
            iRowNo = iRow;
            iColNo = iCol;
        }
    }

    public class ColorDefine
    {
        public ColorDefine()
        {
        }
        /// <summary>
        /// These tree-view values repeat the general background ones below: Window for default, Red
        /// for error, and Control for selection.
        /// </summary>
        public static readonly Color TreeView_BackColor_Default = SystemColors.Window;
        public static readonly Color TreeView_BackColor_Error = Color.Red;
        public static readonly Color TreeView_BackColor_Select = SystemColors.Control;

        /// <summary>
        /// nomal color
        /// </summary>
        public static readonly Color BackColor_Default = SystemColors.Window;
        /// <summary>
        /// error color
        /// </summary>
        public static readonly Color BackColor_Error = Color.Red;
        public static readonly Color BackColor_Mask = Color.Silver;
        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so this colour is fully opaque with RGB
        /// 214, 232, 255.
        /// </summary>
        public static readonly Color BackColor_Control = Color.FromArgb( 214, 232, 255 );
        public static readonly Color BackColor_Repeat = Color.HotPink;
        public static readonly Color BackColor_InputAnswerTimeRepeat = Color.Yellow;
        public static readonly Color BackColor_ModbusDevice = SystemColors.Control;
        /// <summary>
        /// Hex components give RGB 255, 255, 204 with alpha 255.
        /// </summary>
        public static readonly Color BackColor_Safety = Color.FromArgb( 0xFF, 0xFF, 0xCC );
        public static readonly Color BackColor_Warning = Color.Yellow;
		
        public static readonly Color Boder_Color_Default = SystemColors.Control;
        public static readonly Color Boder_Color_Fixed = SystemColors.ControlDark;
        
        public static readonly Color ForeColor_Black = Color.Black;
        /// <summary>
        /// ForeColor_ReadOnly has the same value as ForeColor_Black.
        /// </summary>
        public static readonly Color ForeColor_ReadOnly = Color.Black;
        /// <summary>
        /// White text on the Red BackColor_Error.
        /// </summary>
        public static readonly Color ForeColor_Error = Color.White;
        public static readonly Color ForeColor_Default = Color.Blue;
        public static readonly Color Icon_TransparentColor = Color.Magenta;
    }
    /// <summary>
    /// 表示パターン
    /// </summary>
    public class ST_DISP_PATTERNINFO
    {
        /// <summary>
        /// Field initializers run before every constructor body, the copy constructor included, so
        /// this starts at 1 until a constructor assigns it.
        /// </summary>
        public int iDispPatternCount = 1;

        public int iCurrentDispIndex;

        public ushort wGroupID;
        public string szItemName = "";
        public bool bRemainder=true;
        private bool _bGetSubPrintDocument;
        /// <summary>
        /// Setting false also resets iDispPatternCount to 1 and iCurrentDispIndex to 0. Setting
        /// true leaves both unchanged.
        /// </summary>
        public bool bGetSubPrintDocument
        {
            get { return _bGetSubPrintDocument; }
            set
            {
                _bGetSubPrintDocument = value;
                if (!value)
                {
                    iDispPatternCount = 1;
                    iCurrentDispIndex = 0;
                }
            }
        }
        /// <summary>
        /// 変更項目
        /// </summary>
        public List<string> szOptionList;
        public List<string> szSubItemNameList;
        public ST_DISP_PATTERNINFO()
        {
            iDispPatternCount = 1;
            iCurrentDispIndex = 0;
            wGroupID = 0;
            szItemName = "";
            bRemainder = true;
            bGetSubPrintDocument = false;
            szOptionList = new List<string>();
            szSubItemNameList = new List<string>();
        }

        /// <summary>
        /// Copies the scalar fields, then fills fresh lists with src's strings, so adding to or
        /// removing from either object's lists never affects the other. bGetSubPrintDocument is
        /// assigned after the count and index, so a false flag overrides them. For example, src
        /// with count 3, index 2 and flag false gives a copy with count 1 and index 0. A null src,
        /// or src lists set to null, throws NullReferenceException.
        /// </summary>
        public ST_DISP_PATTERNINFO(ST_DISP_PATTERNINFO src)
        {
            iDispPatternCount = src.iDispPatternCount;
            iCurrentDispIndex = src.iCurrentDispIndex;
            wGroupID = src.wGroupID;
            szItemName = src.szItemName;
            bRemainder = src.bRemainder;
            bGetSubPrintDocument = src.bGetSubPrintDocument;
            // Neither list has an initializer, so both are still null here and these checks always
            // create new lists.
            if (szSubItemNameList == null)
            {
                szSubItemNameList = new List<string>();
            }
            foreach(string szName in src.szSubItemNameList)
            {
                szSubItemNameList.Add(szName);
            }
            if(szOptionList == null)
            {
                szOptionList = new List<string>();
            }
            foreach (string szOption in src.szOptionList)
            {
                szOptionList.Add(szOption);
            }
        }

        /// <summary>
        /// Clears the lists in place. Code holding references to szOptionList or szSubItemNameList
        /// sees them empty rather than replaced. If a caller has set either list to null, Clear
        /// throws.
        /// </summary>
        public void Clear()
        {
            iDispPatternCount = 1;
            iCurrentDispIndex = 0;
            wGroupID = 0;
            szItemName = "";
            bRemainder = true;
            // Assigning false runs the setter's reset, which matches the two assignments above.
            bGetSubPrintDocument = false;
            szOptionList.Clear();
            szSubItemNameList.Clear();
        }
    }
    /// <summary>
    /// 印刷用区切り文字
    /// </summary>
    public class SeparatorStringPrint
    {
        /// <summary>スラッシュ</summary>
        public const string ItemSeparator = "/";
        /// <summary>空白</summary>
        public const string TitileValueSeparator = " ";
        /// <summary>[</summary>
        public const string ItemStartSeparator = "[";
        /// <summary>
        /// ]
        /// </summary>
        public const string ItemEndSeparator = "]";

        /// <summary>
        /// SubItemSeparator has one space on each side of the colon, and SubItemIndent is two
        /// spaces.
        /// </summary>
        public const string SubItemSeparator = " : ";
        public const string SubItemIndent = "  ";
    }
    /// <summary>
    /// The SimpleParameterControl name ends with SuffixName, so removing that suffix leaves the
    /// name without "Print".
    /// </summary>
    public class PrintClassName
    {
        /// <summary>
        /// SimpleParameterControl
        /// </summary>
        public const string SimpleParameterControl = "Mileria.MUC.WorkWindow.ProfileData.Common.PartsEditor.SimpleParameterControlPrint";
        /// <summary>
        /// Printの接尾辞
        /// </summary>
        public const string SuffixName = "Print";
    }
    /// <summary>
    /// Itemの並び順の定義
    /// </summary>
    public struct stItemSzInfo
    {
        /// <summary>ItemのEnum順位が格納される</summary>
        public uint enumIdx;
        /// <summary>ItemのText情報が格納される</summary>
        public string szText;
        /// <summary>Itemの並び順の定義</summary>
        public stItemSzInfo(uint enumIdx, string szText)
        {
            // The this qualifier is required because the parameters share the field names.
            this.enumIdx = enumIdx;
            this.szText = szText;
        }
    }
}
