/*
 * Defines the grid column layouts for the redundant-group setting view of the I/O assignment
 * editor, draws that view, and checks whether edits to slot and I/O settings conflict with
 * existing redundant-group data. The column definitions are registered once and later read back
 * for text alignment. Building the view fills the grid with one row per group entry, applies the
 * column styles and redraws the rows from the shared m_RedundantGroupData. Delete, restore and
 * check methods also read m_RedundantGroupData through m_ItemController. Row indices follow the
 * RedundantGroupSettingCols order, so changing that enum changes which grid column each value
 * lands in.
 */
using System;
using System.Collections.Generic; //SortedDictionary
using System.Collections; //IEnumerator
using System.Windows.Forms;
using System.Reflection; //MethodInfo
using System.Globalization; //CultureInfo
using C1.Win.C1FlexGrid;
using System.Drawing.Printing; //PrintDocument
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
using Mileria.GXW3.Utility.Managed.Parameter; //if0
using System.Collections.ObjectModel; //ReadOnlyCollection
using Mileria.GXW3.Resource.StringTable.Managed; //for instance
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	/// <summary>
	/// I/O割付設定のプレゼンテーション層表示の実装を行う。
	/// このクラスで編集を行ったデータは全てコントローラのI/O割付項目データクラスで保持する
	/// </summary>
	public partial class IOAssignmentEditorControl : EditorControl
	{
		/// <summary>
		/// Grid column indices for the slot setting table; CheckDeleteForIOSetting compares raw
		/// column numbers against UnitName (1) and XYNo (4).
		/// </summary>
		public enum SlotSettingCols { 	Slot=0,
										UnitName,       //ユニット名称
										Reserve,        //予備スロット
										IOPoint,        //スロット占有点数
										XYNo,           //スロットXY番号
                                        MasterCPU,      //マスターCPU
                                        ErrorMode }       //エラー時の運転継続

		public enum SlotSettingCols_Fxv
		{
			SetPos = 0,
            UnitName,       //ユニット名称
            IntelliUnitNo,  //インテリジェント局番
			Channel,        //ch数
			InPutNum,       //入力スロット数
			OutPutNum,      //出力スロット数
            ErrorMode             //エラー時の運転継続
		}

		/// <summary>
		/// Column indices for the base setting table, counted from 0.
		/// </summary>
		public enum BaseSettingCols{ 	No=0, 
										BaseName,		//ベース名称
										SlotNum,		//スロット数
										PowerName,		//電源ユニット品名
										CableName }		//ケーブルユニット品名

		/// <summary>
		/// The single value column here starts at 1, leaving column 0 for the row header.
		/// </summary>
		public enum EmptySlotNumSettingCols{ 	EmptyNum=1 }

		public enum EmptySlotNumSettingRows{ 	Tree=1,
												EmptyNum }

		/// <summary>
		/// Column indices of the redundant-group grid; they must match the order of items added in
		/// SetParameterDefineData_ColumnForRedundantGroupSetting and the fixed columns 1 to 4
		/// written in RedrawRedundantGroupSetting.
		/// </summary>
		public enum RedundantGroupSettingCols{ 	UnitNum=0,
												IONum,      //I/O No.
												XYNo,	    //XY No.
												UnitName,	//ユニット名称
                                                GroupSetting} //冗長

		public struct ST_UPDATE_USERDATA_SLOT_INFO
		{
			public bool bCorrectType;
			public uint uiUpdateRowIndex;
			public int iCorrectValue;
		}

		private struct ST_USERDATA_CORRECT_INFO
		{
			public int iBeforeRowIndex;
			public int iAfterRowIndex;
			internal IOSlotRowStructUserData userData;
		}

		/***********************************************************
		 冗長構成設定用カラム情報作成

		 入力：なし
		 出力：なし
		***********************************************************/
		private void SetParameterDefineData_ColumnForRedundantGroupSetting()
		{
			// Builds five column definitions in RedundantGroupSettingCols order, so list index
			// equals column index. GetRedundantGroupSettingColTextAlign depends on this.
			List<IOAssignmentItemData> dataList = new List<IOAssignmentItemData>();

			IOAssignmentItemData itemData = new IOAssignmentItemData();
			itemData.SetHeaderName( StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_RD_GROUP_UNIT_NUM));
			itemData.SetInputFormat(InputFormat.Format_NA);
			itemData.SetGridWidthSize(80);
			itemData.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter );
			dataList.Add( itemData );
			
			itemData = new IOAssignmentItemData();
			itemData.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_COMMON_IO_NO));   //I/O番号
			itemData.SetGuidance(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DETAILS));
			itemData.SetInputFormat(InputFormat.Format_ComboBox);
			itemData.SetComboBox( SystemParameterStatic.CreateComboData_SlotNum() );
			itemData.SetDefaultData("");
			itemData.SetGridWidthSize(60);
			itemData.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.RightCenter );
			dataList.Add( itemData );

			itemData = new IOAssignmentItemData();
			itemData.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_SLOT_XY_NUM));  //XY番号
			itemData.SetInputFormat(InputFormat.Format_Edit);
			itemData.SetGuidance(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DETAILS));
			itemData.SetGridWidthSize(80);
			itemData.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.RightCenter);
			dataList.Add( itemData );
			
			itemData = new IOAssignmentItemData();
			itemData.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_UNIT_NAME));  //ユニット名称
			itemData.SetGuidance(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DETAILS));
			itemData.SetInputFormat(InputFormat.Format_Tool);
			itemData.SetGridWidthSize(170);
			itemData.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter );
			dataList.Add( itemData );
			
			itemData = new IOAssignmentItemData();
			itemData.SetHeaderName(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_RD_GROUP));  //グループ設定
			itemData.SetGuidance(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DETAILS));
			itemData.SetInputFormat(InputFormat.Format_ComboBox);
			itemData.SetComboBox(SystemParameterStatic.CreateComboData_RedundantGroup());
			itemData.SetGridWidthSize(100);
			itemData.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter);
			dataList.Add( itemData );

			// Registers the list under the redundant-group editor type; the alignment lookup finds
			// it later by this key.
			m_ParamDefineData_Column.Add( EditorType.Type_RedundantGroupSetting, dataList);
		}

		/***********************************************************
		 冗長構成設定用ツリービュー行作成

		 入力：なし
		 出力：なし
		***********************************************************/
		private void CreateTreeViewRowForRedundantGroupSetting(int iRowNum
																,List<IOAssignmentItemData> pItemDataArrayRow
																,List<IOAssignmentItemData> pItemDataArrayCol
																)
		{
			//冗長構成設定情報取得
			m_ItemController.SyncIOAssignmentData_RedundantGroup();

			//IOユニット数の行用意
			for(int i=0,iUnitNum=1, iAllUnitNum=m_RedundantGroupData.GetSize() ; i<iAllUnitNum ; ++i, ++iUnitNum)
			{
				// Each row header shows a 1-based unit number, so a group data size of 3 gives
				// headers "1", "2" and "3".
				IOAssignmentItemData item = new IOAssignmentItemData();
				item.SetHeaderName( iUnitNum.ToString() );
				item.SetTextAlign( C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter );
				pItemDataArrayRow.Add( item );
			}

			//ヘッダー行用意
			CreateTreeViewColumnSetting(iRowNum, pItemDataArrayRow);

			//セルスタイル登録。
			ViewSettingButton.Visible = false;
			m_labelBaseCaution.Visible = false;

			// The IONum, XYNo and UnitName columns get one style for the whole column. The
			// GroupSetting column style is the one used with no group info, which is the Disable
			// style. Editable cells are restyled one by one during the redraw.
			ParameterGrid.Cols[(int)RedundantGroupSettingCols.IONum].Style = GetCellStyleIONum();
			ParameterGrid.Cols[(int)RedundantGroupSettingCols.XYNo].Style = GetCellStyleXYNo();
			ParameterGrid.Cols[(int)RedundantGroupSettingCols.UnitName].Style = GetCellStyleUnitName();
			ParameterGrid.Cols[(int)RedundantGroupSettingCols.GroupSetting].Style = GetCellStyleGroupSetting();
			
			//I/O割付設定表表示
			RedrawRedundantGroupSetting( iRowNum );

            // Only when the grid has at least one row past row 0 is the GroupSetting cell of row 1
            // selected.
            if (1 < ParameterGrid.Rows.Count)//ParameterGrid.Rows.Countが1以下のときは長さが正しくとれれないため
			{
				ParameterGrid.Select(1, (int)RedundantGroupSettingCols.GroupSetting);
			}

            // Focus then moves to the PC read button, so the grid selection is not the focused
            // control.
            this.PCReadButton.Select();
		}
		
		
		/***********************************************************
		 冗長構成設定リドロー 

		 入力：なし
		 出力：なし
		***********************************************************/
		private void RedrawRedundantGroupSetting( int iDataStartRowNum )
		{
			// Writes one grid row per entry, in the order GetAllValues returns them, starting at
			// iDataStartRowNum. Rows past the last entry are left untouched.
			int iRowNum = iDataStartRowNum;
			foreach(RedundantGroupInfo pData in m_RedundantGroupData.GetAllValues())
			{
				//case RedundantGroupSettingCols.IONum:
				string stringData = string.Empty;
				SystemParameterStatic.ConvertComboItemValueToStringData( ComboBoxKind.Kind_SlotNum, pData.SlotInfo.dwIONum, ref stringData );
                ParameterGrid[iRowNum, 1] = stringData;

				//case RedundantGroupSettingCols.XYNo:
				string stringXYNo= Convert.ToString((long)pData.SlotInfo.dwXYNo, 16);
				ParameterGrid[iRowNum, 2] = SystemParameterStatic.GetHexStringData( stringXYNo, 4 );

				//case RedundantGroupSettingCols.UnitName:
				ParameterGrid[iRowNum, 3] = pData.SlotInfo.szUnitName;

				//case RedundantGroupSettingCols.GroupSetting:
				string strSetting = string.Empty;
				// The combo value is 0 when the entry has no pair XY number (SETTING_NONE),
				// otherwise 1. That value is converted to the combo display text.
				uint uiData = SETTING_NONE==pData.PairXYNo ? 0u : 1u;
				SystemParameterStatic.ConvertComboItemValueToStringData(ComboBoxKind.Kind_RedundantGroup,uiData, ref strSetting);
				ParameterGrid[iRowNum, 4] = strSetting;
				ParameterGrid.SetCellStyle(iRowNum, 4, GetCellStyleGroupSetting(pData));

				++iRowNum;
			}
		}
		/***********************************************************
		 冗長構成設定リドロー 

		 入力：なし
		 出力：なし
		***********************************************************/
		private void RedrawRedundantGroupSetting_GroupSettingCol( int row )
		{
			// Redraws the GroupSetting cell of the edited row and its two neighbours, row-1 to
			// row+1, so a change that pairs adjacent units shows on both rows. The loop stops at
			// the first row whose XY number has no group entry.
			for( int iRow=row-1, iRowEnd=row+1 ; iRow<=iRowEnd ; ++iRow )
			{
				uint uiXYNo = 0u;
				if( GetXYNoForRedundantGroupSetting( iRow, out uiXYNo ) )
				{
					RedundantGroupInfo info = m_RedundantGroupData.GetParameterData(uiXYNo);
					if(null==info)
					{
						break;
					}

					string strData = string.Empty;
					SystemParameterStatic.ConvertComboItemValueToStringData( ComboBoxKind.Kind_RedundantGroup, info.GroupSetting, ref strData );
					ParameterGrid[iRow, 4] = strData;
					ParameterGrid.SetCellStyle(iRow, 4, GetCellStyleGroupSetting(info));
				}
			}
		}

		/// <summary>
		/// I/O割付設定表のデータを削除。
		/// </summary>
		public void DeleteGridDataForRedundantGroupSetting()
		{
			//全て削除
			m_ItemController.ClearIOAssignmentData_RedundantGroup();

			//I/O割付設定表再描画
			RedrawRedundantGroupSetting(1);

			//表示行数更新
			this.UpdateAfterCellChange();

			return;
		}
		/// <summary>
		/// I/O割付設定表のデータを削除。(黄色とか初期値まで戻す専用)
		/// </summary>
		/// <param name="iRowStart"></param>
		/// <param name="iRowEnd"></param>
		private void DeleteGridDataForRedundantGroupSetting(int iRowStart,int iRowEnd)
		{
			// Each row whose default restore produces an edit record adds that record to one
			// OperationData. The whole range therefore undoes as a single step. The step is
			// registered even when no row changed.
			OperationData opeHistory = new OperationData();
			for( int row=iRowStart ; row<=iRowEnd ; ++row )
			{
				uint uiXYNo = 0u;
				if( GetXYNoForRedundantGroupSetting( row, out uiXYNo ) )
				{
					EdittingData ed;
					m_ItemController.RestoreDefaultValue_RedundantGroup( uiXYNo, out ed );
					if( null != ed )
					{
						RedrawRedundantGroupSetting_GroupSettingCol( row );
						opeHistory.Add(ed);
					}
				}
			}
			SetUndoInfoData(opeHistory);
		}
		/// <summary>
		/// ユニット情報で続行するか
		/// </summary>
		private void CheckGroupingUnit()
		{
			// Only informs the user when there are no group entries. Nothing is returned and
			// nothing else changes.
			int size = m_RedundantGroupData.GetSize();

			if(0 == size)
			{
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_IOA_CHECK_GROUPING_MESSAGE)
					, SystemParameterStatic.GXW3_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		C1.Win.C1FlexGrid.CellStyle GetCellStyleXYNo()
		{
			return this.ParameterGrid.Styles["RedundantGroup_XYNoCol"];
		}
		C1.Win.C1FlexGrid.CellStyle GetCellStyleIONum()
		{
			return this.ParameterGrid.Styles["RedundantGroup_IONumCol"];
		}
		C1.Win.C1FlexGrid.CellStyle GetCellStyleUnitName()
		{
			return this.ParameterGrid.Styles["RedundantGroup_UnitNameCol"];
		}
		/// <summary>
		/// Chooses the GroupSetting cell style. It is Disable when no info is given or the XY
		/// number cannot be edited. Otherwise it is Default when the entry holds its default value,
		/// and Enable when it does not.
		/// </summary>
		C1.Win.C1FlexGrid.CellStyle GetCellStyleGroupSetting(RedundantGroupInfo groupInfo = null)
		{
			C1.Win.C1FlexGrid.CellStyle rtn = null;
            if (groupInfo != null && m_ItemController.CanEditGroupSetting(groupInfo.XYNo))
			{
				if (groupInfo.IsDefaultValue())
				{
					rtn = this.ParameterGrid.Styles["RedundantGroup_GroupSettingCell_Default"];
				}
				else
				{
					rtn = this.ParameterGrid.Styles["RedundantGroup_GroupSettingCell_Enable"];
				}
			}
			else
			{
				rtn = this.ParameterGrid.Styles["RedundantGroup_GroupSettingCell_Disable"];
			}
			return rtn;
		}
		
		/// <summary>
		/// Returns the alignment registered for the column, or LeftCenter when the definitions are
		/// not registered or the index is past the list. For example, GroupSetting (4) is inside
		/// the five-item list.
		/// </summary>
		TextAlignEnum GetRedundantGroupSettingColTextAlign(RedundantGroupSettingCols col)
		{
			List<IOAssignmentItemData> dataList;
			if(!m_ParamDefineData_Column.TryGetValue(EditorType.Type_RedundantGroupSetting,out dataList))
			{
				return TextAlignEnum.LeftCenter;
			}
			if(dataList.Count <= (int)col)
			{
				return TextAlignEnum.LeftCenter;
			}
			return dataList[(int)col].GetTextAlign();
		}
		/// <summary>
		/// None means no check was needed. AllOK means the user confirmed. IOSettingOnly means
		/// group data is not affected. NG means the user declined.
		/// </summary>
		enum CheckEditResult
		{
			None = -1,
			AllOK,
			IOSettingOnly,
			NG
		}

		/// <summary>
		/// Returns IOSettingOnly without asking when the feature is off, when no row in the range
		/// can hold a group setting, or when all group data is still default. Otherwise it asks a
		/// Yes/No warning that defaults to No, and anything but Yes gives NG. The column bounds are
		/// not read here.
		/// </summary>
		CheckEditResult CheckEditForIOSetting(int iRowStart,int iRowEnd,int iColStart,int iColEnd,GXW3StringID messageID)
		{
			if(!m_ItemController.RedundantGroupSettingEnabled)
			{
				return CheckEditResult.IOSettingOnly;
			}
			if(!CanSetGroupSettingForIOSetting(iRowStart,iRowEnd))
			{
				return CheckEditResult.IOSettingOnly;
			}
			if( m_RedundantGroupData.IsDefaultValue(SETTING_NONE) )
			{
				return CheckEditResult.IOSettingOnly;
			}
			DialogResult ret = MessageBox.Show(StringResource.Instance.GetString(messageID)
												, StringResource.Instance.GetString(GXW3StringID.EID_PARAM_MESSAGE_ALARM_TITLE)
												, MessageBoxButtons.YesNo
												, MessageBoxIcon.Warning
												, MessageBoxDefaultButton.Button2);
			if(DialogResult.Yes != ret)
			{
				return CheckEditResult.NG;
			}
			return CheckEditResult.AllOK;
		}

		CheckEditResult CheckEditForIOSetting(int iRow,GXW3StringID messageID)
		{
			// Single-row form; the column arguments are filled with int.MaxValue.
			return CheckEditForIOSetting(iRow,iRow,int.MaxValue,int.MaxValue,messageID);
		}

		CheckEditResult CheckDeleteForIOSetting(int iRowStart,int iRowEnd,int  iColStart ,int  iColEnd)
		{
			//エラーの無い軽いチェック
			bool bOnlyIOSetting = false;
			// Only a range that touches the UnitName or XYNo column is checked. For example,
			// deleting columns 2 to 3 returns None with no prompt, while columns 0 to 1 include
			// UnitName and may prompt.
			for( int iCol = iColStart ; iCol <= iColEnd ; iCol++ )
			{
				switch(iCol)
				{
				case (int)SlotSettingCols.UnitName:
					bOnlyIOSetting = true;
					break;
				case (int)SlotSettingCols.XYNo:
					bOnlyIOSetting = true;
					break;
				}
			}
			CheckEditResult ret = CheckEditResult.None;
			if(bOnlyIOSetting)
			{
				ret = CheckEditForIOSetting(iRowStart,iRowEnd,iColStart,iColEnd,GXW3StringID.EID_MELPRO_DLG_PARAM_IOA_RD_GROUP_IO_SETTING_EDIT_10005);
			}
			return ret;
		}
		/***********************************************************
		 グループ設定できるかどうか
		***********************************************************/
		private bool CanSetGroupSettingForIOSetting(int iRowStart,int iRowEnd)
		{
			bool bOnlyIOSetting = false;
			// Rows past the grid end stop the scan. Rows without IOSlotRowStructUserData are
			// skipped. The first row whose slot can hold a group setting makes the result true.
			for( int iRow=iRowStart ; iRow<=iRowEnd ; ++iRow )
			{
				if(ParameterGrid.Rows.Count <= iRow)
				{
					break;
				}
				IOSlotRowStructUserData userData = ParameterGrid.Rows[iRow].UserData as IOSlotRowStructUserData;
				if( null != userData && m_ItemController.CanSetGroupSetting(userData.StSlotInfo) )
				{
					bOnlyIOSetting = true;
					break;
				}
			}
			return bOnlyIOSetting;
		}
		/***********************************************************
		 冗長構成設定情報と衝突しないか確認
		***********************************************************/
		private bool CheckMoveToSlotSetting(IOAssignmentBaseData baseData,IOAssignmentSlotData slotData,ref uint uiErrorCode,bool bShowMessage)
		{
			// With no group data set, or with no bases, nothing can conflict, so the move is
			// accepted.
			if(m_RedundantGroupData.IsDefaultValue(IOAssignmentEditorControl.SETTING_NONE))
			{
				return true;
			}
			if(0 == baseData.GetSize())
			{
				return true;
			}

			bool ret = true;
			//baseデータ無いのは無視
			List<ST_PARAM_SLOTINFO> dataList = new List<ST_PARAM_SLOTINFO>();
			slotData.GetParameterAllData(ref dataList);
			// Every slot that can hold a group setting must lie on an existing base and within its
			// slot count. For example, a base with dwSlotNum 8 accepts slot numbers 0 to 7, and
			// slot 8 fails.
			foreach(ST_PARAM_SLOTINFO info in dataList)
			{
				if(m_ItemController.CanSetGroupSetting(info))
				{
					ST_PARAM_BASEINFO baseInfo = null;
					if(!baseData.GetParameterData((int)info.dwBaseNo, ref baseInfo))
					{
						//そんなベースはないドン
						ret = false;
						uiErrorCode = 33u;//てきとー
						break;
					}
					if(info.dwBaseSlotNo >=baseInfo.dwSlotNum)
					{
						//そんなスロットはないドン
						ret = false;
						uiErrorCode = 33u;//てきとー
						break;
					}
				}
			}
			// When a conflict set code 33 and a message is wanted, a Yes answer replaces the code
			// with 257 and accepts the move anyway. A No answer keeps false and 33.
			if(bShowMessage && 33u == uiErrorCode)
			{
				DialogResult retMsg = MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.EID_MELPRO_DLG_PARAM_IOA_RD_GROUP_SLOT_SETTING_EDIT_10003)
						, SystemParameterStatic.GXW3_TITLE
						, MessageBoxButtons.YesNo
						, MessageBoxIcon.Warning
						, MessageBoxDefaultButton.Button2);
				if(DialogResult.Yes == retMsg)
				{
					uiErrorCode = 257u;//てきとー
					ret = true;
				}
			}
			return ret;
		}
	}
}
