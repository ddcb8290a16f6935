/*
 * Holds helper routines for the IntelliParameter editor grid that work on the shared
 * m_ParameterData items, the m_ProjectDataAccessIF project store and ParameterGrid. Some helpers
 * clean and query the item list: dropping duplicated AutoRefresh entries, mapping a channel to a
 * grid row or column from the active editor type, and choosing hex display or a background colour.
 * When an edited cell has related items, they are reset to their defaults, and any further edits
 * this causes are added to the same operation and processed again. A single tab-skip target, kept
 * in m_TabSkipTarget, is wired up with focus and Shift+Tab handlers so that keyboard navigation
 * passes over it in both directions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using C1.Win.C1FlexGrid; 

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed.ProfileAnalyzer;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Controller.Checker.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
	public partial class IntelliParameterControl
		:Mileria.GXW3.WorkWindow.Parameter.Common.EditorControl
	{
		#region Private members
		/// <summary>
		/// Update a items has a RefreshCategory
		/// </summary>
		private void AdjustRefreshCategoryItem()
		{
			IntelliParameterItemData itemData = new IntelliParameterItemData();
			// Records each label name already seen, so the first matching item per label is kept
			// and every later one counts as a duplicate.
			Dictionary<string, bool> addLabel = new Dictionary<string, bool>();
			bool value = false;
			// Duplicates are only collected during the scan and removed in a second pass, so the
			// scan itself never changes the item list.
			List<IntelliParameterItemData> removeItemDataList = new List<IntelliParameterItemData>();

			// Get refresh category of grouping items with the set of duplicate
			List<IntelliParameterItemData> items = m_ParameterData.GetIntelliParameterItemDataArray();
			foreach (IntelliParameterItemData item in items)
			{
				// An item is considered only when all three conditions hold. For example, two
				// AutoRefresh items whose label and parameter name are both "A" and whose category
				// is empty leave only the first; items failing any condition are never removed.
				if ( ( "AutoRefresh" == item.GetPartLabel() ) &&		// Part label is AutoRefresh
				     ( "" == item.GetCategoryName() ) &&				// CategoryName is ""
				     ( item.GetLabelName() == item.GetParameterName() ) )	// LabelName equals to Parameter Name
				{
					if ( false == addLabel.TryGetValue( item.GetLabelName(), out value ) )
					{
						addLabel.Add(item.GetLabelName(), true);
					}
					else
					{
						removeItemDataList.Add(item);
					}
				}
			}

			// Remove duplicated item
			foreach (IntelliParameterItemData removeItemData in removeItemDataList)
			{
				// Each collected duplicate is removed by passing the item object that was found in
				// the scan.
				m_ParameterData.RemoveIntelliParameterItem(removeItemData);
			}
		}

		/// <summary>
		/// Content temple processing update width
		/// </summary>
		/// <param name="szText">Display character string</param>
		/// <param name="iCols">Cols</param>
		protected virtual void _templateUpdateWidth(string szText, int iCols)
		{
		}

		/// <summary>
		/// Display a dialog when the other version item exist in the target unit.
		/// </summary>
		private void ShowOtherVersionMessage()
		{
			// The dialog appears only if all three checks pass: the data is a unit parameter, data
			// of another version exists, and the entity DB version equals VERSION_UPWARD.
			if ( (uint)Parameter_Type.UnitParameter != (uint)m_ProjectDataAccessIF.GetParameterType() )
			{
				return;
			}
			if ( m_ProjectDataAccessIF.IsExgistOtherVersionData() == false )
			{
				return;
			}
			if ( m_ProjectDataAccessIF.VERSION_UPWARD != m_ProjectDataAccessIF.GetEntityDBVersion() )
			{
				return;
			}

			// Formats resource ID_50085 with the IO and unit name, using ID_10000 as the caption.
			MessageBox.Show(
				string.Format( m_ResourceManager.GetString( GXW3StringID.ID_50085), m_ProjectDataAccessIF.GetIOAndUnitName()),
				m_ResourceManager.GetString( GXW3StringID.ID_10000),
				MessageBoxButtons.OK,
				MessageBoxIcon.Asterisk
				);
		}

		/// <summary>
		/// Returns true as soon as any visible control in the collection, or any visible
		/// descendant, has TabStop set. Invisible controls and their whole subtree are skipped.
		/// Children are searched before the control's own TabStop.
		/// </summary>
		private bool TabStopCheck(Control.ControlCollection CtlCollection)
		{
			foreach (Control ctrl in CtlCollection)
			{
				if (!ctrl.Visible)
				{
					continue;
				}

				if (ctrl.HasChildren)
				{
					bool childrenTabStopCheck = false;
					// The exact-type comparison means only a plain TableLayoutPanel parent takes
					// this branch. Children of a cell whose row height or column width is 0 are
					// not searched, because that cell takes no space, but the container's own
					// TabStop is still checked below.
					if (typeof(TableLayoutPanel) == ctrl.Parent.GetType())
					{
						TableLayoutPanel parentPanel = (TableLayoutPanel)ctrl.Parent;
						TableLayoutPanelCellPosition position = parentPanel.GetPositionFromControl(ctrl);
						if (0 < parentPanel.RowStyles[position.Row].Height &&
							0 < parentPanel.ColumnStyles[position.Column].Width)
						{
							childrenTabStopCheck = TabStopCheck(ctrl.Controls);
						}
					}
					else
					{
						childrenTabStopCheck = TabStopCheck(ctrl.Controls);
					}


					if (childrenTabStopCheck)
					{
						return true;
					}
				}

				if (ctrl.TabStop)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Walks the tab order from ctl in the given direction and stops at the first control that
		/// is visible, has TabStop set and has a non-zero TabIndex. Controls with TabIndex 0 are
		/// passed over as well.
		/// </summary>
		private Control SearchNextControl(Control ctl, bool fwd)
		{
			Control nextControl = ctl;
			do
			{
				nextControl = base.GetNextControl(nextControl, fwd);
			}while (nextControl.Visible == false || nextControl.TabStop == false || nextControl.TabIndex == 0);
			return nextControl;
		}

		/// <summary>
		/// Registered on the control after the skip target, and on the optional upper control. On
		/// Shift+Tab it moves focus backwards from the skip target, so the target itself is passed
		/// over.
		/// </summary>
		void ShiftTab_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (null == m_TabSkipTarget)
			{
				return;
			}

			// "Shift + Tab"入力でm_TabSkipTargetにFocusを移す
			if (e.Shift && e.KeyCode == Keys.Tab)
			{
				SearchNextControl(m_TabSkipTarget, false).Focus();
				// Marks Shift+Tab as an input key so the standard Tab navigation does not also
				// move focus after this handler has set it.
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// When the skip target receives focus, for example through forward Tab, focus moves on at
		/// once. The target therefore works as a pass-through stop.
		/// </summary>
		void SkipCtrl_GotFocus(object sender, EventArgs e)
		{
			if (null == m_TabSkipTarget)
			{
				return;
			}

			// The arguments select forward direction, tab-stop controls only, nested controls
			// included, and wrap-around at the end.
			SelectNextControl(m_TabSkipTarget, true, true, true, true);
		}

		/// <summary>
		/// Only one skip target can exist at a time; a call made while one is set does nothing. The
		/// Shift+Tab handler is attached to whatever control follows the target at call time.
		/// </summary>
		private void SetTabSkipCtrl(Control target, Control uppertarget = null)
		{
			if (null != m_TabSkipTarget)
			{
				return;
			}

			// 指定したコントロールはTab停止可能にする
			target.TabStop = true;
			m_TabSkipTarget = target;
			target.GotFocus += new EventHandler(SkipCtrl_GotFocus);

			if (null != uppertarget)
			{
				// 自コントロールの親コントロール(あるなら)にイベント登録
				uppertarget.PreviewKeyDown += new PreviewKeyDownEventHandler(ShiftTab_PreviewKeyDown);
			}

			// 自コントロールの次のコントロールにイベント登録
			SearchNextControl(target, true).PreviewKeyDown += new PreviewKeyDownEventHandler(ShiftTab_PreviewKeyDown);
		}

		/// <summary>
		/// Undoes SetTabSkipCtrl and should receive the same target and uppertarget. It finds the
		/// following control again, so the tab order must be unchanged for the handler to come off
		/// the same control. The new delegates can be used to unsubscribe because delegates compare
		/// equal by target and method.
		/// </summary>
		private void RemoveTabSkipCtrl(Control target, Control uppertarget = null)
		{
			if (null == m_TabSkipTarget)
			{
				return;
			}

			target.TabStop = false;
			m_TabSkipTarget = null;
			target.GotFocus -= new EventHandler(SkipCtrl_GotFocus);
			if (null != uppertarget)
			{
				uppertarget.PreviewKeyDown -= new PreviewKeyDownEventHandler(ShiftTab_PreviewKeyDown);
			}
			SearchNextControl(target, true).PreviewKeyDown -= new PreviewKeyDownEventHandler(ShiftTab_PreviewKeyDown);
		}

		/// <summary>
		/// Finds the item behind the selected cell and ignores fixed header cells. It fills the
		/// cell's combo list only when the item's input format for that channel is ComboBox and the
		/// access authority is ReadWrite, Write or UL.
		/// </summary>
		private void DisplaySelectPositionComboBoxSelectData()
		{
			int iRow = 0;
			int iCol = 0;

			GetSelectPosition(ref iRow, ref iCol);

			if ((iCol < ParameterGrid.Cols.Fixed) ||
				(iRow < ParameterGrid.Rows.Fixed))
			{
				return;
			}

			uint ItemID = CreateItemIDForActiveCell(iCol, iRow);

			IntelliParameterItemData itemData = new IntelliParameterItemData();
			if (m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, ItemID) == false)
			{
				return;
			}

			int iChannel = CreateChannelNoForActiveCell(iCol, iRow);
			InputFormat format = InputFormat.Format_Edit;
			itemData.GetInputFormat(iChannel, ref format);

			AccessAuthority authority = AccessAuthority.Access_NA;
			itemData.GetAccessAuthority(iChannel, ref authority);

			if ((InputFormat.Format_ComboBox == format) &&
				(AccessAuthority.Access_ReadWrite == authority ||
				AccessAuthority.Access_Write == authority ||
				AccessAuthority.Access_UL == authority))
			{
				DisPlayComboBoxSelectData(iRow, iCol, itemData);
			}
			else
			{
				// ComboList is a column setting, so clearing it affects the whole column. It is
				// rebuilt each time a combo cell is selected.
				ParameterGrid.Cols[iCol].ComboList = "";
			}
		}

		/// <summary>
		/// A null item, or an AttributeInfo that does not parse as hex, gives the Display_NA
		/// colour. If bit 0 is set the Display_Default colour is used instead. For example, "3"
		/// becomes 0x3, and 0x3 &amp; 1 = 1, so the default colour is used; "2" gives NA.
		/// </summary>
		private System.Drawing.Color GetBackColor(IntelliParameterItemData itemData = null)
		{
			Mileria.GXW3.WorkWindow.Parameter.Common.DisplayType displayType = Mileria.GXW3.WorkWindow.Parameter.Common.DisplayType.Display_NA;

			if (null == itemData)
			{
				return Mileria.GXW3.WorkWindow.Parameter.Common.BackColorDictionary.GetColor((ushort)displayType);
			}

			string szAttributeInfo = itemData.GetUIAttribute(IntelliParameterItemData.UIAttributeIndex.AttributeInfo);

			UInt32 AttributeInfo = 0;
			if (false == UInt32.TryParse(szAttributeInfo, System.Globalization.NumberStyles.HexNumber, null, out AttributeInfo))
			{
				return Mileria.GXW3.WorkWindow.Parameter.Common.BackColorDictionary.GetColor((ushort)displayType);
			}

			const uint	bitMask		= 0x00000001;
			if (bitMask == (bitMask & AttributeInfo))
			{
				displayType = Mileria.GXW3.WorkWindow.Parameter.Common.DisplayType.Display_Default;
			}
			
			return Mileria.GXW3.WorkWindow.Parameter.Common.BackColorDictionary.GetColor((ushort)displayType);
		}

		/// <summary>
		/// Returns false and writes nothing for a negative channel. Otherwise it writes only one of
		/// the two outputs, and the other keeps the caller's value: row-based editor types set
		/// iRow, all others set iCol.
		/// </summary>
		private bool ConvertChannelToPosition(int iChannel, ref int iCol, ref int iRow)
		{
			if (0 > iChannel)
			{
				return false;
			}

			const uint kAxisSetting					= 0x00000001;			// Axis setting[SMX2]
			const uint kServoPara					= 0x00000002;			// Servo parameter[SMX2]
			const uint kAxisRowEditor				= 0x00000004;
			uint uiEditorType = m_stActiveGroup.dwEditorType;

			switch (uiEditorType)
			{
			case kAxisSetting:
				// Axis setting[SMX2]
			case kServoPara:
				// Servo parameter[SMX2]
			case kAxisRowEditor:
				// Each channel takes m_iAddRange + 1 rows. For example, channel 2 with m_iAddRange
				// 1 and one fixed row gives row 2*2+1 = 5; in the default case channel 2 with one
				// fixed column gives column 3.
				iRow = (iChannel * (m_iAddRange + 1)) + ParameterGrid.Rows.Fixed;
				break;
			default:
				iCol = iChannel + ParameterGrid.Cols.Fixed;
				break;
			}

			return true;
		}

		/// <summary>
		/// called after value in itemData is set
		/// </summary>
		/// <param name="ItemData">The item that was set value.</param>
		/// <param name="iChannel">The channel of items.</param>
		private void AfterItemDataValueChanged(IntelliParameterItemData ItemData, int iChannel)
		{
			// when changing the value of the item, to effect the item of the list to update the value
			List<IntelliParameterItemData> effectList = ItemData.GetEffectItemList();
			if( (effectList != null) && (0 < effectList.Count) )
			{
				UpdateEffectItems(iChannel, ItemData, effectList);
				m_ProjectDataAccessIF.AddUpdateEffectItemInfo(ItemData, iChannel, effectList);
			}
		}

		/// <summary>
		/// For axis-setting and servo editors strNew stays empty, so those items are reset to an
		/// empty string. Other editors use the item's default value for the channel. An editing
		/// record is returned only when the value actually changed; its row comes from the item's
		/// RowIndex.
		/// </summary>
		private Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData SetDefaultValue(IntelliParameterItemData ItemData, int iChannel)
		{
			Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData editting = new Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData();
			int iCol = -1;
			int iRow = -1;

			if (ConvertChannelToPosition(iChannel, ref iCol, ref iRow) == false)
			{
				return editting;
			}

			string strNew = string.Empty;
			const uint kAxisSetting					= 0x00000001;		// Axis setting[SMX2]
			const uint kServoPara					= 0x00000002;		// Servo parameter[SMX2]
			uint uiEditorType = m_stActiveGroup.dwEditorType;

			switch (uiEditorType)
			{
			case kAxisSetting:				// Axis setting[SMX2]
			case kServoPara:				// Servo parameter[SMX2]
				break;
			default:
				{
					UVALUE iRet = new UVALUE();
					ItemData.GetDefaultValue(iChannel, ref iRet);
					if (iRet != null)
					{
						strNew = iRet.Getstring();
					}
					else
					{
						// can't get the default value.
					}
				}
				break;
			}

			string strOld = string.Empty;
			ItemData.GetParameterData(iChannel, ref strOld);

			// the value of item is difference from the default value.
			if (strOld != strNew)
			{
				// change the parameter value of item to the default value.
				ItemData.SetParameterData(iChannel, strNew);
				// The value is first stored in the item and then written to the project, with the
				// channel narrowed to ushort.
				m_ProjectDataAccessIF.WriteItemData(ItemData.GetPartLabel(), ItemData.GetLabelName(), (ushort)iChannel, 0);

				// Dependent items are updated only after the new value is stored, so they are
				// derived from the reset value.
				AfterItemDataValueChanged(ItemData, iChannel);

				return GetEdittingData(iCol, ItemData.RowIndex, strOld, strNew);
			}

			return editting;
		}

		/// <summary>
		/// A channel of -1 resets every channel from 0 to GetChannelDataCount()-1 of each item.
		/// Only records that report an edit are returned.
		/// </summary>
		private List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData> SetDefaultValueForItemList(List<IntelliParameterItemData> ItemDataList, int iChannel)
		{
			List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData> editingList = new List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData>();
			foreach (IntelliParameterItemData itemData in ItemDataList)
			{
				if (-1 == iChannel)
				{
					// reset all channels.
					for (int channel = 0; channel < itemData.GetChannelDataCount(); ++channel)
					{
						Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData edittingTemp = SetDefaultValue(itemData, channel);
						if (edittingTemp.IsEditting())
						{
							editingList.Add(edittingTemp);
						}
					}

				}
				else
				{
					Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData editting = SetDefaultValue(itemData, iChannel);
					if (editting.IsEditting())
					{
						editingList.Add(editting);
					}
				}
			}

			return editingList;
		}

		/// <summary>
		/// Resets the items linked to each changed cell in operationData, appends the resulting
		/// edits to it, and then calls itself again. Each pass rescans the whole list, but
		/// positions already present are excluded, so a cell is never reset twice. Recursion stops
		/// when a pass produces no edit. Range data and the modified date are refreshed once, by
		/// the outermost call.
		/// </summary>
		private void RelatedItemSetDefaultValue(ref Mileria.GXW3.WorkWindow.Parameter.Common.OperationData operationData, bool bRecursion = false)
		{
			if (operationData.Count == 0)
			{
				return ;
			}

			List<System.Drawing.Point> positionList = new List<Point>();
			Dictionary<Point, IntelliParameterItemData> relatedItemList = new Dictionary<Point, IntelliParameterItemData>();
			// list(x: column, y: rows)
			foreach (var item in operationData)
			{
				// The position is recorded before the unchanged-value check, so a cell that is
				// already in the operation is never reset as a related item, even if its value did
				// not change.
				System.Drawing.Point point = new System.Drawing.Point(item.Col, item.Row);
				positionList.Add(point);
				if (item.BeforeString == item.AfterString)
				{
					continue;
				}
				uint ItemID = CreateItemIDForActiveCell(item.Col, item.Row);
				IntelliParameterItemData itemData = new IntelliParameterItemData();
				if (m_ParameterData.GetIntelliParameterItemSelectItemID(ref itemData, ItemID) == false)
				{
					continue;
				}
				List<IntelliParameterItemData> setDefaultItemList = itemData.GetSetDefaultItemList();
				if (setDefaultItemList == null)
				{
					continue;
				}
				// point to item
				foreach (IntelliParameterItemData setDefaultItem in setDefaultItemList)
				{
					// The key uses the changed cell's column together with the related item's grid
					// row, and the channel is later derived from this pair. When the same position
					// is reached twice, the first item found is kept.
					System.Drawing.Point p = new Point(item.Col, setDefaultItem.RowIndex);
					if (relatedItemList.ContainsKey(p) == false)
					{
						relatedItemList.Add(p, setDefaultItem);
					}
				}
			}

			Dictionary<int, List<IntelliParameterItemData>> OperationTargetItems = 
				new Dictionary<int, List<IntelliParameterItemData>>();
			foreach (var item in relatedItemList)
			{
				if (positionList.Contains(item.Key))
				{
					// not add same position
				}
				else
				{
					// Related items are grouped by channel so that each group can be reset in one
					// call.
					int chnl = CreateChannelNoForActiveCell(item.Key.X, item.Key.Y);
					if (OperationTargetItems.ContainsKey(chnl) == false)
					{
						OperationTargetItems[chnl] = new List<IntelliParameterItemData>();
					}
					OperationTargetItems[chnl].Add(item.Value);
				}
			}

			List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData> edittingList = 
				new List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData>();
			foreach (var item in OperationTargetItems)
			{
				List<Mileria.GXW3.WorkWindow.Parameter.Common.EdittingData> editing = 
					SetDefaultValueForItemList(item.Value, item.Key);
				if (editing.Count != 0)
				{
					edittingList.AddRange(editing);
				}
			}

			if (edittingList.Count == 0)
			{
				return ;
			}

			// add related item to operation data, and reset default recursively.
			foreach (var operItem in edittingList)
			{
				operationData.AddData(operItem);
			}
			// The edits just added can themselves have related items, so the updated operation is
			// processed again.
			RelatedItemSetDefaultValue(ref operationData, true);

			// when recursion not update.
			if (false == bRecursion)
			{
				// Update the range and a connection item.
				m_ProjectDataAccessIF.ResetRangeData(m_ParameterData.GetIntelliParameterItemDataArray());
				// Update the Modified Date
				m_ProjectDataAccessIF.UpdateModifiedDate();
			}
		}

		/// <summary>
		/// szValue is changed only when both the item lookup and the channel lookup succeed;
		/// otherwise the caller's value is kept and false is returned.
		/// </summary>
		private bool GetItemDataValue(string szPartLabel, string szLabeName, int iTargetChannel, ref string szValue)
		{
			bool result = true;

			// Get Data
			IntelliParameterItemData itemData = new IntelliParameterItemData();
			result = m_ParameterData.GetIntelliParameterItemSelectLabel(szPartLabel, szLabeName, ref itemData);
			if (result)
			{
				// Get Parameter Data
				string tempValue = string.Empty;
				result = itemData.GetParameterData(iTargetChannel, ref tempValue);
				if (result)
				{
					szValue = tempValue;
				}
			}

			return result;
		}

		/// <summary>
		/// Builds the device string from the device and extension codes, with the remaining
		/// arguments zero, and reports whether the analyzer gives it a hexadecimal radix. The using
		/// block disposes the analyzer proxy.
		/// </summary>
		private bool IsHexDevice(byte ucDevCode, byte ucExtCode)
		{
			bool hex = false;

			using( CDeviceAnalyzerProxy deviceAnalyzer = new CDeviceAnalyzerProxy() )
			{
				string strDevice = 
					deviceAnalyzer.GetDeviceString( ucDevCode, ucExtCode, 0, 0, false, 0);
				RadixType radixType =
					deviceAnalyzer.GetRadixType(strDevice);

				// radix is Hex
				if ( RadixType.HEXADECIMAL_NUMBER == radixType )
				{
					hex = true;
				}
			}

			return hex;
		}

		/// <summary>
		/// The result starts from the item's data type. For the two safety reference address labels
		/// it is replaced by the radix of the device named in the paired name item of the same part
		/// and channel. If either the name lookup or the device-code lookup fails, the data-type
		/// result stands.
		/// </summary>
		private bool IsItemDataHex(IntelliParameterItemData itemData, int iTargetChannel = 0)
		{
			bool hex = IntelliCommonDefine.CheckHexParam(itemData.GetDataType());

			// View the device value of IO and CPU as a hexadecimal number depending on the device that was selected.
			string labelName = itemData.GetLabelName();
			if ("COMMON_P_SafetyRefIOAddress" == labelName ||
				"COMMON_P_SafetyRefCPUAddress" == labelName)
			{
				Dictionary<string, string> addressAndName = new Dictionary<string, string>()
				{
					{"COMMON_P_SafetyRefIOAddress", "COMMON_P_SafetyRefIOName"},
					{"COMMON_P_SafetyRefCPUAddress", "COMMON_P_SafetyRefCPUName"}
				};
				// Get the name.
				string name = string.Empty;
				if (GetItemDataValue(itemData.GetPartLabel(), addressAndName[itemData.GetLabelName()], iTargetChannel, ref name))
				{
					byte ucDevCode = 0;
					byte ucExtCode = 0;
						
					// Get the device code.
					ServiceProvider serviceProvider = new ServiceProvider();
					Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfo = null;
					serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfo);
					if (hwInfo.GetInteilliDeviceCode(addressAndName[itemData.GetLabelName()], 
						name, out ucDevCode, out ucExtCode))
					{
						// Check if a device should be displayed as hexadecimal number
						hex = IsHexDevice(ucDevCode, ucExtCode);
					}
				}
			}

			return hex;
		}

		/// <summary>
		/// Looks only at the first check result. If that message starts with the header and splits
		/// on a tab into exactly two fields, the second field becomes szFormatedValue and is shown
		/// in a dialog, and the result is removed. For example,
		/// "IntelliSafetyRefDevInputUnitError\t255" sets "255", and the dialog shows "FF" for a hex
		/// item.
		/// </summary>
		private void CheckAndShowInputUnitMessage(
			IntelliParameterItemData itemData, int iChannelAxis, 
			ref List<ST_INTELLIPARAM_CHECK> stIntelliParamCheckResult,
			ref string szFormatedValue)
		{
			if (0 < stIntelliParamCheckResult.Count)
			{
				const string kInputUnitErrorHeader = "IntelliSafetyRefDevInputUnitError";
				string errorMessage = stIntelliParamCheckResult[0].szErrorMes;

				if (errorMessage.StartsWith(kInputUnitErrorHeader))
				{
					// "IntelliSafetyRefDevInputUnitError" + "\t" + InputUnitDevName
					string[] splitString = errorMessage.Split('\t');
					if (2 == splitString.Length)
					{
						szFormatedValue = splitString[1];
						string fmtInputUnitName = szFormatedValue;
						if (IsItemDataHex(itemData, iChannelAxis))
						{
							// Convert from decimal to hexadecimal
							try
							{
								// Converts the decimal text to upper-case hex without a prefix. If
								// the conversion fails, the exception is swallowed and the decimal
								// text is shown unchanged.
								fmtInputUnitName = Convert.ToUInt64(fmtInputUnitName).ToString("X");
							}
							catch (System.Exception)
							{
							}
						}
						errorMessage = string.Format(m_ResourceManager.GetString(GXW3StringID.ID_50086), fmtInputUnitName);
						MessageBox.Show(
							errorMessage,
							m_ResourceManager.GetString( GXW3StringID.ID_10000),
							MessageBoxButtons.OK,
							MessageBoxIcon.Asterisk
							);
						// The handled result is removed, so the caller's remaining list no longer
						// contains this error.
						stIntelliParamCheckResult.RemoveAt(0);
					}
				}
			}
		}
		#endregion
	}
}
