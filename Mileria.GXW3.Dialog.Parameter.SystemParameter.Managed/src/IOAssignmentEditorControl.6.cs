/*
 * Decides, cell by cell, whether the I/O assignment grid may enter edit mode, and tidies the grid
 * after edits and selection moves. The BeforeEdit handlers cancel edits by column and by row
 * content: for the slot group this means the unit name in column 1, CPU slot rows, node rows and
 * the view settings. The AfterEdit handlers normalise entered text, and for the slot group they
 * rebuild the detail setting column through ReDisplayErrorModeCol. BeforeSelChange and
 * AfterSelChange form a pair: the first resets the row header style of the cell being left, and
 * the second sets a bold italic header, loads the column's combo list and shows guidance for the
 * new cell. The displayed group in m_wDispGroupID picks which column definition list from
 * m_ParamDefineData_Column drives each handler, while the _Fxv variants always use the slot
 * setting definitions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using ComboBox = System.Windows.Forms.ComboBox;
using Button = System.Windows.Forms.Button;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
    /// <summary>
    /// パラエディタユーザコントロール
    /// </summary> 
	public partial class IOAssignmentEditorControl : EditorControl
	{
		#region Method

		/// <summary>
		/// 編集前
		/// </summary>
		/// <param name="sender">ｳｨﾝﾄﾞｳ</param>
		/// <param name="e">ｲﾍﾞﾝﾄ引数</param>
		private void ParameterGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// Vetoes the edit of cell (e.Row, e.Col) by setting e.Cancel. For the slot group the
			// checks run in sequence and none clears an earlier cancel; the later ones run only
			// while e.Cancel is still false. Column 0 and column 1 text are read once here, as
			// empty strings when the cells are null.
			string strFirstColData = "";
			string strSecondColData = "";
			bool bIsMatch = false;
			#region
			// While m_bSynchroSetting is set, no cell of any group can be edited.
			if (m_bSynchroSetting)
			{
				e.Cancel = true;
				return;
			}

			// Group_Base and any group without its own case fall to default and add no restriction
			// here.
			switch((IOGroupID)m_wDispGroupID)
			{
				case IOGroupID.Group_Slot:
					if(ParameterGrid[e.Row, 0] != null)
					{
						strFirstColData = ParameterGrid[e.Row, 0].ToString();
					}
					if(ParameterGrid[e.Row, 1] != null)
					{
						strSecondColData = ParameterGrid[e.Row, 1].ToString();
					}
					// A row with no slot text in column 0 is treated as unused, so columns 1 to 6
					// are locked.
					if(true == string.IsNullOrEmpty(strFirstColData))
					{
						if(1 == e.Col || 2 == e.Col || 3 == e.Col || 4 == e.Col || 5 == e.Col || 6 == e.Col)
						{
							e.Cancel = true;
						}
					}
					// Row 2 holding the CPU slot locks columns 1 to 4, and also column 5 when the
					// master CPU column is shown. Since the detail column is 6 with that column
					// and 5 without it, only the detail column stays open on this row.
					if (strFirstColData == SystemParameterStatic.CPU_SLOT && 2 == e.Row)
					{
						if (m_ViewSettingDlg.isMasterCpuSetting())
						{
							if (1 == e.Col || 2 == e.Col || 3 == e.Col || 4 == e.Col || 5 == e.Col)
							{
								e.Cancel = true;
							}
						}
						else
						{
							if (1 == e.Col || 2 == e.Col || 3 == e.Col || 4 == e.Col)
							{
								e.Cancel = true;
							}
						}
					}
					// After the up/down buttons were used (m_bUpDownPushed), any CPU slot row
					// locks columns 1, 3 and 4, plus column 5 when the master CPU column is shown.
					// Column 2 is left to the later checks.
					if (m_bUpDownPushed)
					{
						if (strFirstColData == SystemParameterStatic.CPU_SLOT)
						{
							if (m_ViewSettingDlg.isMasterCpuSetting())
							{
								if (1 == e.Col || 3 == e.Col || 4 == e.Col || 5 == e.Col)
								{
									e.Cancel = true;
								}
							}
							else
							{
								if (1 == e.Col || 3 == e.Col || 4 == e.Col)
								{
									e.Cancel = true;
								}
							}
						}
					}
					// A row for which IsMultiSlotCpuUnitEmptySlotRow returns true is handled as a
					// CPU slot row by the next check. A copy is used so strFirstColData keeps the
					// real column 0 text.
					string strFirstColDataTemp = strFirstColData;
					if (strFirstColDataTemp != SystemParameterStatic.CPU_SLOT && IsMultiSlotCpuUnitEmptySlotRow(e.Row))
					{
						strFirstColDataTemp = SystemParameterStatic.CPU_SLOT;
					}

					// CPU slot rows other than row 2 lock column 3, plus column 5 when the master
					// CPU column is shown.
					if (SystemParameterStatic.CPU_SLOT == strFirstColDataTemp && 2 != e.Row)
						{
						if (m_ViewSettingDlg.isMasterCpuSetting())
						{
							if (3 == e.Col || 5 == e.Col)
							{
								e.Cancel = true;
							}
						}
						else
						{
							if (3 == e.Col)
							{
								e.Cancel = true;
							}
						}
					}
					// When column 1 names the own CPU, neither the unit nor column 2 can be
					// changed.
					if(true == SystemParameterStatic.IsOwnCpuName(strSecondColData))
					{
						if(1 == e.Col || 2 == e.Col)
						{
							e.Cancel = true;
						}
					}
					// Outline node rows lock all editable columns 1 to 6.
					if(((C1.Win.C1FlexGrid.C1FlexGrid)(ParameterGrid)).Rows[e.Row].IsNode)
					{
						if(1 == e.Col || 2 == e.Col || 3 == e.Col || 4 == e.Col || 5 == e.Col || 6 == e.Col)
						{
							e.Cancel = true;
						}
					}
					if(false == e.Cancel)
					{
						// Column 2 is editable only when column 1 holds a unit name that
						// IsMainSlotUnit accepts; an empty unit cancels.
						if(2 == e.Col)
						{
							string	strSecondColData1 = "";
							if(ParameterGrid[e.Row, 1] != null)
							{
								strSecondColData1 = ParameterGrid[e.Row, 1].ToString();
							}
							if(true == string.IsNullOrEmpty(strSecondColData1))
							{
								e.Cancel = true;
							}
							else
							{
								if(false == SystemParameterStatic.IsMainSlotUnit(strSecondColData1))
								{
									e.Cancel = true;
								}
							}
						}
					}
					if(false == e.Cancel)
					{
						// Column 5, the master CPU column, needs some row from 3 on with the CPU
						// slot text in column 0, and the scan stops at the first such row. When
						// SystemParameterForm.m_iPattern is 1 or 2, that row does not count, so
						// the edit is cancelled.
						if(m_ViewSettingDlg.isMasterCpuSetting() && 5 == e.Col)
						{
							for(int rowIndex = 3; rowIndex < ((((C1.Win.C1FlexGrid.C1FlexGrid)(ParameterGrid)).Rows)).Count; rowIndex++)
							{
								if(ParameterGrid[rowIndex, 0] != null)
								{
									strFirstColData = ParameterGrid[rowIndex, 0].ToString();
								}
								if(SystemParameterStatic.CPU_SLOT == strFirstColData)
								{
									if (SystemParameterForm.m_iPattern == 2 || 1 == SystemParameterForm.m_iPattern)
									{
										break;
									}
									bIsMatch = true;
									break;
								}
							}
							if(false == bIsMatch)
							{
								e.Cancel = true;
							}
							// Even with a CPU slot row present, the edited row also needs
							// non-empty column 3 text and a main slot unit in column 1, taken from
							// strSecondColData read at the start.
							if(false == e.Cancel)
							{
								if(ParameterGrid[e.Row, 3] != null)
								{
									strFirstColData = ParameterGrid[e.Row, 3].ToString();
									if(true == string.IsNullOrEmpty(strFirstColData))
									{
										e.Cancel = true;
									}
								}
								else
								{
									e.Cancel = true;
								}
								if (false == SystemParameterStatic.IsMainSlotUnit(strSecondColData))
								{
									e.Cancel = true;
								}
							}
						}
					}
					if(false == e.Cancel)
					{
						// Column 3 opens for a main slot unit that IsIOPointAvailableUnit accepts,
						// or for an empty unit whose column 2 equals the _DINA00062061_ string
						// resource. Any other content cancels.
						if(3 == e.Col)
						{
							string strSecondColData1 = "";
							string strCpuData = "";
							if(ParameterGrid[e.Row, 1] != null)
							{
								strSecondColData1 = ParameterGrid[e.Row, 1].ToString();
							}
							if(ParameterGrid[e.Row, 2] != null)
							{
								strCpuData = ParameterGrid[e.Row, 2].ToString();
							}
							if(false == string.IsNullOrEmpty(strSecondColData1) && SystemParameterStatic.IsMainSlotUnit(strSecondColData1))
							{
								if (false == IsIOPointAvailableUnit(strSecondColData1))
								{
									e.Cancel = true;
								}
								else
								{
									e.Cancel = false;
								}
							}
							else if (true == string.IsNullOrEmpty(strSecondColData1) && StringResource.Instance.GetString(GXW3StringID._DINA00062061_) == strCpuData)
							{
								e.Cancel = false;
							}
							else
							{
								e.Cancel = true;
							}
						}
					}
					if(false == e.Cancel)
					{
						// Column 4 is checked only for CPU slot rows, including rows
						// IsMultiSlotCpuUnitEmptySlotRow marks, and their unit must pass
						// IsBuiltInOccupationSlotUnit. Other rows are not restricted here.
						if(4 == e.Col)
						{
							if(ParameterGrid[e.Row, 0] != null)
							{
								strFirstColData = ParameterGrid[e.Row, 0].ToString();
							}
							string strFirstColDataTemp1 = strFirstColData;
							if (strFirstColDataTemp1 != SystemParameterStatic.CPU_SLOT && IsMultiSlotCpuUnitEmptySlotRow(e.Row))
							{
								strFirstColDataTemp1 = SystemParameterStatic.CPU_SLOT;
							}
							if(SystemParameterStatic.CPU_SLOT == strFirstColDataTemp1)
							{
								string strSecondColData1 = "";
								if(ParameterGrid[e.Row, 1] != null)
								{
									strSecondColData1 = ParameterGrid[e.Row, 1].ToString();
								}
								if(false == SystemParameterStatic.IsBuiltInOccupationSlotUnit(strSecondColData1))
								{
									e.Cancel = true;
								}
							}
						}
					}
					// With the detail setting shown, the detail column sits at index 6, or at 5
					// when the master CPU column is hidden. For example, with that column hidden,
					// an edit at e.Col 5 is checked here.
					if (false == e.Cancel && m_ViewSettingDlg.isDetailSetting())
					{
						int iDetailIndex = 6;			// 詳細設定 = 6

						if (!m_ViewSettingDlg.isMasterCpuSetting())
						{
							--iDetailIndex;				// CPUスロット非表示
						}

						// When the grid has fewer columns than the detail index, no detail check
						// runs.
						if (iDetailIndex < this.ParameterGrid.Cols.Count)
						{
							if (e.Col == iDetailIndex)
							{
								// Editing the detail cell needs a non-null unit cell and a value
								// already in the detail cell, which ReDisplayErrorModeCol writes
								// only for rows that qualify; an empty detail cell cancels. A
								// cancel set here for an empty unit string stays in force, because
								// the method returns straight after.
								if (ParameterGrid[e.Row, 1] != null)
								{
									strFirstColData = ParameterGrid[e.Row, 1].ToString();

									if (String.IsNullOrEmpty(strFirstColData))
									{
										e.Cancel = true;
									}

									if (!(ParameterGrid[e.Row, iDetailIndex] == null || ParameterGrid[e.Row, iDetailIndex].ToString() == ""))
									{
										return;
									}

									e.Cancel = true;
									return;
								}
								e.Cancel = true;
								return;
							}
						}
					}
                    break;
				case IOGroupID.Group_EmptySlotNum:
					// 空きスロット数セル設定不可
					if ((e.Row == 1)&&(e.Col == 1))
					{
						e.Cancel = true;
					}
                    break;
                // The redundant group has its own rules in
                // ParameterGrid_BeforeEditForRedundantGroupSetting, which receives the same event
                // arguments.
                case IOGroupID.Group_RedundantGroup:
                    ParameterGrid_BeforeEditForRedundantGroupSetting(sender, e);
                    break;
				
                default:
                    break;
			}
			#endregion
		}
        /// <summary>
        /// 詳細設定列を再表示する
        /// </summary>
        internal void ReDisplayErrorModeCol()
        {
            // Rebuilds the detail setting column: for each row from 2 it either clears the detail
            // cell under the mask background or writes a normalised detail value. Since
            // ParameterGrid_BeforeEdit refuses edits of an empty detail cell, this decides which
            // rows can be edited there. Runs only when m_wDispGroupID is 2 and the detail setting
            // is shown.
            int iRow = 0;
            string strFirstColData = "";
            string strSecondColData = "";

            if (2 != m_wDispGroupID)
            {
                return;
            }
            if (!m_ViewSettingDlg.isDetailSetting())
            {
                return;
            }
            string strNotExsit = StringResource.Instance.GetString(GXW3StringID._DINA00062058_);
            // The master CPU count is compared below, after subtracting 1, with the master CPU
            // value of each slot.
            uint uiMasterCpuNum = GetMasterCpuNum();
            int iDetailIndex = 6;			// 詳細設定 = 6

            if (!m_ViewSettingDlg.isMasterCpuSetting())
            {
                --iDetailIndex;				// CPUスロット非表示
            }
            // Row definitions for the slot group, where grid row iRow maps to list index iRow - 1,
            // so row 2 uses entry 1.
            List<IOAssignmentItemData> iOSlotColDataList = new List<IOAssignmentItemData>();
            this.m_ParamDefineData_Row.TryGetValue(EditorType.Type_SlotSetting, out iOSlotColDataList);
            for(iRow = 2; iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(ParameterGrid)).Rows)).Count; iRow++)
			{
                CellRange rngCell = this.ParameterGrid.GetCellRange(iRow, iDetailIndex);
                // Each row gets its own style named after the row number and starting with the
                // mask background. Paths that disable the cell keep that background; only an
                // unused row or a written non-empty value switch to the default.
                CellStyle cs = this.ParameterGrid.Styles.Add("CpuSlotErrorModeCell" + iRow.ToString());
                cs.BackColor = ColorDefine.BackColor_Mask;
                cs.ForeColor = System.Drawing.Color.Black;
                // Rows whose definition has Format_SEP are skipped, and their detail cell and
                // style are left as they are.
                if (InputFormat.Format_SEP != iOSlotColDataList[iRow - 1].GetInputFormat())
                {
                    if (this.isEmptyRowExceptErrMode(iRow))//该行都为空
                    {
                        this.ParameterGrid[iRow, iDetailIndex] = null;
                        cs.BackColor = ColorDefine.BackColor_Default;//擦掉灰色
                        rngCell.Style = cs;
                        continue;
                    }
                    if (this.ParameterGrid.GetData(iRow, 1) == null)
                    {
                        this.ParameterGrid[iRow, iDetailIndex] = null;
                        rngCell.Style = cs;
                        continue;
                    }

                    strSecondColData = this.ParameterGrid.GetData(iRow, 1).ToString();
                    // A unit name that contains the _DINA00062058_ string resource text gets no
                    // detail setting.
                    if (0<=strSecondColData.IndexOf(strNotExsit))
                    {
                        this.ParameterGrid[iRow, iDetailIndex] = null;
                        rngCell.Style = cs;
                        continue;
                    }
                    // Unit information comes from the profile by name, is replaced by the generic
                    // unit data for general units, and may then be adjusted for this row by
                    // GetUnitKindForGeneralIoUnit. Only uiUnitKind is used afterwards.
                    ST_UNIT_NAME unit = new ST_UNIT_NAME();
                    GetUnitInfoFromProfile(strSecondColData, ref unit);
                    if (SystemParameterStatic.IsGeneralUnitByName(strSecondColData))
                    {
                        SystemParameterStatic.GetGenericUnitInfoByName(strSecondColData, ref unit);
                    }
                    GetUnitKindForGeneralIoUnit(iRow, strSecondColData, ref unit);
                    uint uiUnitKind = unit.uiUnitKind;

                    uint uiSlotMasterCpu = 0;

                    // The slot's master CPU comes from column 5 when that column is shown,
                    // converted from text to a combo index; if the cell is null it stays 0.
                    // Otherwise it is read from m_SlotData for the base and slot parsed from
                    // GetSlotNoValue.
                    if (m_ViewSettingDlg.isMasterCpuSetting())//CPUスロット表示
                    {
                        if (this.ParameterGrid.GetData(iRow, 5) != null)
                        {
                            strFirstColData = this.ParameterGrid.GetData(iRow, 5).ToString();
                            SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_MasterCpu, strFirstColData, ref uiSlotMasterCpu);
                        }
                        
                    }
                    else
                    {
                        int iSlotNo = 0;//ソロット番号
                        int iBaseNo = 0;//base番号
                       
                        strFirstColData = this.ParameterGrid.GetData(iRow, 0).ToString();
                        if (!string.IsNullOrEmpty(strFirstColData))
                        {
                            iBaseNo = SystemParameterStatic.GetBaseNoFromStringData(this.GetSlotNoValue(iRow));//GetSlotNoValue
                            iSlotNo = SystemParameterStatic.GetSlotNoFromStringData(this.GetSlotNoValue(iRow)); 
                        }
                        // The parsed slot number is raised by one before the m_SlotData lookup, so
                        // a parsed slot 0 is looked up as slot 1. With an empty column 0, base 0
                        // and slot 1 are used.
                        iSlotNo = iSlotNo + 1;
                        ST_PARAM_SLOTINFO slotinfo = new ST_PARAM_SLOTINFO();
                        m_SlotData.GetParameterData(iBaseNo, iSlotNo, ref slotinfo); 
                        if(null != slotinfo)
                        {
                            uiSlotMasterCpu = slotinfo.dwMasterCpu;
                        }                       
                    }
          
                    // Unless the unit kind is 9, the slot must match the master CPU count minus
                    // one. For example, with GetMasterCpuNum returning 2, only a slot master CPU
                    // value of 1 keeps the cell.
                    if ((9 != uiUnitKind) && (uiMasterCpuNum - 1 != uiSlotMasterCpu))
                    {
                        this.ParameterGrid[iRow, iDetailIndex] = null;
                        rngCell.Style = cs;
                        continue;
                    }
                    // Only intelligent units, general or not, receive a detail setting.
                    if (!SystemParameterStatic.IsGeneralIntelliUnitByName(strSecondColData) && !IsIntelliUnit(strSecondColData) )
                    {
                        this.ParameterGrid[iRow, iDetailIndex] = null;
                        rngCell.Style = cs;
                        continue;
                    }
                    // The current text is mapped to its combo index and back to text. A null cell
                    // keeps index 0 and is therefore filled with the text of item 0.
                    uint uiDataIndex = 0;
                    if (this.ParameterGrid.GetData(iRow, iDetailIndex) != null)
                    {
                        strFirstColData = this.ParameterGrid.GetData(iRow, iDetailIndex).ToString();
                        SystemParameterStatic.ConvertStringDataToComboItemValue(ComboBoxKind.Kind_DetailSetting, strFirstColData, ref uiDataIndex);
                    }
                    SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_DetailSetting, uiDataIndex, ref strFirstColData);
                    this.ParameterGrid[iRow, iDetailIndex] = strFirstColData;
                    // A non-empty result switches the cell to the default background, while an
                    // empty result keeps the mask.
                    if (!string.IsNullOrEmpty(strFirstColData))
                    {
                        cs.BackColor = ColorDefine.BackColor_Default;                       
                    }
                    rngCell.Style = cs;
				}
                }
        
		}

        /// <summary>
        /// Edit permission for the Fxv layout comes from m_bGridAllowEditing, which has no entries
        /// for row 0 and column 0, hence the minus-one offsets. Edits on row 0 or column 0 are left
        /// as the grid decided.
        /// </summary>
        private void ParameterGrid_BeforeEdit_Fxv(object sender, RowColEventArgs e)
		{
			if(0 < e.Row && 0 < e.Col)
			{
				if (!m_bGridAllowEditing[e.Row - 1, e.Col - 1])
				{
					e.Cancel = true;
					return;
				}

				e.Cancel = false;
			}
		}

		/// <summary>
		/// セル選択の領域を次に移る前に発生するイベント
		/// </summary>
		/// <param name="sender">ｳｨﾝﾄﾞｳ</param>
		/// <param name="e">ｲﾍﾞﾝﾄ引数</param>
		private void ParameterGrid_BeforeSelChange(object sender, RangeEventArgs e)
		{
			// Runs before the selection moves, so GetSelectPosition still returns the cell being
			// left. The row header style that ParameterGrid_AfterSelChange set for it is reset
			// here.
			int iRow = 0;
			int iCol = 0;
			
			this.GetSelectPosition(ref iRow, ref iCol);
			// Nothing is reset when the old selection is in fixed cells or outside the grid.
			if(iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
			{
				return;
			}
			if(0 > iRow || 0 > iCol 
				|| (iRow + 1) > ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Count
				|| (iCol + 1) > ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Count)
			{
				return;
			}
			// Only rows that already carry a fixed style need resetting.
			if(((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixed != null)
			{
				// Node rows get back a regular font when m_wDispGroupID is 2 and a bold font
				// otherwise. Other rows have their fixed style cleared and get the default
				// vertical border colour and control background.
				if(((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow].IsNode)
				{
					if(2 == m_wDispGroupID)
					{
						((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
                    }
                    else
                    {
                        ((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold);
                    }

                }
                else
                {
                    ((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixed.Clear();
                    ((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Vertical;
                    ((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Border.Color = ColorDefine.Boder_Color_Default;
                    ((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                }
			}
		}

		/// <summary>
		/// 編集後
		/// </summary>
		/// <param name="sender">ｳｨﾝﾄﾞｳ</param>
		/// <param name="e">ｲﾍﾞﾝﾄ引数</param>
		private void ParameterGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// Uses the selected cell rather than e. A column 5 edit in the slot group rebuilds the
			// detail setting column, because the master CPU chosen there decides which rows
			// qualify. The redundant group hands off to its own handler.
			int iRow = 0;
			int iCol = 0;
			List<IOAssignmentItemData> iOItemDataList = new List<IOAssignmentItemData>();
			
			this.GetSelectPosition(ref iRow, ref iCol);
			if(iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
			{
				return;
			}

            switch ((IOGroupID)m_wDispGroupID)
			{
				case IOGroupID.Group_Slot:
					if(5 == iCol)
					{
                        ReDisplayErrorModeCol();
					}
                    break;
                case IOGroupID.Group_RedundantGroup:
                    ParameterGrid_AfterEditForRedundantGroupSetting(sender, e);
                    break;
                case IOGroupID.Group_Base:
                default:
                    break;
			}
		}

		/// <summary>
		/// グリッドビューのセル選択領域が変化した時のイベント
		/// </summary>
		/// <param name="sender">ｳｨﾝﾄﾞｳ</param>
		/// <param name="e">ｲﾍﾞﾝﾄ引数</param>
		public void ParameterGrid_AfterSelChange(object sender, RangeEventArgs e)
		{
			// Prepares the newly selected cell: picks the column definitions for the displayed
			// group, fills or clears the column's combo list, highlights the row header and shows
			// guidance.
			List<IOAssignmentItemData> dataDefineList = new List<IOAssignmentItemData>();
			InputFormat  uiFormat = InputFormat.Format_Edit;
			int iRow = 0;
			int iCol = 0;
			
			this.GetSelectPosition(ref iRow, ref iCol);
			if(iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
			{
				// When the selection lands on a fixed cell, group 4 still shows the guidance of
				// cell (1, 1); the other groups show nothing new.
				if(4 == this.m_wDispGroupID)
				{// 説明
					DisplayGuidanceForCell(1, 1);
				}
				return;
			}
			switch((IOGroupID)m_wDispGroupID)
			{
				case IOGroupID.Group_Base:
					m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out dataDefineList);
					break;
				case IOGroupID.Group_Slot:
					m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out dataDefineList);
					break;
				case IOGroupID.Group_EmptySlotNum:
					m_ParamDefineData_Column.TryGetValue(EditorType.Type_EmptyNumSetting, out dataDefineList);
					break;
                case IOGroupID.Group_RedundantGroup:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out dataDefineList);
                    break;
			}
			// Column definitions are indexed by grid column number, so column iCol uses entry
			// iCol.
			uiFormat = dataDefineList[iCol].GetInputFormat();
			// A non-combo column has its ComboList cleared so the editor falls back to plain text.
			// Afterwards the row header turns bold italic until ParameterGrid_BeforeSelChange
			// resets it, and guidance is requested with the column passed first.
			if(InputFormat.Format_ComboBox == uiFormat)
			{
				// コンボボックス表示
				DisPlayComboBoxSelectData(iRow, iCol, dataDefineList[iCol]);
			}
			else
			{
				((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols[iCol]).ComboList = "";
			}
			((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Font   = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
			((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.BackColor = ColorDefine.BackColor_Control;

			// 説明
			DisplayGuidanceForCell((UInt16)iCol, (UInt16)iRow);
		}
        /// <summary>
        /// Same steps as ParameterGrid_AfterSelChange for the Fxv layout, except that the slot
        /// setting definitions are always used, a fixed cell selection shows no guidance, and
        /// guidance comes from DisplayGuidanceForCell_Fxv.
        /// </summary>
        public void ParameterGrid_AfterSelChange_Fxv(object sender, RangeEventArgs e)
		{
			List<IOAssignmentItemData> dataDefineList = new List<IOAssignmentItemData>();
			InputFormat  uiFormat = InputFormat.Format_Edit;
			int iRow = 0;
			int iCol = 0;
			
			this.GetSelectPosition(ref iRow, ref iCol);
			if(iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed 
				|| iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
			{
				return;
			}

			m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out dataDefineList);

			uiFormat = dataDefineList[iCol].GetInputFormat();
			if(InputFormat.Format_ComboBox == uiFormat)
			{
				// コンボボックス表示
				DisPlayComboBoxSelectData(iRow, iCol, dataDefineList[iCol]);
			}
			else
			{
				((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols[iCol]).ComboList = "";
			}
			((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.Font   = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
			((RowCol)((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows[iRow]).StyleFixedNew.BackColor = ColorDefine.BackColor_Control;

			// 説明
			DisplayGuidanceForCell_Fxv((UInt16)iCol, (UInt16)iRow);
		}

        /// <summary>
        /// Formats data after an edit: the slot group rewrites column 4, and the base group updates
        /// default slot numbers and the caution label. Nothing is done when m_iSIPattern is 1.
        /// </summary>
        public void AfterEditParameterGrid(object sender, RowColEventArgs e)
        {
            if (1 == m_iSIPattern)
            {
                return;
            }
			int iRow = 0;
			int iCol = 0;
            string strCpuName = "";
            string strCpuNum = "";
			List<IOAssignmentItemData> dataDefineList = new List<IOAssignmentItemData>();
			
			this.GetSelectPosition(ref iRow, ref iCol);
			if(iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
			{
				return;
			}
			switch((IOGroupID)m_wDispGroupID)
			{
				case IOGroupID.Group_Slot:
                    //スロット設定
                    if (4 == iCol)
                    {
                        // Non-empty column 4 text is replaced by the result of
                        // SystemParameterStatic.GetHexStringData with 4 as its second argument.
                        if (ParameterGrid.GetData(iRow, iCol) != null)
                        {
                            strCpuNum = ParameterGrid.GetData(iRow, iCol).ToString();
                            if (!string.IsNullOrEmpty(strCpuNum)) //不為空
                            {
                                ParameterGrid[iRow, iCol] = SystemParameterStatic.GetHexStringData(strCpuNum, 4);
                            }
                        }
                    }
					break;
                case IOGroupID.Group_Base:
                    //ベース設定
                    if (2 == iCol)
                    {
                        // A column 2 edit in the base group passes the column 1 name and the
                        // column 2 text to DispDefaultBaseSlotNum, but only when both cells hold
                        // data.
                        if (ParameterGrid.GetData(iRow, 1) != null)
                        {
                            strCpuName = ParameterGrid.GetData(iRow, 1).ToString();
                            if (ParameterGrid.GetData(iRow, 2) != null)
                            {
                                strCpuNum = ParameterGrid.GetData(iRow, 2).ToString();
                                DispDefaultBaseSlotNum(strCpuName, strCpuNum, iRow);
                            }
                        }
                    }
                    // The caution label is refreshed after every base group edit, whatever the
                    // column, and stays visible while IsAllDefaultSlotBase is false.
                    if (!this.IsAllDefaultSlotBase())
                    {
                        this.m_labelBaseCaution.Visible = true;
                    }
                    else
                    {
                        this.m_labelBaseCaution.Visible = false;
                    }
                    break;
				case IOGroupID.Group_EmptySlotNum:
				case IOGroupID.Group_RedundantGroup:
				default:
					break;
			}
        }
        /// <summary>
        /// Has an empty body, so handling this event changes nothing.
        /// </summary>
        public void ParameterGrid_AfterResizeColumn(object sender, RowColEventArgs e)
		{
		}
        /// <summary>
        /// Has an empty body, so calling it has no effect.
        /// </summary>
        public void ResizeParameterGridSize()
        {
        }

       

        /// <summary>
        /// セル編集モードに移る前に発生するイベント
        /// </summary>
        /// <param name="sender">ｳｨﾝﾄﾞｳ</param>
        /// <param name="e">ｲﾍﾞﾝﾄ引数</param>
        public void ParameterGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Just before a cell enters edit mode, turns the IME off for text entry cells, while
            // combo box columns keep the current IME mode. Column definitions are chosen by the
            // displayed group, as in ParameterGrid_AfterSelChange.
            InputFormat uiFormat = InputFormat.Format_Edit;
            List<IOAssignmentItemData> dataDefineList = new List<IOAssignmentItemData>();
            int iRow = 0;
            int iCol = 0;

            this.GetSelectPosition(ref iRow, ref iCol);
            if (iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
            {
                return;
            }
            switch ((IOGroupID)m_wDispGroupID)
            {
                case IOGroupID.Group_Base:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_BaseSetting, out dataDefineList);
                    break;
                case IOGroupID.Group_Slot:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out dataDefineList);
                    break;
                case IOGroupID.Group_EmptySlotNum:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_EmptyNumSetting, out dataDefineList);
                    break;
                case IOGroupID.Group_RedundantGroup:
                    m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting, out dataDefineList);
                    break;
            }
            uiFormat = dataDefineList[iCol].GetInputFormat();
            if (InputFormat.Format_ComboBox == uiFormat)
            {
                // コンボボックス表示
                return;
            }
            this.ParameterGrid.ImeMode = ImeMode.Off;
        }

        /// <summary>
        /// Fxv variant of ParameterGrid_StartEdit that always uses the slot setting column
        /// definitions to find the input format.
        /// </summary>
        public void ParameterGrid_StartEdit_Fxv(object sender, RowColEventArgs e)
        {
            InputFormat uiFormat = InputFormat.Format_Edit;
            List<IOAssignmentItemData> dataDefineList = new List<IOAssignmentItemData>();
            int iRow = 0;
            int iCol = 0;

            this.GetSelectPosition(ref iRow, ref iCol);
            if (iCol < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Cols)).Fixed 
                || iRow < ((((C1.Win.C1FlexGrid.C1FlexGrid)(this.ParameterGrid)).Rows)).Fixed)
            {
                return;
            }
            m_ParamDefineData_Column.TryGetValue(EditorType.Type_SlotSetting, out dataDefineList);

            uiFormat = dataDefineList[iCol].GetInputFormat();
            if (InputFormat.Format_ComboBox == uiFormat)
            {
                // コンボボックス表示
                return;
            }
            this.ParameterGrid.ImeMode = ImeMode.Off;
        }

		#endregion
	}
}
