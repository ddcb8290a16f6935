/*
 * Shows a modal grid dialog where the user sets link refresh point counts for each link device of
 * one network module, and exposes the edited settings through LinkDevInfo. Initialize runs after
 * construction: it picks rows by module code, totals the highest device number each station uses,
 * and derives each row's minimum refresh points. It then builds the grid and fills it from the
 * shared dictionary. Checkbox edits, typed values and pasted values all update that dictionary
 * first and then call UpdateGrid to redraw every row. OK closes the dialog only when at least one
 * row is checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor {
	public class RefreshBatchSettingDlg : Form
	{
		#region ToDx
		/// <summary>
		/// Per-device settings keyed by device code; every grid row stores its key in UserData, and
		/// all handlers read and write entries through it.
		/// </summary>
		private Dictionary<int, ST_WindowInfo> m_stWindowInfo = new Dictionary<int, ST_WindowInfo>();
		/// <summary>
		/// Returns the same dictionary instance the dialog edits, so a caller reading it after OK
		/// sees the final edits.
		/// </summary>
		public Dictionary<int, ST_WindowInfo> LinkDevInfo
		{
			get { return this.m_stWindowInfo; }
		}
		#endregion

		#region ctor
		public RefreshBatchSettingDlg()
		{
			InitializeComponent();

			// The keys "Copy" and "Paste" are assigned to the image list in InitializeComponent,
			// so renaming one side breaks the lookup.
			this.Copy.Image = this.imageList1.Images["Copy"];
			this.Paste.Image = this.imageList1.Images["Paste"];

			this.Copy.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_72);
			this.Paste.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_73);
			
			this.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_10);
			label_FlexGridTitle.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_11);
			this.button_OK.Text = StringResource.Instance.GetString(GXW3StringID.ID_Common_OK);
			this.button_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.ID_Common_Cancel);
			this.groupBox_Explanation.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_18);
			label_Explanation1.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_19);
			label_Explanation2.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_20);
			label_Explanation3.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_24);

			// Runs after every text has been set, so the application font is applied to the whole
			// control tree as finally labelled.
			FontSizeAdjustment.ChangeFontInControl(this, StringResource.Instance.GetAppFontName());
		}
		#endregion

		/// <summary>
		/// Must be called before the dialog is shown; a module code outside the listed ones adds no
		/// rows, leaving an empty grid where OK can never succeed. Always returns true.
		/// </summary>
		public bool Initialize(UInt64 llElementID,
							   ST_PARAM_WNDINFO_LINKREFRESH RefreshWndInfo,
							   List<ST_PARAM_NETCCOMPOSITION> NetCompositionList,
							   Dictionary<string, UInt32> UsedPointListByNetworkLabel,
							   bool bLinkPointExtend)
		{
			
			string szModuleCode = "";
			string szStationKind = "";
			EntityAccessor.GetModuleKindStr(llElementID, ref szModuleCode, ref szStationKind);

			if ("RJ71GN11" == szModuleCode || "FX5SSCG" == szModuleCode || "RM2CPUNGN" == szModuleCode)
			{
				CreateWindowInfo_Nexus(llElementID, szModuleCode, szStationKind, RefreshWndInfo.stNetDevCombo, RefreshWndInfo.stDevInfo, NetCompositionList, UsedPointListByNetworkLabel);
			}
			else if ("RD78G" == szModuleCode || "RD78GH" == szModuleCode || "RD78G(S)" == szModuleCode || "LD78G(S)" == szModuleCode)
			{
				CreateWindowInfo_Nexus(llElementID, szModuleCode, szStationKind, RefreshWndInfo.stNetDevCombo, RefreshWndInfo.stDevInfo, NetCompositionList, UsedPointListByNetworkLabel);
			}
			else if ("TSNPlusTSN" == szModuleCode)
			{
				CreateWindowInfo_Nexus(llElementID, szModuleCode, szStationKind, RefreshWndInfo.stNetDevCombo, RefreshWndInfo.stDevInfo, NetCompositionList, UsedPointListByNetworkLabel);
			}
			else if ("RJ71GN11Optical" == szModuleCode)
			{
				// Only this branch passes bLinkPointExtend; the other branches use the parameter's
				// default of false.
				CreateWindowInfo_Nexus(llElementID, szModuleCode, szStationKind, RefreshWndInfo.stNetDevCombo, RefreshWndInfo.stDevInfo, NetCompositionList, UsedPointListByNetworkLabel,bLinkPointExtend);
			}

			// For this module code the form, explanation box and third label grow by 50 pixels and
			// the buttons move down 50, making room for a longer third explanation text.
			if ("RM2CPUNGN" == szModuleCode) {
				this.Height		  += 50;
				groupBox_Explanation.Height += 50;
			
				label_Explanation3.Height = 50;
				button_Cancel.Top += 50;
				button_OK.Top += 50;
				label_Explanation3.Text = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_23);
			}

			// BuildGrid creates one row per dictionary entry and UpdateGrid fills those rows, so
			// this order is required.
			BuildGrid();
			UpdateGrid();

			return true;
		}
		
		 /// <summary>
        /// Nexus系ユニットのリンクリフレッシュ設定ウィンドウ生成処理
        /// </summary>
        /// <param name="llElementID"></param>
        /// <param name="szUnitKind"></param>
        /// <param name="szStationKind"></param>
        /// <param name="LinkDevNameList"></param>
        /// <param name="DeviceInfoList"></param>
        private void CreateWindowInfo_Nexus(UInt64 llElementID, string szUnitKind, string szStationKind, List<string> LinkDevNameList, List<ST_PARAM_WNDINFO_DEVINFO> DeviceInfoList, List<ST_PARAM_NETCCOMPOSITION> NetCompositionList, Dictionary<string, UInt32> UsedPointListByNetworkLabel, bool bLinkPointExtend=false)
        {

            // Highest used device number per link device name, starting at -1 so a device no
            // station uses later yields a minimum of 0; a repeated name in LinkDevNameList makes
            // Add throw.
            Dictionary<string, int> MaxPointList = new Dictionary<string, int>();
            foreach (var DevName in LinkDevNameList )
            {
                MaxPointList.Add(DevName, -1);
            }

            foreach (var t in NetCompositionList)
            {
                // Stations whose motion master flag is 1 are left out of the totals, except for
                // unit kinds starting with "RD78G", where every station counts.
                if ((1U != t.dwMotionMaster) || szUnitKind.StartsWith("RD78G"))
                {

                    Dictionary<string, ST_PARAM_NET_LINKDEV> LinkDevList = new Dictionary<string, ST_PARAM_NET_LINKDEV>()
                {
                        {"RX", t.stLinkDevSetting.stRXDevice},
                        {"RY", t.stLinkDevSetting.stRYDevice},
                        {"RWw", t.stLinkDevSetting.stRWwDevice},
                        {"RWr", t.stLinkDevSetting.stRWrDevice},
                        {"LB", t.stLinkDevSetting.stLBDevice},
                        {"LW", t.stLinkDevSetting.stLWDevice},
    };


                    foreach (var DevName in LinkDevNameList)
                    {
                        if (LinkDevList.ContainsKey(DevName))
                        {
                            bool bExtend = false;
                            // The extended default check applies only to LB and LW on the optical
                            // unit kind; every other device uses the normal check.
                            if (DevName == "LB" || DevName == "LW")
                            {
                                if ("RJ71GN11Optical" == szUnitKind)
                                {
                                    bExtend = true;
                                }
                            }

                            // Default entries and entries whose top number is 0xFFFF add nothing;
                            // otherwise the station's last device number raises the running
                            // maximum.
                            if (!LinkDevList[DevName].IsDefault(bExtend))
                            {
                                if (0xFFFFU != LinkDevList[DevName].dwTopDevNo)
                                {
                                    if (MaxPointList[DevName] < (int)LinkDevList[DevName].GetLastDevNo())
                                    {
                                        MaxPointList[DevName] = (int)LinkDevList[DevName].GetLastDevNo();
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The accessor is bound to this element so that the maximum point count can be looked
            // up for each device code below.
            ParameterDataAccessor Accessor = new ParameterDataAccessor();
            Accessor.ConnectParameterData(llElementID);
            foreach (var devName in LinkDevNameList)
            {

                // Link device names without a matching entry in DeviceInfoList get no row.
                int iIndex = DeviceInfoList.FindIndex(delegate(ST_PARAM_WNDINFO_DEVINFO stDevInfo) { return (devName == stDevInfo.szDevName); });

                if (-1 != iIndex)
                {
                    var stDevInfo = DeviceInfoList[iIndex];
                    ST_PARAM_ATTR_NETDEV_INFO stDevNetInfo = new ST_PARAM_ATTR_NETDEV_INFO();

                    Accessor.GetNetworkDeviceInfo(out stDevNetInfo, stDevInfo.dwDevCode, szUnitKind + szStationKind, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF, bLinkPointExtend);

                    ST_WindowInfo stWindowInfo = new ST_WindowInfo();
                    stWindowInfo.stDeviceInfo.szDeviceName = stDevInfo.szDevName;
                    stWindowInfo.stDeviceInfo.wRadix = stDevInfo.wRadix;
                    stWindowInfo.stDeviceInfo.dwUnit = stDevInfo.wInputUnit;
                    stWindowInfo.stDeviceInfo.dwMaxPoint = stDevNetInfo.dwDevPoint;

                    UInt32 dwUsedPoint = 0;
                    // A device with no network label usage keeps dwUsedPoint at 0.
                    UsedPointListByNetworkLabel.TryGetValue(stDevInfo.szDevName, out dwUsedPoint);

                    // Minimum equals last used number plus one, minus the points already taken by
                    // network labels, clamped at 0. Example: last number 1023 with 512 used gives
                    // 1024 - 512 = 512; an unused device gives -1 + 1 - 0 = 0.
                    stWindowInfo.dwRefreshPointMin = (UInt32)Math.Max(0L, MaxPointList[stDevInfo.szDevName] + 1 - (long)dwUsedPoint);
                    // Rows that need no refresh start unchecked.
                    stWindowInfo.bCheckBox = stWindowInfo.dwRefreshPointMin == 0 ? false : true;
                    stWindowInfo.dwDeviceTopNo = 0;
                    // An unchecked row starts its editable value at one input unit instead of 0.
                    stWindowInfo.SetRefreshPointEdit(stWindowInfo.dwRefreshPointMin == 0 ? stDevInfo.wInputUnit : stWindowInfo.dwRefreshPointMin);

                    // Add throws if a device code repeats, including when Initialize runs a second
                    // time on the same dialog.
                    m_stWindowInfo.Add((int)stDevInfo.dwDevCode, stWindowInfo);
                }
            }
        }

		/// <summary>
		/// FlexGrid編集開始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
		{
			// Column 3 is the refresh point column; it cannot be edited while its row is
			// unchecked.
			if (3 == e.Col && false == m_stWindowInfo[(int)FlexGrid.Rows[e.Row].UserData].bCheckBox) { e.Cancel = true; }
			if (this.FlexGrid.Editor != null) {
				// An empty menu hides the editor's default text box menu, matching the grid-level
				// menu set in BuildGrid.
				FlexGrid.Editor.ContextMenu = new ContextMenu();
			}
		}

		/// <summary>
		/// FlexGrid編集終了(編集結果判定)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
		{
			//Dlg表示中以外はすることなし
			if ( false == this.Visible)
			{
				return;
			}

			// UserData was set to the device code in BuildGrid.
			Int32 dwDevCode = (int)FlexGrid.Rows[e.Row].UserData;
			if (0 == e.Col )
			{//チェック
				// The entry is read, changed and assigned back to the dictionary; every update in
				// this class follows this pattern.
				ST_WindowInfo stWindowInfo = m_stWindowInfo[dwDevCode];
				stWindowInfo.bCheckBox = (CheckEnum.Checked == e.Checkbox);
				m_stWindowInfo[dwDevCode] = stWindowInfo;
			}
			else if (3 == e.Col)
			{//更新範囲編集
				string szData					= FlexGrid.Editor.Text;
				ST_DeviceInfo	stDeviceInfo	= m_stWindowInfo[dwDevCode].stDeviceInfo;
				UInt32			dwPointEdit		= 0;

				// Out-of-range or unparsable input shows a message and cancels the edit; a value
				// off the unit grid is rounded up and accepted.
				if (true == CheckInputValue(stDeviceInfo, szData, out dwPointEdit) )
				{
					ST_WindowInfo stWindowInfo = m_stWindowInfo[dwDevCode];
					stWindowInfo.SetRefreshPointEdit(dwPointEdit);
					m_stWindowInfo[dwDevCode] = stWindowInfo;
				}
				else
				{//セルの値は変更されません(EditOptionsプロパティによって指定されたモードに変更されます)
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// FlexGrid編集終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			// A full redraw is needed because a checkbox change also recolours that row's column
			// 3.
			UpdateGrid();
		}

		/// <summary>
		/// FlexGrid編集終了
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
		{
			// Leaving the editor redraws too, so a cancelled edit shows the stored value again.
			FlexGrid_AfterEdit(sender, e);
		}

		/// <summary>
		/// 編集内容チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
		{
			// BEL, BackSpace, Enter　は許可する。
			if (7 ==  e.KeyChar || 8 ==  e.KeyChar || '\r' == e.KeyChar)	{ return; }

			// 数値でなければ入力させない。
			if ('0' > e.KeyChar || '9' < e.KeyChar) { e.Handled = true; }
		}

		/// <summary>
		/// FlexGridエディターセット
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FlexGrid_SetupEditor(object sender, RowColEventArgs e)
		{
			// Ten digits can still exceed the UInt32 maximum of 4294967295; such input fails
			// TryParse in CheckInputValue and shows the range message.
			if (3 == e.Col && FlexGrid.Editor is TextBox) {
				((TextBox)FlexGrid.Editor).MaxLength = 10;
			}
		}

		/// <summary>
		/// OKボタン押下
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_OK_Click(object sender, EventArgs e)
		{
			//チェックボックスが一つもONになっていなければダイアログを閉じさせない
			bool bOK = false;
			// Becomes true once any entry is checked; with an empty dictionary it stays false and
			// the message below appears.
			foreach (KeyValuePair<int, ST_WindowInfo> pair in m_stWindowInfo) {
				bOK = bOK || pair.Value.bCheckBox ;
			}
			if (bOK) {
				// Setting DialogResult closes the modal dialog; the OK button has no DialogResult
				// of its own, so this is the only path that returns OK.
				DialogResult = DialogResult.OK ;
			} else {
				var szTitle = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_0);
				MessageBox.Show(StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_22), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}


		private void BuildGrid()
		{
			FlexGrid.BeginUpdate();

			// Per-column title, editability, resize flag, width, data type and alignment, keyed by
			// grid column 0 to 5.
			Dictionary<int, ST_GRID_FIX_INFO> GridProp = new Dictionary<int, ST_GRID_FIX_INFO>
			{
{0, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_12, true,  true, 50,  typeof(bool) , TextAlignEnum.CenterCenter)},
{1, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_13, false, true, 80,  typeof(string), TextAlignEnum.LeftCenter  )},
{2, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_14, false, true, 110, typeof(string), TextAlignEnum.RightCenter )},
{3, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_15, true,  true, 110, typeof(string), TextAlignEnum.RightCenter )},
{4, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_16, false, true, 70,  typeof(string), TextAlignEnum.RightCenter )},
{5, new ST_GRID_FIX_INFO(GXW3StringID.ID_WorkWindow_Common_17, false, true, 70,  typeof(string), TextAlignEnum.RightCenter )},
			};

			try
			{
				ContextMenu = new ContextMenu();		// Gridのコンテキストメニューでないから使われない
				FlexGrid.ContextMenu = new ContextMenu();	// FlexGridのデフォルトのコンテキストメニューを使わないように
				#region Gridタイトル行設定
				// No fixed columns and a single fixed title row; data rows are appended below it
				// with AddItem.
				FlexGrid.Cols.Fixed	= 0;
				FlexGrid.Cols.Count	= 6;

				FlexGrid.Rows.Fixed = 1;
				FlexGrid.Rows.Count	= 1;

				//ﾀｲﾄﾙ行の項目設定
				for (int col = 0; col < 6; col++)
				{
					FlexGrid[ 0, col] = StringResource.Instance.GetString(GridProp[col].CollTitleID);
					FlexGrid.Cols[col].TextAlignFixed = TextAlignEnum.CenterCenter;

					//列属性設定
					FlexGrid.Cols[col].TextAlign	= GridProp[col].ColAlign;
					FlexGrid.Cols[col].AllowEditing	= GridProp[col].ColEditting;
					FlexGrid.Cols[col].AllowResizing= GridProp[col].ColWidthAllow;
					FlexGrid.Cols[col].Width		= GridProp[col].ColWidth;
				}
				#endregion
				#region Grid行毎設定
				// Rows follow the dictionary's enumeration order, and each row remembers its
				// device code key.
				foreach(int iDevKey in m_stWindowInfo.Keys)
				{
					var rowObj = FlexGrid.AddItem("");
					rowObj.UserData = iDevKey;

					//セルスタイルを使って各列の属性を設定する。
					for (int col = 0; col < 6; col++)
					{
						// Each cell gets its own style so that UpdateGrid can recolour column 3
						// row by row without affecting other rows.
						CellStyle Style	= FlexGrid.Styles.Add("");

						Style.DataType		= GridProp[col].ColType ;
						Style.ImageAlign	= ImageAlignEnum.CenterCenter;

						// Read-only columns get the mask background and keep it; only column 3
						// changes colour later.
						if(false == GridProp[col].ColEditting) {
							Style.BackColor		= ColorDefine.BackColor_Mask;
						}

						FlexGrid.SetCellStyle(rowObj.Index, col, Style);
					}

					//横方向の枠線をControlDarkで表示
					rowObj.StyleNew.Border.Direction = BorderDirEnum.Horizontal;
					rowObj.StyleNew.Border.Color	 = SystemColors.ControlDark;
				}
				#endregion

				#region 高さ調整
				FlexGrid.Rows[0].Height = 26;//レイアウトすると固定行の高さが狭くなるため
				#endregion
			}
			finally
			{
				FlexGrid.EndUpdate();
			}
		 }

		/// <summary>
		/// Grid更新
		/// SET内容とGridセルのｼﾝｸﾛ
		/// </summary>
		private void UpdateGrid()
		{
			FlexGrid.BeginUpdate();

			try
			{
				// Starts at 1 to skip the title row.
				for (int iRow = 1; iRow < FlexGrid.Rows.Count; iRow++)
				{
					int iDevKey = (int)FlexGrid.Rows[iRow].UserData;

					for (int iCol = 0; iCol < 6; iCol++)
					{
						// The column index is cast to the column enum, so the enum's members and
						// the grid's column order must stay aligned.
						switch ((LNK_COLUMN_INFO)iCol)
						{
							case LNK_COLUMN_INFO.LNK_COL_CHECKBOX:		FlexGrid[iRow, iCol] =                                     m_stWindowInfo[iDevKey].bCheckBox ;					break;
							case LNK_COLUMN_INFO.LNK_COL_DEVICE:		FlexGrid[iRow, iCol] =                          m_stWindowInfo[iDevKey].stDeviceInfo.szDeviceName ;	break;
							case LNK_COLUMN_INFO.LNK_COL_MINPOINT :		FlexGrid[iRow, iCol] =                               m_stWindowInfo[iDevKey].ToStringPointMin()   ;	break;
							case LNK_COLUMN_INFO.LNK_COL_SETPOINT :		FlexGrid[iRow, iCol] =                              m_stWindowInfo[iDevKey].ToStringPointEdit()   ;
								CellStyle Style = FlexGrid.GetCellStyle(iRow, iCol);
								// Checked rows show column 3 with the normal background, unchecked
								// rows with the mask colour used for read-only cells.
								Style.BackColor = (m_stWindowInfo[iDevKey].bCheckBox == true ? ColorDefine.BackColor_Default : ColorDefine.BackColor_Mask);
								FlexGrid.SetCellStyle(iRow, iCol, Style);
								break;
							case LNK_COLUMN_INFO.LNK_COL_STDEVICE:		FlexGrid[iRow, iCol] =                                    m_stWindowInfo[iDevKey].ToStringTopNo()	  ;	break;
							case LNK_COLUMN_INFO.LNK_COL_EDDEVICE :		FlexGrid[iRow, iCol] =                                   m_stWindowInfo[iDevKey].ToStringLastNo()   ;	break;
						}
					}
				}
			}
			finally
			{
				FlexGrid.EndUpdate();
			}
		}

		/// <summary>
		/// 更新範囲入力値判定
		/// </summary>
		/// <param name="DevInfo"></param>
		/// <param name="szInputData"></param>
		/// <param name="dwPointEdit"></param>
		private bool CheckInputValue(ST_DeviceInfo DevInfo, string szInputData, out UInt32 dwPointEdit )
		{
			// Parse failure, zero and values above the device maximum all produce the same range
			// message, which shows the maximum.
			dwPointEdit		= 0;
			//コード値チェック
			if (uint.TryParse(szInputData, out dwPointEdit) == false){
				ShowMessage(GXW3StringID.ID_WorkWindow_Common_21, DevInfo.dwMaxPoint.ToString());
				return false;
			}

			//MAX時処理
			if (dwPointEdit == 0 || DevInfo.dwMaxPoint < dwPointEdit)
			{
				ShowMessage(GXW3StringID.ID_WorkWindow_Common_21, DevInfo.dwMaxPoint.ToString());
				return false;
			}

			//単位処理
			if ((dwPointEdit % DevInfo.dwUnit) != 0)
			{
				// Rounds up to the next multiple of the input unit. Example: unit 16 and input 100
				// gives 100 % 16 = 4, so 100 + 12 = 112, and the message reports both numbers.
				dwPointEdit = dwPointEdit + (DevInfo.dwUnit - (dwPointEdit % DevInfo.dwUnit));
				ShowMessage(GXW3StringID.ID_WorkWindow_Common_8, DevInfo.dwUnit.ToString(), dwPointEdit.ToString());
			}

			return true;
		}

		/// <summary>
		/// The message text is a format string; up to two values fill its {0} and {1} slots.
		/// </summary>
		private void ShowMessage(GXW3StringID MessageID, string szAddStr1 = "", string szAddStr2 = "")
		{
			var szTitle = StringResource.Instance.GetString(GXW3StringID.ID_WorkWindow_Common_0);
			System.Windows.Forms.MessageBox.Show(string.Format(StringResource.Instance.GetString(MessageID), szAddStr1, szAddStr2), szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
		{
			if (Keys.Apps == e.KeyCode)
			{
				//選択セルの左位置に合わせてメニューがポップアップ
				var cellRect = FlexGrid.GetCellRect(FlexGrid.Selection.r1, FlexGrid.Selection.c1);
				var pt = FlexGrid.RectangleToScreen(cellRect);
				this.contextMenuStrip1.Show(pt.Left, pt.Bottom);
			}
		}

		private void FlexGrid_MouseUp(object sender, MouseEventArgs e)
		{
			if (MouseButtons.Right == e.Button)
			{
				//クリックされた位置にメニューがポップアップ
				Point pt = FlexGrid.PointToScreen(new Point(e.X, e.Y));
				this.contextMenuStrip1.Show(pt);
			}
		}

		private void Copy_Click(object sender, EventArgs e)
		{
			CellRange cellRange = FlexGrid.Selection;
			string setString = "";
			// Builds tab-separated text with CRLF after every row, including the last one.
			for (int row = cellRange.r1; row <= cellRange.r2; row++)
			{
				for (int col = cellRange.c1; col <= cellRange.c2; col++)
				{
					//本ｺﾝﾄﾛｰﾙはﾁｪｯｸﾎﾞｯｸｽをﾄｸ別扱いしておりＧｒｉｄに文字列を格納しているためこの判定
					string str = "";
					// Column 0 is copied as an empty field, so column positions stay aligned when
					// the text is pasted back.
					if (col != 0) { 
						str = FlexGrid[row, col].ToString();
					}
					setString += str;
					if (col != cellRange.c2)
					{
						setString += "\t";
					}
				}
				setString += "\r\n";
			}
			Clipboard.SetDataObject(setString);
		}

		private void Paste_Click(object sender, EventArgs e)
		{
			string szClipboardText = "";
			try
			{
				// A missing clipboard text or any clipboard error ends the paste silently.
				if (false == ClipBoard.ContainsText()) { return; }
				szClipboardText = ClipBoard.GetText();
			}
			catch
			{
				return;
			}

			//最後に余計な改行が含まれるため除外
			szClipboardText = szClipboardText.Replace("\n" , string.Empty);

			//貼り付け用データ取得
			List<PasteData> PasteDataList = new List<PasteData>();
			Point ptStart = new Point(FlexGrid.Selection.c1, FlexGrid.Selection.r1);
			Point ptEnd   = new Point(FlexGrid.Selection.c2, FlexGrid.Selection.r2);
			// Splits the clipboard text into per-cell targets starting from the current selection.
			CommonFunction.CalcPasteRange(szClipboardText, ptStart, ptEnd, ref  PasteDataList);

			//取得した情報に従い、情報反映(Undoさせないので直接更新)
			foreach (var PasteData in PasteDataList)
			{
				// Each target must lie inside the grid's data area, be in column 3, and belong to
				// a checked row; other targets are skipped without a message.
				if (CheckAllowPaste(PasteData) && CanPasteCell(PasteData))
				{
					Int32	       iDevCode = (Int32)FlexGrid.Rows[PasteData.Row].UserData;
					ST_DeviceInfo stDevInfo = m_stWindowInfo[iDevCode].stDeviceInfo;
					UInt32         dwSetVal = 0;

					// A rejected value shows its message and leaves that entry unchanged, so a
					// multi-cell paste can show several messages.
					if (CheckInputValue(stDevInfo, PasteData.PasteString, out dwSetVal))
					{
						ST_WindowInfo stLinkDevInfoNew = m_stWindowInfo[iDevCode];
						stLinkDevInfoNew.SetRefreshPointEdit(dwSetVal);
						m_stWindowInfo[iDevCode] = stLinkDevInfoNew;
					}
					UpdateGrid();
				}
			}
		}

		private bool CheckAllowPaste(PasteData PasteData)
		{
			// Rejects the title row and any position outside the grid's current bounds.
			if ((FlexGrid.Rows.Fixed > PasteData.Row) || (FlexGrid.Rows.Count <= PasteData.Row) ||
				(FlexGrid.Cols.Fixed > PasteData.Col) || (FlexGrid.Cols.Count <= PasteData.Col))
			{
				return false;
			}
			return true;
		}

		private bool CanPasteCell(PasteData PasteData)
		{
			//更新範囲以外に貼り付けはさせない
			if (((Int32)LNK_COLUMN_INFO.LNK_COL_SETPOINT) != PasteData.Col) { return false; }

			//チェックOFFなら貼り付け禁止
			Int32 iDevCode = (Int32)FlexGrid.Rows[PasteData.Row].UserData;
			if (false == m_stWindowInfo[iDevCode].bCheckBox ) {return false;}

			return true;
		}
		/// <summary>
		/// Disposes the container that holds the context menu and image list before the base form
		/// cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{	if( disposing && (components != null)) { components.Dispose(); }
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates and lays out the controls and wires the grid events; Initialize later shifts the
		/// buttons and heights from this base layout for one module code.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RefreshBatchSettingDlg));
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.Copy = new ToolStripMenuItem();
			this.Paste = new ToolStripMenuItem();
			this.imageList1 = new ImageList(this.components);
			this.FlexGrid = new C1FlexGrid();
			this.label_FlexGridTitle = new Label();
			this.button_OK = new ButtonEx();
			this.button_Cancel = new ButtonEx();
			this.groupBox_Explanation = new GroupBox();
			this.label_Explanation1 = new Label();
			this.label_Explanation2 = new Label();
			this.label_Explanation3 = new Label();
			this.contextMenuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
			this.groupBox_Explanation.SuspendLayout();
			this.SuspendLayout();
			//
			// contextMenuStrip1
			//
			this.contextMenuStrip1.ImageScalingSize = new Size(16, 15);
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.Copy, this.Paste });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(61, 48);
			//
			// Copy
			//
			this.Copy.Name = "Copy";
			this.Copy.ShortcutKeys = Keys.Control | Keys.C;
			this.Copy.ShowShortcutKeys = false;
			this.Copy.Size = new Size(60, 22);
			this.Copy.Click += new EventHandler(this.Copy_Click);
			//
			// Paste
			//
			this.Paste.Name = "Paste";
			this.Paste.ShortcutKeys = Keys.Control | Keys.V;
			this.Paste.ShowShortcutKeys = false;
			this.Paste.Size = new Size(60, 22);
			this.Paste.Click += new EventHandler(this.Paste_Click);
			//
			// imageList1
			//
			this.imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = Color.Fuchsia;
			this.imageList1.Images.SetKeyName(0, "Copy");
			this.imageList1.Images.SetKeyName(1, "Paste");
			//
			// FlexGrid
			//
			this.FlexGrid.AllowDragging = AllowDraggingEnum.None;
			this.FlexGrid.AllowSorting = AllowSortingEnum.None;
			this.FlexGrid.AutoGenerateColumns = false;
			this.FlexGrid.ColumnInfo = "6,0,0,0,0,90,Columns:";
			this.FlexGrid.EditOptions = EditFlags.CycleOnDoubleClick | EditFlags.MultiCheck | EditFlags.UseMnemonic | EditFlags.EditOnRequest | EditFlags.DelayedCommit;
			this.FlexGrid.KeyActionEnter = KeyActionEnum.None;
			this.FlexGrid.Location = new Point(23, 38);
			this.FlexGrid.Name = "FlexGrid";
			this.FlexGrid.Rows.Count = 1;
			this.FlexGrid.Rows.DefaultSize = 18;
			this.FlexGrid.ScrollOptions = ScrollFlags.DelayedScroll;
			this.FlexGrid.ShowButtons = ShowButtonsEnum.Never;
			this.FlexGrid.ShowSortPosition = ShowSortPositionEnum.None;
			this.FlexGrid.Size = new Size(495, 147);
			this.FlexGrid.TabIndex = 1;
			this.FlexGrid.Tree.Column = 0;
			this.FlexGrid.StartEdit += new RowColEventHandler(this.FlexGrid_StartEdit);
			this.FlexGrid.AfterEdit += new RowColEventHandler(this.FlexGrid_AfterEdit);
			this.FlexGrid.LeaveEdit += new RowColEventHandler(this.FlexGrid_LeaveEdit);
			this.FlexGrid.SetupEditor += new RowColEventHandler(this.FlexGrid_SetupEditor);
			this.FlexGrid.ValidateEdit += new ValidateEditEventHandler(this.FlexGrid_ValidateEdit);
			this.FlexGrid.KeyPressEdit += new KeyPressEditEventHandler(this.FlexGrid_KeyPressEdit);
			this.FlexGrid.KeyUp += new KeyEventHandler(this.FlexGrid_KeyUp);
			this.FlexGrid.MouseUp += new MouseEventHandler(this.FlexGrid_MouseUp);
			//
			// label_FlexGridTitle
			//
			this.label_FlexGridTitle.AutoSize = true;
			this.label_FlexGridTitle.Location = new Point(22, 18);
			this.label_FlexGridTitle.Name = "label_FlexGridTitle";
			this.label_FlexGridTitle.Size = new Size(0, 12);
			this.label_FlexGridTitle.TabIndex = 0;
			//
			// button_OK
			//
			this.button_OK.Location = new Point(271, 331);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new Size(110, 25);
			this.button_OK.TabIndex = 3;
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			//
			// button_Cancel
			//
			this.button_Cancel.DialogResult = DialogResult.Cancel;
			this.button_Cancel.Location = new Point(408, 331);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new Size(110, 25);
			this.button_Cancel.TabIndex = 4;
			this.button_Cancel.UseVisualStyleBackColor = true;
			//
			// groupBox_Explanation
			//
			this.groupBox_Explanation.Controls.Add(this.label_Explanation1);
			this.groupBox_Explanation.Controls.Add(this.label_Explanation2);
			this.groupBox_Explanation.Controls.Add(this.label_Explanation3);
			this.groupBox_Explanation.Location = new Point(23, 216);
			this.groupBox_Explanation.Name = "groupBox_Explanation";
			this.groupBox_Explanation.Size = new Size(495, 98);
			this.groupBox_Explanation.TabIndex = 2;
			this.groupBox_Explanation.TabStop = false;
			this.groupBox_Explanation.Text = "";
			//
			// label_Explanation1
			//
			this.label_Explanation1.AutoSize = true;
			this.label_Explanation1.Location = new Point(26, 28);
			this.label_Explanation1.Name = "label_Explanation1";
			this.label_Explanation1.Size = new Size(0, 12);
			this.label_Explanation1.TabIndex = 0;
			//
			// label_Explanation2
			//
			this.label_Explanation2.AutoSize = false;
			this.label_Explanation2.Location = new Point(26, 51);
			this.label_Explanation2.Name = "label_Explanation2";
			this.label_Explanation2.Width = 446;
			this.label_Explanation2.TabIndex = 1;
			//
			// label_Explanation3
			//
			this.label_Explanation3.AutoSize = false;
			this.label_Explanation3.Location = new Point(26, this.label_Explanation2.Bottom + 11);
			this.label_Explanation3.Name = "label_Explanation3";
			this.label_Explanation3.Size = new Size(446, 0);
			this.label_Explanation3.TabIndex = 2;
			//
			// RefreshBatchSettingDlg
			//
			this.AcceptButton = this.button_OK;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.button_Cancel;
			this.ClientSize = new Size(542, 373);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.groupBox_Explanation);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_FlexGridTitle);
			this.Controls.Add(this.FlexGrid);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RefreshBatchSettingDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.contextMenuStrip1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
			this.groupBox_Explanation.ResumeLayout(false);
			this.groupBox_Explanation.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer	components;
		private ImageList							imageList1;
		private ContextMenuStrip					contextMenuStrip1;
		private ToolStripMenuItem					Copy;
		private ToolStripMenuItem					Paste;
		/// <summary>
		/// Row 0 is the title row; each later row mirrors one dictionary entry through its
		/// UserData.
		/// </summary>
		private C1FlexGrid							FlexGrid;
		private Label								label_FlexGridTitle;

		private ButtonEx button_OK;
		private ButtonEx button_Cancel;
		private GroupBox groupBox_Explanation;
		private Label label_Explanation3;
		private Label label_Explanation2;
		private Label label_Explanation1;
	}
}
