/*
 * Ties a device-name combo box, a collapsible filter panel and a CommentGridControl into one pane,
 * turning user choices into grid settings and grid refreshes. InitializeEditor must run first: it
 * stores the IDataAdapter that most members call, loads the saved history, device name, column
 * widths and filter for index 0, and only then sets m_IsInitialized so the filter handlers start
 * reacting. Each filter change saves the grid selection, updates the grid flags, refreshes and
 * restores the selection. Edit commands go to the combo box when it has focus and to the grid
 * otherwise. SaveCommentEditorInfo writes the state back, and Apply copies it from another pane.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Device.Comment.Editor.Exception;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Resource.Common;
using RS_Common = Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
	public partial class CommentPaneControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Stays false until InitializeEditor or Apply finishes. The radio and checkbox handlers
		/// return at once while it is false, so setting Checked during setup does not start a grid
		/// refresh or touch a null m_DataAdapter.
		/// </summary>
		private bool m_IsInitialized;

		/// <summary>Data adapter</summary>
		private IDataAdapter m_DataAdapter;

		/// <summary>
		/// true:conditions is visibled
		/// </summary>
		private bool m_isShowConditions;

		/// <summary>Key down message</summary>
		private const int WM_KEYDOWN = 0x0100;

		/// <summary>Application (context menu) key</summary>
		private const int VK_APPS = 0x5D;

		/// <summary>Menu ID of the tool button menu</summary>
		private const Int32 MeasureToolMenuID = 7010;

		/// <summary>Row count of the grid when the row limit is reached</summary>
		private const int GridRowLimit = int.MaxValue - 1;

		#endregion Fields

		#region Constructor

		/// <summary>
		/// Only builds the child controls; the pane is not usable until InitializeEditor supplies a
		/// data adapter.
		/// </summary>
		public CommentPaneControl()
		{
			InitializeComponent();
		}


		#endregion Constructors

		#region Public Propaty

		public int PaneNo { get; set; }
		/// <summary>
		/// Reports the grid's editing state only; typing in the device-name combo box does not
		/// count.
		/// </summary>
		public bool IsEditing
		{
			get
			{
				return grid.IsEditing;
			}
		}

		/// <summary>
		/// False whenever the combo box or any other control has focus, even if no cell is being
		/// edited.
		/// </summary>
		public bool IsGotFocusAndNotEditing
		{
			get
			{
				return grid.Focused && !grid.CurrentCell.IsEditing;
			}
		}
		/// <summary>
		/// Gets or sets to Read only mode
		/// </summary>
		/// <value>True: Enables editing command</value>
		public bool IsReadOnly { get; set; }

		/// <summary>
		/// Read back from the grid, which gets it from the normalized DeviceInfo in
		/// ApplyDeviceName; SaveCommentEditorInfo stores this value.
		/// </summary>
		public string Device
		{
			get
			{
				return grid.DeviceName;
			}
		}

		public string DeviceType
		{
			get
			{
				return grid.DeviceType;
			}
		}
		#endregion Public Propaty

		#region Method

		/// <summary>
		/// Copies the view state of another pane into this one. m_IsInitialized is cleared first so
		/// the Checked assignments below do not fire the handlers' refreshes; the grid flags are
		/// set directly instead.
		/// </summary>
		public void Apply(CommentPaneControl src)
		{
			m_IsInitialized = false;

			// 表示フラグ
			this.m_isShowConditions = src.m_isShowConditions;

			// フィルタ条件
			this.useUnusedGroup.Enabled = src.useUnusedGroup.Enabled;
			// WinForms radio buttons in one group uncheck each other, so after these three lines
			// the checked one matches the source.
			this.allDevicesRadio.Checked = src.allDevicesRadio.Checked;
			this.usedDevicesRadio.Checked = src.usedDevicesRadio.Checked;
			this.unusedDevicesRadio.Checked = src.unusedDevicesRadio.Checked;
			// Maps the source radios to a grid status in the order All, Used, Unused, and falls
			// back to All when none is checked.
			this.grid.VisibleDeviceStatus = (CommentGridControl.VisibleStatus)(src.allDevicesRadio.Checked ? (int)CommentGridControl.VisibleStatus.All :
			                                                                   src.usedDevicesRadio.Checked ? (int)CommentGridControl.VisibleStatus.Used :
			                                                                   src.unusedDevicesRadio.Checked ? (int)CommentGridControl.VisibleStatus.Unused : (int)CommentGridControl.VisibleStatus.All);
			this.showRegisterdCommentCheck.Checked = src.showRegisterdCommentCheck.Checked;
			this.showRegisterdCommentCheck.Enabled = src.showRegisterdCommentCheck.Enabled;
			// The grid filter is on only when the box is both enabled and checked, the same rule
			// ApplyFilter uses.
			this.grid.IsRegisterdComment = src.showRegisterdCommentCheck.Enabled && src.showRegisterdCommentCheck.Checked;
			this.showIncompleteCommentCheck.Checked = src.showIncompleteCommentCheck.Checked;
			this.showIncompleteCommentCheck.Enabled = src.showIncompleteCommentCheck.Enabled;
			this.grid.IsIncompleteComment = src.showIncompleteCommentCheck.Enabled && src.showIncompleteCommentCheck.Checked;
			// Applies the copied m_isShowConditions to the button image and the filter panel.
			this.ShowFilterGroup();

			// デバイス名
			String deviceName = src.grid.DeviceName;
			// false makes ApplyDeviceName skip ApplyFilter, since the grid flags were set above;
			// an invalid name still shows the range error box.
			this.ApplyDeviceName(ref deviceName, false);

			// ビットコメント
			this.grid.IsShowBitComment = src.grid.IsShowBitComment;
			// A new SortedList is built from the source entries, so later changes to one pane's
			// visible bits do not show in the other.
			this.grid.VisibleBitDic = new SortedList<UInt64, long>(src.grid.VisibleBitDic);

			//コメント複文字
			this.grid.IsMultiLineType = src.grid.IsMultiLineType;
			this.grid.MultiLineCellDictionary = src.grid.MultiLineCellDictionary;
			
			// コンボボックス
			deviceNameCombo.Text = src.deviceNameCombo.Text;
			
			// Re-arms the handlers now that the controls and the grid agree.
			m_IsInitialized = true;
		}

		/// <summary>
		/// Displays the context menu.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">EventArgs object.</param>
		private void grid_ShowCommentContextMenu(object sender, ContextMenuEventArgs e)
		{
			// Forwards the grid's menu request to this control's subscribers; the event starts
			// with an empty delegate, so Invoke works with no subscriber.
			this.ShowContextMenuEventHandler.Invoke(sender, e);
		}

		/// <summary>
		/// Condition switch button click event
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void conditions_Click(object sender, EventArgs e)
		{
			// Layout is suspended so hiding or showing filterPanel lays out once, at
			// ResumeLayout(true).
			this.SuspendLayout();

			// フラグ装置、表示を変更する。
			this.m_isShowConditions = !this.m_isShowConditions;
			this.ShowFilterGroup();
			this.ResumeLayout(true);
		}

		/// <summary>
		/// CheckedChanged fires for the radio that turns off as well as the one that turns on; the
		/// Checked test makes only the newly selected radio refresh, giving one refresh per switch.
		/// </summary>
		private void allDevicesRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_IsInitialized) return;
			if (!(sender as RadioButton).Checked) return;

			grid.SaveSelectedDevices();

			this.grid.VisibleDeviceStatus = CommentGridControl.VisibleStatus.All;

			// The finally block restores the cursor even if the refresh or restore throws.
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				grid.RefreshCommentData(true, true);
				grid.RestoreSelectedDevices();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as allDevicesRadio_CheckedChanged, showing only used devices.
		/// </summary>
		private void usedDevicesRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_IsInitialized) return;
			if (!(sender as RadioButton).Checked) return;

			grid.SaveSelectedDevices();

			this.grid.VisibleDeviceStatus = CommentGridControl.VisibleStatus.Used;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				grid.RefreshCommentData(true, true);
				grid.RestoreSelectedDevices();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Same flow as allDevicesRadio_CheckedChanged, showing only unused devices.
		/// </summary>
		private void unusedDevicesRadio_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_IsInitialized) return;
			if (!(sender as RadioButton).Checked) return;

			grid.SaveSelectedDevices();

			this.grid.VisibleDeviceStatus = CommentGridControl.VisibleStatus.Unused;

			Cursor.Current = Cursors.WaitCursor;
			try
			{
				grid.RefreshCommentData(true, true);
				grid.RestoreSelectedDevices();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// When the adapter allows multi-editable comments, the registered and incomplete filters
		/// exclude each other: checking this box disables the incomplete box, and ApplyFilter then
		/// treats that disabled box as off.
		/// </summary>
		private void showRegisterdCommentCheck_CheckedChanged(object sender, EventArgs e)
		{
			if (!m_IsInitialized) return;
			
			Cursor.Current = Cursors.WaitCursor;
			
			if(m_DataAdapter.IsMultiEditableComment())
			{
				showIncompleteCommentCheck.Enabled = !showRegisterdCommentCheck.Checked;
			}
			
			// The selection is saved before the filter flags change, since the refresh can hide or
			// reorder rows.
			grid.SaveSelectedDevices();

			this.ApplyFilter();
			this.grid.RefreshCommentData(true, true);
			grid.RestoreSelectedDevices();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Mirror of the registered-comment handler, except that it disables the registered box
		/// without asking the adapter about multi-editable comments.
		/// </summary>
		private void showIncompleteCommentCheck_CheckedChanged(object sender, EventArgs e)
		{
			if(!m_IsInitialized)
			{
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			
			showRegisterdCommentCheck.Enabled = !showIncompleteCommentCheck.Checked;
			
			grid.SaveSelectedDevices();

			this.ApplyFilter();
			this.grid.RefreshCommentData(true, true);
			grid.RestoreSelectedDevices();
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Key down event of DeviceName combobox.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">KeyEventArgs object.</param>
		private void deviceNameCombo_KeyDown(object sender, KeyEventArgs e)
		{
			// Only the Return key commits the typed device name; other keys are left to the combo
			// box.
			if (Keys.Return == e.KeyCode)
			{
				this.deviceNameCombo_KeyDown_Enter(sender, e);
			}
		}

		/// <summary>
		/// Key down event of DeviceName combobox.
		/// Enter key pressed.
		/// </summary>
		/// <param name="sender">Event source.</param>
		/// <param name="e">KeyEventArgs object.</param>
		private void deviceNameCombo_KeyDown_Enter(object sender, KeyEventArgs e)
		{
			// The text is upper-cased with the application culture before validation, so "x10" is
			// checked as "X10".
			String deviceString = this.deviceNameCombo.Text.ToUpper(GXW3CultureInfo.CurrentCulture);

			// On failure ApplyDeviceName has already shown the error and refocused the combo box,
			// so the history list stays as it was.
			if (!this.ApplyDeviceName(ref deviceString, true))
			{
				return;
			}

			// リストコントロールを更新する
			this.deviceNameCombo.BeginUpdate();
			{
				// 最上段に挿入する
				this.deviceNameCombo.Items.Remove(deviceString);
				this.deviceNameCombo.Text = deviceString;
				// Removing any earlier copy before inserting at index 0 keeps entries unique, so
				// entering a name again moves it to the top.
				this.deviceNameCombo.Items.Insert(0, deviceString);
				// 規定数を上回ったら、最下段から削除する
				if (MaxDeviceNameComboItems < this.deviceNameCombo.Items.Count)
				{
					// With the limit of 10, an eleventh entry makes Count 11 and index 10, the
					// oldest, is dropped.
					this.deviceNameCombo.Items.RemoveAt(MaxDeviceNameComboItems);
				}
			}
			this.deviceNameCombo.EndUpdate();

			this.grid.Focus();    // 編集セルをキャレットしておくと編集できそうに見せかける
		}

		#endregion Private Method

		/// <summary>
		/// Must be called before the other public members. If the grid fails to initialize, false
		/// is returned before the labels, history and filter load and before m_IsInitialized is
		/// set, so the filter handlers stay inert.
		/// </summary>
		public Boolean InitializeEditor(IDataAdapter dataAdapter)
		{
			Boolean result = false;
			// DataAdapter を保持しておく
			this.m_DataAdapter = dataAdapter;
			// カラム幅情報の反映(collect Column Width)
			List<int> widthList;
			// Stored widths are applied only when the adapter reports success; otherwise the grid
			// keeps its own widths.
			if (m_DataAdapter.GetColumnWidthList(0,out widthList))
			{
				this.grid.ColumnWidthList = widthList;
			}

			result = this.grid.InitializeEditor(this.m_DataAdapter);

			if (!result)
			{
				return result;
			}

			// ラベル
			this.deviceNameLabel.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_DEVICE_NAME);
			this.filterGroup.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER);
			this.useUnusedGroup.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_USED_UNUSED);
			this.showRegisterdCommentCheck.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_SHOW_REGISTERD_COMMENT);
			this.showIncompleteCommentCheck.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_SHOW_INCOMPLETE_COMMENT);
			this.allDevicesRadio.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_ALL_USED_UNUSED);
			this.usedDevicesRadio.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_USEDONLY);
			this.unusedDevicesRadio.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_UNUSEDONLY);
			this.conditions.Text = this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_VIEW_FILTER_CONDITIONS);

			List<String> list;
			String buf;
			CommentFilter filter;
			CommentGridControl.VisibleStatus visibleStatus;
			// デバイスコンボ
			if (this.m_DataAdapter.GetDeviceNameHistory(0,out list))
			{
				// The history list is replaced only when the adapter returns one.
				this.deviceNameCombo.Items.Clear();
				foreach (String item in list)
				{
					this.deviceNameCombo.Items.Add(item);
				}
			}


			// デバイス名
			if (!this.m_DataAdapter.GetDeviceName(0,out buf))
			{
				// "X0" is used when no device name is stored.
				buf = "X0";
			}

			// フィルタ条件
			visibleStatus = CommentGridControl.VisibleStatus.All;
			// With no stored filter, the designer defaults stand: all devices, the panel hidden,
			// and status All.
			if (this.m_DataAdapter.GetCommentFilter(0,out filter))
			{
				// 表示
				this.m_isShowConditions = filter.IsVisible;

				// フィルタ条件
				if (filter.IsAllDevice)
				{
					allDevicesRadio.Checked = true;
					visibleStatus = CommentGridControl.VisibleStatus.All;
				}
				else if (filter.IsUsedDevice)
				{
					usedDevicesRadio.Checked = true;
					visibleStatus = CommentGridControl.VisibleStatus.Used;
				}
				else if (filter.IsUnusedDevice)
				{
					unusedDevicesRadio.Checked = true;
					visibleStatus = CommentGridControl.VisibleStatus.Unused;
				}
				useUnusedGroup.Enabled = filter.IsEnabledUsedUnused;
				showRegisterdCommentCheck.Enabled = filter.IsEnabledShowRegisterdComment;
				showRegisterdCommentCheck.Checked = filter.IsShowRegisterdComment;
				showIncompleteCommentCheck.Enabled = filter.IsEnabledShowIncompleteComment;
				showIncompleteCommentCheck.Checked = filter.IsShowIncompleteComment;
			}
			// The result of the whole call becomes the result of validating the stored device
			// name; if it fails, the error box shows but setup still continues.
			result = this.ApplyDeviceName(ref buf, true);
			// The status is set after ApplyDeviceName and followed by an explicit refresh, because
			// the radio handlers do not run before m_IsInitialized is set.
			grid.VisibleDeviceStatus = visibleStatus;
			grid.RefreshCommentData(true,true);
			// This overrides the stored Enabled flag whenever the adapter does not allow
			// multi-editable comments.
			if(!this.m_DataAdapter.IsMultiEditableComment())
			{
				showIncompleteCommentCheck.Enabled = false;
			}		

			//表示する条件のコントロールを表示
			ShowFilterGroup();

			// 一括設定変更イベント
			this.m_DataAdapter.UpdateCommentMultitSettingsEventHandler += new EventHandler<EventArgs>(OnUpdateCommentMultitSettings);
			// From here on, Checked changes made by code or by the user refresh the grid.
			this.m_IsInitialized = true;
			return result;
		}

		/// <summary>
		/// Show imcomplete comment.
		/// </summary>
		/// <param name="deviceString">Device</param>
		/// <returns>True:Succeed to set the device in the Editor/False:Failed to set the device in the Editor</returns>
		public Boolean ShowImcompleteComment(String deviceString)
		{
			// Layout is held while the filter panel is shown and the checkboxes change.
			this.SuspendLayout();

			// フラグ装置、表示を変更する。
			this.m_isShowConditions = true;
			this.ShowFilterGroup();

			// 「表示対象」を有効にし、チェックを入れる。
			// 「「空欄」コメントも表示」は無効にする。
			this.showIncompleteCommentCheck.Enabled = true;
			this.showIncompleteCommentCheck.Checked = true;
			// Setting Checked above can also fire showIncompleteCommentCheck_CheckedChanged, which
			// refreshes and applies this same disabling; the line keeps the rule when Checked was
			// already true.
			this.showRegisterdCommentCheck.Enabled = !this.showIncompleteCommentCheck.Checked;

			// true makes ApplyDeviceName run ApplyFilter, so the grid takes up the
			// incomplete-comment filter.
			Boolean result = this.ApplyDeviceName(ref deviceString, true);

			this.ResumeLayout(true);
			return result;
		}

		/// <summary>
		/// Apply device name.
		/// </summary>
		/// <param name="deviceName">[in/out]Reference to device</param>
		/// <returns>True:success</returns>
		public Boolean ApplyDeviceName(ref String deviceName,Boolean bSplitterApplyFilter = true)
		{
			// デバイスなし
			Boolean result = false;

			// デバイス情報取得
			DeviceInfo deviceInfo;
			// On failure the error branch below returns before deviceInfo is read.
			result = this.m_DataAdapter.GetDeviceInfo(deviceName, out deviceInfo, true);

			// 拡張デバイスのときはビット数チェック
			if (result && this.m_DataAdapter.HasExtendedDevice(deviceName) && !this.m_DataAdapter.IsSafetyDevice(deviceName))
			{
				// Extended devices that are not safety devices get an extra range check on a
				// string built with the device number set to 0 and the bit number kept.
				String strDeviceString = this.CreateExtDevCheckString(deviceInfo.Device);

				// 修飾でHGに設定された場合はGに変更して範囲チェックを行う
				Regex regex = new Regex("\\\\[Hh][Gg]");
				// The pattern matches a backslash followed by HG in any case, and the replacement
				// writes a literal backslash and G, so "...\hg..." is checked as "...\G...".
				String strCheckDeviceString = regex.Replace(strDeviceString, "\\G");

				result = this.m_DataAdapter.CheckDeviceOptionRange(strCheckDeviceString);
			}
			// デバイス指定範囲外
			if (!result)
			{
				// Both failure paths end here: a message box, then the combo text is selected and
				// focused for correction, and false is returned with deviceName unchanged.
				MessageBox.Show(this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_DEVICEOPTIONRANGE_UNARRIVAL_ERROR)
				                , this.m_DataAdapter.GetString(RS_Common.StringID.IDS_COMMON_APPNAME)
				                , MessageBoxButtons.OK
				                , MessageBoxIcon.Asterisk);
				this.deviceNameCombo.SelectAll();
				this.deviceNameCombo.Focus();
				return result;
			}

			// フィルタ反映
			if(bSplitterApplyFilter)
			{
				// Skipped when the caller has already set the grid filter flags, as Apply does.
				this.ApplyFilter();
			}
			// 変更できる、情報取得できた場合

			// 正規化されたデバイス名を反映
			deviceName = deviceInfo.DeviceString;
			// deviceName is a ref parameter, so the caller receives the normalized string; the
			// Enter handler stores that form in the history.
			this.deviceNameCombo.Text = deviceName;

			// Taken before ApplyDeviceInfo so it compares with the device shown until now; the
			// row-limit warning below appears only when the device changes.
			Boolean sameDevice = this.grid.IsSameDevice(deviceInfo.Device.CodeSet);

			// デバイス情報を反映
			this.grid.ApplyDeviceInfo(deviceInfo,true,bSplitterApplyFilter);

			if (!sameDevice && GridRowLimit == this.grid.RowCount)
			{
				MessageBox.Show(this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_ROW_LIMIT)
							, this.m_DataAdapter.GetString(RS_Common.StringID.IDS_COMMON_APPNAME)
						  , MessageBoxButtons.OK
						   , MessageBoxIcon.Asterisk);
			}

			// All paths that get past the error branch return true, even when the row-limit
			// warning was shown.
			return true;
		}

		/// <summary>
		/// Create string to check deviceString.
		/// </summary>
		/// <param name="devSet">device code</param>
		/// <returns>string to check deviceString</returns>
		private String CreateExtDevCheckString(DeviceSet devSet)
		{
			// A new DeviceSet is built so that replacing NoSet below does not change the caller's
			// device.
			DeviceSet devSetBuf = new DeviceSet(devSet.CodeSet, devSet.NoSet, devSet.BitWidth);

			// ビット番号をクリア（NOは0固定）
			devSetBuf.NoSet = new DeviceNoSet(0, devSet.NoSet.BitNo);

			// The adapter turns the adjusted set into the text that CheckDeviceOptionRange checks.
			return this.m_DataAdapter.GetDeviceString(devSetBuf);
		}

		/// <summary>
		/// Sets the visible status of FilterGroup and conditions.
		/// </summary>
		private void ShowFilterGroup()
		{
			// Image index 1 is the "Collapse_large.bmp" entry and 0 is "Expand_large.bmp", so the
			// button shows collapse while the panel is visible.
			if (this.m_isShowConditions)
			{
				this.conditions.ImageIndex = 1;
				filterPanel.Visible = true;
			}
			else
			{
				this.conditions.ImageIndex = 0;
				filterPanel.Visible = false;
			}
		}

		/// <summary>
		/// Sets grid filter.
		/// </summary>
		private void ApplyFilter()
		{
			// A checked but disabled box does not filter; this is how the two checkboxes exclude
			// each other.
			this.grid.IsRegisterdComment = this.showRegisterdCommentCheck.Enabled && this.showRegisterdCommentCheck.Checked;
			this.grid.IsIncompleteComment = this.showIncompleteCommentCheck.Enabled && this.showIncompleteCommentCheck.Checked;
		}


		/// <summary>
		/// Saves in order: history, device name, column widths, filter. The first failure returns
		/// false and leaves the later items unsaved.
		/// </summary>
		public Boolean SaveCommentEditorInfo()
		{
			Boolean result = false;

			result = this.m_DataAdapter.SetDeviceNameHistory(0, this.GetDeviceNameHistory());
			if (!result)
			{
				return result;
			}

			result = this.m_DataAdapter.SetDeviceName(0, this.Device);
			if (!result)
			{
				return result;
			}
			result = this.m_DataAdapter.SetColumnWidthList(0,this.grid.ColumnWidthList);
			if (!result)
			{
				return result;
			}

			// These fields are the ones InitializeEditor reads back through GetCommentFilter.
			CommentFilter filter = new CommentFilter();

			filter.DeviceName = this.Device;
			filter.IsVisible = this.m_isShowConditions;
			filter.IsEnabledUsedUnused = this.useUnusedGroup.Enabled;
			filter.IsAllDevice = this.allDevicesRadio.Checked;
			filter.IsUsedDevice = this.usedDevicesRadio.Checked;
			filter.IsUnusedDevice = this.unusedDevicesRadio.Checked;
			filter.IsEnabledShowRegisterdComment = this.showRegisterdCommentCheck.Enabled;
			filter.IsShowRegisterdComment = this.showRegisterdCommentCheck.Checked;
			filter.IsEnabledShowIncompleteComment =this.showIncompleteCommentCheck.Enabled;
			filter.IsShowIncompleteComment = this.showIncompleteCommentCheck.Checked;
			filter.IsShowBitComment = this.grid.IsShowBitComment;

			result = this.m_DataAdapter.SetCommentFilter(0,filter);

			return result;
		}

		/// <summary>
		/// Leaves the combo box alone when it has focus and commits a pending grid cell edit
		/// otherwise.
		/// </summary>
		public void EndEdit()
		{
			if (this.deviceNameCombo.Focused)
			{
				return;
			}
			if (this.grid.IsEditing)
			{
				this.grid.EndEdit();
			}
		}

		public List<Tuple<String, String>> GetSelectRange()
		{
			return this.grid.GetSelectRange();
		}

		/// <summary>
		/// Returns the combo items as strings in list order, newest first, as GetDeviceNameHistory
		/// in the adapter expects to store.
		/// </summary>
		public List<String> GetDeviceNameHistory()
		{
			List<String> list = null;

			list = new List<string>();
			foreach (var item in this.deviceNameCombo.Items)
			{
				if (list != null)
				{
					list.Add(item.ToString());
				}
			}

			return list;
		}

		/// <summary>
		/// With IsVisibleOnly and the combo box focused, only its text selection decides; in every
		/// other case, including a focused combo box with IsVisibleOnly false, the grid decides.
		/// </summary>
		public bool CanEditCopy(bool IsVisibleOnly)
		{
			// デバイス名コンボボックスにフォーカスがあり、呼び出し側が可視のみ要求
			if (IsVisibleOnly && this.deviceNameCombo.Focused)
			{
				// Editコントロールで選択がされていれば、Copy可能
				if (0 < this.deviceNameCombo.SelectionLength)
				{
					return true;
				}
			}
			else if (this.grid.CanEditCopy(IsVisibleOnly))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// After copying from the combo box the method returns true whatever the clipboard did.
		/// </summary>
		public bool EditCopy(bool IsVisibleOnly)
		{
			// デバイス名コンボボックスにフォーカスがあり、かつ、可視のみ
			if (IsVisibleOnly && this.deviceNameCombo.Focused)
			{
				// Editコントロールにクリップボードコピーを行わせる
				this.deviceNameCombo.Copy();
			}
			else
			{
				return this.grid.EditCopy(IsVisibleOnly);
			}
			return true;
		}

		/// <summary>
		/// The grid must allow cutting even when the combo box has focus, because the grid can send
		/// this command while a cell is in use; then the copy rules apply.
		/// </summary>
		public bool CanEditCut(bool IsVisibleOnly)
		{
			// GridControl のセルを操作中に各種選択を行った場合にGridControlからコマンドが通知され
			// Editコントロールでコマンドが実行されずにアクティブページに応じて禁止判定が行われてしまうため
			// 「セルが編集可能であること」をチェックする
			if (!this.grid.CanEditCut())
			{
				return false;
			}

			// コピーの禁止判定
			return this.CanEditCopy(IsVisibleOnly);
		}

		public bool EditCut(bool IsVisibleOnly)
		{
			// デバイス名コンボボックスにフォーカスがあり、かつ、可視のみ
			if (IsVisibleOnly && this.deviceNameCombo.Focused)
			{
				// Editコントロールにカットを行わせる（コピー + 削除）
				return this.deviceNameCombo.Cut();
			}
			else
			{
				// コメントエディットに渡す
				return this.grid.EditCut(IsVisibleOnly);
			}
		}

		/// <summary>
		/// An ExternalException while reading the clipboard, such as when it is in use elsewhere,
		/// is reported as nothing to paste.
		/// </summary>
		public bool CanEditPaste(bool IsVisibleOnly)
		{
			// デバイス名コンボボックスにフォーカスがあり、呼び出し側が可視のみ要求
			if (IsVisibleOnly && this.deviceNameCombo.Focused)
			{
				try
				{
					if (ClipBoard.ContainsText())
					{
						return true;
					}
				}
				catch(ExternalException)
				{
					return false;
				}
			}
			else
			{
				if (this.grid.CanEditPaste(IsVisibleOnly))
				{
					return true;
				}
			}
			return false;
		}

		public bool EditPaste(bool IsVisibleOnly)
		{
			// デバイス名コンボボックスにフォーカスがあり、かつ、可視のみ
			if (IsVisibleOnly && this.deviceNameCombo.Focused)
			{
				// Editコントロールにペーストを行わせる
				return this.deviceNameCombo.Paste();
			}
			else
			{
				return this.grid.EditPaste(IsVisibleOnly);
			}
		}

		/// <summary>
		/// With the combo box focused, clearing is always allowed.
		/// </summary>
		public bool CanEditClear()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				// 必ず可能
				return true;
			}
			else
			{
				return this.grid.CanEditClear();
			}
		}

		public bool EditClear()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				// テキストをクリアする
				this.deviceNameCombo.Clear();
			}
			else
			{
				return this.grid.EditClear(false);
			}
			return true;
		}

		/// <summary>
		/// Undo and redo are never offered for the combo box text.
		/// </summary>
		public bool CanEditUndo()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				return false;
			}
			else
			{
				return this.grid.CanEditUndo();
			}
		}

		/// <summary>
		/// Routes the undo to the grid by name unless the combo box is focused.
		/// </summary>
		public bool EditUndo(string undoName)
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				return true;
			}
			else
			{
				return this.grid.EditUndo(undoName);
			}
		}

		public bool CanEditRedo()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				return false;
			}
			else
			{
				return this.grid.CanEditRedo();
			}
		}

		/// <summary>
		/// Selects all combo text when it has focus and otherwise lets the grid select.
		/// </summary>
		public bool EditSelectAll()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				// 全選択を行わせる
				this.deviceNameCombo.SelectAll();
			}
			else
			{
				return this.grid.EditSelectAll();
			}
			return true;
		}

		public bool ClearViewingComments()
		{
			return this.grid.ClearViewingComments();
		}

		/// <summary>
		/// Bit comments can be shown only when the grid reports a bit index.
		/// </summary>
		public bool CanDisplayBitComment()
		{
			return this.grid.IsBitIndex;
		}

		/// <summary>
		/// Refreshes with jump false, unlike the filter handlers, and warns about the row limit
		/// only when bit comments are being turned on.
		/// </summary>
		public void DisplayBitComment(bool display)
		{
			this.grid.SaveSelectedDevices();

			this.grid.IsShowBitComment = display;
			this.grid.RefreshCommentData(true,false);
			grid.RestoreSelectedDevices();

			if (display && GridRowLimit == this.grid.RowCount)
			{
				MessageBox.Show(this.m_DataAdapter.GetString(GXW3StringID.IDS_COMMENT_EDITOR_ROW_LIMIT)
							, this.m_DataAdapter.GetString(RS_Common.StringID.IDS_COMMON_APPNAME)
						  , MessageBoxButtons.OK
						   , MessageBoxIcon.Asterisk);
			}
		}

		public void DisplayCommentMulti()
		{
			this.grid.DisplayCommentMulti();
		}

		public void DisplayCommentSingle()
		{
			this.grid.DisplayCommentSingle();
		}

		/// <summary>
		/// With the combo box focused, a WM_KEYDOWN for the application key is sent to its handle
		/// so the combo box opens its own menu; otherwise the event is raised at the current cell.
		/// </summary>
		public void ShowContextMenu()
		{
			// デバイス名コンボボックスにフォーカスがある場合
			if (this.deviceNameCombo.Focused)
			{
				// Editコントロールにコンテキストメニュー表示を行わせる(アプリケーションキーの押下を直接送信する)
				NativeMethods.SendMessage(this.deviceNameCombo.Handle, WM_KEYDOWN, (IntPtr)VK_APPS, IntPtr.Zero);
			}
			else
			{
				// セルの表示範囲を取得
				Rectangle rect = this.grid.RangeInfoToRectangle(this.grid.CurrentCell.RangeInfo);
				ContextMenuEventArgs args = new ContextMenuEventArgs();
				// The menu opens at the bottom-right corner of the current cell, turned into
				// screen coordinates.
				args.Point = this.grid.PointToScreen(new Point(rect.Right, rect.Bottom));
				// メニュー表示
				this.ShowContextMenuEventHandler.Invoke(this, args);
			}
		}

		/// <summary>
		/// Runs when the adapter raises its multi-settings event. With multi-editable comments the
		/// incomplete box is enabled only while the registered box is unchecked; without them the
		/// incomplete filter is forced off and the registered box is enabled again. The grid is
		/// then refreshed.
		/// </summary>
		private void OnUpdateCommentMultitSettings(object sender, EventArgs e)
		{
			if(this.m_DataAdapter.IsMultiEditableComment())
			{
				showIncompleteCommentCheck.Enabled = !showRegisterdCommentCheck.Checked;
				if(showIncompleteCommentCheck.Enabled)
				{
					grid.IsIncompleteComment = showIncompleteCommentCheck.Checked;
				}
				else
				{
					grid.IsIncompleteComment = false;
				}
			}
			else
			{
				showIncompleteCommentCheck.Enabled = false;
				grid.IsIncompleteComment = false;
				showRegisterdCommentCheck.Enabled = true;
				grid.IsRegisterdComment = showRegisterdCommentCheck.Checked;
			}
			this.grid.RefreshCommentData(true,true);
		}

		/// <summary>
		/// Uses a four-argument RefreshCommentData overload, unlike the two-argument calls
		/// elsewhere.
		/// </summary>
		public void ExpandDataSetBitDevice(Boolean bClear)
		{
			grid.ExpandDataSetBitDevice(bClear);
			grid.RefreshCommentData(true, false, false, true);
		}

		/// <summary>
		/// Resets the filters to all devices so the target row is not hidden; once initialized,
		/// each Checked change also fires its handler. A comment number that is not editable throws
		/// Jump_To_Hidden_Cell; the three lookups run in order and stop at the first failure, which
		/// throws Jump_Destination_Not_Found.
		/// </summary>
		public void Jump(String deviceName, int cmtNo, int strStartPos, int strLen, int jumpState)
		{
			// 「All」だけを表示する状態にしておく（なければ見えない）
			this.ChangeFilter_AllDeviceOnly();

			if (!this.m_DataAdapter.GetEditable(cmtNo))
			{
				// 非表示の項目へのジャンプ
				throw new DeviceCommentApplicationException(DeviceCommentApplicationException.AppErrorCode.Jump_To_Hidden_Cell);
			}
			else
			{
				// デバイス情報
				DeviceInfo deviceInfo;

				// デバイス情報
				//------------------------------------------------------
				// 対象部のデバイスのデバイス情報を取得して反映させて表示
				if (!this.m_DataAdapter.GetDeviceInfo(deviceName, out deviceInfo, false) ||
				    !this.grid.ApplyDeviceInfo(deviceInfo, false) ||
				    !this.grid.SelectCellString(cmtNo, strStartPos, strLen, jumpState))
				{
					// 移動先無し（指定したデバイスが、表示しているデバイスに含まれない）
					throw new DeviceCommentApplicationException(DeviceCommentApplicationException.AppErrorCode.Jump_Destination_Not_Found);
				}
				else
				{
					// デバイス名編集コントロール更新
					//------------------------------------------------------
					// コンボボックスに描画するビット拡張デバイスのサブインデックス値を削除した
					// テキストを作る
					int index = deviceName.LastIndexOf(".");
					// The text is cut at the last dot: for "D100.5" LastIndexOf gives 4 and
					// Remove(4) leaves "D100".
					if (index != -1)
					{
						deviceNameCombo.Text = deviceName.Remove(index);
					}
					else
					{
						deviceNameCombo.Text = deviceName;
					}

					// フォーカスを設定（ジャンプ後、各種コマンド操作ができないので）
					this.grid.Focus();
				}
			}
		}

		/// <summary>
		/// Throws a plain System.Exception for an empty name, an unknown device or a comment name
		/// the grid cannot move to. With bSelectCell false, the cell goes into edit mode with all
		/// its text selected.
		/// </summary>
		public void Jump(String szDeviceName, String szCommentTitle, Boolean bSelectCell)
		{
			// 「All」だけを表示する状態にしておく（なければ見えない）
			this.ChangeFilter_AllDeviceOnly();

			// デバイス名が空白である場合
			if (String.IsNullOrEmpty(szDeviceName))
			{
				throw new System.Exception();
			}

			// デバイス情報
			DeviceInfo deviceInfo;

			// デバイス名に一致する情報を取得できたか
			if (!this.m_DataAdapter.GetDeviceInfo(szDeviceName, out deviceInfo, true))
			{
				throw new System.Exception();
			}

			// 取得できたデバイス情報でデバイス情報を更新し、コメント名のセルへ移動する
			if ((this.grid.ApplyDeviceInfo(deviceInfo, true)) &&
			    (this.grid.MoveToCommentName(szCommentTitle)))
			{
				// セルの中身の編集を始めないでセル移動する場合
				if (!bSelectCell)
				{
					// 編集を開始して、文字列全体を選択した状態にする
					this.grid.CurrentCell.BeginEdit(true);
					((this.grid.CurrentCell.Renderer as GridTextBoxCellRenderer).TextBox).SelectAll();
				}
			}
			else
			{
				// 移動先が見つからなかった
				throw new System.Exception();
			}

			// ビット拡張デバイスのサブインデックス値を削除してデバイス名に反映させる。
			int index = szDeviceName.LastIndexOf(".");
			if (index != -1)
			{
				deviceNameCombo.Text = szDeviceName.Remove(index);
			}
			else
			{
				deviceNameCombo.Text = szDeviceName;
			}

			// フォーカスを設定（ジャンプ後、各種コマンド操作ができないので）
			this.grid.Focus();
		}

		public bool RefreshCommentData(bool reload, bool jump)
		{
			return grid.RefreshCommentData(reload, jump);
		}

		public String GetSymbolPosition()
		{
			return grid.GetSymbolPosition();
		}

		/// <summary>
		/// Shows the "All" state only.
		/// </summary>
		/// <remarks>
		/// If not displayed in "All" state, the application does not display it.
		/// </remarks>
		private void ChangeFilter_AllDeviceOnly()
		{
			// Once initialized, each of these changes that alters a value fires its handler and a
			// grid refresh.
			this.allDevicesRadio.Checked = true;
			this.showIncompleteCommentCheck.Checked = false;
			this.showRegisterdCommentCheck.Checked = false;
		}

		#region イベント処理
		/// <summary>
		/// ツールボタンを押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ToolBottun_MouseClick(Object sender, EventArgs e)
		{
			// Unlike ShowContextMenu, this sets menuID to MeasureToolMenuID, so subscribers can
			// tell the tool button menu from the grid menu.
			ContextMenuEventArgs args = new ContextMenuEventArgs();
			// The y value is the button top plus its height minus 1; with the designer's top 2 and
			// height 25 that is 26, the button's last pixel row.
			args.Point = this.PointToScreen(new Point(this.toolButton.Location.X,this.toolButton.Location.Y + (this.toolButton.Size.Height - 1)));
			args.menuID = MeasureToolMenuID;
			// メニュー表示
			this.ShowContextMenuEventHandler.Invoke(this, args);

		}

#endregion

		/// <summary>
		/// Gives the grid keyboard focus without changing its selection.
		/// </summary>
		public void FocusGrid()
		{
			grid.Focus();
		}

	}
}
