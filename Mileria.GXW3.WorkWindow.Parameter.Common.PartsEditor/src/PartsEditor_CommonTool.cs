/*
 * Supports the parts editor's grids with small helpers: a text box that filters typed keys, shared
 * graph and read-only colours, a one-entry device code table, and plain holders for latch ranges
 * and device information. Two parallel range classes, LocalDeviceData and
 * DeviceWriteProhibitionData, keep a begin number, an end number and a point count as strings. One
 * of end number or point count is treated as the entered value, and the other is derived from it.
 * A caller passes each edited cell's text and column number to SetData, CheckBeginLast or
 * CheckOverflow, which mostly store the text before judging it. DeviceRangeErrorConvert maps a
 * sub-error code of 0, 1 or 2 back onto those same column numbers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;


using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Text box whose OnKeyPress lets through digits, the letters k and K and three control
    /// characters. Any other typed character is marked handled so the box does not insert it.
    /// </summary>
    internal class CapacityTextBox : System.Windows.Forms.TextBox
    {
        public CapacityTextBox()
        {

        }

        /// <summary>
        /// Leaving e.Handled false lets the text box act on the key, and setting it true drops the
        /// key.
        /// </summary>
        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            
            // 0x07, backspace (0x08) and carriage return (0x0D) go through unchanged before the
            // digit test can reject them.
            if (e.KeyChar == 0x07 || e.KeyChar == 0x08 || e.KeyChar == 0x0D )
            {
                return;
            }
            // Anything outside '0'..'9' is rejected unless it is k or K. For example, '5' and 'K'
            // pass while '.', '-' or a space are dropped. The letters are accepted at any
            // position, so text such as "1k2" can be typed.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != 'k' && e.KeyChar != 'K')
                {
                    e.Handled = true;
                }
            }
        }

    }


    //-------------------------------------------_
    // パーツエディタの表示色を一元管理するためのクラス
    //-------------------------------------------_
    public class DevColor
    {
        // 読み取り専用時背景色
        public static readonly Color BackColor_ReadOnly = Color.LightGray;

        // デバイス使用率グラフの色
        public static readonly Color Graph_Total = Color.White;         // 合計色
        public static readonly Color Graph_HiErea = Color.LightBlue;    // 上位エリア
        public static readonly Color Graph_LoErea = Color.Aquamarine;   // 下位エリア
        /// <summary>
        /// Lower area and SRAM share Aquamarine, so the graph draws those two segments in the same
        /// colour.
        /// </summary>
        public static readonly Color Graph_SRAM = Color.Aquamarine;     // SRAM
        public static readonly Color Graph_Device = Color.DeepSkyBlue;  // デバイス
        public static readonly Color Graph_Label = Color.LightCoral;    // ラベル
        public static readonly Color Graph_Latch = Color.LimeGreen;     // ラッチ
        public static readonly Color Graph_LocalDev = Color.Violet;    // ローカルデバイス
        public static readonly Color Graph_FileStore = Color.DarkOrange;	// ファイルレジスタ格納
        public static readonly Color Graph_Empty = Color.Silver;		// 空き
    }

    //-------------------------------------------_
    // デバイスコード変換用クラス
    //-------------------------------------------_
    public class DeviceCodeConvert
    {
        /// <summary>
        /// Static and mutable, so it is shared by every user of the class. It holds one entry
        /// mapping "ZR" to 0x28. With the default comparer the key match is case-sensitive, so "zr"
        /// is not found, and the indexer throws KeyNotFoundException for any key other than "ZR".
        /// </summary>
        public static Dictionary<string, uint> deviceCodeMap = new Dictionary<string, uint>() { {"ZR", (uint)0x28} };
    }

    //-------------------------------------------_
    // デバイス範囲設定エラー用→ローカルデバイス用
    //-------------------------------------------_
    public class DeviceRangeErrorConvert
    {
        /// <summary>
        /// Columns 4, 5 and 6 are the same values that LocalDeviceData switches on for begin, end
        /// and point input.
        /// </summary>
        private const int LDEV_BEGIN_COL = 4;
        private const int LDEV_END_COL = 5;
        private const int LDEV_POINT_COL = 6;
        /// <summary>
        /// Columns 9, 10 and 11 match the begin, end and point columns of
        /// DeviceWriteProhibitionData.
        /// </summary>
        private const int PROHIBITION_DEV_BEGIN_COL = 9;
        private const int PROHIBITION_DEV_END_COL = 10;
        private const int PROHIBITION_DEV_POINT_COL = 11;

        /// <summary>
        /// Maps a sub-error code to a grid column: 0 gives 4, 1 gives 5 and 2 gives 6. Any other
        /// code, for example 7, matches no case and keeps the initial begin column 4.
        /// </summary>
        public static int GetLDevErrorCol(uint dwSubErrInfo)
        {
            int CellNameID = LDEV_BEGIN_COL;   // エラー発生したカラム・IDを返す。

            switch (dwSubErrInfo)
            {
                case 0: CellNameID = LDEV_BEGIN_COL; break;
                case 1: CellNameID = LDEV_END_COL; break;
                case 2: CellNameID = LDEV_POINT_COL; break;
            }
            return CellNameID;
        }

        //-------------------------------------------_
        // デバイス領域設定範囲エラー用→デバイス書き込み禁止専用
        //--------------------------------------------_
        public static int GetDevWriteProhibitionErrorCol(uint dwSubErrInfo)
        {
            // Same mapping for the write-prohibition columns: 0, 1 and 2 give 9, 10 and 11, and
            // any other code leaves the begin column 9.
            int CellNameID = PROHIBITION_DEV_BEGIN_COL;   // エラー発生したカラム・IDを返す。

            switch (dwSubErrInfo)
            {
                case 0: CellNameID = PROHIBITION_DEV_BEGIN_COL; break;
                case 1: CellNameID = PROHIBITION_DEV_END_COL; break;
                case 2: CellNameID = PROHIBITION_DEV_POINT_COL; break;
            }
            return CellNameID;
        }
    }

    //-------------------------------------------_
    // ローカルデバイス設定エディタのデータ管理用クラス
    //-------------------------------------------_
    public class LocalDeviceData
    {
        /// <summary>
        /// Column numbers expected as iColType by SetData, CheckBeginLast and CheckOverflow. Any
        /// other value matches no case and leaves the fields as they were.
        /// </summary>
        private const int LDEV_BEGIN_COL = 4;
        private const int LDEV_END_COL = 5;
        private const int LDEV_POINT_COL = 6;

        /// <summary>
        /// The three fields hold raw cell text, and null or empty means the cell is blank. Numbers
        /// are parsed from this text afresh on every read of the Val properties.
        /// </summary>
        private string m_szBeginNo = "";
        private string m_szLastNo = "";
        private string m_szPoint = "";
        /// <summary>
        /// Chooses which of end number and point count is the entered value. The other one is
        /// derived and overwritten by Update, SetData and CheckOverflow.
        /// </summary>
        private bool m_bInputType;			// true:点数,false:終了番号

        //-------------------_
        // コンストラクタ
        //-------------------_
        public LocalDeviceData(bool bInputType, string szBeginNo, string szLastNo, string szPointNo)
        {
            m_bInputType = bInputType;
            m_szBeginNo = szBeginNo;
            m_szLastNo = szLastNo;
            m_szPoint = szPointNo;
        }

        //-------------------_
        // プロパティ
        //-------------------_
        public string StrBeginNo { get { return m_szBeginNo; } }                // 先頭番号の文字列
        public string StrLastNo { get { return m_szLastNo; } }                  // 終了番号の文字列
        public string StrPoint { get { return m_szPoint; } }                    // 点数の文字列

        /// <summary>
        /// Parsed as decimal on each read. Text that is not a plain uint, such as "", "1A" or "-3",
        /// yields 0, and that 0 then takes part in the sums below.
        /// </summary>
        public uint ValBeginNo                                                  // 先頭番号の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                uint.TryParse(m_szBeginNo, out value);
                return value;
            }
        }
        public uint ValLastNo                                                   // 終了番号の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                uint.TryParse(m_szLastNo, out value);
                return value;
            }
        }
        public uint ValPoint                                                    // 点数の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                uint.TryParse(m_szPoint, out value);
                return value;
            }
        }
        /// <summary>
        /// True only when both values that matter for the current mode are blank. End mode ignores
        /// the point text, and point mode ignores the end text.
        /// </summary>
        public bool NoneSetting     // 未設定チェック
        {
            get
            {
                if (!m_bInputType)  // 終了
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) && string.IsNullOrEmpty(m_szLastNo))
                        return true;
                }
                else                // 点数
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) && string.IsNullOrEmpty(m_szPoint))
                        return true;
                }
                return false;
            }
        }
        /// <summary>
        /// True when either relevant value is blank, which includes the fully blank case, so it is
        /// also true whenever NoneSetting is.
        /// </summary>
        public bool WrongSetting    // 片方未設定チェック
        {
            get
            {
                if (!m_bInputType)  // 終了
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) || string.IsNullOrEmpty(m_szLastNo))
                        return true;
                }
                else                // 点数
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) || string.IsNullOrEmpty(m_szPoint))
                        return true;
                }
                return false;
            }
        }

        //-------------------_
        // メソッド
        //-------------------_
        public void Update()        // 入力タイプに基づく点数・終了番号の再計算（Xmlから読み出し直後用）
        {
            // Recomputes the derived value from the stored text. In end mode, begin "10" and end
            // "19" give point "10". In point mode, begin "10" and point "5" give end "14". If
            // either input is blank, the derived field is set to "" rather than kept.
            if (!m_bInputType)      // 終了番号から点数を計算する
            {
                m_szPoint = "";
                if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szLastNo))
                {
                    // Text that fails to parse counts as 0 here; for example, begin "abc" and end
                    // "5" give point "6".
                    uint value = ValLastNo - ValBeginNo + 1;
                    m_szPoint = value.ToString();
                }
            }
            else                    // 終了番号を点数から計算する
            {
                m_szLastNo = "";
                if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szPoint))
                {
                    uint value = ValBeginNo + ValPoint - 1;
                    m_szLastNo = value.ToString();
                }
            }
        }
        /// <summary>
        /// Stores one edited cell and recomputes the dependent value. Editing begin recomputes
        /// whichever value the mode derives. Editing end always recomputes the point count, and
        /// editing point always recomputes the end number, whatever m_bInputType says.
        /// </summary>
        public void SetData(string szInputNo, int iColType)  // 入力タイプに基づく値のセット
        {
            switch (iColType)
            {
                case LDEV_BEGIN_COL:     // 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    if (!m_bInputType)      // 終了番号から点数を計算する
                    {
                        m_szPoint = "";
                        if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szLastNo))
                        {
                            uint value = ValLastNo - ValBeginNo + 1;
                            m_szPoint = value.ToString();
                        }
                    }
                    else                    // 点数から終了番号を計算する
                    {
                        m_szLastNo = "";
                        if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szPoint))
                        {
                            uint value = ValBeginNo + ValPoint - 1;
                            m_szLastNo = value.ToString();
                        }
                    }
                    break;
                case LDEV_END_COL:      // 終了番号の入力
                    m_szLastNo = szInputNo;
                    // Example: begin "100" with new end "131" gives point "32".
                    m_szPoint = "";             // 点数を計算する
                    if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szLastNo))
                    {
                        uint value = ValLastNo - ValBeginNo + 1;
                        m_szPoint = value.ToString();
                    }
                    break;
                case LDEV_POINT_COL:     // 点数の入力
                    m_szPoint = szInputNo;
                    // Example: begin "100" with new point "32" gives end "131".
                    m_szLastNo = "";            // 終了番号を計算する
                    if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szPoint))
                    {
                        uint value = ValBeginNo + ValPoint - 1;
                        m_szLastNo = value.ToString();
                    }
                    break;
            }
        }
        /// <summary>
        /// In end mode, stores the edited begin or end text, then returns false only when both are
        /// filled and begin parses above end, e.g. begin "20" and end "10". Blank or half-filled
        /// rows pass. The text stays stored even when false is returned. A point-column edit stores
        /// nothing but still checks the existing pair, and point mode returns true without storing.
        /// </summary>
        public bool CheckBeginLast(string szInputNo, int iColType)  // 終了指定時の先頭・終了番号チェックで値を更新する
        {
            if (m_bInputType)   // 点数指定なら、範囲チェックの必要はないので。
                return true;

            switch (iColType)
            {
                case LDEV_BEGIN_COL:     // 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    break;
                case LDEV_END_COL:      // 終了番号の入力
                    m_szLastNo = szInputNo;
                    break;
            }

            // 未設定であれば、見逃してあげる
            if (NoneSetting)
                return true;

            // 片方のセルのみ指定済み遷移であれば、見逃してあげる
            if (WrongSetting)
                return true;

            // 先頭番号 <= 終了番号　であることのチェック
            if (ValBeginNo > ValLastNo)
                return false;

            return true;
        }
        /// <summary>
        /// Stores the edited text into its field. When both relevant values are filled, it
        /// recomputes the derived value with checked arithmetic and returns false if the result
        /// leaves the uint range. The derived field changes only on success, while the stored input
        /// is kept either way.
        /// </summary>
        public bool CheckOverflow(string szInputNo, int iColType)   // 数値表現のOverflowチェック
        {
            switch (iColType)
            {
                case LDEV_BEGIN_COL:        // 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    break;
                case LDEV_END_COL:      // 終了番号の入力
                    m_szLastNo = szInputNo;
                    break;
                case LDEV_POINT_COL:        // 点数の入力
                    m_szPoint = szInputNo;
                    break;
            }

            // 未設定であれば、見逃してあげる
            if (NoneSetting)
                return true;

            // 片方のセルのみ指定済み遷移であれば、見逃してあげる
            if (WrongSetting)
                return true;

            // Traced cases: in end mode, begin "0" with end "4294967295" overflows on the +1, and
            // begin "5" with end "3" overflows on the subtraction. In point mode, begin
            // "4294967295" with point "1" overflows on the addition before the -1, and begin "0"
            // with point "0" overflows on the -1.
            try
            {
                // 終了・点数の再計算を行う
                if (!m_bInputType)      // 終了
                {
                    uint value = checked(ValLastNo - ValBeginNo + 1);
                    m_szPoint = value.ToString();
                }
                else                    // 点数
                {
                    uint value = checked(ValBeginNo + ValPoint - 1);
                    m_szLastNo = value.ToString();
                }
            }
            catch (OverflowException)   //  数値表現オーバーフローの検知
            {
                return false;
            }

            return true;
        }
    }
    //-------------------------------------------_
    // ラッチ範囲設定用データ管理クラス
    //-------------------------------------------_
    public class LatchRangeData : ILatchRangeData
    {
        /// <summary>
        /// Plain state for one latch range. Every property below is a direct get and set with no
        /// validation.
        /// </summary>
        private uint m_dwDeviceCode;          // デバイスコード
        private uint m_dwDevBeginNo;          // デバイス先頭番号
        private uint m_dwDevPoint;            // デバイス点数
        private bool m_bLatchAttribute;       // ラッチ属性
        private bool m_bError;                // エラー情報
        /// <summary>
        /// Held as a double, unlike the uint fields above, and exposed unchanged through
        /// LatchTotal.
        /// </summary>
        private double m_dwLatchDevHITotal;     // 上位ラッチ点数総計（ダブル）

        //-------------------_
        //  コンストラクタ
        //-------------------_
        public LatchRangeData()
        {
            m_dwDeviceCode = 0;
            m_dwDevBeginNo = 0;
            m_dwDevPoint = 0;
            m_bLatchAttribute = false;
            m_bError = false;
            m_dwLatchDevHITotal = 0;
        }
        //-------------------_
        //  コピーコンストラクタ
        //-------------------_
        public LatchRangeData(LatchRangeData src)
        {
            // Copies the six fields one by one, so a field added to the class is not copied unless
            // it is added here too.
            m_dwDeviceCode = src.m_dwDeviceCode;
            m_dwDevBeginNo = src.m_dwDevBeginNo;
            m_dwDevPoint = src.m_dwDevPoint;
            m_bLatchAttribute = src.m_bLatchAttribute;
            m_bError = src.m_bError;
            m_dwLatchDevHITotal = src.m_dwLatchDevHITotal;
        }

        //-------------------_
        //  プロパティ
        //-------------------_
        public uint DeviceCode
        {
            get { return m_dwDeviceCode; }
            set { m_dwDeviceCode = value; }
        }
        public uint DevBeginNo
        {
            get { return m_dwDevBeginNo; }
            set { m_dwDevBeginNo = value; }
        }
        public uint DevPoint
        {
            get { return m_dwDevPoint; }
            set { m_dwDevPoint = value; }
        }
        public bool LatchAttr
        {
            get { return m_bLatchAttribute; }
            set { m_bLatchAttribute = value; }
        }
        public bool Error
        {
            get { return m_bError; }
            set { m_bError = value; }
        }
        public double LatchTotal
        {
            get { return m_dwLatchDevHITotal; }
            set { m_dwLatchDevHITotal = value; }
        }

    }
    //-------------------------------------------_
    // デバイス情報用データクラス
    // ※コピーコンストラクタ、演算子オーバーロードは不要。
    //-------------------------------------------_
    public class DeviceInfoData
    {
        /// <summary>
        /// Plain holder read and written through the properties below. The uint fields start at 0
        /// and the label value starts as an empty string, so LatchLabelValue returns null only if
        /// null is assigned.
        /// </summary>
        private uint m_dwOptionBattery;
        private uint m_dwLatchLabelSetType;
        private string m_dwLatchLabelValue = "";

        public DeviceInfoData()
        {
        }

        //-------------------_
        //  プロパティ
        //-------------------_

        public uint OptionBattery
        {
            get { return m_dwOptionBattery; }
            set { m_dwOptionBattery = value; }
        }
        public uint LatchLabelSetType
        {
            get { return m_dwLatchLabelSetType; }
            set { m_dwLatchLabelSetType = value; }
        }

        public string LatchLabelValue
        {
            get { return m_dwLatchLabelValue; }
            set { m_dwLatchLabelValue = value; }
        }

    }

    //-------------------------------------------_
    // デバイス書き込み禁止エディタのデータ管理用クラス
    //-------------------------------------------_
    public class DeviceWriteProhibitionData
    {
        /// <summary>
        /// Columns 9, 10 and 11 select begin, end and point in SetData, CheckBeginLast and
        /// CheckOverflow, and DeviceRangeErrorConvert returns the same values.
        /// </summary>
        private const int PROHIBITION_DEV_BEGIN_COL = 9;
        private const int PROHIBITION_DEV_END_COL = 10;
        private const int PROHIBITION_DEV_POINT_COL = 11;

        /// <summary>
        /// Radix of the begin and end text: 10 means decimal, and any other value makes the getters
        /// parse hexadecimal. Derived end numbers are written back with Convert.ToString in this
        /// radix, which accepts only 2, 8, 10 or 16 and throws ArgumentException otherwise.
        /// </summary>
        private ushort m_wRadix;                  // 基数
        private string m_szBeginNo = "";
        private string m_szLastNo = "";
        private string m_szPoint = "";
        private bool m_bInputType;			// true:点数,false:終了番号

        //-------------------_
        // コンストラクタ
        //-------------------_
        public DeviceWriteProhibitionData(bool bInputType, string szBeginNo, string szLastNo, string szPointNo, ushort wRadix)
        {
            m_bInputType = bInputType;
            m_szBeginNo = szBeginNo;
            m_szLastNo = szLastNo;
            m_szPoint = szPointNo;
            m_wRadix = wRadix;
        }

        //-------------------_
        // プロパティ
        //-------------------_
        public string StrBeginNo { get { return m_szBeginNo; } }                // 先頭番号の文字列
        public string StrLastNo { get { return m_szLastNo; } }                  // 終了番号の文字列
        public string StrPoint { get { return m_szPoint; } }                    // 点数の文字列

        /// <summary>
        /// Example: with radix 16, begin "1F" reads as 31, while with radix 10 the same text fails
        /// to parse and reads as 0.
        /// </summary>
        public uint ValBeginNo                                                  // 先頭番号の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                if (m_wRadix == 10)
                {
                    uint.TryParse(m_szBeginNo, out value);
                }
                else
                {
                    uint.TryParse(m_szBeginNo, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.CurrentCulture, out value);
                }

                return value;
            }
        }

        public uint ValLastNo                                                   // 終了番号の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                if (m_wRadix == 10)
                {
                    uint.TryParse(m_szLastNo, out value);
                }
                else
                {
                    uint.TryParse(m_szLastNo, System.Globalization.NumberStyles.HexNumber,
                        System.Globalization.CultureInfo.CurrentCulture, out value);
                }

                return value;
            }
        }

        /// <summary>
        /// The point count is always parsed as decimal whatever m_wRadix is, which is why derived
        /// point counts are written with plain ToString.
        /// </summary>
        public uint ValPoint                                                    // 点数の値（Convert失敗で0）
        {
            get
            {
                uint value = 0;

                uint.TryParse(m_szPoint, out value);

                return value;
            }
        }
        public bool NoneSetting     // 未設定チェック
        {
            get
            {
                if (!m_bInputType)  // 終了
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) && string.IsNullOrEmpty(m_szLastNo))
                        return true;
                }
                else                // 点数
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) && string.IsNullOrEmpty(m_szPoint))
                        return true;
                }
                return false;
            }
        }
        public bool WrongSetting    // 片方未設定チェック
        {
            get
            {
                if (!m_bInputType)  // 終了
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) || string.IsNullOrEmpty(m_szLastNo))
                        return true;
                }
                else                // 点数
                {
                    if (string.IsNullOrEmpty(m_szBeginNo) || string.IsNullOrEmpty(m_szPoint))
                        return true;
                }
                return false;
            }
        }

        //-------------------_
        // メソッド
        //-------------------_
        public void SetData(string szInputNo, int iColType)  // 入力タイプに基づく値のセット
        {
            // Same flow as LocalDeviceData.SetData, except that derived end numbers are written in
            // m_wRadix and upper-cased with GXW3CultureInfo.CurrentCulture, while derived point
            // counts stay decimal.
            switch (iColType)
            {
                case PROHIBITION_DEV_BEGIN_COL:     // 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    if (!m_bInputType)      // 終了番号から点数を計算する
                    {
                        m_szPoint = "";
                        if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szLastNo))
                        {
                            uint value = ValLastNo - ValBeginNo + 1;
                            m_szPoint = value.ToString();
                        }
                    }
                    else                    // 点数から終了番号を計算する
                    {
                        m_szLastNo = "";
                        if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szPoint))
                        {
                            uint value = ValBeginNo + ValPoint - 1;
                            // Example with radix 16: begin "A0" and point "32" give 160 + 32 - 1 =
                            // 191, written as "BF".
                            m_szLastNo = Convert.ToString((long)value, m_wRadix).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture); ;
                        }
                    }
                    break;

                case PROHIBITION_DEV_END_COL:		// 終了番号の入力
                    m_szLastNo = szInputNo;
                    m_szPoint = "";             // 点数を計算する
                    if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szLastNo))
                    {
                        // Example with radix 16: begin "A0" and end "BF" give 191 - 160 + 1 = 32,
                        // stored as decimal "32".
                        uint value = ValLastNo - ValBeginNo + 1;
                        m_szPoint = value.ToString();
                    }
                    break;

                case PROHIBITION_DEV_POINT_COL:     // 点数の入力
                    m_szPoint = szInputNo;
                    m_szLastNo = "";            // 終了番号を計算する
                    if (!String.IsNullOrEmpty(m_szBeginNo) && !String.IsNullOrEmpty(m_szPoint))
                    {
                        uint value = ValBeginNo + ValPoint - 1;
                        m_szLastNo = Convert.ToString((long)value, m_wRadix).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                    }
                    break;
            }
        }
        /// <summary>
        /// Same rule as the local-device version: in end mode, a filled begin above a filled end
        /// returns false. The comparison uses the parsed values, so with radix 16 "FF" is above
        /// "1F". The edited text stays stored even when false is returned.
        /// </summary>
        public bool CheckBeginLast(string szInputNo, int iColType)  // 終了指定時の先頭・終了番号チェックで値を更新する
        {
            if (m_bInputType)   // 点数指定なら、範囲チェックの必要はないので。
                return true;

            switch (iColType)
            {
                case PROHIBITION_DEV_BEGIN_COL:			// 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    break;
                case PROHIBITION_DEV_END_COL:			// 終了番号の入力
                    m_szLastNo = szInputNo;
                    break;
            }

            // 未設定であれば、見逃してあげる
            if (NoneSetting)
                return true;

            // 片方のセルのみ指定済み遷移であれば、見逃してあげる
            if (WrongSetting)
                return true;

            // 先頭番号 <= 終了番号　であることのチェック
            if (ValBeginNo > ValLastNo)
                return false;

            return true;
        }
        /// <summary>
        /// Same checked recomputation as the local-device version, with begin and end parsed in the
        /// radix. Example with radix 16 in point mode: begin "FFFFFFFF" with point "1" overflows on
        /// the addition and returns false.
        /// </summary>
        public bool CheckOverflow(string szInputNo, int iColType)   // 数値表現のOverflowチェック
        {
            switch (iColType)
            {
                case PROHIBITION_DEV_BEGIN_COL:			// 先頭番号の入力
                    m_szBeginNo = szInputNo;
                    break;
                case PROHIBITION_DEV_END_COL:			// 終了番号の入力
                    m_szLastNo = szInputNo;
                    break;
                case PROHIBITION_DEV_POINT_COL:			// 点数の入力
                    m_szPoint = szInputNo;
                    break;
            }

            // 未設定であれば、見逃してあげる
            if (NoneSetting)
                return true;

            // 片方のセルのみ指定済み遷移であれば、見逃してあげる
            if (WrongSetting)
                return true;

            try
            {
                // 終了・点数の再計算を行う
                if (!m_bInputType)      // 終了
                {
                    uint value = checked(ValLastNo - ValBeginNo + 1);
                    m_szPoint = value.ToString();
                }
                else                    // 点数
                {
                    uint value = checked(ValBeginNo + ValPoint - 1);
                    // As in SetData, the end number is stored here in the current radix in upper
                    // case.
                    m_szLastNo = Convert.ToString((long)value, m_wRadix).ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture);
                }
            }
            catch (OverflowException)   //  数値表現オーバーフローの検知
            {
                return false;
            }

            return true;
        }
    }
}
