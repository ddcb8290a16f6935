/*
 * Lets the user edit the Hi and Lo device, label and latch area settings of a device/label memory
 * dialog, checks them against capacity, and draws how full each area is. On OK, RegistTagetData
 * writes the text box values into the entity. CheckDeviceCapacityEditValue then runs the capacity
 * checks and turns error codes into per-area detail-button states. UpdateDetailButton shows those
 * states, or SetAllOptionData saves the auto-adjust options before the dialog closes.
 * m_currentDevLabData is shared by every method: LabelUseDeviceAreaType picks whether label and
 * latch live in the Lo (0) or Hi (1) area, and LatchLabelAreaType picks the standard (0) or
 * battery latch panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common.SimpleSetting.DeviceLabel;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public partial class DeviceLabelMemoryAreaSimpleSettingDialogFXV : Form
	{
		// キャパチェック
		bool CheckDeviceCapacityEditValue( List<UInt32> stCheckList, out CAPACITYCHECK_RESULT CheckedInfo, bool bMessageDisable = false )
		{
			// The checker results, the output and both detail buttons are reset first, so errors
			// and colors from an earlier OK click do not carry into this check.
			m_CheckerAcs.ClearResults();
			CheckedInfo = new CAPACITYCHECK_RESULT();
			CheckedInfo.Result = true;
			CheckedInfo.DetailHiDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.NonError;
			CheckedInfo.DetailLoDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.NonError;
			button_HiArea_DetailSetting.ForeColor = m_DeviceSettingDefaultColor;
			button_LoArea_DetailSetting.ForeColor = m_DeviceSettingDefaultColor;
			button_HiArea_DetailSetting.Enabled = true;
			button_LoArea_DetailSetting.Enabled = true;

			// OperateElement is called with 0 before any edit is registered. Every exit after this
			// point calls it again with 2, including each failure return.
			if( EntityAccessor.OperateElement( 0, m_ullElementID, "", false ) == false )
			{
				EntityAccessor.OperateElement( 2, m_ullElementID, "", false );
				return false;
			}

			// 編集情報を取得する
			// 「新規作成（展開項目単位登録）」の場合には、編集情報は親にある
			SimpleParameterControl pParentControl = m_ParentControl as SimpleParameterControl;
			// With no SimpleParameterControl parent, the parent's editing values are not
			// registered, and only this dialog's own values are written below.
			if( pParentControl != null )
			{
				if( pParentControl.GetParameterItemController().RegistNodeEdittingValue() == false )
				{
					EntityAccessor.OperateElement( 2, m_ullElementID, m_szChildElementName, false );
					return false;
				}
			}

			if( true != RegistTagetData() )
			{
				EntityAccessor.OperateElement( 2, m_ullElementID, m_szChildElementName, false );
				return false;
			}

			// There is no break, so every ID in the list is checked even after one fails. This
			// lets the error list collect all failures, not just the first.
			foreach( UInt32 uiId in stCheckList )
			{
				Int32 iCheckId = (Int32)uiId;
				if( false == m_CheckerAcs.CheckMultipleParameter( (uint)iCheckId, m_ullElementID, m_szChildElementName ) )
				{
					CheckedInfo.Result = false;
				}
			}
			// A false return is kept only for entity or registration failures. Failed checks still
			// reach the end and return true, with CheckedInfo.Result false.
			EntityAccessor.OperateElement( 2, m_ullElementID, "", false );

			List<ST_PARAM_CHECKRESULT> listResult = new List<ST_PARAM_CHECKRESULT>();
			m_CheckerAcs.GetErrorInfoList( ref listResult );
			if( m_CheckerAcs.IsError() == true )
			{
				// Disable always wins over Error for the same area. Disable is assigned
				// unconditionally, while Error is assigned only when the area is not already
				// Disable. Example: codes 73790 then 73787 leave the Lo status Disable.
				foreach( ST_PARAM_CHECKRESULT st in listResult )
				{
					if( st.iErrorCode == 73787 )
					{
						CheckedInfo.DetailLoDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable;
					}
					if( st.iErrorCode == 73788 )
					{
						CheckedInfo.DetailHiDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable;
					}
					if( st.iErrorCode == 73790 )
					{
						if( CheckedInfo.DetailLoDeviceViewStatus != DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable )
							CheckedInfo.DetailLoDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Error;
					}
					if( st.iErrorCode == 73791 )
					{
						if( CheckedInfo.DetailHiDeviceViewStatus != DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable )
							CheckedInfo.DetailHiDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Error;
					}
					// 73789 marks the Hi area as an error only when LatchLabelAreaType is not 1.
					if( st.iErrorCode == 73789 )
					{
						if( m_currentDevLabData.LatchLabelAreaType.Value != 1 )
							if( CheckedInfo.DetailHiDeviceViewStatus != DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable )
								CheckedInfo.DetailHiDeviceViewStatus = DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Error;
					}
				}
				if( bMessageDisable == false )
				{
					// Only the first reported error decides whether a message box appears. If it
					// is 73790, 73791, or 73789 with LatchLabelAreaType 1, no message is shown,
					// and the problem appears only through the detail-button colors.
					if( listResult[0].iErrorCode != 73790 && listResult[0].iErrorCode != 73791 )
					{
						if( !((listResult[0].iErrorCode == 73789) && (m_currentDevLabData.LatchLabelAreaType.Value == 1)) )
						{
							m_CheckerAcs.ShowErrorMessage();
						}
					}
				}
			}
			return true;
		}


		// 編集値格納する
		public bool RegistTagetData()
		{
			// Values are registered in a fixed order: Hi device, Lo device, label, latch, then the
			// area flag. The first failure returns false and skips the rest.
			string strHiDevice = textBox_HiArea_Device.Text;
			if( RegistEditValue( 2209, ref strHiDevice ) == false )
			{
				return false;
			}
			string strLoDevice = textBox_LoArea_Device.Text;
			if( RegistEditValue( 2210, ref strLoDevice ) == false )
			{
				return false;
			}
			string strLabel;
			// The label and latch text come from the Lo boxes when LabelUseDeviceAreaType is 0,
			// and from the Hi boxes otherwise.
			if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 0 )
			{
				strLabel = textBox_LoArea_Label.Text;
			}
			else
			{
				strLabel = textBox_HiArea_Label.Text;
			}
			if( RegistEditValue( 1003, ref strLabel ) == false )
			{
				return false;
			}

			string strLatch;
			if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 0 )
			{
				strLatch = textBox_LoArea_Latch.Text;
			}
			else
			{
				strLatch = textBox_HiArea_Latch.Text;
			}
			if( RegistEditValue( 1004, ref strLatch ) == false )
			{
				return false;
			}
			// ラベル・ラッチ使用エリア
			Boolean uiLabelUseDeviceAreaHi;
			if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 0 )
			{
				uiLabelUseDeviceAreaHi = false; // ラベルとラッチは低
			}
			else
			{
				uiLabelUseDeviceAreaHi = true;  // ラベルとラッチは高
			}
			// A nonzero return from SetEditingValue_Boolean is treated as failure.
			if( m_EntityAcs.SetEditingValue_Boolean( 2206, ref uiLabelUseDeviceAreaHi ) != 0 )
			{
				return false;
			}
			return true;
		}

		// OKボタンがクリックされた
		void OnOKButtonClicked( object sender, System.EventArgs e )
		{
			// 編集値のチェック
			CAPACITYCHECK_RESULT capacityCheckedInfo;
			// There are three outcomes. A false return shows an internal-error message and keeps
			// the dialog open. A passing check saves the auto-adjust options and closes with OK. A
			// failing check recolors or disables the detail buttons and keeps the dialog open.
			if( CheckDeviceCapacityEditValue( m_CapacityCheckList, out capacityCheckedInfo ) == false )
			{
				string strMessage = StringResource.Instance.GetString( GXW3StringID.E_82361_INTERNAL_ERROR_HAPPENED_APPLICATION_MAY_UNSTABLE );
				string strTitle = StringResource.Instance.GetString( GXW3StringID.GENERAL_ERROR_HAPPENED );
				MessageBox.Show( strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand );

				return;
			}
			else if( capacityCheckedInfo.Result == true )
			{
				SetAllOptionData();
			}
			else
			{
				UpdateDetailButton( capacityCheckedInfo );
				return;
			}

			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		// ダイアログが閉じれた
		void OnDeviceLabelMemoryAreaDialog_FormClosed( object sender, FormClosedEventArgs e )
		{
			// Only a Cancel close hands the original and current settings to
			// ChangeSettingAllParamData. An OK close leaves m_currentDevLabData as edited.
			if( DialogResult.Cancel == this.DialogResult )
			{
				m_DevLabAccessor.ChangeSettingAllParamData( ref m_originalDevLabData, ref m_currentDevLabData );
			}
		}

		/// <summary>
		/// Disable changes only Enabled, and Error changes only ForeColor. The other property keeps
		/// the reset made at the start of CheckDeviceCapacityEditValue.
		/// </summary>
		void UpdateDetailButton( CAPACITYCHECK_RESULT capacityCheckedInfo )
		{
			switch( capacityCheckedInfo.DetailHiDeviceViewStatus )
			{
				case DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable:
					button_HiArea_DetailSetting.Enabled = false;
					break;
				case DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Error:
					button_HiArea_DetailSetting.ForeColor = m_DeviceSettingErrorColor;
					break;
				default:
					// A status of NonError uses the change color when IsDefaultDetailSetting
					// reports the Hi area (1) as differing from the defaults.
					if( IsDefaultDetailSetting( 1 ) )
					{
						button_HiArea_DetailSetting.ForeColor = m_DeviceSettingDefaultColor;
					}
					else
					{
						button_HiArea_DetailSetting.ForeColor = m_DeviceSettingChangeColor;
					}
					break;
			}

			switch( capacityCheckedInfo.DetailLoDeviceViewStatus )
			{
				case DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Disable:
					button_LoArea_DetailSetting.Enabled = false;
					break;
				case DeviceLabelMemoryAreaCommonFXV.DetailViewStatus.Error:
					button_LoArea_DetailSetting.ForeColor = m_DeviceSettingErrorColor;
					break;
				default:
					if( IsDefaultDetailSetting( 0 ) )
					{
						button_LoArea_DetailSetting.ForeColor = m_DeviceSettingDefaultColor;
					}
					else
					{
						button_LoArea_DetailSetting.ForeColor = m_DeviceSettingChangeColor;
					}
					break;
			}

		}

		/// <summary>
		/// Returns true (default) when the whole data set reports no change against
		/// m_defaultDevLabData. Otherwise the area is non-default if its device collection changed,
		/// or if it holds the label and either label size is marked changed. Any areaType other
		/// than 0 is treated as Hi.
		/// </summary>
		bool IsDefaultDetailSetting( int areaType )
		{
			bool bDefault = true;
			if( m_currentDevLabData.UpdateChangedType( m_defaultDevLabData ) == false )
			{
				return bDefault;
			}

			// Label and latch sizes count toward the Lo area only when LabelUseDeviceAreaType is
			// 0.
			if( areaType == 0 )
			{
				if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 0 )
				{
					if( m_currentDevLabData.LabelDataCollection.LabelAreaSize.Changed != AdjustChangedType.NoChange )
					{
						bDefault = false;
					}

					if( m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Changed != AdjustChangedType.NoChange )
					{
						bDefault = false;
					}

				}

				if( m_currentDevLabData.LowDeviceDataCollection.UpdateChangedType( m_defaultDevLabData.LowDeviceDataCollection ) )
				{
					bDefault = false;
				}
			}
			else
			{
				if( 1 == m_currentDevLabData.LabelUseDeviceAreaType.Value )
				{
					if( m_currentDevLabData.LabelDataCollection.LabelAreaSize.Changed != AdjustChangedType.NoChange )
					{
						bDefault = false;
					}

					if( m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Changed != AdjustChangedType.NoChange )
					{
						bDefault = false;
					}
				}

				if( m_currentDevLabData.HighDeviceDataCollection.UpdateChangedType( m_defaultDevLabData.HighDeviceDataCollection ) )
				{
					bDefault = false;
				}
			}
			return bDefault;
		}

		private void UpdateAutoAdjustOptionView()
		{
			// The first entry of each combo info list is the fallback. It is used when the project
			// root, option folder or Common option cannot be found.
			int freeSpaceOfLabel = m_freeAreaThresholdComboInfo[ 0 ].optionID;
			int cpuFWVersion     = m_cpuFWComboInfo[ 0 ].optionID;
			using( EntityProvider etyPrv = new EntityProvider() )
			{
				IRoot tRoot = etyPrv.FindRoot( "Project" );
				if( tRoot != null )
				{
					IOptionFolder option_folder = (IOptionFolder)((IElement)tRoot).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder );
					if( option_folder != null )
					{
						IOption common  = (IOption)((IElement)option_folder).FindChild( "Common" );
						if( common != null )
						{
							freeSpaceOfLabel = common.get_IntValue( "FreeSpaceOfLabelForCollectiveSetting" );
							cpuFWVersion     = common.get_IntValue( "TargetFWVersionForCollectiveSetting" );
						}
					}
				}
			}
			// Each item is cast to the threshold combo struct, so every item must be of that type.
			// If no optionID matches, the current selection is left unchanged.
			foreach( object info in comboBox_threshold.Items )
			{
				if( freeSpaceOfLabel == ((ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO)info).optionID )
				{
					comboBox_threshold.SelectedItem = info;
					break;
				}
			}
			foreach( object info in comboBox_CPUFWVersion.Items )
			{
				if( cpuFWVersion == ((ST_OPTION_CPUFW_VERSION_COMBOINFO)info).optionID )
				{
					comboBox_CPUFWVersion.SelectedItem = info;
					break;
				}
			}
		}

		void SetAllOptionData()
		{
			// Both combo boxes need a selection, because unboxing a null SelectedItem into a
			// struct throws. Nothing is written if any node on the Project/option folder/Common
			// path is missing.
			int freeSpaceOfLabel = ((ST_OPTION_FREEAREA_THRESHOLD_COMBOINFO)comboBox_threshold.SelectedItem).optionID;
			int cpuFWVersion     = ((ST_OPTION_CPUFW_VERSION_COMBOINFO)comboBox_CPUFWVersion.SelectedItem).optionID;
			using( EntityProvider etyPrv = new EntityProvider() )
			{
				IRoot tRoot = etyPrv.FindRoot( "Project" );
				if( tRoot != null )
				{
					IOptionFolder option_folder = (IOptionFolder)((IElement)tRoot).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder );
					if( option_folder != null )
					{
						IOption common  = (IOption)((IElement)option_folder).FindChild( "Common" );
						if( common != null )
						{
							common.set_IntValue( "FreeSpaceOfLabelForCollectiveSetting", freeSpaceOfLabel );
							common.set_IntValue( "TargetFWVersionForCollectiveSetting", cpuFWVersion );
						}
					}
				}
			}
		}

		private void UpdateGraphView()
		{
			UpdateDeviceLabelAreaGraphView();
			UpdateLatchAreaGraphView();
		}

		/// <summary>
		/// Each bar width is the used fraction times its panel width. The Hi area is scaled against
		/// 12288 and the Lo area against m_ullLoAreaCapa. Example: a LabelAreaSize of 3072 in a
		/// 400-pixel Hi panel gives 3072/12288 × 400 = 100 pixels.
		/// </summary>
		private void UpdateDeviceLabelAreaGraphView()
		{
			double HiUsedSetting = 0;
			double LabelUsedSetting = 0;
			double LatchUsedSetting = 0;
			double LoLabelUsedSetting = 0;
			double LoLatchUsedSetting = 0;

			// Dividing by 12288.0 forces floating-point division even though the size is an
			// integer.
			double RareUsedSetting = m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value / 12288.0;

			// Despite the names, HiUsedSetting holds the label-size fraction, LabelUsedSetting the
			// latch-label fraction, and LatchUsedSetting the Lo device fraction.
			HiUsedSetting = ((double)m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value / 12288.0);
			LabelUsedSetting = ((double)m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value / 12288.0);
			LatchUsedSetting = ((double)m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value / (double)m_ullLoAreaCapa);
			LoLabelUsedSetting = ((double)m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value / (double)m_ullLoAreaCapa);
			LoLatchUsedSetting = ((double)m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value / (double)m_ullLoAreaCapa);

			Color DeviceUsedTopColor = m_DeviceUsedColorTop;
			// Each bottom color is set to the matching top color, so the vertical gradient fills
			// each bar with one solid color.
			Color DeviceUsedBottomColor = m_DeviceUsedColorTop;
			Color LabelUsedTopColor = m_LabelUsedColorTop;
			Color LabelUsedBottomColor = m_LabelUsedColorTop;
			Color LatchUsedTopColor = m_LatchUsedColorTop;
			Color LatchUsedBottomColor = m_LatchUsedColorTop;

			int UsedHiLeft = 0;
			int UsedLoLeft = 0;

			int HiLabelWidth = 0;
			int HiLatchWidth = 0;
			int LoLabelWidth = 0;
			int LoLatchWidth = 0;

			// Label and latch bars are drawn only in the area that holds them, and the other
			// area's pair is set to width 0. In each area the latch bar comes first, the label bar
			// follows it, and the device bar starts after both.
			if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 1 )
			{
				HiLabelWidth = (int)(HiUsedSetting * MaxCapacityPanel.Width);
				UsedLabelCapacityBar.Width = HiLabelWidth;
				HiLatchWidth = (int)(LabelUsedSetting * MaxCapacityPanel.Width);
				UsedLatchCapacityBar.Width = HiLatchWidth;

				UsedLabelCapacityBar.Left = HiLatchWidth;

				LoLabelWidth = 0;
				LoLatchWidth = 0;

				UsedLatchLoCapacityBar.Width = LoLatchWidth;
				UsedLabelLoCapacityBar.Width = LoLabelWidth;

				UsedLabelLoCapacityBar.Left = LoLatchWidth;

			}
			else
			{
				HiLabelWidth = 0;
				HiLatchWidth = 0;

				UsedLatchCapacityBar.Width = HiLatchWidth;
				UsedLabelCapacityBar.Width = HiLabelWidth;

				UsedLabelCapacityBar.Left = HiLatchWidth;

				LoLabelWidth = (int)(LoLabelUsedSetting * MaxCapacityPanelLo.Width);
				UsedLabelLoCapacityBar.Width = LoLabelWidth;
				LoLatchWidth = (int)(LoLatchUsedSetting * MaxCapacityPanelLo.Width);
				UsedLatchLoCapacityBar.Width = LoLatchWidth;

				UsedLabelLoCapacityBar.Left = LoLatchWidth;
			}

			UsedHiLeft = (int)(RareUsedSetting * MaxCapacityPanel.Width);
			UsedDeviceCapacityBar.Width = UsedHiLeft;
			// With the label in Lo, HiLabelWidth and HiLatchWidth are 0, so the Hi device bar
			// starts at 0.
			UsedDeviceCapacityBar.Left = HiLabelWidth + HiLatchWidth;

			// Widths of 0 are skipped because a Bitmap needs positive dimensions.
			if( UsedLatchCapacityBar.Width != 0 )
			{
				UsedLatchCapacityBar.Image = CreateCapacityBarImage( UsedLatchCapacityBar.Width, UsedLatchCapacityBar.Height, LatchUsedTopColor, LatchUsedBottomColor );
			}
			if( UsedLabelCapacityBar.Width != 0 )
			{
				UsedLabelCapacityBar.Image = CreateCapacityBarImage( UsedLabelCapacityBar.Width, UsedLabelCapacityBar.Height, LabelUsedTopColor, LabelUsedBottomColor );
			}
			if( UsedDeviceCapacityBar.Width != 0 )
			{
				UsedDeviceCapacityBar.Image = CreateCapacityBarImage( UsedDeviceCapacityBar.Width, UsedDeviceCapacityBar.Height, DeviceUsedTopColor, DeviceUsedTopColor );
			}

			UsedLoLeft = (int)(LatchUsedSetting * MaxCapacityPanelLo.Width);
			UsedDeviceLoCapacityBar.Width = UsedLoLeft;
			UsedDeviceLoCapacityBar.Left = LoLatchWidth + LoLabelWidth;

			if( UsedLatchLoCapacityBar.Width != 0 )
			{
				UsedLatchLoCapacityBar.Image = CreateCapacityBarImage( UsedLatchLoCapacityBar.Width, UsedLatchLoCapacityBar.Height, LatchUsedTopColor, LatchUsedBottomColor );
			}
			if( UsedLabelLoCapacityBar.Width != 0 )
			{
				UsedLabelLoCapacityBar.Image = CreateCapacityBarImage( UsedLabelLoCapacityBar.Width, UsedLabelLoCapacityBar.Height, LabelUsedTopColor, LabelUsedBottomColor );
			}
			if( UsedDeviceLoCapacityBar.Width != 0 )
			{
				UsedDeviceLoCapacityBar.Image = CreateCapacityBarImage( UsedDeviceLoCapacityBar.Width, UsedDeviceLoCapacityBar.Height, DeviceUsedTopColor, DeviceUsedTopColor );
			}


			HiUsedArea.Text = m_DevLabAccessor.FormatUnit_KW( this.UsedHiCapa ); // 表示を更新
			LoUsedArea.Text = m_DevLabAccessor.FormatUnit_KW( this.UsedLoCapa ); // 表示を更新

			HiUsedArea.ForeColor = m_DeviceSettingChangeColor;
			LoUsedArea.ForeColor = m_DeviceSettingChangeColor;

			// The overflow check includes label and latch sizes only for the area that holds them.
			// Example: with the label in Hi, 8192 + 3072 + 2048 = 13312 exceeds 12288, so the Hi
			// text turns to the error color.
			if( m_currentDevLabData.LabelUseDeviceAreaType.Value == 1 )
			{
				if( m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value + m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value > 12288 )
				{
					HiUsedArea.ForeColor = m_DeviceSettingErrorColor;
				}

				if( m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value > m_ullLoAreaCapa )
				{
					LoUsedArea.ForeColor = m_DeviceSettingErrorColor;
				}
			}
			else
			{
				if( m_currentDevLabData.HighDeviceDataCollection.DeviceAreaSize.Value > 12288 )
				{
					HiUsedArea.ForeColor = m_DeviceSettingErrorColor;
				}

				if( m_currentDevLabData.LowDeviceDataCollection.DeviceAreaSize.Value + m_currentDevLabData.LabelDataCollection.LabelAreaSize.Value + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value > m_ullLoAreaCapa )
				{
					LoUsedArea.ForeColor = m_DeviceSettingErrorColor;
				}
			}
		}

		private void UpdateLatchAreaGraphView()
		{
			int HiUsedWidth = 0;
			int LoUsedWidth = 0;
			int LabelUsedWidth = 0;

			// Total latch points are divided by 1024.0, passed through CommonFunction.Ceiling, and
			// multiplied back by 1024 before scaling. Hi is scaled against
			// m_ullStandardLatchAreaCapa and the standard panel width. Lo uses 64512 and the
			// battery panel width.
			HiUsedWidth = (int)((double)(CommonFunction.Ceiling( m_currentDevLabData.HighDeviceDataCollection.TotalLatchDevicePointSize.Value / 1024.0, 1 ) * 1024) / m_ullStandardLatchAreaCapa * MaxCapacityStandardLatchPanel.Width);
			UsedLatchDeviceHiCapacityBar.Width = HiUsedWidth;
			UsedLatchDeviceHiCapacityBar.Left = 0;

			LoUsedWidth = (int)((double)(CommonFunction.Ceiling( m_currentDevLabData.LowDeviceDataCollection.TotalLatchDevicePointSize.Value / 1024.0, 1 ) * 1024) / 64512 * MaxCapacityBatteryLatchPanel.Width);
			UsedLatchDeviceLoCapacityBar.Width = LoUsedWidth;
			UsedLatchDeviceLoCapacityBar.Left = 0;

			// The latch label bar sits at the left of whichever panel LatchLabelAreaType selects,
			// and that panel's device bar is shifted right by its width. Example: 16128 of 64512
			// in a 200-pixel battery panel gives a 50-pixel label bar, with the Lo device bar at
			// Left 50.
			if( m_currentDevLabData.LatchLabelAreaType.Value == 0 )
			{
				LabelUsedWidth = (int)((double)m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value / m_ullStandardLatchAreaCapa * MaxCapacityStandardLatchPanel.Width);
				UsedLatchLabelStandardCapacityBar.Width = LabelUsedWidth;
				UsedLatchLabelBatteryCapacityBar.Width = 0;
				UsedLatchDeviceHiCapacityBar.Left = LabelUsedWidth;

			}
			else
			{
				LabelUsedWidth = (int)((double)m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value / 64512 * MaxCapacityBatteryLatchPanel.Width);
				UsedLatchLabelBatteryCapacityBar.Width = LabelUsedWidth;
				UsedLatchLabelStandardCapacityBar.Width = 0;
				UsedLatchDeviceLoCapacityBar.Left = LabelUsedWidth;
			}

			UsedLatchLabelStandardCapacityBar.Left = 0;
			UsedLatchLabelBatteryCapacityBar.Left = 0;

			if( UsedLatchDeviceHiCapacityBar.Width != 0 )
			{
				UsedLatchDeviceHiCapacityBar.Image = CreateCapacityBarImage( UsedLatchDeviceHiCapacityBar.Width, UsedLatchDeviceHiCapacityBar.Height, DeviceLabelMemoryAreaCommonFXV.ColorBg_HiDeviceLatchAreaCapa, DeviceLabelMemoryAreaCommonFXV.ColorBg_HiDeviceLatchAreaCapa );
			}

			if( UsedLatchDeviceLoCapacityBar.Width != 0 )
			{
				UsedLatchDeviceLoCapacityBar.Image = CreateCapacityBarImage( UsedLatchDeviceLoCapacityBar.Width, UsedLatchDeviceLoCapacityBar.Height, DeviceLabelMemoryAreaCommonFXV.ColorBg_LoDeviceLatchAreaCapa, DeviceLabelMemoryAreaCommonFXV.ColorBg_LoDeviceLatchAreaCapa );
			}

			if( UsedLatchLabelStandardCapacityBar.Width != 0 )
			{
				UsedLatchLabelStandardCapacityBar.Image = CreateCapacityBarImage( UsedLatchLabelStandardCapacityBar.Width, UsedLatchLabelStandardCapacityBar.Height, DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa, DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa );
			}

			if( UsedLatchLabelBatteryCapacityBar.Width != 0 )
			{
				UsedLatchLabelBatteryCapacityBar.Image = CreateCapacityBarImage( UsedLatchLabelBatteryCapacityBar.Width, UsedLatchLabelBatteryCapacityBar.Height, DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa, DeviceLabelMemoryAreaCommonFXV.ColorBg_LatchLabelAreaCapa );
			}
			UInt64 StandardUsedVal = 0;
			UInt64 BatteryUsedVal = 0;

			label_StandardLatchUsedArea.ForeColor = m_DeviceSettingChangeColor;
			label_BatteryLatchUsedArea.ForeColor = m_DeviceSettingChangeColor;

			// The text values use the raw point totals, while the bars above use the rounded-up
			// totals. Each total adds the latch label size to the panel that holds it.
			if( m_currentDevLabData.LatchLabelAreaType.Value == 0 )
			{
				StandardUsedVal = m_currentDevLabData.HighDeviceDataCollection.TotalLatchDevicePointSize.Value + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
				BatteryUsedVal = m_currentDevLabData.LowDeviceDataCollection.TotalLatchDevicePointSize.Value;
			}
			else
			{
				StandardUsedVal = m_currentDevLabData.HighDeviceDataCollection.TotalLatchDevicePointSize.Value;
				BatteryUsedVal = m_currentDevLabData.LowDeviceDataCollection.TotalLatchDevicePointSize.Value + m_currentDevLabData.LabelDataCollection.LatchLabelAreaSize.Value;
			}

			label_StandardLatchUsedArea.Text = m_DevLabAccessor.FormatUnit_KW_F1( StandardUsedVal );
			label_BatteryLatchUsedArea.Text = m_DevLabAccessor.FormatUnit_KW_F1( BatteryUsedVal );

			if( StandardUsedVal > m_ullStandardLatchAreaCapa )
			{
				label_StandardLatchUsedArea.ForeColor = m_DeviceSettingErrorColor;
			}

			// 64512 is the limit for the battery total, matching the divisor used for the battery
			// bars above.
			if( BatteryUsedVal > 64512 )
			{
				label_BatteryLatchUsedArea.ForeColor = m_DeviceSettingErrorColor;
			}
		}

		/// <summary>
		/// VisibleClipBounds of a new bitmap's Graphics spans the whole bitmap, so the gradient
		/// runs top to bottom over the full image. The brush and Graphics are disposed here, but
		/// the returned bitmap belongs to the caller.
		/// </summary>
		private Bitmap CreateCapacityBarImage( int width, int height, Color TopColor, Color BottomColor )
		{
			Bitmap bmp = new Bitmap( width, height );
			Graphics g = Graphics.FromImage( bmp );

			LinearGradientBrush brush = new LinearGradientBrush( g.VisibleClipBounds, TopColor, BottomColor, LinearGradientMode.Vertical );

			g.FillRectangle( brush, g.VisibleClipBounds);

			brush.Dispose();
			g.Dispose();

			return bmp;
		}

		private void DisableUnSupportedItemFromSupportInfo()
		{
			// Pattern 1 disables most editing controls, the auto-adjust group and the
			// default-settings button. Pattern 2 disables only the battery, latch-area and FW
			// version choices. Any other value changes nothing, and no control is ever re-enabled
			// here.
			if( 1 == m_iPattern )
			{
				comboBox_Option_Battery.Enabled = false;
				comboBox_Latch_LabelArea.Enabled = false;
				radioButton_Hi.Enabled = false;
				label_HiArea_Label.Enabled = false;
				textBox_LoArea_Label.Enabled = false;
				textBox_LoArea_Latch.Enabled = false;
				textBox_HiArea_Device.Enabled = false;
				textBox_LoArea_Device.Enabled = false;
				groupBox_AutoAdjustOption.Enabled = false;
				label_AutoAdjustDescription.Enabled = false;
				button_AutoAdjust.Enabled = false;
				label_FreeArea.Enabled = false;
				comboBox_threshold.Enabled = false;
				label_FWversion.Enabled = false;
				comboBox_CPUFWVersion.Enabled = false;
				button_DefaultSettings.Enabled = false;
			}
			else if( 2 == m_iPattern )
			{
				comboBox_Option_Battery.Enabled = false;
				comboBox_Latch_LabelArea.Enabled = false;
				label_FWversion.Enabled = false;
				comboBox_CPUFWVersion.Enabled = false;
			}
		}
	}
}
