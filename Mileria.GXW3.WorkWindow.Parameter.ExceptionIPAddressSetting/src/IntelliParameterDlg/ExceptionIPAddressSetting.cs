/*
 * Edits a target IP range and up to 32 exception IP addresses in a modal dialog, then returns them
 * as a string-keyed dictionary. A caller constructs the form, passes the current values to
 * Initialize, shows the dialog and reads GetOutputData. Initialize must run before the dialog is
 * shown, because it parses the input, fills the two range boxes and the grid, and builds the first
 * output. Grid cells and range boxes are checked as each edit ends, and m_szBackUpString holds the
 * text to keep or restore. OK runs CheckEditValue over every field and rebuilds the output only
 * when all checks pass; Cancel leaves the output that Initialize built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
  /// <summary>
  /// The public entry points are Initialize, GetOutputData, Terminate and Form1_Shown. Terminate
  /// has an empty body, and all other state lives in the fields below for the life of the form.
  /// </summary>
  public class ExceptionIPAddressSetting : Form, ISpecialToolDialog
    {
        #region DEFINE

        // ------- ↓Label Control Define↓ -------
        private static class LabelType
        {
            public const int TargetIp = 0;
            public const int Hyphen = 1;
            public const int Max = 2;
        }
        // ------- ↑Label Control Define↑ -------

        // ------- ↓Guidance String Define↓ -------
        private static class GuidanceType
        {
            /// <summary>
            /// Indexes into m_stringGuidance, chosen by the Enter handlers: the begin box uses 0,
            /// the end box 1 and the grid 2. They must stay in step with the order in which
            /// LoadVariableString fills the array.
            /// </summary>
            public const int TargetIp_Start = 0;
            public const int TargetIp_End = 1;
            public const int FilterIp = 2;
            public const int Max = 3;
        }
        // ------- ↑Guidance String Define↑ -------

        // ------- ↓IP Control Define↓ -------
        private static class TargetIPType
        {
            /// <summary>
            /// Positions of the begin and end parts after the target string is split on "-". Max is
            /// the part count that means an end address is present.
            /// </summary>
            public const int BeginIp = 0;
            public const int EndIp = 1;
            public const int Max = 2;
        }
        // ------- ↑IP Control Define↑ -------
        // ------- ↓IP Range Define↓ -------
        private static class IpRangeMax
        {
            /// <summary>
            /// These are the same bounds as the m_IpRangeMin and m_IpRangeMax fields below.
            /// CheckIpInput reads its bounds from those IPAddress fields, so a range change has to
            /// be made in both places.
            /// </summary>
            public const int Octet1 = 223;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 254;
        }

        private static class IpRangeMin
        {
            public const int Octet1 = 0;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 1;
        }
        // ------- ↑IP Range Define↑ -------

        // ------- ↓FlexGrid Define↓ -------

        // GridRow種別
        private static class RowType
        {
            /// <summary>
            /// Row 0 is the fixed header. Data rows start at Value = 1, and the loops use it as
            /// their first index.
            /// </summary>
            public const int Title = 0;
            public const int Value = 1;
            public const int Max = 32;
        }
        // GridColmun種別
        private static class ColType
        {
            /// <summary>
            /// Column 0 shows the read-only row number and column 1 holds the exception address.
            /// Max is the column count given to the grid.
            /// </summary>
            public const int No = 0;
            public const int FilterIp = 1;
            public const int Max = 2;
        }

        // 行数最大
        private static class FixType
        {
            /// <summary>
            /// One fixed header row and one fixed number column. IsFixedCell treats any cell with a
            /// lower index than these as fixed.
            /// </summary>
            public const int Row = 1;
            public const int Col = 1;
        }

        /// <summary>
        /// DispErrMsg uses these values directly as indexes into m_szArrayMsg, so each code needs a
        /// message loaded at the same slot.
        /// </summary>
        public enum ErrorValue
        {
            Succeed = 0,                    // 成功
            RangeOverVal = 1,               // 範囲外入力エラー
            RangeOverValEx = 2,             // 範囲外入力エラー(表示メッセージ追加)
            Duplication = 3,                // 重複入力エラー
            ParamOver = 4,                  // パラメータ上限オーバー
            ParamUnder = 5,                 // パラメータ下限アンダー
            PasteError = 6,                 // 貼り付け時エラー
            Max
        }

        // ------- ↑FlexGrid Define↑ -------

        // ------- ↓初期表示タブ指定文字 ---------
        private readonly string szTargetIPDelimiter = "-";                      //相手機器IPアドレス入力時の区切り文字
        /// <summary>
        /// Separates exception addresses in both the input and the output strings. Leading
        /// separators are trimmed when the output is built.
        /// </summary>
        private readonly string szExceptionIPDelimiter = ";";                   //除外IPアドレス入力時の区切り文字

        /// <summary>
        /// "1" and "2" are the only initial-section values kept. Initialize replaces anything else
        /// with "1".
        /// </summary>
        private readonly string szSection_IPAddr = "1";                         //IPアドレスを指示する文字
        private readonly string szSection_ExceptionIpAddr = "2";                //除外IPアドレスを指示する文字

        /// <summary>
        /// Holds the last accepted text of the field being edited. Enter and StartEdit set it, and
        /// validation updates it. AfterEdit and LeaveEdit write it back into the grid cell, and the
        /// range-box validator restores it when an address is rejected.
        /// </summary>
        string m_szBackUpString = "";

        /// <summary>
        /// One number-base object shared by the grid editors, Parse and IpConvertString, so the
        /// text is written and read the same way.
        /// </summary>
        private BaseNumber m_baseNumber = new BaseNumber();
        /// <summary>
        /// 0x21 is 33, so loops from RowType.Value up to this value cover rows 1 through 32, which
        /// are the 32 exception entries.
        /// </summary>
        private uint m_RowMaxCount = 0x0021;

        private string[] m_szArrayGridHeder = new string[2];                    // GridのHeaderを指示する文字
        private string[] m_stringGuidance = new string[3];                      // ガイダンス用文言
        private string[] m_szArrayMsg = new string[7];                          // メッセージ文言

        private IPAddress m_IpRangeMin = new IPAddress(0, 0, 0, 1);             // 入力可能IP下限
        private IPAddress m_IpRangeMax = new IPAddress(223, 255, 255, 254);     // 入力可能IP上限

        /// <summary>
        /// InitializeCellStyle fills this once. SetCellStyleObject and SetMaskedTextBoxColor look
        /// up colors here and leave colors unchanged for a type with no entry.
        /// </summary>
        Dictionary<CellType, CellStyleDef> m_CellStyleDef;

        private StringTable m_stringTable = null;                   // StringTableManagedのインスタンス

        /// <summary>
        /// Raw values copied from the input dictionary by AnalysisInputData. Initialize replaces
        /// empty values with defaults before the form uses them.
        /// </summary>
        string m_szTargetIPAddress = "";
        string m_szExceptionIPAddress = "";
        string m_szInitialSection = "";

        // 出力辞書
        private Dictionary<string, List<string>> m_outputDic = new Dictionary<string, List<string>>();
    #endregion

        #region CLASS

        /// <summary>
        /// A foreground and background color pair for one CellType. It is set only through the
        /// constructor and exposed read-only.
        /// </summary>
        public class CellStyleDef
        {
            private Color foreColor = new Color();
            private Color backColor = new Color();

            public CellStyleDef(Color frColor, Color bkColor)
            {
                 foreColor = frColor;
                 backColor = bkColor;
            }

            public Color ForeColor { get { return foreColor; } }
            public Color BackColor { get { return backColor; } }
        }

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ExceptionIPAddressSetting()
        {
            // The string table is created before InitializeComponent and InitializeDialog because
            // InitializeDialog reads every caption and message through it.
            m_stringTable = StringTable.CreateStringTable<ExceptionIPAddressSetting>(this);
            InitializeComponent();
            // Must come after InitializeComponent, since it writes captions into the controls
            // created there and rebuilds the grid rows.
            InitializeDialog();
        }

        /// <summary>
        /// ダイアログのコントロールの初期化
        /// </summary>
        private void InitializeDialog()
        {
            //固定文言初期化
            InitializeDialogFixString();

            //可変文言初期化
            LoadVariableString();

            //CellStyle初期化
            InitializeCellStyle();

            //flexGrid構築
            BuildFlexGrid();
        }

        /// <summary>
        /// 固定文言初期化
        /// </summary>
        private void InitializeDialogFixString()
        {
            Text = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValue);

            targetIpLabel.Text = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_TargetIpHead);
            hyphenLabel.Text = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_HyphenHead);
            checkButton.Text = m_stringTable.GetString(GXW3StringID.GXW3_Worksheet_Check_Button);
            defaultButton.Text = m_stringTable.GetString(GXW3StringID.GXW3_DefinitionWindow_Default_Button);
            okButton.Text = m_stringTable.GetString(GXW3StringID.GXW3_Word_OK);
            cancelButton.Text = m_stringTable.GetString(GXW3StringID.GXW3_Word_Cancel);

            // The header captions are kept in an array and also written straight into row 0 of the
            // grid.
            m_szArrayGridHeder[0] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IndexTitle);
            m_szArrayGridHeder[1] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_ExceptionIpTitle);

            FlexGrid[0, 0] = m_szArrayGridHeder[0];
            FlexGrid[0, 1] = m_szArrayGridHeder[1];

        }

        /// <summary>
        /// 可変文言初期化
        /// </summary>
        private void LoadVariableString()
        {
            // ガイダンス文言
            m_stringGuidance[0] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_Enter_Guidance_01);
            m_stringGuidance[1] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_Enter_Guidance_02);
            m_stringGuidance[2] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_Enter_Guidance_00);

            // メッセージ文言
            m_szArrayMsg[0] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueOK); // 正常時
            // Slot n holds the message for ErrorValue n, because DispErrMsg indexes this array
            // with the error code itself.
            m_szArrayMsg[1] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueRangeOver); // 範囲外入力エラー
            m_szArrayMsg[2] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueError); // 範囲外入力エラー(表示メッセージ追加)
            m_szArrayMsg[3] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueDuplication); // 重複入力エラー
            m_szArrayMsg[5] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueRangeOverMessage); // 範囲外入力（表示メッセージ追加）
            m_szArrayMsg[4] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFilterValueUnderMessage); // 範囲外入力（表示メッセージ追加）
            m_szArrayMsg[6] = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_IPAddressFAilterPasteMessage); // ペースト不可メッセージ
        }

        /// <summary>
        /// CellStyle初期化
        /// </summary>
        private void InitializeCellStyle()
        {
            // The check methods apply Error to rejected cells and boxes, Normal clears them, and
            // SetDefaultValue applies MaxVariable to rows it resets.
            Dictionary<CellType, CellStyleDef> cellStyleDef = new Dictionary<CellType, CellStyleDef>();

            cellStyleDef.Add(CellType.Normal, (new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)));
            cellStyleDef.Add(CellType.MaxVariable, (new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)));
            cellStyleDef.Add(CellType.Mask, (new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)));
            cellStyleDef.Add(CellType.Error, (new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)));
            cellStyleDef.Add(CellType.Total, (new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total)));
            m_CellStyleDef = cellStyleDef;

        }

        /// <summary>
        /// FlexGrid構築
        /// </summary>
        private void BuildFlexGrid()
        {
            // Empty context menus on the form and the grid replace any default menu, so clipboard
            // actions go only through the key handlers.
            this.ContextMenu = new ContextMenu();
            FlexGrid.ContextMenu = new ContextMenu();

            // Setting the count to the single header row discards the 11 rows from the designer
            // before the data rows are appended.
            FlexGrid.Rows.Count = FixType.Row;
            FlexGrid.Rows.Fixed = FixType.Row;
            FlexGrid.Cols.Count = ColType.Max;
            FlexGrid.Cols.Fixed = FixType.Col;

            FlexGrid.Rows[RowType.Title].TextAlign = TextAlignEnum.CenterCenter;
            FlexGrid.Rows[RowType.Title].StyleFixedNew.TextAlign = TextAlignEnum.CenterCenter;

            int iRow = 0;
            // Appends rows 1 through 32. Each row gets its own header style here and per-cell
            // styles from BuildFlexGridRow.
            for (iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                Row addRow = FlexGrid.AddItem("");
                addRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                addRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                addRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                BuildFlexGridRow(iRow);
            }

            // MaskedTextBox Color
            SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
            // Both range boxes start with the Normal colors, the same state the checks reset to.
            SetMaskedTextBoxColor(textEndIp, CellType.Normal);

            // 初期化
            InitializeFlexGridData();

            // 初期セル状態
            FlexGrid.Cols[ColType.No].AllowEditing = false;

            // 自動幅調整
            FlexGrid.AutoSizeCol((int)ColType.No);

            // 初期選択セル・スタイル
            FlexGrid.Select(RowType.Value, ColType.FilterIp);
            // Row 1 is selected first, so its number is shown bold italic here. After that, the
            // SelChange handlers move the bold font with the selection.
            FlexGrid.Rows[RowType.Value].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// FlexGridの行構築
        /// </summary>
        /// <param name="iRow"></param>
        private void BuildFlexGridRow(int iRow)
        {
            int iCol = 0;
            for (iCol = 0; iCol < (int)ColType.Max; ++iCol)
            {
                // Every cell gets its own new style object, so later color changes through
                // SetCellStyle affect only that one cell.
                CellStyle ColStyle = FlexGrid.Styles.Add("");

                switch (iCol)
                {
                    case ColType.No:
                        ColStyle.DataType = typeof(String);
                        ColStyle.TextAlign = TextAlignEnum.CenterCenter;
                        ColStyle.BackColor = ColorDefine.BackColor_Control;
                        ColStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case ColType.FilterIp:
                        ColStyle.TextAlign = TextAlignEnum.LeftCenter;
                        ColStyle.BackColor = ColorDefine.BackColor_Default;
                        ColStyle.Border.Color = ColorDefine.BackColor_Control;
                        // Address cells edit through an IPAddressControl that shares m_baseNumber.
                        // StartEdit also installs a fresh editor each time editing begins.
                        ColStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                        break;
                    default:
                        break;
                }

                FlexGrid.SetCellStyle(iRow, iCol, ColStyle);
            }
        }

        /// <summary>
        /// FlexGridデータ初期化
        /// </summary>
        private void InitializeFlexGridData()
        {
            // Every data row starts numbered 1 to 32 with an empty address, so later code can call
            // ToString on each cell without a null check.
            for (int iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                FlexGrid[iRow, ColType.No] = iRow.ToString();
                FlexGrid[iRow, ColType.FilterIp] = IPAddressControl.EmptyIPAddress;
            }
        }

        /// <summary>
        /// IPアドレスコントロールの初期化
        /// </summary>
        /// <param name="inDictData">
        /// 入力辞書
        /// 1:IPアドレス(相手機器)
        /// 2:除外IPアドレス
        /// 3:初期表示タブ(1:IPアドレス、2:除外IPアドレス)
        /// </param>
        /// <returns></returns>
        public bool Initialize(Dictionary<string, List<string>> inDictData)
        {
            // Returns false without touching any control when any of the three keys is missing or
            // maps to an empty list.
            if (AnalysisInputData(inDictData) == false)
            {
                return false;
            }

            // 相手機器IPアドレス
            if (String.IsNullOrEmpty(m_szTargetIPAddress))
            {
                textBeginIp.Text = IPAddressControl.EmptyIPAddress;
                textEndIp.Text = IPAddressControl.EmptyIPAddress;

                m_szTargetIPAddress = IPAddressControl.EmptyIPAddress; //イベント処理用
            }
            else
            {
                string[] szTargetIpArray = m_szTargetIPAddress.Split(szTargetIPDelimiter.ToCharArray()); //除外IPでは行数がわからないのでそのまま
                textBeginIp.Text = szTargetIpArray[TargetIPType.BeginIp];

                if (szTargetIpArray.Count() == TargetIPType.Max)
                {
                    textEndIp.Text = szTargetIpArray[TargetIPType.EndIp];
                }
                else
                {
                    textEndIp.Text = IPAddressControl.EmptyIPAddress;
                }
            }

            // 除外IPアドレス
            if (String.IsNullOrEmpty(m_szExceptionIPAddress))
            {
                m_szExceptionIPAddress = IPAddressControl.EmptyIPAddress; //イベント処理用
            }
            else
            {
                string[] szExceptionIpArray = m_szExceptionIPAddress.Split(szExceptionIPDelimiter.ToCharArray());
                for (int iRow = 1; iRow < szExceptionIpArray.Count() + 1; ++iRow)
                {
                    FlexGrid[iRow, 1] = IpConvertString(IPAddress.Parse(szExceptionIpArray[iRow - 1]));
                }
            }

            // IPタブ or 除外IPタブのどちらを初期表示とするか
            if (String.IsNullOrEmpty(m_szInitialSection))
            {
                // An empty or unknown initial section falls back to "1", which Form1_Shown uses to
                // focus the begin box.
                m_szInitialSection = szSection_IPAddr;
            }
            else
            {
                if (m_szInitialSection.Equals(szSection_IPAddr) == false &&
                   m_szInitialSection.Equals(szSection_ExceptionIpAddr) == false)
                {
                    m_szInitialSection = szSection_IPAddr;
                }
            }

            // Builds the output now, so GetOutputData returns the initial values if the dialog is
            // cancelled.
            SetOutputDic();

            return true;
        }

        /// <summary>
        /// 入力辞書から内部変数に入力データを取得する
        /// </summary>
        /// <param name="inputDicData">入力辞書</param>
        /// <returns>成否</returns>
        private bool AnalysisInputData(Dictionary<string, List<string>> inputDicData)
        {
            // The three key texts come from the string table, so the caller must build its
            // dictionary with the same localized strings.
            if (GetValueFromDictionary(inputDicData, GXW3StringID.GXW3_WorkWindow_TargetIpTitle, ref m_szTargetIPAddress) == false)
            {
                return false;
            }
            if (GetValueFromDictionary(inputDicData, GXW3StringID.GXW3_WorkWindow_ExceptionIpKey, ref m_szExceptionIPAddress) == false)
            {
                return false;
            }
            if (GetValueFromDictionary(inputDicData, GXW3StringID.GXW3_WorkWindow_InitialSectionKey, ref m_szInitialSection) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// inputDicDataからkeyNameの文字列を抜き出して内部辞書に登録する
        /// </summary>
        /// <param name="inputDicData">入力Dictionary</param>
        /// <param name="keyNameId">キー名称文字ID</param>
        /// <param name="keyValue">対応キー文字列</param>
        /// <returns>成否</returns>
        private bool GetValueFromDictionary(Dictionary<string, List<string>> inputDicData, GXW3StringID keyNameId, ref string keyValue)
        {
            string key = m_stringTable.GetString(keyNameId);
            if (inputDicData.ContainsKey(key) == false)
                {
                return false;
                }

                List<string> listData = inputDicData[key];

                if (listData.Count == 0)
                {
                    return false;
                }
                // Only the first list element is used, and any further elements are ignored. The
                // ref target changes only on success.
                keyValue = listData[0];
            return true;
            }

        /// <summary>
        /// ハンドラー、ダイアログ結果取得メソッド
        /// </summary>
        /// <returns>ダイアログで設定された値</returns>
        public Dictionary<string, List<string>> GetOutputData()
        {
            // Returns the live dictionary. SetOutputDic clears and refills it when OK succeeds, so
            // a caller holding the reference sees that change.
            return m_outputDic;
        }

        /// <summary>
        /// 終了化
        /// </summary>
        public void Terminate()
        {
        }

        /// <summary>
        /// 出力Dictionaryを設定する
        /// </summary>
        private void SetOutputDic()
        {
            // Cleared first because SetValueToDictionary uses Add, which throws when a key already
            // exists.
            m_outputDic.Clear();

            string szTargetIp = "";
            //1.ターゲットIPアドレス
            //１－１．開始IPが入力されていれば設定
            if (IPAddress.EmptyParse(textBeginIp.Text, 1u) == false)
            {
                szTargetIp = textBeginIp.Text;
                
                //１－２．終了IPが入力されていれば区切り文字をつけて連結
                if (IPAddress.EmptyParse(textEndIp.Text, 1u) == false)
                {
                    szTargetIp += szTargetIPDelimiter;
                    szTargetIp += textEndIp.Text;
                }
            }

            // Spaces are removed, so padding from the padded range-box format does not reach the
            // caller.
            szTargetIp = szTargetIp.Replace(" ", "");
            SetValueToDictionary(GXW3StringID.GXW3_WorkWindow_OutputTargetIpKey, szTargetIp);
            
            //２．除外IPアドレス
            string szExceptionIp = "";
            for (int iRow = 1; iRow < m_RowMaxCount; ++iRow)
            {
                //除外IPアドレス文字列を区切り文字をつけて連結する
                if (IPAddress.EmptyParse(FlexGrid[iRow, ColType.FilterIp].ToString(), 1u) == false)
                {
                    szExceptionIp += szExceptionIPDelimiter;
                    szExceptionIp += FlexGrid[iRow, ColType.FilterIp].ToString();
                }
            }

            //先頭に区切り文字をつけてしまうと、1行目が空かどうか判定するのが難しくなるので一旦分けた
            szExceptionIp = szExceptionIp.TrimStart(szExceptionIPDelimiter.ToCharArray());
            szExceptionIp = szExceptionIp.Replace(" ", "");
            SetValueToDictionary(GXW3StringID.GXW3_WorkWindow_OutputExceptionIpKey, szExceptionIp);
        }

        /// <summary>
        /// 辞書に値をセットする
        /// </summary>
        /// <param name="keyNamId"></param>
        /// <param name="value"></param>
        private void SetValueToDictionary(GXW3StringID keyNameId, string value)
        {
            // Each output key maps to a one-element list, the same shape GetValueFromDictionary
            // reads on input.
            List<string> listData = new List<string>();
            listData.Add(value);
            string key = m_stringTable.GetString(keyNameId);
            m_outputDic.Add(key, listData);
        }

        /// <summary>
        /// Shows the exception-address guidance whenever the grid gains focus.
        /// </summary>
        private void FlexGrid_Enter(object sender, EventArgs e)
        {
            UpdateGuidance(GuidanceType.FilterIp);
        }

        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Null cells and fixed cells get no custom editor and no backup, so they are left to
            // the grid's default handling.
            if (FlexGrid[e.Row, e.Col] == null || IsFixedCell(e.Row, e.Col) == true)
            {
                return;
            }

            // IP Column
            if (ColType.FilterIp == e.Col)
            {
                CellStyle CellStyleObject = FlexGrid.GetCellStyle(e.Row, e.Col);

                // The editor is replaced on every edit, so each edit session starts with a fresh
                // IPAddressControl bound to the shared m_baseNumber.
                CellStyleObject.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                FlexGrid.SetCellStyle(e.Row, e.Col, CellStyleObject);
            }

            if (FlexGrid.Editor != null)
            {
                // The in-cell editor also gets an empty context menu, like the grid and the form.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            
            // The cell's text at the start of editing is what AfterEdit writes back if validation
            // later rejects the new text.
            m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();
        }

        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // Leaving the editor is handled the same way as finishing an edit: the backup string
            // goes into the cell, so the cell always ends with the text validation last accepted.
            FlexGrid_AfterEdit(sender, e);
        }

        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            // Skips all checks while the form is hidden.
            if (this.Visible == false)
            {
                return;
            }

            if (FlexGrid[e.Row, e.Col] == null || IsFixedCell(e.Row, e.Col) == true)
            {
                m_szBackUpString = FlexGrid.Editor.Text;
                return;
            }

            string szText = FlexGrid.Editor.Text;           
            // Filled text must pass CheckIpInput and is then stored in normalized form. Empty text
            // is stored as the control's empty address.
            if (IPAddress.EmptyParse(szText, 1u) == false)
            {
                IPAddress FilterIP = Parse(szText);
                if (CheckIpInput(FilterIP) == true)
                {
                    m_szBackUpString = IpConvertString(FilterIP);
                }
                else
                {
                    // The backup still holds the StartEdit text, so after the edit is cancelled
                    // and finished, AfterEdit restores the previous cell value.
                    DispErrMsg((int)ErrorValue.RangeOverVal, "", "");

                    e.Cancel = true;
                    FlexGrid.FinishEditing(true);
                }
            }
            else
            {
                m_szBackUpString = IPAddressControl.EmptyIPAddress;
            }
            // Clears any Error color left on this row by an earlier OK or Check.
            SetCellStyle(e.Row, ColType.FilterIp, (int)CellType.Normal);
        }

        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            // The cell always receives the backup string rather than the editor's raw text.
            FlexGrid[e.Row, e.Col] = m_szBackUpString;
        }

        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            if (FlexGrid_CheckCallValidity(e) == false)
            {
                return;
            }

            // Only data rows change font, and the header row is skipped. The row being left goes
            // back to the regular font.
            if (RowType.Title < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
            }
        }

        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (FlexGrid_CheckCallValidity(e) == false)
            {
                return;
            }

            // The newly selected data row's number is made bold italic, matching the initial
            // selection set in BuildFlexGrid.
            if (RowType.Title < e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
        }

        /// <summary>
        /// Both SelChange handlers check only NewRange. When the new range lies outside the grid,
        /// they change no fonts.
        /// </summary>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            if (FlexGrid_CheckCallValidityCol(e) == false)
            {
                return false;
            }

            if (FlexGrid_CheckCallValidityRow(e) == false)
            {
                return false;
            }

            return true;
        }

        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            if (0 <= e.NewRange.LeftCol && e.NewRange.LeftCol < FlexGrid.Cols.Count)
            {
                return true;
            }

            return false;
        }

        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            if (0 <= e.NewRange.TopRow && e.NewRange.TopRow < FlexGrid.Rows.Count)
            {
                return true;
            }

            return false;
        }

        private void FlexGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete Key
            if (Keys.Delete == e.KeyCode)
            {
                // Clears every data row from the selection's top row to its bottom row, whatever
                // columns are selected. Row 0 is never cleared because the loop starts at 1.
                CellRange SelectinRange = FlexGrid.Selection;

                for (int iRowIndex = RowType.Value; iRowIndex < m_RowMaxCount; ++iRowIndex)
                {
                    // 選択される可能性のある行あるいはペーストされた可能性のある行
                    if (SelectinRange.r1 <= iRowIndex && iRowIndex <= SelectinRange.r2)
                    {
                        SetDefaultValue(iRowIndex);
                    }
                }
            }
        }

        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            // Short Cut Keyのチェック
            // CTRL+C
            if ((Keys.Control | Keys.C) == e.KeyData)
            {
                Copy();
            }
            else if ((Keys.Control | Keys.V) == e.KeyData)
            {
                Paste();
            }
            else if ((Keys.Control | Keys.X) == e.KeyData)
            {
                Cut();
            }
        }

        private void IPBegin_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so IPBeginEnd_Validating can restore it when the new
            // address is rejected.
            IPAddressControl maskTextBox = sender as IPAddressControl;

            m_szBackUpString = maskTextBox.Text;

            UpdateGuidance(GuidanceType.TargetIp_Start);
        }

        private void IPEnd_Enter(object sender, EventArgs e)
        {
            IPAddressControl maskTextBox = sender as IPAddressControl;

            m_szBackUpString = maskTextBox.Text;

            UpdateGuidance(GuidanceType.TargetIp_End);
        }

        private void IPBeginEnd_Validating(object sender, CancelEventArgs e)
        {
            IPAddressControl maskTextBox = sender as IPAddressControl;

            string szText = maskTextBox.Text;
            if (IPAddress.EmptyParse(szText, 1u) == false)
            {
                IPAddress TargetIP = Parse(szText);

                if (CheckIpInput(TargetIP) == false)
                {
                    // 前回値デフォルトに戻し
                    TargetIP = Parse(m_szBackUpString);

                    DispErrMsg((int)ErrorValue.RangeOverVal, "", "");

                    e.Cancel = true;
                }

                // Accepted or restored addresses are rewritten in padded form (isPad true). Empty
                // text is left as typed.
                szText = IpConvertString(TargetIP, true);
            }
            
            maskTextBox.Text = szText;            
            SetMaskedTextBoxColor(maskTextBox, CellType.Normal);
            
            return;
        }

        private void IPBeginEnd_KeyPress(object sender, KeyPressEventArgs e)
        {
            // ENT,ESCで発せられる効果音を抑止
            if ((char)Keys.Enter == e.KeyChar ||
               (char)Keys.Escape == e.KeyChar)
            {
                if ((char)Keys.Enter == e.KeyChar)
                {
                    // Enter moves focus to the next control in tab order, which causes this box's
                    // Validating handler to run.
                    ProcessTabKey(true);
                }

                e.Handled = true;
            }
        }

        private void OK_Click(object sender, EventArgs e)
        {
            // Error colors from an earlier attempt are cleared before checking again, so only the
            // current failures stay highlighted.
            for (int iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                // 前回状態に戻す
                SetCellStyle(iRow, ColType.FilterIp, (int)CellType.Normal);  
            }
            SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
            SetMaskedTextBoxColor(textEndIp, CellType.Normal);

            // 入力チェック
            if (CheckEditValue() == true)
            {
                //値を設定してから処理成功としてリターン
                SetOutputDic();

                // Reached only when every check passes and the output has been rebuilt. On failure
                // the dialog stays open with the failing field focused and colored.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Runs the same checks as OK but does not change the output or close the dialog. On
        /// success it shows the OK message.
        /// </summary>
        private void Check_Click(object sender, EventArgs e)
        {
            // 前回状態に戻す
            for (int iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                SetCellStyle(iRow, ColType.FilterIp, (int)CellType.Normal);  
            }
            SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
            SetMaskedTextBoxColor(textEndIp, CellType.Normal);

            // 入力チェック
            if (CheckEditValue() == true)
            {
                DispErrMsg((int)ErrorValue.Succeed, "", "");
            }
        }

        private void Default_Click(object sender, EventArgs e)
        {
            String text = m_stringTable.GetString(GXW3StringID.GXW3_WorkWindow_InitializationMessage);
            String titleText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            // Button2 (No) is the default button, so pressing Enter does not reset anything.
            DialogResult result = MessageBox.Show(text, titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (DialogResult.Yes != result)
            {
                return;
            }

            for (int iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                // 前回状態に戻す
                SetCellStyle(iRow, ColType.FilterIp, (int)CellType.Normal);
            }
            SetMaskedTextBoxColor(textBeginIp, CellType.Normal);
            SetMaskedTextBoxColor(textEndIp, CellType.Normal);


            // 相手機器IPアドレスの初期化
            textBeginIp.Text = IPAddressControl.EmptyIPAddress;
            textEndIp.Text = IPAddressControl.EmptyIPAddress;

            for (int iRow = RowType.Value; iRow < m_RowMaxCount; ++iRow)
            {
                // 除外IPアドレスの初期化
                SetDefaultValue(iRow);
            }

        }

        #region FlexGrid Function

        /// <summary>
        /// Fixチェック
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private bool IsFixedCell(int iRow, int iCol)
        {
            // With one fixed row and one fixed column, any cell in row 0 or column 0 counts as
            // fixed.
            if (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// CellStyle設定
        /// </summary>
        /// <param name="iRow">対象Row</param>
        /// <param name="iCol">対象Col</param>
        /// <param name="wCellType">CellType</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            // Cells that have no style are skipped, and nothing is changed.
            CellStyle CellStyleObject = FlexGrid.GetCellStyle(iRow, iCol);

            if (null == CellStyleObject)
            {
                return;
            }

            SetCellStyleObject((CellType)wCellType, ref CellStyleObject);
            FlexGrid.SetCellStyle(iRow, iCol, CellStyleObject);            
        }

        /// <summary>
        /// CellStyleObject設定
        /// </summary>
        /// <param name="cellType">CellType</param>
        /// <param name="refCellStyle">CellStyleObject</param>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;
            // Only the colors are changed, so other style settings such as the cell editor stay as
            // they were.
            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        private void SetMaskedTextBoxColor(IPAddressControl textBoxObject, CellType cellType)
        {
            CellStyleDef cellStyleDef;
            if (m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                textBoxObject.ForeColor = cellStyleDef.ForeColor;
                textBoxObject.BackColor = cellStyleDef.BackColor;
            }
        }

        /// <summary>
        /// 値を初期値にする
        /// </summary>
        /// <param name="iRow"></param>
        private void SetDefaultValue(int iRow)
        {
            // Row 0 is the header and is never reset.
            if (iRow == RowType.Title)
            {
                return;
            }

            // IP:空
            FlexGrid[iRow, ColType.FilterIp] = IPAddressControl.EmptyIPAddress;
            
            SetCellStyle(iRow, ColType.FilterIp, (int)CellType.MaxVariable);
        }

        #endregion

        #region Feadback MESSAGE,STRING Process

        /// <summary>
        /// ガイダンス更新
        /// </summary>
        /// <param name="iGuidanceID"></param>
        private void UpdateGuidance(int iGuidanceID)
        {
            // The index must be a GuidanceType value, since it is used directly on
            // m_stringGuidance.
            guidanceLabel.Text = m_stringGuidance[iGuidanceID];
        }

        /// <summary>
        /// エラーダイアログ表示
        /// </summary>
        private void DispErrMsg(uint errCode, string szArg1 = "", string szArg2 = "")
        {
            // Only RangeOverValEx goes through string.Format with the two arguments. For every
            // other code the loaded text is shown as it is and the arguments are not inserted.
            string message = m_szArrayMsg[(uint)errCode];
            String titleText = m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME);
            switch(errCode)
            {
                // 範囲外
                case (int)ErrorValue.RangeOverValEx:
                    message = string.Format(System.Globalization.CultureInfo.CurrentCulture, message, szArg1, szArg2);
                    break;

                default:
                    break;
            }

            // An empty message shows no box. Succeed uses the information icon, and every other
            // code uses the exclamation icon.
            if (false == String.IsNullOrEmpty(message))
            {
                if (errCode == (uint)(ErrorValue.Succeed))
                {
                    MessageBox.Show(message, titleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(message, titleText, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }
        
        #endregion

        #region IPAddress Function

        /// <summary>
        /// IPアドレス値を文字列に
        /// </summary>
        /// <param name="ip">IPアドレス値</param>
        /// <param name="isPad">Pad補うかどうか</param>
        /// <returns></returns>
        private string IpConvertString(IPAddress ip, bool isPad = false)
        {
            String szIpString;
            if (IsEmptyIPAddress(ip))
            {
                szIpString = IPAddressControl.EmptyIPAddress;
            }
            else
            {
                szIpString = ip.ToString(m_baseNumber, isPad);
            }
            
            return szIpString;
        }

        /// <summary>
        /// String→IPAddress
        /// </summary>
        /// <param name="szIpString"></param>
        /// <returns></returns>
        private IPAddress Parse(String szIpString)
        {
            return IPAddress.Parse(szIpString, m_baseNumber);
        }

        /// <summary>
        /// 空のIPアドレスか
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        /// <returns>結果</returns>
        private bool IsEmptyIPAddress(IPAddress ip)
        {
            bool isEmpty = false;

            // The address counts as empty only when all four octets are zero or below. A single
            // nonzero octet makes it non-empty.
            if (ip.Octet1 <= 0 && ip.Octet2 <= 0 && ip.Octet3 <= 0 && ip.Octet4 <= 0)
            {
                isEmpty = true;
            }

            return isEmpty;
        }
        #endregion

        #region Copy & Paste

        /// <summary>
        /// Copy
        /// </summary>
        private void Copy()
        {
            // Clipboard shortcuts act only while the grid itself has focus.
            if (CanCopy() == false)
            {
                return;
            }

            string szClipString = string.Empty;

            CellRange SelectionRange = FlexGrid.Selection;

            // 選択範囲を取得し、１行ごとにタブ良い連結したものを改行コードで結合
            for (int iRowIndex = SelectionRange.r1; iRowIndex <= SelectionRange.r2; ++iRowIndex)
            {
                for (int iColIndex = SelectionRange.c1; iColIndex <= SelectionRange.c2; ++iColIndex)
                {
                    szClipString +=  FlexGrid[iRowIndex, iColIndex];

                    if (SelectionRange.c2 != iColIndex)
                    {
                        szClipString += "\t";
                    }
                }

                szClipString += "\r";
            }

            ClipBoard.SetDataObject(szClipString);
        }

        /// <summary>
        /// Copy可能か
        /// </summary>
        /// <returns></returns>
        private bool CanCopy()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// PasteData作成
        /// </summary>
        private void Paste()
        {
            if (CanPaste() == false)
            {
                return;
            }

            // Without text on the clipboard, nothing is pasted and no message is shown.
            if (false == ClipBoard.ContainsText())
            {
                return;
            }

            // "\n"は落とす
            string szPasteText = ClipBoard.GetText();
            // Removing "\n" turns "\r\n" line ends into "\r", the same row separator that Copy
            // writes.
            szPasteText = szPasteText.Replace("\n", string.Empty);
            List<PasteData> pasteDataList = new List<PasteData>();
            // The points hold the column in X and the row in Y, taken from the selection's
            // corners.
            Point startPoint = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point endPoint = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(szPasteText, startPoint, endPoint, ref pasteDataList);
            PasteSelectRange(ref pasteDataList);
        }

        /// <summary>
        /// Paste可能か
        /// </summary>
        /// <returns></returns>
        private bool CanPaste()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// Cut
        /// </summary>
        private void Cut()
        {
            if (CanCut() == false)
            {
                return;
            }
            
            //コピー
            Copy();

            // Clears the same rows the Delete key would, after their text has been copied.
            for (int iRowIndex = RowType.Value; iRowIndex < m_RowMaxCount; ++iRowIndex)
            {
                // 選択される可能性のある行あるいはペーストされた可能性のある行
                if (FlexGrid.Selection.r1 <= iRowIndex && iRowIndex <= FlexGrid.Selection.r2)
                {
                    SetDefaultValue(iRowIndex);
                }
            }

            return;
        }

        /// <summary>
        /// Cut可能か
        /// </summary>
        /// <returns></returns>
        private bool CanCut()
        {
            return FlexGrid.Focused;
        }

        /// <summary>
        /// PasteDataチェック
        /// </summary>
        private void PasteSelectRange(ref List<PasteData> pasteDataList)
        {
            bool pasteErr = false;
            foreach (PasteData pasteData in pasteDataList)
            {
                // Pasting stops at the first entry whose row is past the last grid row or is the
                // header, so later entries are not pasted. Entries for columns other than the
                // address column are skipped without error.
                if (IsValidRow(pasteData) == false)
                {
                    break;
                }

                bool isPasteCell = true;

                int iCol = pasteData.Col;
                switch (iCol)
                {
                    // IPアドレス
                    case ColType.FilterIp:
                        isPasteCell = PasteIPAddress(pasteData, pasteData.Row);
                        break;
                }

                if (false == isPasteCell)
                {
                    pasteErr = true;
                }
            }

            // One message covers all rejected cells, and accepted cells from the same paste stay
            // written.
            if (pasteErr)
            {
                DispErrMsg((int)ErrorValue.PasteError, "", "");
            }
            return;
        }

        /// <summary>
        /// Rowチェック
        /// </summary>
        /// <param name="pasteData">PasteData</param>
        /// <returns></returns>
        private bool IsValidRow(PasteData pasteData)
        {
            // A row equal to Rows.Count, which is 33, lies past the last data row, 32.
            if (FlexGrid.Rows.Count <= pasteData.Row // PasteDataRowが行最大値を超えた場合
                || RowType.Title == pasteData.Row) // 1行目
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// IPアドレス貼り付け
        /// </summary>
        /// <param name="PasteData">PasteData</param>
        /// <param name="iRow">貼り付け行</param>
        /// <returns>成否</returns>
        private bool PasteIPAddress(PasteData PasteData, int iRow)
        {
            bool rtnVal = true;
            string szPasteString = IPAddressControl.EmptyIPAddress;

            // Empty or empty-address text clears the target cell. A filled value that fails
            // CheckIpInput returns false and leaves the cell unchanged.
            if (false == String.IsNullOrEmpty(PasteData.PasteString)
                && false == IPAddress.EmptyParse(PasteData.PasteString, 1u))
            {
                IPAddress IPValue = Parse(PasteData.PasteString);

                if (CheckIpInput(IPValue) == false)
                {
                    return false;
                }
                szPasteString = IpConvertString(IPValue);
            }

            FlexGrid[iRow, ColType.FilterIp] = szPasteString;
            // Every cell written by a paste gets Normal colors, which clears any earlier Error
            // highlight on it.
            SetCellStyle(iRow, ColType.FilterIp, (int)CellType.Normal);

            return rtnVal;
        }
        #endregion

        #region INPUT DATA CHECK

        /// <summary>
        /// IPチェック
        /// </summary>
        /// <param name="ip">IPアドレス</param>
        /// <returns></returns>
        private bool CheckIpInput(IPAddress ip)
        {
            bool isResult = false;

            if (ip.CheckOctetValue() == true &&
                ip.Compare(m_IpRangeMin) != -1 &&
                ip.Compare(m_IpRangeMax) != 1)
            {
                isResult = true;
            }

            return isResult;
        }

        /// <summary>
        /// inChkStart to inChkEndまでの入力データチェック
        /// </summary>
        /// <returns></returns>
        private bool CheckEditValue()
        {
            // 相手機器IPアドレスの未入力チェック
            if (IsTargetIpEmpty() == true)
            {
                // Checks stop at the first failure, so each attempt shows one message. The order
                // matters: CheckTargetIpRange parses both range boxes and relies on
                // IsTargetIpEmpty having already rejected a blank begin or end whenever any row is
                // filled.
                return false;
            }

            // 相手機器IPの入力値チェック
            if (CheckBeginEndCompare() == false)
            {
                return false;
            }

            // 除外IPの重複チェック
            if (CheckIpDuplication() == false)
            {
                return false;
            }

            // 除外IPの範囲チェック
            if (CheckTargetIpRange() == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 相手機器IPアドレス未入力チェック
        /// </summary>
        /// <returns></returns>
        private bool IsTargetIpEmpty()
        {
            // Returns true when an error is found. Begin empty with end filled flags the begin
            // box. Otherwise, when any row is filled, an empty begin or else an empty end is
            // flagged. Begin filled with end empty and no rows passes, and so do both boxes empty
            // with no rows.
            bool res = false;

            //■問題個所特定用オブジェクト
            IPAddressControl targetIp = null;
            
            bool isInputTargetIp = false;      //除外IPのいずれかに入力あるかどうか
            bool isBeginIpEmpty = false;   //GridIpにだけ入力があって相手機器IPに入力ない場合のために特定
            bool isEndIpEmpty = false;     //GridIpにだけ入力があって相手機器IPに入力ない場合のために特定

            //開始または終了IPのどちらかが空なら、との判定を特定して行うためのフラグ
            if (IPAddress.EmptyParse(textBeginIp.Text, 1u) == true) 
            { isBeginIpEmpty = true; }

            if (IPAddress.EmptyParse(textEndIp.Text, 1u) == true) 
            { isEndIpEmpty = true; }

            //GridIpのいずれかに入力あるかどうかを判定する行ループ
            string excIpString;
            for(int iRow = 1; iRow < m_RowMaxCount; iRow++)
            {
                excIpString = FlexGrid[iRow, 1].ToString();
                if(IPAddress.EmptyParse(excIpString, 1u) == false)
                {
                    // The scan stops at the first filled row, since one is enough to require both
                    // range ends.
                    isInputTargetIp = true;             //一つでも見つかればよい
                    break;
                }
            }

            //エラー個所の判定
            if (isBeginIpEmpty == true && //Beginが未入力なのに
                isEndIpEmpty == false)     //Endに入力有り
            {
                targetIp = textBeginIp;
                res = true;
            }
            else if(isInputTargetIp == true)    //どれかに入力有り時の判定
            {
                if (isBeginIpEmpty == true)
            {
                    targetIp = textBeginIp;
                    res = true;
                }
                else if(isEndIpEmpty == true)
                {
                    targetIp = textEndIp;
                    res = true;
                }
            }

            //エラー時の処理
            if(res == true)
            {  
                DispErrMsg((int)ErrorValue.RangeOverVal, "", "");

                // Focus moves to the box that failed, its text is selected, and it is colored
                // Error until the next OK or Check resets it.
                targetIp.Focus();
                targetIp.Select();

                SetMaskedTextBoxColor(targetIp, CellType.Error);
            }
            return res;
        }

        /// <summary>
        /// 相手機器IPアドレスの大小チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckBeginEndCompare()
        {
            //①空文字なら正常
            if( IPAddress.EmptyParse(textEndIp.Text, 1u) == true )
            {
                //空文字なら正常
                return true;
            }

            //開始
            IPAddress beginIp = Parse(textBeginIp.Text);

            //②Beginが入力可能IP上限と同値
            if( beginIp.Compare( m_IpRangeMax ) == 0 )
            {
                DispErrMsg((int)ErrorValue.ParamOver, IpConvertString(m_IpRangeMax).Replace(" ", ""), "");

                textBeginIp.Focus();
                textBeginIp.Select();
                SetMaskedTextBoxColor(textBeginIp, CellType.Error);

                return false;
            }

            //終了
            IPAddress endIp = Parse(textEndIp.Text);

            //③開始IPアドレスが終了IPアドレス以上の場合
            if( -1 != beginIp.Compare(endIp) )
            {
                DispErrMsg((int)ErrorValue.ParamUnder, IpConvertString(beginIp).Replace(" ", ""), "");

                textEndIp.Focus();
                textEndIp.Select();
                SetMaskedTextBoxColor(textEndIp, CellType.Error);

                return false;
            }
                return true;
            }

        /// <summary>
        /// 除外IPの重複チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckIpDuplication()
        {
            bool isResult = true;
            IPAddress firstIp;
            IPAddress secondIp;
            int isTopErrRow = 0;
            string szTopErrString = "";

            // 全行
            for (int iRow = 1; iRow < m_RowMaxCount; ++iRow)
            {
                // 空は無視
                if (IPAddress.EmptyParse(FlexGrid[iRow, ColType.FilterIp].ToString(), 1u) == false)
                {
                    firstIp = Parse(FlexGrid[iRow, ColType.FilterIp].ToString());
                    for (int iSubRow = 1; iSubRow < m_RowMaxCount; ++iSubRow)
                    {
                        // 空は無視、ターゲットと自分は無視
                        if (iRow < iSubRow && IPAddress.EmptyParse(FlexGrid[iSubRow, ColType.FilterIp].ToString(), 1u) == false)
                        {
                            secondIp = Parse(FlexGrid[iSubRow, ColType.FilterIp].ToString());

                            // 同値
                            if (firstIp.Compare(secondIp) == 0)
                            {
                                // Only the first duplicate found sets the focus row and the text
                                // passed to the message. Every later duplicate is still colored
                                // Error.
                                if (isResult)
                                {
                                    isTopErrRow = iSubRow;
                                    szTopErrString = IpConvertString(firstIp).Replace(" ", "");
                                }
                                SetCellStyle(iSubRow, ColType.FilterIp, (int)CellType.Error);
                                isResult = false;
                            }
                        }
                    }
                }
            }

            if (isResult == false)
            {
                // The address is passed as an argument, but DispErrMsg formats only
                // RangeOverValEx, so the Duplication text is shown as loaded.
                DispErrMsg((int)ErrorValue.Duplication, szTopErrString, "");

                FlexGrid.Focus();
                FlexGrid.Select(isTopErrRow, ColType.FilterIp, true);
            }

            return isResult;
        }

        /// <summary>
        /// 除外IPの範囲チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckTargetIpRange()
        {
            bool isResult = true;

            // Both boxes are parsed here. This is reached only after IsTargetIpEmpty has required
            // both boxes whenever any row is filled.
            IPAddress beginIp = Parse(textBeginIp.Text);    //開始
            IPAddress endIp = Parse(textEndIp.Text);        //終了
            IPAddress assumedIp;                            //チェック対象

            int topErrRow = 0;

            // 全行
            for (int iRow = 1; iRow < m_RowMaxCount; ++iRow)
            {
                // 空は無視
                if (IPAddress.EmptyParse(FlexGrid[iRow, ColType.FilterIp].ToString(), 1u) == false)
                {
                    assumedIp = Parse(FlexGrid[iRow, ColType.FilterIp].ToString());

                    // 除外IPアドレスが始点より小さい or 終点より大きい、範囲外
                    if (-1 == assumedIp.Compare(beginIp) ||
                        1 == assumedIp.Compare(endIp))
                    {
                        if (isResult)
                        {
                            topErrRow = iRow;
                        }
                        SetCellStyle(iRow, ColType.FilterIp, (int)CellType.Error);
                        isResult = false;
                    }
                }
            }

            if (isResult == false)
            {
                // The message is formatted with the begin and end addresses, with their spaces
                // removed.
                DispErrMsg((int)ErrorValue.RangeOverValEx, IpConvertString(beginIp).Replace(" ", ""), IpConvertString(endIp).Replace(" ", ""));

                FlexGrid.Focus();
                FlexGrid.Select(topErrRow, ColType.FilterIp, true);
            }

            return isResult;
        }
        #endregion
        #region 外部からの派生処理
        /// <summary>
        /// Attached to Load in InitializeComponent, so it runs before the first display and after
        /// the caller's Initialize. Section "2" focuses the first address cell, and any other value
        /// focuses the begin box.
        /// </summary>
        public void Form1_Shown(object sender, EventArgs e)
        {
            // 呼び出し元の［IP］タブが押された場合
            if (m_szInitialSection.Equals(szSection_IPAddr))
            {
                ActiveControl = textBeginIp;
            }
            // 呼び出し元の［除外IP］タブが押された場合
            else if (m_szInitialSection.Equals(szSection_ExceptionIpAddr))
            {
                // The current cell is set to row 1, column 1 before the grid becomes the active
                // control.
                FlexGrid.Row = 1;
                FlexGrid.Col = 1;
                ActiveControl = FlexGrid;
            }
            // どちらでもない場合
            else
            {
                ActiveControl = textBeginIp;
            }
        }
        #endregion

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel TargetIpPanel;
        private Label labelHyphen;
        private Label targetIpLabel;
        private Label hyphenLabel;
        private Label guidanceLabel;
        private Panel BottomPanel;
        private Button okButton;
        private Button defaultButton;
        private Button cancelButton;
        private C1FlexGridEx FlexGrid;
        private IPAddressControl textEndIp;
        private IPAddressControl textBeginIp;
        private Button checkButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires their handlers. The grid's 11 rows set here are replaced
        /// by BuildFlexGrid with one header row and 32 data rows, and Form1_Shown is attached to
        /// Load last.
        /// </summary>
        private void InitializeComponent()
        {
            this.TargetIpPanel = new Panel();
            this.hyphenLabel = new Label();
            this.targetIpLabel = new Label();
            this.labelHyphen = new Label();
            this.guidanceLabel = new Label();
            this.BottomPanel = new Panel();
            this.checkButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.defaultButton = new Button();
            this.FlexGrid = new C1FlexGridEx();
            this.textBeginIp = new IPAddressControl(IPAddress.TypeNomal, new BaseNumber());
            this.textEndIp = new IPAddressControl(IPAddress.TypeNomal, new BaseNumber());
            this.TargetIpPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            ((ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // TargetIpPanel
            // 
            this.TargetIpPanel.AutoSize = true;
            this.TargetIpPanel.Controls.Add(this.textEndIp);
            this.TargetIpPanel.Controls.Add(this.hyphenLabel);
            this.TargetIpPanel.Controls.Add(this.textBeginIp);
            this.TargetIpPanel.Controls.Add(this.targetIpLabel);
            this.TargetIpPanel.Controls.Add(this.labelHyphen);
            this.TargetIpPanel.Location = new Point(10, 10);
            this.TargetIpPanel.Name = "TargetIpPanel";
            this.TargetIpPanel.Size = new Size(265, 40);
            this.TargetIpPanel.TabIndex = 0;
            // 
            // textEndIp
            // 
            this.textEndIp.BorderStyle = BorderStyle.FixedSingle;
            this.textEndIp.Location = new Point(140, 22);
            this.textEndIp.Name = "textEndIp";
            this.textEndIp.ShortcutsEnabled = false;
            this.textEndIp.Size = new Size(122, 15);
            this.textEndIp.TabIndex = 2;
            this.textEndIp.TextAlign = HorizontalAlignment.Left;
            this.textEndIp.Visible = true;
            this.textEndIp.Enter += new EventHandler(this.IPEnd_Enter);
            this.textEndIp.KeyPress += new KeyPressEventHandler(this.IPBeginEnd_KeyPress);
            this.textEndIp.Validating += new CancelEventHandler(this.IPBeginEnd_Validating);
            // 
            // hyphenLabel
            // 
            this.hyphenLabel.AutoSize = true;
            this.hyphenLabel.Location = new Point(126, 25);
            this.hyphenLabel.Name = "hyphenLabel";
            this.hyphenLabel.RightToLeft = RightToLeft.Yes;
            this.hyphenLabel.Size = new Size(0, 12);
            this.hyphenLabel.TabIndex = 10;
            // 
            // textBeginIp
            // 
            this.textBeginIp.BorderStyle = BorderStyle.FixedSingle;
            this.textBeginIp.Location = new Point(0, 22);
            this.textBeginIp.Name = "textBeginIp";
            this.textBeginIp.ShortcutsEnabled = false;
            this.textBeginIp.Size = new Size(122, 15);
            this.textBeginIp.TabIndex = 1;
            this.textBeginIp.TextAlign = HorizontalAlignment.Left;
            this.textBeginIp.Visible = true;
            this.textBeginIp.Enter += new EventHandler(this.IPBegin_Enter);
            this.textBeginIp.KeyPress += new KeyPressEventHandler(this.IPBeginEnd_KeyPress);
            this.textBeginIp.Validating += new CancelEventHandler(this.IPBeginEnd_Validating);
            // 
            // targetIpLabel
            // 
            this.targetIpLabel.AutoSize = true;
            this.targetIpLabel.Location = new Point(3, 2);
            this.targetIpLabel.Name = "targetIpLabel";
            this.targetIpLabel.Size = new Size(0, 12);
            this.targetIpLabel.TabIndex = 9;
            // 
            // labelHyphen
            // 
            this.labelHyphen.AutoSize = true;
            this.labelHyphen.Location = new Point(126, 24);
            this.labelHyphen.Name = "labelHyphen";
            this.labelHyphen.Size = new Size(0, 12);
            this.labelHyphen.TabIndex = 8;
            // 
            // guidanceLabel
            // 
            this.guidanceLabel.Location = new Point(11, 275);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new Size(560, 48);
            this.guidanceLabel.TabIndex = 11;
            // 
            // BottomPanel
            // 
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.checkButton);
            this.BottomPanel.Controls.Add(this.okButton);
            this.BottomPanel.Controls.Add(this.cancelButton);
            this.BottomPanel.Controls.Add(this.defaultButton);
            this.BottomPanel.Location = new Point(12, 336);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new Size(559, 30);
            this.BottomPanel.TabIndex = 4;
            // 
            // checkButton
            // 
            this.checkButton.Location = new Point(2, 2);
            this.checkButton.Name = "checkButton";
            this.checkButton.Size = new Size(93, 24);
            this.checkButton.TabIndex = 5;
            this.checkButton.UseVisualStyleBackColor = true;
            this.checkButton.Click += new EventHandler(this.Check_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new Point(360, 2);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(93, 24);
            this.okButton.TabIndex = 7;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(463, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(93, 24);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new Point(105, 2);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new Size(245, 24);
            this.defaultButton.TabIndex = 6;
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new EventHandler(this.Default_Click);
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseMnemonic
                | EditFlags.ExitOnLeftRightKeys | EditFlags.DelayedCommit | EditFlags.EditOnRequest;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnter = KeyActionEnum.None;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new Point(11, 63);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 11;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.ScrollBars = ScrollBars.Vertical;
            this.FlexGrid.ScrollOptions = ScrollFlags.ScrollByRowColumn;
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new Size(560, 199);
            this.FlexGrid.TabIndex = 3;
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.Enter += new EventHandler(this.FlexGrid_Enter);
            this.FlexGrid.KeyDown += new KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            // 
            // ExceptionIPAddressSetting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(582, 375);
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.TargetIpPanel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.FlexGrid);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExceptionIPAddressSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.TargetIpPanel.ResumeLayout(false);
            this.TargetIpPanel.PerformLayout();
            this.BottomPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Load += new EventHandler(this.Form1_Shown);
        }

        #endregion
    }
}
