/*
 * Shows a two-row grid for editing a primary and a secondary DNS server address, and hands the
 * result back through the ISpecialToolDialog methods. Initialize reads the input dictionary, fills
 * the grid and builds the output dictionary. The grid edit events share m_szBackUpString:
 * StartEdit stores the old text, ValidateEdit replaces it with the checked value, and AfterEdit
 * writes it back. Paste and keyboard input are checked by the same range test, CheckIpInput. OK
 * rebuilds the output dictionary from the grid before closing; Cancel closes without rebuilding
 * it, so GetOutputData then still returns what Initialize produced.
 */
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 設定DialogのForm
    /// </summary>
    public class DNSSetting_forRC : System.Windows.Forms.Form, ISpecialToolDialog
    {
      #region 列INFO
        /// <summary>
        /// Column indices of the grid. Type holds the fixed row captions and Value holds the
        /// editable address; Max is the column count that BuildFlexGridRow loops over.
        /// </summary>
        private static class ColType
        {
            public const int Type = 0;
            public const int Value = 1;
            public const int Max = 2;
        }
       #endregion 列INFO

       #region 行INFO
        /// <summary>
        /// Row indices of the grid. They also index every per-row array (ranges, defaults,
        /// captions, guidance), so a new row needs an entry in each of those arrays.
        /// </summary>
        private static class RowType
        {
            public const int DNS1Address = 0;
            public const int DNS2Address = 1;
            public const int Max = 2;
        }
       #endregion 行INFO

       #region 固定セル
        private static class FixType
        {
            public const int Row = 0;
            public const int Col = 1;
        }
       #endregion 固定セル

       #region ガイダンス
        /// <summary>
        /// Indices into m_stringGuidance. UpdateGuidance indexes that array with a grid row number,
        /// so these values must stay equal to the matching RowType values.
        /// </summary>
        private static class GuidanceType
        {
            public const int DNS1Address = 0;
            public const int DNS2Address = 1;
            public const int Max = 2;
        }
       #endregion ガイダンス

       #region Cell種類
        /// <summary>
        /// Fixed fore and back color pair for one CellType; SetCellStyleObject copies both colors
        /// onto a grid cell style.
        /// </summary>
        public class CellStyleDef
        {
            private Color foreColor;
            private Color backColor;
        
            public CellStyleDef(Color frColor, Color bkColor)
            {
                foreColor = frColor;
                backColor = bkColor;
            }
        
            public Color ForeColor {
                get {
                    return foreColor;
                }
            }
        
            public Color BackColor {
                get {
                    return backColor;
                }
            }
        }
       #endregion Cell種類

       #region  is defined define
        private static class DNS1RangeMax
        {
            public const int Octet1 = 223;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 254;
        }
       #endregion is defined define

       #region  is defined define
        /// <summary>
        /// Lower bound, inclusive, for the primary address, 1.0.0.1.
        /// </summary>
        private static class DNS1RangeMin
        {
            public const int Octet1 = 1;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 1;
        }
       #endregion is defined define

       #region  is defined define
        private static class DNS1RangeMax_loopback
        {
            public const int Octet1 = 127;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 255;
        }
       #endregion is defined define

       #region  is defined define
        private static class DNS1RangeMin_loopback
        {
            public const int Octet1 = 127;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 0;
        }
       #endregion is defined define

       #region  is defined define
        /// <summary>
        /// Secondary address limits; the values match the primary ones, but each row gets its own
        /// entries in the range arrays.
        /// </summary>
        private static class DNS2RangeMax
        {
            public const int Octet1 = 223;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 254;
        }
       #endregion is defined define

       #region  is defined define
        private static class DNS2RangeMin
        {
            public const int Octet1 = 1;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 1;
        }
       #endregion is defined define

       #region  is defined define
        private static class DNS2RangeMax_loopback
        {
            public const int Octet1 = 127;
            public const int Octet2 = 255;
            public const int Octet3 = 255;
            public const int Octet4 = 255;
        }
       #endregion is defined define

       #region  is defined define
        private static class DNS2RangeMin_loopback
        {
            public const int Octet1 = 127;
            public const int Octet2 = 0;
            public const int Octet3 = 0;
            public const int Octet4 = 0;
        }
       #endregion is defined define

       #region Error value definition
        /// <summary>
        /// Indices into m_szArrayMsg as well as result codes. The Succeed slot holds the
        /// change-warning text, and Max sizes the message array.
        /// </summary>
        public enum ErrorValue
        {
            Succeed = 0,
            RangeOverVal = 1,
            PasteError = 2,
            Max = 3,
        }
       #endregion Error value definition

       #region Control Variables
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
                                              /// <summary>
                                              /// Sets up the fields and the per-row arrays (sized
                                              /// by RowType.Max) before InitializeComponent creates
                                              /// the controls. InitializeDialog has to run after
                                              /// InitializeComponent, because it writes button
                                              /// texts and builds the FlexGrid.
                                              /// </summary>
                                              public DNSSetting_forRC()
        {
            // 必要条件 Windows フォーム デザイナ のサポートです。
            m_szBackUpString = string.Empty;
            m_baseNumber = BaseNumber.Dec;
            m_RowMaxCount = RowType.Max;
            m_szDNS1 = string.Empty;
            m_szDNS2 = string.Empty;
            
            // Every caption, message and dictionary key name is looked up through this table, so
            // it must exist before any of the Initialize* steps run.
            m_stringTable = StringTable.CreateStringTable(this);
            
            m_ValueRangeMin = new IPAddress[RowType.Max];
            m_ValueRangeMax = new IPAddress[RowType.Max];
            m_LoopBackValueRangeMin = new IPAddress[RowType.Max];
            m_LoopBackValueRangeMax = new IPAddress[RowType.Max];
            m_ValueDefault = new IPAddress[RowType.Max];
            m_szArrayGridHeder = new string[RowType.Max];
            m_stringGuidance = new string[GuidanceType.Max];
            m_szArrayMsg = new string[(int)ErrorValue.Max];
            m_outputDic = new Dictionary<string, List<string>>();
            InitializeComponent();
            InitializeDialog();
        }
      #endregion Control Variables

       #region initialize dialog
        /// <summary>
        /// The order matters: the captions and styles must be loaded before BuildFlexGrid writes
        /// the row captions. The value ranges are set before any input can be checked.
        /// </summary>
        private void InitializeDialog()
        {
            InitializeDialogFixString();
            LoadVariableString();
            InitializeCellStyle();
            InitializeValueRange();
            BuildFlexGrid();
        }
       #endregion initialize dialog

       #region Load fixed the I had a message issued displayed
        /// <summary>
        /// Loads the dialog title, the button texts and the row captions that
        /// InitializeFlexGridData later writes into the Type column.
        /// </summary>
        private void InitializeDialogFixString()
        {
            this.Text = m_stringTable.GetString(GXW3StringID._S_GXW3_DLGTEXT_DNS2);
            defaultButton.Text = m_stringTable.GetString(GXW3StringID._S_GXW3_DDOMMAND_DEFAULT);
            okButton.Text = m_stringTable.GetString(GXW3StringID._S_GXW3_DDOMMAND_OK);
            cancelButton.Text = m_stringTable.GetString(GXW3StringID._S_GXW3_DDOMMAND_CANCEL);
        
            m_szArrayGridHeder[RowType.DNS1Address] = m_stringTable.GetString(GXW3StringID._S_GXW3_DLGROWHEADER_PRIMARYDNSSERVERADDRESS);
            m_szArrayGridHeder[RowType.DNS2Address] = m_stringTable.GetString(GXW3StringID._S_GXW3_DLGROWHEADER_SECONDARYDNSSERVERADDRESS);
        }
       #endregion Load fixed the I had a message issued displayed

       #region Variable the string is read from the String Table.
        /// <summary>
        /// Loads the per-row guidance texts and the error texts that DispErrMsg and DispInfoMsg
        /// show by ErrorValue index.
        /// </summary>
        private void LoadVariableString()
        {
            m_stringGuidance[GuidanceType.DNS1Address] = m_stringTable.GetString(GXW3StringID._S_GXW3_GUIDETEXT_DNS_PRIMARY);
            m_stringGuidance[GuidanceType.DNS2Address] = m_stringTable.GetString(GXW3StringID._S_GXW3_GUIDETEXT_DNS_SECONDARY);
            m_szArrayMsg[(int)ErrorValue.RangeOverVal] = m_stringTable.GetString(GXW3StringID._S_GXW3_ERROR_RANGEOVERVALUE);
            m_szArrayMsg[(int)ErrorValue.PasteError] = m_stringTable.GetString(GXW3StringID._S_GXW3_ERROR_PASTEERROR);
            m_szArrayMsg[(int)ErrorValue.Succeed] = m_stringTable.GetString(GXW3StringID._S_GXW3_ERROR_WARNINGCHANGE);
        }
        
        /// <summary>
        /// Maps each CellType to its colors. A type with no entry is skipped quietly by
        /// SetCellStyleObject, and the cell keeps its current colors.
        /// </summary>
        private void InitializeCellStyle()
        {
            this.m_CellStyleDef = new Dictionary<CellType, CellStyleDef>() {
                {CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Default)},    //  タイプIDセル用特別設定値
                {CellType.Readonly, new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)},    //  タイプIDセル用特別設定値
                {CellType.Masked, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Mask)},   //  マスクMACアドレスセル用特別設定値
                {CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)},    // エラーセル用特別設定値
                {CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black, ColorDefine.BackColor_Total)}, // 合計値表示セル用
            };
        }
        
        /// <summary>
        /// Builds the per-row IPAddress limits from the octet constants. Both rows share the same
        /// default, made of EmptyOctet values, which SetDefaultValue writes and SetCellStyle
        /// compares against.
        /// </summary>
        private void InitializeValueRange()
        {
            m_ValueRangeMax[RowType.DNS1Address] = new IPAddress(DNS1RangeMax.Octet1, DNS1RangeMax.Octet2, DNS1RangeMax.Octet3, DNS1RangeMax.Octet4);
            m_ValueRangeMin[RowType.DNS1Address] = new IPAddress(DNS1RangeMin.Octet1, DNS1RangeMin.Octet2, DNS1RangeMin.Octet3, DNS1RangeMin.Octet4);
            m_LoopBackValueRangeMax[RowType.DNS1Address] = new IPAddress(DNS1RangeMax_loopback.Octet1, DNS1RangeMax_loopback.Octet2, DNS1RangeMax_loopback.Octet3, DNS1RangeMax_loopback.Octet4);
            m_LoopBackValueRangeMin[RowType.DNS1Address] = new IPAddress(DNS1RangeMin_loopback.Octet1, DNS1RangeMin_loopback.Octet2, DNS1RangeMin_loopback.Octet3, DNS1RangeMin_loopback.Octet4);
            m_ValueDefault[RowType.DNS1Address] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
        
            m_ValueRangeMax[RowType.DNS2Address] = new IPAddress(DNS2RangeMax.Octet1, DNS2RangeMax.Octet2, DNS2RangeMax.Octet3, DNS2RangeMax.Octet4);
            m_ValueRangeMin[RowType.DNS2Address] = new IPAddress(DNS2RangeMin.Octet1, DNS2RangeMin.Octet2, DNS2RangeMin.Octet3, DNS2RangeMin.Octet4);
            m_LoopBackValueRangeMax[RowType.DNS2Address] = new IPAddress(DNS2RangeMax_loopback.Octet1, DNS2RangeMax_loopback.Octet2, DNS2RangeMax_loopback.Octet3, DNS2RangeMax_loopback.Octet4);
            m_LoopBackValueRangeMin[RowType.DNS2Address] = new IPAddress(DNS2RangeMin_loopback.Octet1, DNS2RangeMin_loopback.Octet2, DNS2RangeMin_loopback.Octet3, DNS2RangeMin_loopback.Octet4);
            m_ValueDefault[RowType.DNS2Address] = new IPAddress(IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet, IPAddress.EmptyOctet);
        }
        
        /// <summary>
        /// Pixel width of the caption column, set after the rows are built.
        /// </summary>
        private readonly int TypeColumnWidth = 167;
        /// <summary>
        /// Clears the grid, adds m_RowMaxCount rows and styles each one, then fills in the
        /// captions. Column 0 is fixed and read-only; the selection starts on the primary address
        /// value. The forms and the grid get empty context menus in place of the grid's default
        /// one.
        /// </summary>
        private void BuildFlexGrid()
        {
            ContextMenu = new ContextMenu();
            FlexGrid.ContextMenu = new ContextMenu();
            // The designer sets two rows already; resetting the count to zero lets AddItem build
            // exactly m_RowMaxCount rows.
            FlexGrid.Rows.Count = 0;
            FlexGrid.Rows.Fixed = 0;
            FlexGrid.Cols.Count = 2;
            FlexGrid.Cols.Fixed = 1;
            for (int i = 0;i < m_RowMaxCount;i++)
            {
                var row = FlexGrid.AddItem(string.Empty);
                row.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                row.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                row.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;
                BuildFlexGridRow(i);
            }
            
            InitializeFlexGridData();
            FlexGrid.Cols[ColType.Type].AllowEditing = false;
            FlexGrid.Cols[ColType.Type].Width = TypeColumnWidth;
            FlexGrid.Select(RowType.DNS1Address, ColType.Value);
            // Row 0 starts selected, so its caption gets the bold italic font by hand; after that,
            // the selection-change handlers set and clear this font.
            FlexGrid.Rows[0].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Italic | FontStyle.Bold);
        }
        
        /// <summary>
        /// Gives each cell of one row its own newly added style. Caption cells hold left-aligned
        /// strings on the control color; value cells get an IPAddressControl editor in the current
        /// number base.
        /// </summary>
        private void BuildFlexGridRow(int iRow)
        {
            for (int i = 0;i < ColType.Max;i++)
            {
                CellStyle style = FlexGrid.Styles.Add(string.Empty);
                switch (i) {
                        //  タイプIDセル用特別設定値
                    case ColType.Type:
                        style.DataType = typeof(System.String);
                        style.TextAlign = TextAlignEnum.LeftCenter;
                        style.BackColor = ColorDefine.BackColor_Control;
                        style.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case ColType.Value:
                        style.TextAlign = TextAlignEnum.LeftCenter;
                        style.BackColor = ColorDefine.BackColor_Default;
                        style.Border.Color = ColorDefine.BackColor_Control;
                        style.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                        break;
                }
                FlexGrid.SetCellStyle(iRow, i, style);
        
            }
        }
        
        /// <summary>
        /// Writes the caption string for each row into the Type column; the value cells stay empty
        /// until Initialize fills them.
        /// </summary>
        private void InitializeFlexGridData()
        {
            for (int i = 0;i < m_RowMaxCount;i++)
            {
                FlexGrid[i, ColType.Type] = m_szArrayGridHeder[i];
            }
        }
       #endregion Variable the string is read from the String Table.

       #region ISpecialToolDialogImplementation
        /// <summary>
        /// Fails, and leaves the grid untouched, when either input key is missing or has an empty
        /// list. An empty address string is swapped for the empty address text before parsing, so a
        /// blank input shows as an empty cell. The output dictionary is built at the end, so
        /// GetOutputData returns the loaded values even if the user cancels.
        /// </summary>
        public bool Initialize(Dictionary<string, List<string>> inDictData)
        {
            if (!AnalysisInputData(inDictData))
            {
                return false;
            }
            
            if (string.IsNullOrEmpty(m_szDNS1))
            {
                m_szDNS1 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.DNS1Address, ColType.Value] = IpConvertString(IPAddress.Parse(m_szDNS1), false);
            
            if (string.IsNullOrEmpty(m_szDNS2))
            {
                m_szDNS2 = IPAddressControl.EmptyIPAddress;
            }
            FlexGrid[RowType.DNS2Address, ColType.Value] = IpConvertString(IPAddress.Parse(m_szDNS2), false);
            for (int iRow = 0;iRow < m_RowMaxCount;iRow++)
            {
                SetCellStyle(iRow, ColType.Value, (byte)CellType.Normal);
            }
            
      
            SetOutputDic();
            return true;
        }
        
        /// <summary>
        /// Reads both addresses into m_szDNS1 and m_szDNS2. It stops at the first missing one, so a
        /// failed DNS2 lookup still leaves DNS1 set.
        /// </summary>
        private bool AnalysisInputData(Dictionary<string, List<string>> inputDicData)
        {
            if (!GetValueFromDictionary(inputDicData, GXW3StringID._K_GXW3_PARAMID_DNS1IPADDRESS, ref m_szDNS1))
            {
                return false;
            }
            if (!GetValueFromDictionary(inputDicData, GXW3StringID._K_GXW3_PARAMID_DNS2IPADDRESS, ref m_szDNS2))
            {
                return false;
            }
            
            return true;
        }
        
        private bool GetValueFromDictionary(Dictionary<string, List<string>> inputDicData, GXW3StringID keyNameId, ref string keyValue)
        {
            string keyName = m_stringTable.GetString(keyNameId);
            if (!inputDicData.ContainsKey(keyName))
            {
                return false;
            }
            List<string> keyValueList = (List<string>)inputDicData[keyName];
            if (0 == keyValueList.Count)
            {
                return false;
            }
            keyValue = keyValueList[0];
        
            return true;
        }
        
        /// <summary>
        /// Returns the live dictionary, not a copy; it is rebuilt by Initialize and by OK.
        /// </summary>
        public Dictionary<string, List<string>> GetOutputData()
        {
            return m_outputDic;
        }
        
        /// <summary>
        /// Nothing to release here; the form's resources are freed in Dispose.
        /// </summary>
        public void Terminate()
        {
        }
       #endregion ISpecialToolDialogImplementation

       #region Setting value on dialog.

        private void SetOutputDic()
        {
            // Dictionary.Add throws on a key that already exists, so clearing first is what lets
            // this run again after OK.
            m_outputDic.Clear();
            
            SetValueToDictionary(RowType.DNS1Address, GXW3StringID._K_GXW3_OUTPARAMID_DNS1IPADDRESS);
            SetValueToDictionary(RowType.DNS2Address, GXW3StringID._K_GXW3_OUTPARAMID_DNS2IPADDRESS);
        }
        
        
        /// <summary>
        /// Stores one row as a one-element list under its output key name. A cell that EmptyParse
        /// reports as empty becomes "", so an untouched row is written as an empty string, not as
        /// the empty address text.
        /// </summary>
        private void SetValueToDictionary(int iRow, GXW3StringID keyNameId)
        {
            List<string> keyValueList = new List<string>();
            string setValue = string.Empty;
            if (!IPAddress.EmptyParse(FlexGrid[iRow, ColType.Value].ToString(), LengthFlg.HardAddress))
            {
                setValue = FlexGrid[iRow, ColType.Value].ToString();
                setValue = setValue.Replace(" ", "");
            }
            keyValueList.Add(setValue);
            string keyName = m_stringTable.GetString(keyNameId);
            m_outputDic.Add(keyName, keyValueList);
        }
       #endregion Setting value on dialog.

       #region FlexGridEvent
        /// <summary>
        /// Runs before a value cell opens for editing. It attaches a fresh IP address editor in the
        /// current base and saves the cell's present text as the backup. AfterEdit restores that
        /// backup if validation later rejects the input.
        /// </summary>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            //  if the cell has no value, do nothing
            if (null == FlexGrid[e.Row, e.Col])
            {
                return;
            }
            //  if the cell is fixed, do nothing
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            //  check Cell position
            if (ColType.Value == e.Col)
            {
                // set the IP address editor to the value cell
                CellStyle cellStyle = FlexGrid.GetCellStyle(e.Row, e.Col);
                cellStyle.Editor = new IPAddressControl(IPAddress.TypeNomal, m_baseNumber);
                FlexGrid.SetCellStyle(e.Row, e.Col, cellStyle);
            }
            
            if (null != FlexGrid.Editor)
            {
                // Gives the active editor an empty context menu as well.
                FlexGrid.Editor.ContextMenu = new ContextMenu();
            }
            
            m_szBackUpString = FlexGrid[e.Row, e.Col].ToString();
        }
        
        /// <summary>
        /// Leaving the editor follows the same path as a finished edit: the backup text is written
        /// back into the cell.
        /// </summary>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            FlexGrid_AfterEdit(sender, e);
        }
        
        /// <summary>
        /// Skipped while the form is hidden. For a value cell, non-empty editor text is parsed and
        /// range-checked; valid text is normalized into the backup. Invalid text shows the range
        /// error, cancels the edit and ends editing, so the text saved at StartEdit stays in the
        /// backup. Text that EmptyParse reports as empty becomes the empty address text.
        /// </summary>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            if (!Visible)
            {
                return;
            }
            //  if the cell has no value, keep the editor text
            if (null == FlexGrid[e.Row, e.Col])
            {
                m_szBackUpString = FlexGrid.Editor.Text;
                return;
            }
            //  if the cell is fixed, keep the editor text
            if (IsFixedCell(e.Row, e.Col))
            {
                m_szBackUpString = FlexGrid.Editor.Text;
                return;
            }
            //  check the entered IP address
            string editString = FlexGrid.Editor.Text;
            if (!IPAddress.EmptyParse(editString, LengthFlg.HardAddress))
            {
                IPAddress ip = Parse(editString);
                if (CheckIpInput(ip, e.Row))
                {
                    m_szBackUpString = IpConvertString(ip, false);
                }
                else
                {
                    DispErrMsg((uint)ErrorValue.RangeOverVal);
                    e.Cancel = true;
                    FlexGrid.FinishEditing(true);
                }
            }
            else
            {
                m_szBackUpString = IPAddressControl.EmptyIPAddress;
            }
        }
        
        /// <summary>
        /// Always writes m_szBackUpString, not the editor text, into the cell; this is how
        /// normalization and rejected-input restore take effect. The value cell is then restyled,
        /// and it shows the Readonly colors if it now equals the default.
        /// </summary>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            FlexGrid[e.Row, e.Col] = m_szBackUpString;
            SetCellStyle(e.Row, ColType.Value, (byte)CellType.Normal);
        }

        /// <summary>
        /// Sets the caption font of the previously selected row back to regular. Like
        /// AfterSelChange, it is skipped when the new range is out of bounds.
        /// </summary>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            //  選択範囲の有効判断
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }
        
            //  スタイル要素の復帰
            if (0 <= e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Regular);
            }
        }
        
        /// <summary>
        /// Makes the newly selected row's caption bold italic. The guidance label is updated only
        /// when a single row is selected, so a selection across both rows keeps the old text.
        /// </summary>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // 選択範囲の有効判断
            if (!FlexGrid_CheckCallValidity(e))
            {
                return;
            }
        
            // スタイル要素の反映
            if (0 <= e.NewRange.TopRow)
            {
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(DefaultFont, FontStyle.Italic | FontStyle.Bold);
            }
        
            // 単一セルの選択判定を行う
            if (!FlexGrid_CheckDoCellEvent(e))
            {
                return;
            }
        
            // AfterSelChangeの処理
            UpdateGuidance(e.NewRange.TopRow);
        }

        /// <summary>
        /// Checks only NewRange: its left column must lie within the column count and its top row
        /// within the row count, for example a top row of -1 or 2 fails on a two-row grid.
        /// </summary>
        private bool FlexGrid_CheckCallValidity(RangeEventArgs e)
        {
            // 列範囲の判断
            if (!FlexGrid_CheckCallValidityCol(e))
            {
                return false;
            }
        
            // 行範囲の判断
            if (!FlexGrid_CheckCallValidityRow(e))
            {
                return false;
            }
        
            return true;
        }
        
        private bool FlexGrid_CheckCallValidityCol(RangeEventArgs e)
        {
            // 列範囲チェック
            if (0 <= e.NewRange.LeftCol && e.NewRange.LeftCol < FlexGrid.Cols.Count)
            {
                return true;
            }
            
            return false;
        }
        
        private bool FlexGrid_CheckCallValidityRow(RangeEventArgs e)
        {
            // 行範囲チェック
            if (0 <= e.NewRange.TopRow && e.NewRange.TopRow < FlexGrid.Rows.Count)
            {
                return true;
            }
            
            return false;
        }
        
        /// <summary>
        /// True only when the new selection covers exactly one row.
        /// </summary>
        private bool FlexGrid_CheckDoCellEvent(RangeEventArgs e)
        {
            if (e.NewRange.TopRow != e.NewRange.BottomRow)
            {
                return false;
            }
            
            return true;
        }
        
        /// <summary>
        /// Delete resets every grid row inside the selected row span to its default. The loop runs
        /// over m_RowMaxCount, so a span that reaches past the grid touches only real rows.
        /// </summary>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                CellRange selRange = FlexGrid.Selection;
                for (int i = 0;i < m_RowMaxCount;i++)
                {
                    if ((selRange.r1 <= i) && (i <= selRange.r2))
                    {
                        SetDefaultValue(i);
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches the exact key combination, so Ctrl+Shift+C and similar chords fall through to
        /// the grid's own handling.
        /// </summary>
        private void FlexGrid_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Keys.Control | Keys.C) == e.KeyData)
            {
                Copy();
                return;
            }
            
            if ((Keys.Control | Keys.V) == e.KeyData)
            {
                Paste();
                return;
            }
            
            if ((Keys.Control | Keys.X) == e.KeyData)
            {
                Cut();
                return;
            }
        }
       #endregion FlexGridEvent

       #region Controls event corresponding to
        /// <summary>
        /// Restyles the value cells and copies the grid into the output dictionary before closing
        /// with OK. Cancel closes through its DialogResult alone and skips this.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            for (int i = 0;i < m_RowMaxCount;i++)
            {
                SetCellStyle(i, ColType.Value, (byte)CellType.Normal);
            }
            SetOutputDic();
            DialogResult = DialogResult.OK;
            Close();
        }
        
        private void Default_Click(object sender, EventArgs e)
        {
            string messageText = m_stringTable.GetString(GXW3StringID._M_GXW3_RESET_DNS);
            string caption = m_stringTable.GetString(GXW3StringID._S_GXW3_COMMON_APPNAME);
            // The second button (No) is the default, so pressing Enter does not clear the values.
            DialogResult diaged = MessageBox.Show(messageText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != diaged)
            {
                return;
            }
            for (int i = 0;i < m_RowMaxCount;i++)
            {
                SetDefaultValue(i);
            }
        }
       #endregion Controls event corresponding to

       #region common
        /// <summary>
        /// With one fixed column and no fixed rows, only the caption column counts as fixed.
        /// </summary>
        private bool IsFixedCell(int iRow, int iCol)
        {
            //  if the Cell is set fixed.
            return (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed);
        }
        
        /// <summary>
        /// Applies the colors of the given cell type to the cell's existing style. When the type
        /// code is zero, the cell text is parsed and compared with the row default; an equal value
        /// switches the style to Readonly, so an empty address looks different from an entered one.
        /// A cell with no style is left alone.
        /// </summary>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            //  setting Cell Style
            CellStyle cellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cellStyle)
            {
                return;
            }
            if (0 == wCellType)
            {
                IPAddress Ip = Parse(FlexGrid[iRow, iCol].ToString());
                if (0 == Ip.Compare(m_ValueDefault[iRow]))
                {
                    wCellType = (ushort)CellType.Readonly;
                }
            }
            SetCellStyleObject((CellType)wCellType, ref cellStyle);
            FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }
        
        /// <summary>
        /// Copies only the fore and back colors, so the editor, alignment and borders of the style
        /// are kept.
        /// </summary>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef celStyle;
            if (m_CellStyleDef.TryGetValue(cellType, out celStyle))
            {
                cellStyle.ForeColor = celStyle.ForeColor;
                cellStyle.BackColor = celStyle.BackColor;
            }
        }
        
        
        /// <summary>
        /// Writes the row's default address text and forces the Readonly colors. Delete, Cut and
        /// the Default button all use this.
        /// </summary>
        private void SetDefaultValue(int iRow)
        {
            FlexGrid[iRow, ColType.Value] = m_ValueDefault[iRow].ToString();
            SetCellStyle(iRow, ColType.Value, (byte)CellType.Readonly);
        }
        
        /// <summary>
        /// Indexes the guidance array by grid row, which depends on GuidanceType matching RowType.
        /// </summary>
        private void UpdateGuidance(int iRow)
        {
            guidanceLabel.Text = m_stringGuidance[iRow];
        }
        
        /// <summary>
        /// Shows the message stored at errCode with a warning icon and the application name as
        /// caption; errCode must be below ErrorValue.Max.
        /// </summary>
        private void DispErrMsg(uint errCode)
        {
            string messageText = (string)m_szArrayMsg[errCode];
            string caption = m_stringTable.GetString(GXW3StringID._S_GXW3_COMMON_APPNAME);
            MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        
        /// <summary>
        /// Same lookup as DispErrMsg, shown with an information icon.
        /// </summary>
        private void DispInfoMsg(uint errCode)
        {
            string messageText = (string)m_szArrayMsg[errCode];
            string caption = m_stringTable.GetString(GXW3StringID._S_GXW3_COMMON_APPNAME);
            MessageBox.Show(messageText, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        
        private string IpConvertString(IPAddress ip, bool isPad = false)
        {
            string ipString;
            if (IsEmptyIPAddress(ip))
            {
                ipString = IPAddressControl.EmptyIPAddress;
            }
            else
            {
                ipString = ip.ToString(m_baseNumber, isPad);
            }
            return ipString;
        }
        
        private IPAddress Parse(string szIpString)
        {
            return IPAddress.Parse(szIpString, m_baseNumber);
        }
        
        /// <summary>
        /// Tests each octet for zero or below; one positive octet makes the address non-empty.
        /// </summary>
        private bool IsEmptyIPAddress(IPAddress ip)
        {
            bool isEmpty = false;
            if ((0 >= ip.Octet1) && (0 >= ip.Octet2) && (0 >= ip.Octet3) && (0 >= ip.Octet4))
            {
                isEmpty = true;
            }
            return isEmpty;
        }
       #endregion common

       #region Copy
        /// <summary>
        /// Builds the clipboard text from the selection only while the grid has focus. Cells in a
        /// row are joined by tabs and each row ends with "\r" alone; a null cell adds nothing to
        /// the text. For example, selecting both columns of row 0 gives
        /// "&lt;caption&gt;\t&lt;address&gt;\r".
        /// </summary>
        private void Copy()
        {
            if (!CanCopy())
            {
                return;
            }
            string lineBuf = string.Empty;
            CellRange range = FlexGrid.Selection;
            for (int iRow = range.r1;iRow <= range.r2;iRow++)
            {
                for (int iCol = range.c1;iCol <= range.c2;iCol++)
                {
                    lineBuf += FlexGrid[iRow, iCol];
                    if (iCol != range.c2)
                    {
                        lineBuf += "\t";
                    }
                }
                lineBuf += "\r";
            }
            ClipBoard.SetDataObject(lineBuf);
        }
        
        private bool CanCopy()
        {
            return FlexGrid.Focused;
        }
       #endregion Copy

       #region Paste
        /// <summary>
        /// Needs grid focus and text on the clipboard. Line feeds are removed so that "\r\n" and
        /// "\r" row endings split the same way. CommonFunction.CalcPasteRange then maps the text
        /// onto cells, starting from the selection corners given as (column, row) points.
        /// </summary>
        private void Paste()
        {
            if (!CanPaste())
            {
                return;
            }
            if (!ClipBoard.ContainsText())
            {
                return;
            }
            string bufClipboardText = ClipBoard.GetText();
            //  行区切りの\nを削除
            bufClipboardText = bufClipboardText.Replace("\n", string.Empty);
            List<PasteData> pasteDataList = new List<PasteData>();
            Point rangeStart = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
            Point rangeEnd = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
            CommonFunction.CalcPasteRange(bufClipboardText, rangeStart, rangeEnd, ref pasteDataList);
            //  選択範囲に貼り付ける
            PasteSelectRange(ref pasteDataList);
        }
        
        private bool CanPaste()
        {
            return FlexGrid.Focused;
        }
       #endregion Paste

       #region Cut
        /// <summary>
        /// Copies the selection, then resets each selected grid row to its default. Both steps are
        /// skipped unless the grid has focus.
        /// </summary>
        private void Cut()
        {
            if (!CanCut())
            {
                return;
            }
            //  Cut = Copy + Delete
            Copy();
            for (int i = 0;i < m_RowMaxCount;i++)
            {
                if (FlexGrid.Selection.r1 <= i && i <= FlexGrid.Selection.r2)
                {
                    SetDefaultValue(i);
                }
            }
        }
        
        private bool CanCut()
        {
            return  FlexGrid.Focused;
        }
        
        /// <summary>
        /// 選択範囲に貼り付ける
        /// </summary>
        /// <param name="pasteDataList">貼り付けデータ一覧</param>
        private void PasteSelectRange(ref List<PasteData> pasteDataList)
        {
            // One flag gathers every failed cell, so the paste error message appears once at most,
            // after all cells have been tried.
            bool isError = false;
            
            foreach (PasteData pasteData in pasteDataList)
            {
                // セルの範囲チェック
                if (!IsValidRow(pasteData))
                {
                    // The first item whose row is beyond the grid ends the loop; items after it
                    // are not pasted.
                    break;
                }
                
                bool isSuccess = true;
            
                // Only Value-column items are written; items for the caption column count as
                // successes and change nothing.
                switch (pasteData.Col) {
                    case ColType.Value:
                        isSuccess = PasteIPAddress(pasteData, pasteData.Row);
                        break;
                }
                
                if (!isSuccess)
                {
                    isError = true;
                }
            }
            
            if (isError)
            {
                DispErrMsg((uint)ErrorValue.PasteError);
            }
        }
        
        /// <summary>
        /// Checks only the upper bound against the grid's row count; column bounds are not checked
        /// here.
        /// </summary>
        private bool IsValidRow(PasteData pasteData)
        {
            if (FlexGrid.Rows.Count <= pasteData.Row)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// IPアドレスを貼り付ける
        /// </summary>
        private bool PasteIPAddress(PasteData PasteData, int iRow)
        {
            // Empty or blank pasted text clears the cell to the empty address. Text that fails
            // CheckIpInput returns false and leaves the cell as it was. Valid text is normalized
            // through IpConvertString before it is stored and restyled.
            string displayValue = IPAddressControl.EmptyIPAddress;
            if (!string.IsNullOrEmpty(PasteData.PasteString) && !IPAddress.EmptyParse(PasteData.PasteString, LengthFlg.HardAddress))
            {
                IPAddress ip = Parse(PasteData.PasteString);
                if (!CheckIpInput(ip, iRow))
                {
                    return false;
                }
                displayValue = IpConvertString(ip, false);
            }
            FlexGrid[iRow, ColType.Value] = displayValue; 
            SetCellStyle(iRow, ColType.Value, (byte)CellType.Normal);        
            
            return true;
        }
      #endregion Paste

      #region Sub-method
       #region it is with Ckeck range ...
        private bool CheckIpInput(IPAddress ip, int iRow)
        {
            bool ipAvailable = false;
            if (ip.CheckOctetValue())
            {
                if ((-1 != ip.Compare(m_ValueRangeMin[iRow])) && (1 != ip.Compare(m_ValueRangeMax[iRow])))
                {
                    ipAvailable = true;
                }
            }
            
            if (ipAvailable)
            {
                ipAvailable = false;
                // Strictly below the block's minimum or strictly above its maximum; either end of
                // the block counts as inside.
                if ((-1 == ip.Compare(m_LoopBackValueRangeMin[iRow])) || (1 == ip.Compare(m_LoopBackValueRangeMax[iRow])))
                {
                    ipAvailable = true;
                }
            }
            return ipAvailable;
        }
      #endregion 範囲チェック以下 similar　

     #endregion Sub-method

      #region Control Variables
        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
            
            }
            }
            
            base.Dispose( disposing );
             
        }
        #region Windows Form Designer generated code
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button defaultButton;
        private System.Windows.Forms.Label guidanceLabel;
        private System.Windows.Forms.Panel BottomPanel;
        private C1FlexGridEx FlexGrid;
        /// <summary>
        /// Creates the controls and wires every grid event handler used above. The cancel button
        /// carries DialogResult.Cancel and is also the form's CancelButton, so Escape closes the
        /// dialog without rebuilding the output.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.defaultButton = new System.Windows.Forms.Button();
            this.guidanceLabel = new System.Windows.Forms.Label();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.FlexGrid = new C1FlexGridEx();
            this.BottomPanel.SuspendLayout();
            ((ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(360, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(93, 24);
            this.okButton.TabIndex = 4;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OK_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(462, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(93, 24);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // defaultButton
            // 
            this.defaultButton.Location = new System.Drawing.Point(106, 3);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new System.Drawing.Size(245, 24);
            this.defaultButton.TabIndex = 3;
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new System.EventHandler(this.Default_Click);
            // 
            // guidanceLabel
            // 
            this.guidanceLabel.Location = new System.Drawing.Point(10, 59);
            this.guidanceLabel.Name = "guidanceLabel";
            this.guidanceLabel.Size = new System.Drawing.Size(560, 100);
            this.guidanceLabel.TabIndex = 6;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.cancelButton);
            this.BottomPanel.Controls.Add(this.okButton);
            this.BottomPanel.Controls.Add(this.defaultButton);
            this.BottomPanel.Location = new System.Drawing.Point(10, 105);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(560, 30);
            this.BottomPanel.TabIndex = 1;
            // 
            // FlexGrid
            // 
            this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
            this.FlexGrid.AllowMerging = AllowMergingEnum.Custom;
            this.FlexGrid.AllowSorting = AllowSortingEnum.None;
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,1,0,0,0,90,Columns:";
            this.FlexGrid.DrawMode = DrawModeEnum.OwnerDraw;
            this.FlexGrid.EditOptions = ((EditFlags)(126));
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.KeyActionEnter = KeyActionEnum.None;
            this.FlexGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            this.FlexGrid.Location = new System.Drawing.Point(10, 10);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 0;
            this.FlexGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.FlexGrid.ScrollOptions = ((ScrollFlags)(4));
            this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(560, 41);
            this.FlexGrid.TabIndex = 0;
            this.FlexGrid.BeforeSelChange += new RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
            this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
            this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
            this.FlexGrid.KeyDown += new KeyEventHandler(this.FlexGrid_KeyDown);
            this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
            // 
            // DNSSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(581, 141);
            this.Controls.Add(this.guidanceLabel);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.FlexGrid);
            this.MaximizeBox =  false;
            this.MinimizeBox =  false;
            this.Name = "DNSSetting";
            this.ShowIcon =  false;
            this.ShowInTaskbar =  false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.BottomPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.FlexGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Height += 80;
        }
        #endregion Windows Form Designer generated code
       #endregion Control Variables
      #region variable declarations
        // ダイアログ上の制限値セット用
        private IPAddress[] m_ValueRangeMax;
        /// <summary>
        /// Per-row limits and defaults indexed by RowType, filled once by InitializeValueRange.
        /// </summary>
        private IPAddress[] m_ValueRangeMin;
        private IPAddress[] m_LoopBackValueRangeMax;
        private IPAddress[] m_LoopBackValueRangeMin;
        private IPAddress[] m_ValueDefault;
        /// <summary>
        /// Number of grid rows (RowType.Max); it bounds every per-row loop.
        /// </summary>
        private uint m_RowMaxCount;
        private string[] m_szArrayGridHeder;
        private string[] m_stringGuidance;
        private string[] m_szArrayMsg;
        private BaseNumber m_baseNumber;
        
        /// <summary>
        /// Cell text handed from StartEdit and ValidateEdit to AfterEdit; it holds the value
        /// AfterEdit will write back.
        /// </summary>
        private string m_szBackUpString;
        /// <summary>
        /// Colors per cell type, built by InitializeCellStyle.
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        
        private StringTable m_stringTable;
              
        /// <summary>
        /// Raw primary and secondary address strings read by Initialize.
        /// </summary>
        private string m_szDNS1;
        private string m_szDNS2;
        /// <summary>
        /// Output key name mapped to a one-element list of address text, returned by GetOutputData.
        /// </summary>
        private Dictionary<string, List<string>> m_outputDic;
      #endregion variableDeclare
    }
}
