/*
 * Shared print definitions for the parameter editors. ST_DISP_PATTERNINFO carries per-item print
 * state: how many display patterns exist and which one is current, plus group, item name and two
 * string lists. Its bGetSubPrintDocument setter collapses that state to a single pattern whenever
 * it is set false. The constructors and Clear all route back to the same default values. The
 * remaining classes are constant tables for separators, class names, module kinds and item or
 * editor IDs, and BackColorDictionary turns a numeric color type into a grid background color.
 */
#region Using
using System.Collections.Generic;
#endregion
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// Mutable print state for one parameter item; a copy can be taken with the copy constructor so
    /// the original's lists are not shared.
    /// </summary>
    public class ST_DISP_PATTERNINFO
    {
        /// <summary>
        /// Starts at 1. Setting bGetSubPrintDocument to false, the default constructor and Clear
        /// all put it back to 1.
        /// </summary>
        public int iDispPatternCount = 1;
        /// <summary>
        /// Index into the display patterns; it is reset to 0 in the same places the count is reset
        /// to 1.
        /// </summary>
        public int iCurrentDispIndex;
        public ushort wGroupID;
        public string szItemName = "";
        /// <summary>
        /// Starts true, and Clear sets it back to true.
        /// </summary>
        public bool bRemainder = true;

        /// <summary>
        /// 印刷のために､サブWindowの印刷文書を取得するならtrue
        /// 印刷以外ならfalse
        /// </summary>
        public bool bGetSubPrintDocument
        {
            get
            {
                return _bGetSubPrintDocument;
            }
            set
            {
                _bGetSubPrintDocument = value; // false is use when print cover, must be set this value at first.
                // Only a false value touches the other fields. Setting true leaves the current
                // count and index as they are.
                if (!value) // when print cover, not call PrintDocumentInformation, so this value is false
                {
                    // not print Sub Item
                    iDispPatternCount = 1; // Is default value
                    iCurrentDispIndex = 0; // Is default value
                }
            }
        }
        /// <summary>
        /// The default constructor writes this field directly, which skips the reset logic in the
        /// setter.
        /// </summary>
        private bool _bGetSubPrintDocument = false;
        /// <summary>タイトル印刷文字列比較用Optionリスト</summary>
        public List<string> szOptionList;
        /// <summary>パラメータアイテム印刷時使用サブアイテム名リスト</summary>
        public List<string> szSubItemNameList;

        /// <summary>
        /// Allocates both lists, so Clear and a later copy can use them without null checks.
        /// </summary>
        public ST_DISP_PATTERNINFO()
        {
            iDispPatternCount = 1;
            iCurrentDispIndex = 0; // Is default value
            wGroupID = 0;
            szItemName = "";
            bRemainder = true;
            _bGetSubPrintDocument = false;
            szOptionList = new List<string>();
            szSubItemNameList = new List<string>();
        }

        /// <summary>
        /// src and both of its lists must be non-null, otherwise the enumeration below throws.
        /// Strings are shared by reference, while the lists are rebuilt element by element in the
        /// same order. Later edits to the copy's lists therefore do not reach src.
        /// </summary>
        public ST_DISP_PATTERNINFO(ST_DISP_PATTERNINFO src)
        {
            this.iDispPatternCount = src.iDispPatternCount;
            this.iCurrentDispIndex = src.iCurrentDispIndex;
            this.wGroupID = src.wGroupID;
            this.szItemName = src.szItemName;
            this.bRemainder = src.bRemainder;
            // Assigned through the property, so a false flag in src resets the count and index
            // copied just above. For example, a src with count 3, index 2 and flag false gives a
            // copy with count 1 and index 0.
            this.bGetSubPrintDocument = src.bGetSubPrintDocument;
            // The lists have no field initializer, so each one is created here before its elements
            // are added.
            if (this.szSubItemNameList == null)
            {
                this.szSubItemNameList = new List<string>();
            }
            foreach (var v in src.szSubItemNameList)
            {
                this.szSubItemNameList.Add(v);
            }
            if (this.szOptionList == null)
            {
                this.szOptionList = new List<string>();
            }
            foreach (var v in src.szOptionList)
            {
                this.szOptionList.Add(v);
            }
        }

        /// <summary>
        ///Clear member value
        /// </summary>
        public void Clear()
        {
            // Restores the same values the default constructor sets.
            this.iDispPatternCount = 1;
            this.iCurrentDispIndex = 0;
            this.wGroupID = 0;
            this.szItemName = "";
            this.bRemainder = true;
            // This again goes through the setter, which also forces the count to 1 and the index
            // to 0.
            this.bGetSubPrintDocument = false;   // use when print cover-sheet
            // The lists are emptied in place, not replaced. Any other holder of these list
            // references sees them become empty.
            this.szOptionList.Clear();
            this.szSubItemNameList.Clear();
        }
    }

    /// <summary> 印刷する際の各文字列の区切り文字列の定義</summary>
    public class SeparatorStringPrint
    {
        /// <summary>
        /// 各アイテム間の区切り文字列
        /// </summary>
        public const string ItemSeparator = "/";
        /// <summary>
        /// アイテムごとのタイトルと値の間の区切り文字列
        /// </summary>
        public const string TitileValueSeparator = " ";
        /// <summary>
        ///各アイテムタイトルの始まりを識別する文字列
        /// </summary>
        public const string ItemStartSeparator = "[";
        /// <summary>
        ///各アイテムタイトルの終わりを識別する文字列
        /// </summary>
        public const string ItemEndSeparator = "]";
        /// <summary>
        /// サブアイテム出力時の各サブアイテム間の区切り文字列
        /// </summary>
        public const string SubItemSeparator = " : ";
        /// <summary>
        /// サブアイテム出力時頭に付けるインデント文字列
        /// </summary>
        public const string SubItemIndent = "  ";
    }

    /// <summary> CustomWindowなしの印刷処理クラス名を含む共通文字列</summary>
    public class PrintClassName
    {
        /// <summary>
        /// 簡易パラメータ設定コントロールの印刷クラス名
        /// </summary>
        public const string SimpleParameterControl = "Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.SimpleParameterControlPrint";

        /// <summary>
        /// パラメータ設定エディタの接尾辞
        /// </summary>
        public const string SuffixName = "Print";
    }

    /// <summary>
    /// 背景色の一覧
    /// </summary>
    public static class BackColorDictionary
    {
        /// <summary>
        /// 種類からColorを引く辞書
        /// </summary>
        private static Dictionary<ushort, System.Drawing.Color> m_ColorDict = new Dictionary<ushort, System.Drawing.Color>()
        {
            {0, ColorDefine.BackColor_Control},
            {1, ColorDefine.BackColor_Safety},
        };

        /// <summary>
        /// 種類から背景色を返します。
        /// </summary>
        /// <param name="usType">指摘使用される背景色の種類</param>
        /// <returns>種類に対応する背景色</returns>
        public static System.Drawing.Color GetColor(ushort usType)
        {
            System.Drawing.Color result = System.Drawing.Color.Blue;
            // Types 0 and 1 are the only keys, mapping to BackColor_Control and BackColor_Safety.
            if(m_ColorDict.TryGetValue(usType, out result))
            {
                return result;
            }

            // Any unknown type falls back to the type 0 color. For example, GetColor(5) returns
            // BackColor_Control.
            return m_ColorDict[0];
        }
    }

    /// <summary>
    /// Holds a single bit value, 0x1, for color and font updates.
    /// </summary>
    public class UpdateFactor
    {
        public const int ColorFont = 0x00000001;
    }

    /// <summary>
    /// Module-kind strings, element and function-kind names, and the numeric item IDs 420, 421 and
    /// 422 used by the safety settings.
    /// </summary>
    public class SafetyDefine
    {
        /// <summary>RJ71GF11-T2の製品種別</summary>
        public const string RJ71GF11T2ModuleKind = "RJ71GF11";
        
        /// <summary>ENCPU-FIELDの製品種別</summary>
        public const string ENCPUFieldModuleKind = "ENCPUField";

        /// <summary>フィールドネットワーク機能情報の要素名</summary>
        public const string RJ71GF11T2FieldElementName = "UnitParameter";

        /// <summary>機能種別：Master</summary>
        public const string FuncKindMaster = "Master";

        /// <summary>機能種別：Local</summary>
        public const string FuncKindLocal = "Local";

        /// <summary>セーフティ設定タイトルのアイテムID</summary>
        public const uint ItemIDSafetySettingTitle = 420;

        /// <summary>セーフティ設定タイトルのアイテムID</summary>
        public const uint ItemIDSafetyAvailability = 421;

        /// <summary>セーフティ設定タイトルのアイテムID</summary>
        public const uint ItemIDSafetySettingLink = 422;
    }

    /// <summary>
    /// 基本系統パラメータエディタフォルダ内で共通的に使用する識別情報を定義
    /// </summary>
    public class BasicDefine
    {
        /// <summary>EthernetポートのパラメータエレメントのReduced上の識別子</summary>
        public const string EthernetPortModuleKind = "EthernetPort";
    }

    /// <summary>
    /// Module-kind strings for two Ethernet-capable modules.
    /// </summary>
    public class IQRMODBUS
    {
        public const string EthernetModuleKind = "RJ71EN71";
        public const string ENCPUEtherModuleKind = "ENCPUEther";
    }

    /// <summary>
    /// CCLINKIEEthernetBasic共通パラメータ用
    /// </summary>
    public class EthernetUnitDefine
    {
        /// <summary>IPフィルタ設定の最大数: 32</summary>
        public const uint IPFilterSettingMaxNum = 32;
        /// <summary>ParameterElementのModuleKind名 Ethernet基本機能情報</summary>
        public const string EthernetBasicModuleKind = "EthernetBasic";
        /// <summary>ParameterElementのModuleKind名 Ethernetオープン機能情報</summary>
        public const string EthernetIPModuleKind = "EthernetIP";
        /// <summary>OPCUAの機種選択</summary>
        public const string FXOPCUAModuleKind = "FXOPCUA";
    }

	/// <summary>\ModuleInfo.xmlに記述するModuleKindの定数</summary>
	public class ModuleKind
	{
		/// <summary>RJ71GP21-SX</summary>
		public const string RJ71GP21 = "RJ71GP21";

		/// <summary>RJ71GF11-T2</summary>
		public const string RJ71GF11 = "RJ71GF11";

		/// <summary>RJ71GN11-T2/RJ71GN11-EIP</summary>
		public const string RJ71GN11 = "RJ71GN11";

		/// <summary>RD78G(系統なし)</summary>
		public const string RD78G = "RD78G";

		/// <summary>RD78G (搬送)</summary>
		public const string RD78GH = "RD78GH";

		/// <summary>RD78G(S)</summary>
		public const string RD78GS = "RD78G(S)";

		/// <summary>FX5-SSC-G</summary>
		public const string FX5SSCG = "FX5SSCG";

		/// <summary>
		/// Module-kind string that matches its constant name exactly, as the other entries here do.
		/// </summary>
		public const string TSNPlusTSN = "TSNPlusTSN";

		/// <summary>LD78G(S)</summary>
		public const string LD78GS = "LD78G(S)";

        /// <summary>RM2CPUNGN</summary>
        public const string RM2CPUNGN = "RM2CPUNGN";

        /// <summary>RM2CPUUnitCommon</summary>
        public const string RM2CPUUnitCommon = "RM2CPUUnitCommon";

        /// <summary>RJ71GN11Optical</summary>
        public const string RJ71GN11Optical = "RJ71GN11Optical";
    }

	/// <summary>
	/// CCLINKIEControl/TSNPlusTSN共通パラメータ用
	/// </summary>
	public class CCLinkIEUnitDefine
    {
        /// <summary>IPフィルタ設定の最大数: 32</summary>
        public const uint IPFilterSettingMaxNum_TSN = 32;

        /// <summary>CC-Link IE制御・TSNマネージャ用</summary>
        public const string FX5CCLGNMSModuleKind = "RJ71GN11";
	}

    /// <summary>
    /// Numeric editor type IDs, 57 and 58, for two simple device communication controllers.
    /// </summary>
    public class EditorTypeDefine
    {
        /// <summary>SimpleDevCommExtDevController</summary>
        public const uint SimpleDevCommExtDevController = 57;

        /// <summary>SimpleDevCommDevListController</summary>
        public const uint SimpleDevCommDevListController = 58;
    }
    /// <summary>
    /// Fixed element name string for the built-in function common parameters.
    /// </summary>
    public class ParameterElementName
    {
        /// <summary>基本機能設定パラメータのエレメント名</summary>
        public const string BuiltinFunctionCommonElement = "UnitParameter_Port0_Common";
    }
}
