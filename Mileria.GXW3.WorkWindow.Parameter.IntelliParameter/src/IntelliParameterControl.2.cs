/*
 * Fills and edits a C1FlexGrid of parameter items for this partial editor control. A guidance row
 * is merged across all data columns and sized to its line count. Each data row gets one cell per
 * channel or axis, built by input format: edit cells show the value in minimum-increment form,
 * optionally in hex and with its unit; combo cells show the text of the entry matching the stored
 * value; tool cells show the raw value or combo text. Each written cell stores the item as user
 * data and the item records its row. Grid edit events then adjust the editor, strip the unit for
 * typing, open tool windows, and validate behind a re-entrancy flag before notifying other
 * parameter views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    /// <summary>
    /// Description for IntelliParameterControl.
    /// </summary>
    public partial class IntelliParameterControl: EditorControl
    {

        #region Method

        /// <summary>
        /// Turns row iDisplayRow into a read-only, bold guidance row whose text spans every column
        /// from 1 to the last, taking the text from the item's guidance at index 0.
        /// </summary>
        private void DisplayFixedRowsSetting(int iDisplayRow, IntelliParameterItemData ItemData)
        {
            //ベースの1行目にガイダンスを表示する
            //マージセル
            ParameterGrid.AllowMerging = AllowMergingEnum.Custom;
            // Custom merging makes the grid merge only the ranges listed in MergedRanges, so the
            // range added here is what joins the row's cells.
            CellRange cellRange = ParameterGrid.GetCellRange(iDisplayRow, 1, iDisplayRow, ParameterGrid.Cols.Count - 1);

            ParameterGrid.MergedRanges.Add(cellRange);

            //ガイダンスの設定
            string szGuidance = "";

            ItemData.GetGuidance(0, ref szGuidance);
            // With fewer than two columns there is no column 1 to write into, so the text and
            // height are left unchanged.
            if (ParameterGrid.Cols.Count >= 2)
            {
                ParameterGrid[iDisplayRow, 1] = szGuidance;

                // The current row height in pixels becomes the per-line height.
                int iPreFontSize = ParameterGrid.Rows[iDisplayRow].Bottom - ParameterGrid.Rows[iDisplayRow].Top;

                string szTemp1 = szGuidance.Replace(szDefine_String_GXW3_ChangeList, "");

                // The height is multiplied by half the number of characters the marker strings
                // occupy, plus one, using integer division; for example a 20-pixel row whose
                // guidance loses 4 characters when markers are removed gets a factor of 4/2+1 = 3
                // and becomes 60 pixels tall. Text without markers keeps its height.
                iPreFontSize *= ((int)(szGuidance.Length - szTemp1.Length) / 2 + 1);

                ParameterGrid.Rows[iDisplayRow].Height = iPreFontSize;
            }            

            ((RowCol)ParameterGrid.Rows[iDisplayRow]).StyleNew.BackColor = ColorDefine.BackColor_Control;
            ((RowCol)ParameterGrid.Rows[iDisplayRow]).AllowEditing = false;

            ((RowCol)ParameterGrid.Rows[iDisplayRow]).StyleNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            ((RowCol)ParameterGrid.Rows[iDisplayRow]).StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold);

            // The control is redrawn before the width update is given the guidance text, with 1 as
            // the second argument.
            Update();
            _templateUpdateWidth(szGuidance, 1);
        }


        /// <summary>
        /// Writes one data row, cell i+1 for each index i from 0 to iLoopCount-1, choosing the cell
        /// builder by the item's input format at that index. A failed format lookup removes the
        /// parameter grid and returns false at once; an NA or unknown format removes it and sets
        /// false but lets the loop continue. Otherwise the result is that of the last lookup, so
        /// zero iterations return false.
        /// </summary>
        private bool DisplayChannelSettingData(int iLoopCount, int iRow, IntelliParameterItemData ItemData)
        {
            bool Result = false;
            InputFormat inputFormat = InputFormat.Format_NA;
            string CreateString = "";
            
            for (int i = 0; i < iLoopCount; i++)
            {
                Result = ItemData.GetInputFormat(i, ref inputFormat);
                if (!Result)
                {
                    RemoveParameterGrid();
                    return Result;
                }

                switch (inputFormat)
                {
                    case InputFormat.Format_Edit:
                        CreateEditFormat(ItemData, i, i, iRow);
                        break;
                    // Combo cells show only the text picked by CreateComboBox; the dropdown list
                    // itself is built by DisPlayComboBoxSelectData.
                    case InputFormat.Format_ComboBox:                       
                        CreateString = CreateComboBox(ItemData, i);
                        ParameterGrid[iRow, i + 1] = CreateString;
                        ParameterGrid.SetUserData(iRow, i + 1, ItemData);
                        ItemData.RowIndex = iRow;
                        break;
                    case InputFormat.Format_Tool:
                        CreateString = "";
                        List<ST_COMBOBOX> pComboList = new List<ST_COMBOBOX>();
                        ItemData.GetComboBox(i, ref pComboList);
                        // A tool cell without combo entries shows the raw parameter text,
                        // converted to hexadecimal when the item's data type is a hex type.
                        if (pComboList.Count == 0)
                        {                            
                            ItemData.GetParameterData(i, ref CreateString);
                            if (!string.IsNullOrEmpty(CreateString) && IntelliCommonDefine.CheckHexParam(ItemData.GetDataType()))
                            {
                                try
                                {
                                    // Convert.ToUInt64 reads the text as decimal, so "255" becomes
                                    // "FF"; negative, non-numeric or too-large text throws, is
                                    // caught, and the cell keeps the unconverted value.
                                    ulong RealData = Convert.ToUInt64(CreateString);
                                    CreateString = RealData.ToString("X");
                                }
                                catch (System.Exception)
                                {

                                }                                                               
                            }
                        }
                        else
                        {
                            CreateString = CreateComboBox(ItemData, i);
                        }

                        ParameterGrid[iRow, i + 1] = CreateString;
                        ParameterGrid.SetUserData(iRow, i + 1, ItemData);
                        ItemData.RowIndex = iRow;
                        break;
                    case InputFormat.Format_NA:
                    default:
                        RemoveParameterGrid();                       
                        Result = false;
                        break;
                }

                // Column widths are refreshed from the display text of grid column i on every pass
                // after the first.
                if (i != 0)
                {
                    _templateUpdateWidth(ParameterGrid.GetDataDisplay(iRow, i), iLoopCount);
                }
            }
            return Result;
        }

        /// <summary>
        /// Sets the dropdown list of the whole column, so every row in column iCol shares the same
        /// pipe-separated entries.
        /// </summary>
        private void DisplayComboBox(int iCol, int iIndex, bool bMultiCombo, string szComboBox)
        {
            ((RowCol)ParameterGrid.Cols[iCol]).ComboList = szComboBox;
        }


        /// <summary>
        /// カラムが入力ボックスの際の処理
        /// </summary>
        /// <param name="pItemData"></param>
        /// <param name="iChannelAxis"></param>  chennel[0-70], axis[71-78], edit[79-86]
        /// <param name="iColNum"></param>    
        /// <param name="iRowNum"></param>
        private void CreateEditFormat(IntelliParameterItemData pItemData, int iChannelAxis, int iColNum, int iRowNum)
        {
            // The order of steps matters: ChangeMinIncString fits the value to the allowed digits
            // first, the hex conversion works on that result, and the unit is appended last, so
            // "1500" with unit "ms" and no hex shows as "1500 ms". ParameterGrid_StartEdit strips
            // the unit and its space again when editing begins.
            int iMinInc = 0;
            string szParameter = "";
            string szEngUnit = "";
            string szCreateItem = "";


            pItemData.GetParameterData(iChannelAxis, ref szParameter);
            // While the auto-refresh UI is open the cell is written once before the unit and
            // increment are read; the final write below overwrites it.
            if (IsOpenedAutoRefreshUI())
            {
                ParameterGrid[iRowNum, iChannelAxis + 1] = szCreateItem;
                ParameterGrid.SetUserData(iRowNum, iChannelAxis + 1, pItemData);
                pItemData.RowIndex = iRowNum;
            }
      
            pItemData.GetEngUnit(iChannelAxis, ref szEngUnit);
            pItemData.GetMinInc(iChannelAxis, ref iMinInc);

            szCreateItem = szParameter;

            //使用可能な最少桁で画面表示する
            ChangeMinIncString(iMinInc, szParameter, ref szCreateItem);

            if (IsItemDataHex(pItemData, iChannelAxis) && !String.IsNullOrEmpty(szCreateItem))
            {
                try
                {
                    // A hex item is shown in upper-case hexadecimal, e.g. "4096" becomes "1000";
                    // text that cannot be read as an unsigned decimal number stays in decimal
                    // form.
                    ulong RealData = Convert.ToUInt64(szCreateItem);
                    szCreateItem = RealData.ToString("X");
                }
                catch (System.Exception)
                {
                    
                }                
            }


            // An empty stored value always shows as an empty cell, whatever the increment step
            // produced, and no unit is added to empty text.
            if (String.IsNullOrEmpty(szParameter))
            {
                szCreateItem = "";
            }
            else if (!string.IsNullOrEmpty(szEngUnit) && !string.IsNullOrEmpty(szCreateItem))
            {
                szCreateItem = szCreateItem + " " + szEngUnit;
            }


            ParameterGrid[iRowNum, iColNum + 1] = szCreateItem;
            ParameterGrid.SetUserData(iRowNum, iColNum + 1, pItemData);
            pItemData.RowIndex = iRowNum;
        }

       
        /// <summary>
        /// カラムがコンボボックスの場合の処理
        /// </summary>
        /// <param name="pItemData"></param>
        /// <param name="iChannelAxis"></param> chennel[0-70], axis[71-78], edit[79-86]
        /// <returns></returns>
        private string CreateComboBox(IntelliParameterItemData pItemData, int iChannelAxis)
        {
            // Returns the text to show for the item's current value: the display text of the entry
            // whose value matches the stored parameter, or the raw parameter when no entry
            // matches. Where several entries match, the last one wins.
            List<ST_COMBOBOX> listComboBox = new List<ST_COMBOBOX>();
            string szComboBox = "";
            string strCombo = "";
            string strCreateComboData = "";

            pItemData.GetComboBox(iChannelAxis, ref listComboBox);
            pItemData.GetParameterData(iChannelAxis, ref strCombo);

            foreach (ST_COMBOBOX stCombo in listComboBox)
            {
                string strComboItem = stCombo.strComboBox;
                string sCompareStr = stCombo.strValue;
                // Display text containing '(' carries a reference expression: the part from '(' on
                // is resolved by the parameter checker using the item's section and part labels,
                // and the label before it, cut at any '$', is joined to the resolved number, so
                // "Size$(ref)" shows "Size" followed by the computed value. If resolution fails
                // the full original text is kept.
                int iReferenceStart = stCombo.strComboBox.IndexOf('(');
                //check having a reference ↓
                if ((-1) != iReferenceStart)
                {
                    string strComboBoxTemp = stCombo.strComboBox.Substring(0, iReferenceStart);
                    int iDollarStart = strComboBoxTemp.IndexOf("$");
                    if ((-1) != iDollarStart)
                    {
                        strComboBoxTemp = strComboBoxTemp.Substring(0, iDollarStart);
                    }               
                    string szReferenceString = stCombo.strComboBox.Substring(iReferenceStart);
                    long lCalculateValue = 0;
                    string szSectionLabel = "";                
                    string szPartLabel = pItemData.GetPartLabel();
                    pItemData.GetSectionLabel(iChannelAxis, ref szSectionLabel);

                    if (m_ParameterChecker.GetReferenceValue(szSectionLabel, szPartLabel, szReferenceString, ref lCalculateValue))
                    {
                        strComboItem = strComboBoxTemp + Convert.ToString(lCalculateValue);
                        szComboBox = szComboBox + strComboItem;
                    }
                    else
                    {
                        szComboBox = szComboBox + stCombo.strComboBox;
                    }
                }
                //check having a reference ↑
                if (sCompareStr == strCombo)
                {
                    strCreateComboData = strComboItem;
                }
            }
            // Falls back to the stored value when no entry matched or the matched entry's text is
            // empty.
            if (String.IsNullOrEmpty(strCreateComboData))
            {
                strCreateComboData = strCombo;
            }

            _templateUpdateWidth(strCreateComboData, (ParameterGrid.Col - 1));
            return strCreateComboData;
        }



        /// <summary>
        /// 項目設定
        /// 情報入力欄に入力できるタイプごとに設定を行う
        /// </summary>
        /// <param name="sender"> ココにイベントを発火。</param>
        /// <param name="e">イベントの引数</param>
        void ParameterGrid_SetupInputEditor(object sender, RowColEventArgs e)
        {
            // Adjusts the editor the grid is about to show: a text editor loses its length cap,
            // and a combo editor for a combo-format item gets a dropdown height based on its entry
            // count.
            List<ST_COMBOBOX> listComboBox = new List<ST_COMBOBOX>();
            InputFormat CreateFormat = InputFormat.Format_Edit;
            IntelliParameterItemData pItemData = new IntelliParameterItemData();

            // 項目作成設定

            TextBox tekisuto = ParameterGrid.Editor as TextBox;
            if (tekisuto != null)
            {
                //項目の個数も指定されているので、これをそのままにしておく
                tekisuto.MaxLength = 0;
            }

            //アクティブなセルの位置を取得する
            int lRow = 0;
            int lCol = 0;
            GetSelectPosition(ref lRow, ref lCol);
            // Fixed header rows and columns hold no item, so nothing is set up for them.
            if ((lCol < ParameterGrid.Cols.Fixed) || (lRow < ParameterGrid.Rows.Fixed))
            {
                return;
            }

            //GRIDにセットしたitem情報を取得する
            uint uiItemID = CreateItemIDForActiveCell((int)lCol, lRow);
            // The item is looked up again from the ID computed for the active cell rather than
            // taken from the cell's user data.
            if (m_ParameterData.GetIntelliParameterItemSelectItemID(ref pItemData, uiItemID) == false)
            {
                return;
            }

            int iChannelAxis = CreateChannelNoForActiveCell((int)lCol, lRow);

            pItemData.GetInputFormat(iChannelAxis, ref CreateFormat);
            if (InputFormat.Format_ComboBox != CreateFormat)
            {
                return;
            }
            ComboBox pCombobox = (ComboBox)ParameterGrid.Editor;
            if (pCombobox != null)
            {
                pItemData.GetComboBox(iChannelAxis, ref listComboBox);
                // Lists longer than iDefile_ComboBoxShowMax get a dropdown capped at
                // iDefile_ComboBoxMaxSize visible items; shorter lists show every entry without
                // scrolling.
                if (iDefile_ComboBoxShowMax < listComboBox.Count)
                {
                    pCombobox.MaxDropDownItems = iDefile_ComboBoxMaxSize;
                    pCombobox.FormattingEnabled = true;
                }
                else
                {
                    pCombobox.MaxDropDownItems = listComboBox.Count;
                }
            }
        }


        /// <summary>
        /// Returns false when any exemption applies: the first range's maximum holds the NA marker,
        /// the data type contains either string-type marker, or the label is one of the two listed
        /// names. True is returned only otherwise; an empty range list skips the first test.
        /// </summary>
        private bool CheckAddValueForEmpty(int iChannelAxis, IntelliParameterItemData pItemData)
        {
            string szDataType = pItemData.GetDataType();            
            List<ST_RANGE> stRange = new List<ST_RANGE>();
            
            pItemData.GetRangeValue(iChannelAxis, ref stRange);
            if (stRange.Count != 0 && szDefine_Default_NA == stRange[0].uMaxRange.Getstring())
            {
                return false;
            }


            if ((-1 != szDataType.IndexOf(szDefine_DataType_STRING_FIX)) ||
                (-1 != szDataType.IndexOf(szDefine_DataType_STRING_FLEX)))
            {
                return false;
            }

            // データが空でも通常のデータ名を変更可能とする(名称を変えても正常にソフトウェアセーフティが動作するため。)
            string[] targetPartName = {
                                          "COMMON_P_SafetyRefIOAddress",
                                          "COMMON_P_SafetyRefCPUAddress",
                                      };
            List<string> itemList = new List<string>(targetPartName);
            if (itemList.Contains(pItemData.GetLabelName()))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Builds the column's dropdown from the item's entries at the active cell's channel,
        /// ending every item with "|", so entries "A" and "B" give "A|B|". It returns without
        /// change when either the entry list or the current value cannot be read.
        /// </summary>
        private void DisPlayComboBoxSelectData(int iRow, int iCol, IntelliParameterItemData pItemData)
        {
            bool bMultiCombo = false;
            string szCurrentData = "";
            int iPickCurSel = 0;
            string szRetBuf = "";
            List<ST_COMBOBOX> pComboList = new List<ST_COMBOBOX>();
            int iChannelAxis = CreateChannelNoForActiveCell((int)iCol, iRow);
            if (!pItemData.GetComboBox(iChannelAxis, ref pComboList))
            {
                return;
            }
            if (!pItemData.GetParameterData(iChannelAxis, ref szCurrentData))
            {
                return;
            }

            foreach (ST_COMBOBOX stCombo in pComboList)
            {
                if (!string.IsNullOrEmpty(stCombo.strGuidance))
                {
                    bMultiCombo = true;
                    break;
                }
            }

            for (int iComboIndex = 0; iComboIndex < pComboList.Count; iComboIndex++)
            {
                // Outside the auto-refresh UI, entries whose value parses as a number are dropped
                // when CheckEnumMenber rejects that number for the item; entries with non-numeric
                // values are always kept.
                if (!IsOpenedAutoRefreshUI())
                {
                    long lSel = 0;
                    if (long.TryParse(pComboList[iComboIndex].strValue, out lSel))
                    {
                        if (!CheckEnumMenber(pItemData, lSel))
                        {
                            continue;
                        }
                    }
                }

                // References are resolved the same way as in CreateComboBox, so the dropdown text
                // and the cell text built there agree.
                int iReferenceStart = pComboList[iComboIndex].strComboBox.IndexOf('(');
                string szDisplayComboItem = "";
                if ((-1) != iReferenceStart)
                {
                    string strBuf1 = pComboList[iComboIndex].strComboBox.Substring(0, iReferenceStart);
                    int iDollarStart = strBuf1.IndexOf("$");
                    if ((-1) != iDollarStart)
                    {
                        strBuf1 = strBuf1.Substring(0, iDollarStart);
                    }
                    string szReferenceString = pComboList[iComboIndex].strComboBox.Substring(iReferenceStart);
                    long lCalculateValue = 0;
                    string szSectionLabel = "";
                    string szPartLabel = pItemData.GetPartLabel();
                    pItemData.GetSectionLabel(iChannelAxis, ref szSectionLabel);
                    if (m_ParameterChecker.GetReferenceValue(szSectionLabel, szPartLabel, szReferenceString, ref lCalculateValue))
                    {
                        szDisplayComboItem = szDisplayComboItem + strBuf1 + lCalculateValue.ToString();
                    }
                    else
                    {
                        szDisplayComboItem = szDisplayComboItem + pComboList[iComboIndex].strComboBox;
                    }
                }
                else
                {
                   szDisplayComboItem = szDisplayComboItem + pComboList[iComboIndex].strComboBox;
                }

                // The chosen index counts positions in the full entry list, including entries
                // skipped by the filter above.
                if (pComboList[iComboIndex].strValue == szCurrentData)
                {
                    iPickCurSel = iComboIndex;
                }

                szRetBuf = szRetBuf + szDisplayComboItem;
                szRetBuf = szRetBuf + "|";
            }

            DisplayComboBox(iCol, iPickCurSel, bMultiCombo, szRetBuf);
        }

        #endregion

        #region public Method
        /// <summary>
        /// 編集開始チェック処理
        /// 編集開始前に不可時の設計として、FlexGridを使用し、OwnerDrawの時は編集要素も持つことが出来ないのでc1(FlexGrid)
        /// の有効編集を考慮して、色の変更のみとしている。(FlexGridはスプレッドシートより制限が多い。)
        /// </summary>
        /// <param name="sender">詳細はC1のReferenceを確認</param>
        /// <param name="e">列、行情報</param>
        public void ParameterGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Runs as the grid enters edit mode for the active cell. Read-only channels cancel the
            // edit; combo cells only test their editor; tool cells open an external tool window
            // and end the edit; other cells have their unit suffix removed so only the number is
            // edited.
            InputFormat CreateFormat = InputFormat.Format_Edit;            
            string szDisp = "";
            IntelliParameterItemData pItemData = new IntelliParameterItemData();
            int iRow = 0;
            int iCol = 0;

            GetSelectPosition(ref iRow, ref iCol);
            if ((iCol < ParameterGrid.Cols.Fixed) || (iRow < ParameterGrid.Rows.Fixed))
            {
                return;
            }
            if (ParameterGrid.Editor != null)
            {
                // A fresh empty context menu replaces the editor's default one.
                ParameterGrid.Editor.ContextMenu = new ContextMenu();
            }
            uint uiItemID = CreateItemIDForActiveCell((int)iCol, iRow);
            if (m_ParameterData.GetIntelliParameterItemSelectItemID(ref pItemData, uiItemID) == false)
            {
                return;
            }

            int iChannelAxis = CreateChannelNoForActiveCell((int)iCol, iRow);

            pItemData.GetInputFormat(iChannelAxis, ref CreateFormat);
            object getUserData = ParameterGrid.GetUserData((int)iRow, (int)iCol);
            // Read-only is judged from the item stored as the cell's user data, at the active
            // cell's channel index.
            if (((getUserData is IntelliParameterItemData) && ((IntelliParameterItemData)getUserData).IsReadOnly(iChannelAxis)))
            {
                e.Cancel = true;
                return;
            }

            // Table editor types 1, 2 and 4 move Enter across the row; all other types move it
            // down the column.
            if ((m_stActiveGroup.dwEditorType == 1)//TBSテーブルエディタ
                || (m_stActiveGroup.dwEditorType == 2)//次処理番号テーブルエディタ
                || (m_stActiveGroup.dwEditorType == 4))//軸指定指令テーブルエディタ
            {
                ParameterGrid.KeyActionEnterEx = KeyActionEnum.MoveAcross;
            }
            else
            {
                ParameterGrid.KeyActionEnterEx = KeyActionEnum.MoveDown;
            }

            this.ExpandParentItem(iRow);

            // C1 の仕様:ComboBoxのStartEditは複数回読みだされることがある。
            // Parameterが空の場合、Try/Catchを行う
            if (InputFormat.Format_ComboBox == CreateFormat)
            {
                // The cast throws when the current editor is not a ComboBox; in that case the edit
                // is ended with cancel set to true so no value is committed.
                try
                {
                    ComboBox pCombobox = (ComboBox)ParameterGrid.Editor;
                }
                catch (System.Exception)
                {
                    ParameterGrid.FinishEditing(true);                    
                }
                return;
            }

            // Tool cells are never typed into. The text after the dialog marker in the first
            // range's maximum names the tool. An error marker in that name shows the uninput
            // message; otherwise the matching special tool is opened with the profile path as its
            // library path. Editing is finished either way.
            if (InputFormat.Format_Tool == CreateFormat)
            {
                List<ST_RANGE> listRangeValue = new List<ST_RANGE>();
                string szTemp = "";
                pItemData.GetRangeValue(iChannelAxis, ref listRangeValue);
                szTemp = listRangeValue[0].uMaxRange.Getstring();
                szTemp = szTemp.Substring((szTemp.IndexOf(szDefine_Profile_Dialog) + szDefine_Profile_Dialog.Length));
                if ((-1) != szTemp.IndexOf(szDefine_Profile_Error))
                {
                    ShowUnInputErrorMessage(m_stActiveGroup.dwEditorType);
                }
                else
                {
                    bool Result;
                    ST_SPECIALTOOL stSpecialTool;
                    stSpecialTool = new ST_SPECIALTOOL();
                    string szSectionLabel = "";
                    pItemData.GetSectionLabel(iChannelAxis, ref szSectionLabel);
                    Result = m_ParameterData.SearchSpecialToolInfo(szTemp, szSectionLabel, pItemData.GetLabelName(), ref stSpecialTool);
                    if (Result)
                    {
                        stSpecialTool.strDllPath = m_ParameterData.GetProfilePath();
                        m_ToolControl.OpenSpecialTool(szTemp, stSpecialTool);
                    }
                    else
                    {
                        // Shown when no special tool matches the tool name, section label and
                        // label name.
                        MessageBox.Show(m_ResourceManager.GetString(GXW3StringID.IDMS_PARAMETER_SPECIALNOTOPEN), m_ResourceManager.GetString(GXW3StringID.IDS_COMMON_GXW3), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                //ツールウィンドウの表示
                ParameterGrid.FinishEditing(true);
                return;
            }

            // IME input is turned off so numeric entry is not routed through text composition.
            ParameterGrid.ImeMode = ImeMode.Off;
            string szEngUnit = "";
            //編集モードに入ったら、まずは単位を取ってきて今の値から同じ単位を消す。
            if (pItemData.GetEngUnit(iChannelAxis, ref szEngUnit) && !string.IsNullOrEmpty(szEngUnit))
            {                
                if (ParameterGrid.GetData(iRow, iCol) != null)
                {
                    szDisp = ParameterGrid.GetData(iRow, iCol).ToString();
                }
                int iIndex = szDisp.IndexOf(szEngUnit, StringComparison.Ordinal);
                int iUnitLength = szEngUnit.Length;
                if ((-1) != iIndex)
                {
                    // The unit and the single space before it are removed, so "1500 ms" with unit
                    // "ms" is found at index 5 and Remove(4, 3) leaves "1500".
                    szDisp = szDisp.Remove((iIndex - 1), (iUnitLength + 1));
                    ParameterGrid[iRow, iCol] = szDisp;//再設定
                }
            }
        }

        /// <summary>
        /// 値に変更のあった時のバリデートを行う
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントの引数</param>
        public void ParameterGrid_ValidateEdit(object sender, C1.Win.C1FlexGrid.ValidateEditEventArgs e)
        {
            // Nothing is validated while the control is hidden.
            if(!this.Visible)
            {
                return;
            }

            // Form Activce時の実行防止
            if (m_IsValidate)
            {
                return;
            }

            // m_IsValidate blocks re-entry while a validation runs, and the finally block clears
            // it even when a step throws, so later edits are still validated. The cell is
            // validated first, then the data is corrected, and only then are other parameter views
            // told to update.
            try
            {
                m_IsValidate = true;

                this.ValidateParameter(e.Row, e.Col);

                this.CorrectDBAfterEdit();


                m_ProjectDataAccessIF.FireEvent_UpdateOtherParameterView(false);
            }
            finally
            {
                m_IsValidate = false;
            }

        }
        #endregion

   

        #region Event

        /// <summary>
        /// Marking Escape as an input key lets it reach the KeyDown handler below instead of being
        /// consumed as a dialog key.
        /// </summary>
        private void Intelli_Guidance_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if(e.KeyCode==Keys.Escape )
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// Handled stops further processing of Escape once it reaches this control.
        /// </summary>
        private void Intelli_Guidance_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
            }
        }

        #endregion

        /// <summary>
        /// 編集中で、自動更新データの割り付け対象外の場合にTrue.
        /// 自動更新データの割付判定は「リフレッシュグループ」情報から判定する。自動更新設定パーサーへの問い合わせは利用しない
        /// </summary>
        /// <param name="checkedItemData"></param>
        /// <returns></returns>
        private bool IsEditingAutoRefreshData(IntelliParameterItemData checkedItemData)
        {
            // True only when the auto-refresh UI is open and the item does not belong to a refresh
            // group; false in every other case.
            if (this.IsOpenedAutoRefreshUI() && !InteliModuleAutoRefreshUIData.IsItemForKindOfRefreshGroup(checkedItemData))
            {
                return true;
            }
            return false;
        }

    }
}
