/*
 * Edits one packet element that converts between numeric device data and text digits, and copies
 * it between the element structure and a form of dependent combo boxes and device-address text
 * boxes. Each combo's item list depends on earlier choices: NumDigit depends on ConvNota and
 * ConvDataType, CharDigit on NumDigit, and DigitPos on all three. Change handlers rebuild the
 * lists that depend on the changed combo and then refresh which controls are enabled. The device
 * boxes form a chain: the Len text fills in Head as the next device, Head fills in End from the
 * computed word size, and the Mode combo sets which boxes are shown. SetData fills the controls,
 * CheckData validates them in order and stops at the first failure, and GetData writes them back
 * through SimpleDevCommFunction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.SimpleDevComm;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public partial class ElementConvertDialog : ElementBaseDialog
	{
		/// <summary>
		/// The constructor sets captions and combo lists before SetData runs, so every Get*
		/// accessor already has a list to read.
		/// </summary>
		public ElementConvertDialog()
		{
			InitializeComponent();
			InitializeControlString();
			InitializeTextBoxMenu();
		}

		#region Initialize about Control

		/// <summary>
		/// Replaces the designer's fixed captions with resource strings, then builds every combo
		/// list.
		/// </summary>
		private void InitializeControlString()
		{
			this.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_079);

			label_ConvNota.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_081);
			label_Mode.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_082);
			label_DataNum.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_083);
			label_DataNum_Range.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_084);
			label_ConvDataType.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_085);
			label_NumDigit.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_086);
			label_CharDigit.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_087);
			label_SignChar.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_088);
			label_DigitPos.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_089);
			label_Delimiter.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_090);
			groupBox_DataAera.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_008);
			label_StaDataLen.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_091);
			// The count-area size label is always one word, so it is formatted once here with 1
			// and the word unit. The head-area size label below is given the unformatted pattern
			// until UpdateStaDataHeadSize fills in a number.
			label_StaDataLenSize.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_MF_TEXTBOX_PLC_024), 1.ToString(), StringResource.Instance.GetString(GXW3StringID.SID_MF_LABEL_PLCMON_72));
			label_StaDataHead.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_009);
			label_StaDataHeadSize.Text = StringResource.Instance.GetString(GXW3StringID.SID_MF_TEXTBOX_PLC_024);
			label_Line.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_010);
			label_StaDataDescription.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_017) + "\n" +
											StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_018);

			// Dependency order matters here: NumDigit reads ConvNota and ConvDataType, CharDigit
			// reads NumDigit, and DigitPos reads all three. Each list must therefore be built
			// after the lists it reads. ConvNota starts with the packet type 0 wording, and
			// SetData rebuilds it with the real packet type.
			InitializeConvNotaComboDataSource(0);	// 送信時でInitializeする
			InitializeModeComboDataSource();
			InitializeConvDataTypeComboDataSource();
			InitializeNumDigitComboDataSource();
			InitializeCharDigitComboDataSource();
			InitializeSignCharComboDataSource();
			InitializeDigitPosComboDataSource();
			InitializeDelimiterComboDataSource();
		}

		/// <summary>
		/// Both packet types offer the same two keys, 0x00 and 0x01, and only the display strings
		/// differ. Selections made by key therefore survive a rebuild for either type. Any other
		/// packet type gives an empty list.
		/// </summary>
		private void InitializeConvNotaComboDataSource(byte bytePacketType)
		{
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			switch (bytePacketType)
			{
				case 0x00:
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_092)); // PLC→Local
					comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_093)); // Local→PLC
					break;
				case 0x01:
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_094));	// PLC→Local
					comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_095));	// Local→PLC
					break;
			}

			InitializeComboDataListSource(ref comboBox_ConvNota, comboDataList, new EventHandler(comboBox_ConvNota_SelectedIndexChanged));
		}

		/// <summary>
		/// The two Mode keys are the values that GetData switches on to choose GetData51 or
		/// GetData59.
		/// </summary>
		private void InitializeModeComboDataSource()
		{
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			comboDataList.Add((byte)0x51, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_096));
			comboDataList.Add((byte)0x59, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_097));

			InitializeComboDataListSource(ref comboBox_Mode, comboDataList, new EventHandler(comboBox_Mode_SelectedIndexChanged));
		}

		private void InitializeConvDataTypeComboDataSource()
		{
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_098));
			comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_099));
			comboDataList.Add((byte)0x02, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_100));
			comboDataList.Add((byte)0x03, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_101));

			InitializeComboDataListSource(ref comboBox_ConvDataType, comboDataList, new EventHandler(comboBox_ConvDataType_SelectedIndexChanged));
		}

		/// <summary>
		/// Builds the digit-count choices from the current ConvNota and ConvDataType. Key 0 is the
		/// text entry that the code treats as "no fixed count" everywhere else. For ConvNota 0x00,
		/// types 0 and 1 offer 0 plus 1..4 or 1..8, and types 2 and 3 each offer one fixed count, 8
		/// or 16. For ConvNota 0x01, key 0 is always present, plus 1..5, 1..10, 1..7 or 1..15
		/// depending on the type.
		/// </summary>
		private void InitializeNumDigitComboDataSource()
		{
			// 桁数コンボボックス初期化
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			byte byteConvNota = GetConvNota();
			byte byteConvDataType = GetConvDataType();

			switch (byteConvNota)
			{
				// PLC→Local
				case 0x00:
					switch (byteConvDataType)
					{
						case 0x00:
							comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_102));	// 本体挿入桁数
							for (byte ucCount = 1; ucCount <= 4; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;

						case 0x01:
							comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_102));	// 本体挿入桁数
							for (byte ucCount = 1; ucCount <= 8; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;

                        case 0x02:
							// The loop bounds are equal, so this adds only key 8. The next case
							// likewise adds only 16.
							for (byte ucCount = 0x8; ucCount <= 0x08; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;

						case 0x03:
							for (byte ucCount = 0x10; ucCount <= 0x10; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;
					}
					break;
				case 0x01:
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_102));
					switch (byteConvDataType)
					{
						case 0x00:
							for (byte ucCount = 0x01; ucCount <= 0x05; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;
						case 0x01:
							for (byte ucCount = 0x01; ucCount <= 0x0A; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;
                        case 0x02:
							for (byte ucCount = 0x01; ucCount <= 0x07; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;
						case 0x03:
							for (byte ucCount = 0x01; ucCount <= 0x0F; ucCount++)
							{
								comboDataList.Add(ucCount, ucCount.ToString());
							}
							break;
					}
					break;
			}

			InitializeComboDataListSource(ref comboBox_NumDigit, comboDataList, new EventHandler(comboBox_NumDigit_SelectedIndexChanged));
		}

		/// <summary>
		/// Fill-character choices: only key 0 when the digit count is 0, otherwise keys 0 and 1.
		/// UpdateCharDigitDisplayStatus also disables this combo in the 0 case.
		/// </summary>
		private void InitializeCharDigitComboDataSource()
		{
			// 桁埋め文字コンボボックス初期化
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			byte byteNumDigit = GetNumDigit();

			if (byteNumDigit == 0)
			{
				comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_103));
			}
			else
			{
				comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_103));
				comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_104));
			}

			InitializeComboDataListSource(ref comboBox_CharDigit, comboDataList, null);
		}

		/// <summary>
		/// For ConvNota 0x00 only key 0 is offered, and UpdateSignCharDisplayStatus disables the
		/// combo. For ConvNota 0x01 keys 0 to 4 are offered.
		/// </summary>
		private void InitializeSignCharComboDataSource()
		{
			// 符号文字コンボボックス初期化
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			byte byteConvNota = GetConvNota();

			if (byteConvNota == 0x00)
			{ // PLC→Local
				comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_105));
			}
			else
			{ // Local→PLC
				comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_105));
				comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_106));
				comboDataList.Add((byte)0x02, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_107));
				comboDataList.Add((byte)0x03, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_108));
				comboDataList.Add((byte)0x04, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_109));
			}

			InitializeComboDataListSource(ref comboBox_SignChar, comboDataList, null);
		}

		/// <summary>
		/// Builds the decimal-position choices. Key 0 means none and key 15 is a separate option
		/// that GetStaDataHeadSize checks for. The numbered positions 1..n always stop below 15, so
		/// no key is added twice to the dictionary, which would throw.
		/// </summary>
		private void InitializeDigitPosComboDataSource()
		{
			// 小数点桁コンボボックス初期化
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			byte byteConvNota = GetConvNota();

			if (byteConvNota == 0x00)
			{ // PLC→Local
				comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_110));
			}
			else
			{ // Local→PLC
				byte byteNumDigit = GetNumDigit();
				if (byteNumDigit == 0x00)
				{
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_110)); // なし
					comboDataList.Add((byte)0x0F, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_111));

					// With no fixed digit count, the last numbered position comes from the type:
					// 4, 9, 6 or 14. An unknown type leaves byteEnd at 0, so the loop adds
					// nothing.
					byte byteStart = 0x01;
					byte byteEnd = 0;
					byte byteConvDataType = GetConvDataType();
					switch (byteConvDataType)
					{
						case 0x00:
							byteEnd = 0x04;
							break;
						case 0x01:
							byteEnd = 0x09;
							break;
						case 0x02:
							byteEnd = 0x06;
							break;
						case 0x03:
							byteEnd = 0x0E;
							break;
					}
					for (byte ucCount = byteStart; ucCount <= byteEnd; ucCount++)
					{
						comboDataList.Add(ucCount, ucCount.ToString());
					}
				}
				else if (1 == byteNumDigit)
				{ // 桁数が１桁の場合
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_110));
				}
				else if (2 <= byteNumDigit && 0x0F >= byteNumDigit)
				{
					comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_110));
					comboDataList.Add((byte)0x0F, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_111));
                    
					// byteNumDigit - 1が最後の位置
					const int nStart = 1;	// 0x01 INT型に変換するために
					// The positions run from 1 to NumDigit−1. For example, NumDigit 5 gives 0, 15,
					// 1, 2, 3, 4. NumDigit is capped at 15 by the branch test, so the loop ends at
					// 14 at most.
					for (byte byteCount = ((byte)(byteNumDigit - 1)), byteIndex = ((byte)nStart); byteIndex <= byteCount; byteIndex++)
					{
						comboDataList.Add(byteIndex, byteIndex.ToString());
					}
				}
			}

			InitializeComboDataListSource(ref comboBox_DigitPos, comboDataList, new EventHandler(comboBox_DigitPos_SelectedIndexChanged));
		}

		private void InitializeDelimiterComboDataSource()
		{
			// 区切り文字コンボボックス初期化
			Dictionary<object, string> comboDataList = new Dictionary<object, string>();
			comboDataList.Add((byte)0x00, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_112));
			comboDataList.Add((byte)0x01, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_113));
			comboDataList.Add((byte)0x02, StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_114));

			InitializeComboDataListSource(ref comboBox_Delimiter, comboDataList, null);
		}

		/// <summary>
		/// The ref parameter needs an exact TextBox variable, and textBox_DataNum is a
		/// NumericTextBox, so it goes through a local. The other three fields are plain TextBoxes
		/// and are passed directly.
		/// </summary>
		private void InitializeTextBoxMenu()
		{
			TextBox textBox = textBox_DataNum;
			BindTextBoxMenu(ref textBox);
			BindTextBoxMenu(ref textBox_StaDataEnd);
			BindTextBoxMenu(ref textBox_StaDataHead);
			BindTextBoxMenu(ref textBox_StaDataLen);
		}

		#endregion

		#region EventHandler

		/// <summary>
		/// NumDigit is rebuilt before DigitPos because InitializeDigitPosComboDataSource reads
		/// GetNumDigit. Each enable-state update runs after its own list is rebuilt.
		/// </summary>
		private void comboBox_ConvNota_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReinitComboBox(comboBox_NumDigit, InitializeNumDigitComboDataSource, ComboBoxValueStatusAfterReinit.Last, comboBox_NumDigit_SelectedIndexChanged);
			ReinitComboBox(comboBox_SignChar, InitializeSignCharComboDataSource, ComboBoxValueStatusAfterReinit.Top, null);

			UpdateSignCharDisplayStatus();
			ReinitComboBox(comboBox_DigitPos, InitializeDigitPosComboDataSource, ComboBoxValueStatusAfterReinit.Last, comboBox_DigitPos_SelectedIndexChanged);
			UpdateDigitPosDisplayStatus();
		}

		/// <summary>
		/// Compares the Len box's visibility before and after the Mode change so the typed address
		/// moves to the box that now holds the first device. When the Len box appears, Head is
		/// cleared before Len is set. Setting Len then fires textBox_StaDataLen_TextChanged, which
		/// recomputes Head as the device after it.
		/// </summary>
		private void comboBox_Mode_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool bNeedConvert = textBox_StaDataLen.Visible;

			UpdateStaDataLenDisplayStatus();
			UpdateStaDataHeadDisplayStatus();

			bool bHaveBeenConvert = textBox_StaDataLen.Visible;

			if (!bNeedConvert && bHaveBeenConvert)
			{
				string szTemp = textBox_StaDataHead.Text;
				textBox_StaDataHead.Text = String.Empty;
				textBox_StaDataLen.Text = szTemp;
			}
			else if (bNeedConvert && !bHaveBeenConvert)
			{
				string szTemp = textBox_StaDataLen.Text;
				textBox_StaDataLen.Text = String.Empty;
				textBox_StaDataHead.Text = szTemp;
			}
		}

		/// <summary>
		/// Changing the type changes the digit ranges and the word size, so both dependent lists
		/// are rebuilt and the size label and End device are recomputed.
		/// </summary>
		private void comboBox_ConvDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReinitComboBox(comboBox_NumDigit, InitializeNumDigitComboDataSource, ComboBoxValueStatusAfterReinit.Last, comboBox_NumDigit_SelectedIndexChanged);
			ReinitComboBox(comboBox_DigitPos, InitializeDigitPosComboDataSource, ComboBoxValueStatusAfterReinit.Last, comboBox_DigitPos_SelectedIndexChanged);

			UpdateStaDataHeadSize();
		}

		/// <summary>
		/// CharDigit and DigitPos both depend on the digit count, so both are rebuilt and
		/// re-enabled or disabled.
		/// </summary>
		private void comboBox_NumDigit_SelectedIndexChanged(object sender, EventArgs e)
		{
			ReinitComboBox(comboBox_CharDigit, InitializeCharDigitComboDataSource, ComboBoxValueStatusAfterReinit.Top, null);

			UpdateCharDigitDisplayStatus();
			ReinitComboBox(comboBox_DigitPos, InitializeDigitPosComboDataSource, ComboBoxValueStatusAfterReinit.Last, comboBox_DigitPos_SelectedIndexChanged);

			UpdateDigitPosDisplayStatus();
		}

		private void comboBox_DigitPos_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateStaDataHeadSize();
		}

		/// <summary>
		/// Blank text is skipped so the size and End are not recomputed while the user clears the
		/// box to retype it.
		/// </summary>
		private void textBox_DataNum_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrWhiteSpace(textBox_DataNum.Text))
				return;

			UpdateStaDataHeadSize();
		}

		/// <summary>
		/// Start of the Len→Head→End chain: setting Head here fires its own TextChanged, which
		/// updates End.
		/// </summary>
		private void textBox_StaDataLen_TextChanged(object sender, EventArgs e)
		{
			UpdateStaDataHead();
		}

		private void textBox_StaDataHead_TextChanged(object sender, EventArgs e)
		{
			UpdateStaDataEnd();
		}

		#endregion

		#region UpdateDisplayStatus

		/// <summary>
		/// Reapplies every enable and visibility rule from the current selections. SetData calls it
		/// after loading the values.
		/// </summary>
		private void UpdateComponentDisplayStatus()
		{
			UpdateCharDigitDisplayStatus();
			UpdateSignCharDisplayStatus();
			UpdateDigitPosDisplayStatus();

			UpdateStaDataLenDisplayStatus();
			UpdateStaDataHeadDisplayStatus();
		}

		/// <summary>
		/// The fill character is disabled when the digit count is 0, matching the one-entry list
		/// built for that case.
		/// </summary>
		private void UpdateCharDigitDisplayStatus()
		{
			byte byteNumDigit = GetNumDigit();

			if (byteNumDigit == 0x00)
			{
				comboBox_CharDigit.Enabled = false;
			}
			else
			{
				comboBox_CharDigit.Enabled = true;
			}
		}

		private void UpdateSignCharDisplayStatus()
		{
			byte byteConvNota = GetConvNota();

			if (byteConvNota == 0x00)
			{ // PLC→Local
				comboBox_SignChar.Enabled = false;
			}
			else
			{ // Local→PLC
				comboBox_SignChar.Enabled = true;
			}
		}

		/// <summary>
		/// DigitPos is disabled for ConvNota 0x00, and also for ConvNota 0x01 when the digit count
		/// is exactly 1, since that case has only the "none" entry.
		/// </summary>
		private void UpdateDigitPosDisplayStatus()
		{
			byte byteConvNota = GetConvNota();
			if (byteConvNota == 0x00)
			{ // PLC→Local
				comboBox_DigitPos.Enabled = false;
			}
			else
			{// Local→PLC
				byte byteNumDigit = GetNumDigit();
				if (1 == byteNumDigit)
				{ // 桁数が１桁の場合
					comboBox_DigitPos.Enabled = false;
				}
				else
				{
					comboBox_DigitPos.Enabled = true;
				}
			}
		}

		/// <summary>
		/// In T_51 mode the count-area row is hidden and disabled. Disabling it also makes
		/// CheckStaDataLen skip it.
		/// </summary>
		private void UpdateStaDataLenDisplayStatus()
		{
			byte byteFrameType = GetMode();

			if (FRAME_TYPE.T_51 == byteFrameType)
			{
				label_StaDataLen.Visible = false;
				textBox_StaDataLen.Enabled = false;
				textBox_StaDataLen.Visible = false;
				label_StaDataLenSize.Visible = false;
			}
			else
			{
				label_StaDataLen.Visible = true;
				textBox_StaDataLen.Enabled = true;
				textBox_StaDataLen.Visible = true;
				label_StaDataLenSize.Visible = true;
			}
		}

		/// <summary>
		/// In T_59 mode Head is read-only and disabled because it is derived from Len. Disabling it
		/// also makes CheckStaDataHead skip validation.
		/// </summary>
		private void UpdateStaDataHeadDisplayStatus()
		{
			byte byteFrameType = GetMode();

			if (FRAME_TYPE.T_59 == byteFrameType)
			{
				textBox_StaDataHead.ReadOnly = true;
				textBox_StaDataHead.Enabled = false;
				label_StaDataHead.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_009); // 送受信データ格納エリア(&D)
			}
			else
			{
				textBox_StaDataHead.ReadOnly = false;
				textBox_StaDataHead.Enabled = true;
				label_StaDataHead.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_016);
			}
		}

		/// <summary>
		/// A zero size, which comes from an unrecognised conversion type, leaves the label
		/// unchanged. End is still recomputed, and GetEndDeviceString gives an empty string for
		/// zero points.
		/// </summary>
		private void UpdateStaDataHeadSize()
		{
			uint wDataSize = GetStaDataHeadSize();
			if (wDataSize != 0)
			{
				label_StaDataHeadSize.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_MF_TEXTBOX_PLC_024), wDataSize.ToString(), StringResource.Instance.GetString(GXW3StringID.SID_MF_LABEL_PLCMON_72));
			}

			// 送受信データ格納エリアから送受信データ終端を再計算する
			UpdateStaDataEnd ();
		}
		#endregion

		#region CalculateDeviceString

		/// <summary>
		/// Head is the single device that follows the Len device, because the point count passed is
		/// 1.
		/// </summary>
		private void UpdateStaDataHead()
		{
			string szLenDevice = GetStaDataLen();
			uint dwPoint = 1;

			string szNextStartDeviceString = GetNextStartDeviceString(szLenDevice, dwPoint);

			textBox_StaDataHead.Text = szNextStartDeviceString;
		}

		private void UpdateStaDataEnd()
		{
			string szStartDevice = GetStaDataHead();
			uint dwPoint = GetStaDataHeadSize();

			string szEndDeviceString = GetEndDeviceString(szStartDevice, dwPoint);

			textBox_StaDataEnd.Text = szEndDeviceString;
		}

		/// <summary>
		/// Returns the device that lies dwPoint points after the start, or an empty string if the
		/// start is blank, dwPoint is 0, or no SimpleDevCommFunction is set. If the text is only
		/// valid once a "0" is appended, the text is returned upper-cased without being advanced.
		/// </summary>
		private string GetNextStartDeviceString(string szStartDevice, uint dwPoint)
		{
			string szEndDevice = String.Empty;
			if (!String.IsNullOrWhiteSpace(szStartDevice) && 0 != dwPoint && null != SimpleDevCommFunction)
			{
				if (!SimpleDevCommFunction.IsValidDevice(szStartDevice))
				{
					if (SimpleDevCommFunction.IsValidDevice(szStartDevice + "0"))
						szEndDevice = szStartDevice.ToUpperInvariant();
				}
				else
				{
					STDEVICECODE_SB stStartDev = new STDEVICECODE_SB();
					if (SimpleDevCommFunction.SetDeviceString(szStartDevice, ref stStartDev))
					{
						// A bit device must start on a multiple of 16, and each point counts as 16
						// bits. For example, bit number 32 with dwPoint 1 gives 48, and word
						// number 100 gives 101.
						if (!stStartDev.IsBitDevice() || 0 == stStartDev.dwDevNo % 16)
						{
							STDEVICECODE_SB address = stStartDev;

							if (address.IsBitDevice())
								dwPoint *= 16;

							try
							{
								// An overflow of the device number is caught by checked
								// arithmetic, and the method then returns an empty string.
								// CheckDeviceRange must return 0 before a result string is
								// produced.
								address.dwDevNo = checked(address.dwDevNo + dwPoint);
							}
							catch
							{
								return szEndDevice;
							}

							if (0 == SimpleDevCommFunction.CheckDeviceRange(stStartDev, address))
							{
								szEndDevice = SimpleDevCommFunction.GetDeviceString(address);
							}
						}
					}
				}
			}

			return szEndDevice;
		}

		/// <summary>
		/// Same rules as GetNextStartDeviceString, but the result is the last device covered rather
		/// than the next one after it. For example, word start 100 with 4 points gives 103. Bit
		/// start 32 with 2 points becomes 32 points and gives 63.
		/// </summary>
		private string GetEndDeviceString(string szStartDevice, uint dwPoint)
		{
			string szEndDevice = String.Empty;

			if (!String.IsNullOrWhiteSpace(szStartDevice) && 0 != dwPoint && null != SimpleDevCommFunction)
			{
				if (!SimpleDevCommFunction.IsValidDevice(szStartDevice))
				{
					if (SimpleDevCommFunction.IsValidDevice(szStartDevice + "0"))
						szEndDevice = szStartDevice.ToUpperInvariant();
				}
				else
				{
					STDEVICECODE_SB stStartDev = new STDEVICECODE_SB();
					if (SimpleDevCommFunction.SetDeviceString(szStartDevice, ref stStartDev))
					{
						if (!stStartDev.IsBitDevice() || 0 == stStartDev.dwDevNo % 16)
						{
							STDEVICECODE_SB address = stStartDev;

							if (address.IsBitDevice())
								dwPoint *= 16;

							try
							{
								address.dwDevNo = checked(address.dwDevNo + (dwPoint - 1));
							}
							catch
							{
								return szEndDevice;
							}

							if(0 == SimpleDevCommFunction.CheckDeviceRange(stStartDev, address))
							{
								szEndDevice = SimpleDevCommFunction.GetDeviceString(address);
							}
						}
					}
				}
			}
			return szEndDevice;
		}
		#endregion

		#region SetDataToControl

		/// <summary>
		/// The ConvNota list is rebuilt for the real packet type before the base loads the shared
		/// fields and before any SelectedValue is assigned. The device-map and I/O calls run before
		/// the frame-specific setters, which convert device codes to text.
		/// </summary>
		public override void SetData(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement, uint dwPacketLength, byte bytePacketType, ushort wElementNo, ulong llElementID)
		{
			InitializeConvNotaComboDataSource(bytePacketType);

			base.SetData(stElement, dwPacketLength, bytePacketType, wElementNo, llElementID);

	        this.SimpleDevCommFunction.CreateDeviceCodemap();
            
			this.SimpleDevCommFunction.GetIONo();

			// Frame type 0x00, and any type other than T_51 or T_59, loads the defaults for a new
			// element.
			switch (stElement.byteFrameType)
			{
				case 0x00:
					SetDataDefault(wElementNo);
					break;
				case FRAME_TYPE.T_51:
					SetData51(stElement);
					break;
				case FRAME_TYPE.T_59:
					SetData59(stElement);
					break;
				default:
					SetDataDefault(wElementNo);
					break;
			}

			string szFormat = String.Empty;
			switch (bytePacketType)
			{
				case 0x00:
					szFormat = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_004); // 送信
					break;
				case 0x01:
					szFormat = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_005);	// 受信
					break;
			}
			// The title pattern gets the send or receive word. An unknown packet type inserts an
			// empty string.
			this.Text = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_079), szFormat);

			UpdateComponentDisplayStatus();

			UpdateStaDataHeadSize();
		}

		/// <summary>
		/// Setting ConvNota fires its change handler and rebuilds the dependent lists, so the
		/// NumDigit key 5 set later is chosen from the ConvNota 0x01, type 0 list, which holds
		/// 1..5.
		/// </summary>
		protected override void SetDataDefault(ushort wElementNo)
		{
			textBox_ElementName.Text = StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_080) + wElementNo.ToString();
			comboBox_ConvNota.SelectedValue = (byte)0x01;
			comboBox_Mode.SelectedValue = (byte)0x51;
			textBox_DataNum.Text = ((ushort)1).ToString();
			comboBox_ConvDataType.SelectedValue = (byte)0x00;
			comboBox_NumDigit.SelectedValue = (byte)0x05;
			comboBox_CharDigit.SelectedValue = (byte)0x00;
			comboBox_SignChar.SelectedValue = (byte)0x00;
			comboBox_DigitPos.SelectedValue = (byte)0x00;
			comboBox_Delimiter.SelectedValue = (byte)0x00;
			textBox_StaDataHead.Text = String.Empty;
		}

		/// <summary>
		/// Values are assigned in dependency order, ConvNota and ConvDataType before NumDigit and
		/// NumDigit before DigitPos, so each rebuilt list already contains the stored key. The
		/// stored address goes into the Head box.
		/// </summary>
		protected void SetData51(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
		{
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 st41_49ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 st51_59ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
			STDEVICECODE_SB stDataAddr = new STDEVICECODE_SB();

			SimpleDevCommFunction.GetDeviceData(stElement, ref st41_49ElementTemp, ref st51_59ElementTemp, ref stDataAddr);

			textBox_ElementName.Text = stElement.szElementName;
			comboBox_ConvNota.SelectedValue = st51_59ElementTemp.ucConversionContent;
			comboBox_Mode.SelectedValue = stElement.byteFrameType;
			textBox_DataNum.Text = st51_59ElementTemp.wDataCount.ToString();
			comboBox_ConvDataType.SelectedValue = st51_59ElementTemp.ucConversionSize;
			comboBox_NumDigit.SelectedValue = st51_59ElementTemp.ucNumberOfDigits;
			comboBox_CharDigit.SelectedValue = st51_59ElementTemp.ucFillCharacter;
			comboBox_SignChar.SelectedValue = st51_59ElementTemp.ucCodeCharacter;
			comboBox_DigitPos.SelectedValue = st51_59ElementTemp.ucDecimalPointDigit;
			comboBox_Delimiter.SelectedValue = st51_59ElementTemp.ucDelimiter;
			textBox_StaDataHead.Text = SimpleDevCommFunction.GetDeviceString(stDataAddr);
		}

		/// <summary>
		/// Same as SetData51, except the stored address goes into the Len box, and its TextChanged
		/// handler derives Head and End from it.
		/// </summary>
		protected void SetData59(ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
		{
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 st41_49ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 st51_59ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();
			STDEVICECODE_SB stDataAddr = new STDEVICECODE_SB();

			SimpleDevCommFunction.GetDeviceData(stElement, ref st41_49ElementTemp, ref st51_59ElementTemp, ref stDataAddr);

			textBox_ElementName.Text = stElement.szElementName;
			comboBox_ConvNota.SelectedValue = st51_59ElementTemp.ucConversionContent;
			comboBox_Mode.SelectedValue = stElement.byteFrameType;
			textBox_DataNum.Text = st51_59ElementTemp.wDataCount.ToString();
			comboBox_ConvDataType.SelectedValue = st51_59ElementTemp.ucConversionSize;
			comboBox_NumDigit.SelectedValue = st51_59ElementTemp.ucNumberOfDigits;
			comboBox_CharDigit.SelectedValue = st51_59ElementTemp.ucFillCharacter;
			comboBox_SignChar.SelectedValue = st51_59ElementTemp.ucCodeCharacter;
			comboBox_DigitPos.SelectedValue = st51_59ElementTemp.ucDecimalPointDigit;
			comboBox_Delimiter.SelectedValue = st51_59ElementTemp.ucDelimiter;
			textBox_StaDataLen.Text = SimpleDevCommFunction.GetDeviceString(stDataAddr);
		}
		#endregion

		#region GetDataFromControl

		/// <summary>
		/// The branch uses the frame type that base.GetData left in stElement. Any value other than
		/// 0x51 or 0x59 writes no conversion data.
		/// </summary>
		public override void GetData(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
		{
			base.GetData(ref stElement);

			switch (stElement.byteFrameType)
			{
				case 0x51:
					GetData51(ref stElement);
					break;
				case 0x59:
					GetData59(ref stElement);
					break;
			}
		}

		/// <summary>
		/// Reports the Mode combo's key as the frame type.
		/// </summary>
		protected override byte GetFrameType()
		{
			return GetMode();
		}

		protected void GetData51(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
		{
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 st41_49ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 st51_59ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();

			st51_59ElementTemp.ucConversionContent = GetConvNota();
			st51_59ElementTemp.wDataCount = GetDataNum();
			st51_59ElementTemp.ucConversionSize = GetConvDataType();
			st51_59ElementTemp.ucNumberOfDigits = GetNumDigit();
			st51_59ElementTemp.ucFillCharacter = GetCharDigit();
			st51_59ElementTemp.ucCodeCharacter = GetSignChar();
			st51_59ElementTemp.ucDecimalPointDigit = GetDigitPos();
			st51_59ElementTemp.ucDelimiter = GetDelimiter();

			STDEVICECODE_SB stDataAddr = new STDEVICECODE_SB();
			// The T_51 layout stores the Head device as the element's data address.
			SimpleDevCommFunction.SetDeviceString(GetStaDataHead(), ref stDataAddr);

			SimpleDevCommFunction.SetDeviceData(ref stElement, st41_49ElementTemp, st51_59ElementTemp, stDataAddr);
		}

		protected void GetData59(ref ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT stElement)
		{
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49 st41_49ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x41_0x49();
			ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59 st51_59ElementTemp = new ST_PARAM_SIM_DEV_COMM_PACKET_ELEMENT_TYPE_0x51_0x59();

			st51_59ElementTemp.ucConversionContent = GetConvNota();
			st51_59ElementTemp.wDataCount = GetDataNum();
			st51_59ElementTemp.ucConversionSize = GetConvDataType();
			st51_59ElementTemp.ucNumberOfDigits = GetNumDigit();
			st51_59ElementTemp.ucFillCharacter = GetCharDigit();
			st51_59ElementTemp.ucCodeCharacter = GetSignChar();
			st51_59ElementTemp.ucDecimalPointDigit = GetDigitPos();
			st51_59ElementTemp.ucDelimiter = GetDelimiter();

			STDEVICECODE_SB stDataAddr = new STDEVICECODE_SB();
			// The T_59 layout stores the Len device instead, and Head is derived from it.
			SimpleDevCommFunction.SetDeviceString(GetStaDataLen(), ref stDataAddr);

			SimpleDevCommFunction.SetDeviceData(ref stElement, st41_49ElementTemp, st51_59ElementTemp, stDataAddr);
		}

		/// <summary>
		/// Each accessor passes a second argument to the base helper: 1 for ConvNota, T_51 for
		/// Mode, 5 for NumDigit and 0 for the others.
		/// </summary>
		private byte GetConvNota()
		{
			return GetComboBoxValue(comboBox_ConvNota, 1);
		}

		private byte GetMode()
		{
			return GetComboBoxValue(comboBox_Mode, FRAME_TYPE.T_51);
		}

		private ushort GetDataNum()
		{
			return GetTextBoxValue(textBox_DataNum, 1);
		}

		private byte GetConvDataType()
		{
			return GetComboBoxValue(comboBox_ConvDataType, 0);
		}

		private byte GetNumDigit()
		{
			return GetComboBoxValue(comboBox_NumDigit, 0x5);
		}

		private byte GetCharDigit()
		{
			return GetComboBoxValue(comboBox_CharDigit, 0);
		}

		private byte GetSignChar()
		{
			return GetComboBoxValue(comboBox_SignChar, 0);
		}

		private byte GetDigitPos()
		{
			return GetComboBoxValue(comboBox_DigitPos, 0);
		}

		private byte GetDelimiter()
		{
			return GetComboBoxValue(comboBox_Delimiter, 0);
		}

		/// <summary>
		/// Word size of the data area. Type 0 uses 1 word per item and type 1 uses 2, and each
		/// doubles when DigitPos is 15. Type 2 uses 2 words and type 3 uses 4. For example, type 1
		/// with DigitPos 15 and 3 items gives 12 words. An unknown type gives 0.
		/// </summary>
		private uint GetStaDataHeadSize()
		{
			byte byteConvDataType = GetConvDataType();
			byte byteDigitPos = GetDigitPos();

			ushort wDataCount = GetDataNum();
			uint wDataSize = 0;

			switch (byteConvDataType)
			{
				case 0x00:
					if (15 == byteDigitPos)
					{
						wDataSize = wDataCount * 2u;
					}
					else
					{
						wDataSize = wDataCount;
					}
					break;
				case 0x01:
					if (15 == byteDigitPos)
					{
						wDataSize = wDataCount * 4u;
					}
					else
					{
						wDataSize = wDataCount * 2u;
					}
					break;
				case 0x02:
					wDataSize = wDataCount * 2u;
					break;
				case 0x03:
					wDataSize = wDataCount * 4u;
					break;
			}

			return wDataSize;
		}

		private string GetStaDataLen()
		{
			return textBox_StaDataLen.Text;
		}

		private string GetStaDataHead()
		{
			return textBox_StaDataHead.Text;
		}

		#endregion

		#region ButtonClickEventHandler

		/// <summary>
		/// The checks run in a fixed order and stop at the first failure, so only one message is
		/// shown and focus goes to the failing control.
		/// </summary>
		protected override bool CheckData()
		{
			if (!base.CheckData())
			{
				return false;
			}

			if (!(CheckDataNum()))
			{
				return false;
			}

			if (!(CheckDelimiter()))
			{
				return false;
			}

			if (!(CheckStaDataLen()))
			{
				return false;
			}

			if (!(CheckStaDataHead()))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// A disabled box is skipped. The range is 1 to 256 (0x100), which matches the message
		/// arguments. The total text length from GetDataLength must then pass CheckPacketSize.
		/// </summary>
		private bool CheckDataNum()
		{
			if (!textBox_DataNum.Enabled)
			{
				return true;
			}

			if (!(textBox_DataNum.CheckValue(0x100, 0x1)))
			{
				string szMessage;
				switch (textBox_DataNum.ErrorValue)
				{
					case NumericTextBox.ErrorType.OutOfRange:
						szMessage = String.Format(StringResource.Instance.GetString(GXW3StringID.SID_WT_TEXT_MC_123), ((ushort)0x01).ToString(), ((ushort)0x100).ToString()); // 1-256の範囲内で指定してください。
						ShowErrorMessage(szMessage);
						break;
					case NumericTextBox.ErrorType.Empty:
						ShowErrorMessage(GXW3StringID.SID_MF_MSGDLG_ERROR_008);
						break;
				}
				textBox_DataNum.Focus();

				return false;
			}

			ushort wDataLen = GetDataLength();
			if (!CheckPacketSize(wDataLen))
			{
				ShowErrorMessage(GXW3StringID.SID_WT_TOOLTIP_PLC_033);
				textBox_DataNum.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// The delimiter is only checked when it is 0 and the packet type is 0x01. It is then
		/// rejected when the digit count is 0 and either the item count is 2 or more or the mode is
		/// T_59.
		/// </summary>
		private bool CheckDelimiter()
		{
			if (!comboBox_Delimiter.Enabled)
			{
				return true;
			}

			byte byteDelimiter = GetDelimiter();

			if (0x00 == byteDelimiter && 0x01 == PacketType)
			{
				byte byteNumDigit = GetNumDigit();
				ushort wDataNum = GetDataNum();
				byte byteFrameType = GetMode();

				if ((0x00 == byteNumDigit) && (2 <= wDataNum))
				{
					ShowErrorMessage(GXW3StringID.SID_WT_PLC_ERROR_389);
					comboBox_Delimiter.Focus();
					return false;
				}
				else if ((FRAME_TYPE.T_59 == byteFrameType) && (0x00 == byteNumDigit))
				{
					ShowErrorMessage(GXW3StringID.SID_WT_PLC_ERROR_389);
					comboBox_Delimiter.Focus();
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// An empty Len box is accepted. Otherwise the range covers one count word plus the data
		/// words. For example, type 0, DigitPos not 15 and 10 items give 1 + 10 = 11 words.
		/// </summary>
		private bool CheckStaDataLen()
		{
			if (!textBox_StaDataLen.Enabled)
			{
				return true;
			}

			if (String.IsNullOrWhiteSpace(textBox_StaDataLen.Text))
			{
				return true;
			}

			STDEVICECODE_SB stStartDev = new STDEVICECODE_SB();
			if (!GetStartDevice(ref textBox_StaDataLen, ref stStartDev))
			{
				return false;
			}

			uint wWordPoint = (uint)0x1;	// 59Frame
			wWordPoint += GetStaDataHeadSize();

			if (!(CheckDeviceRange(textBox_StaDataLen, stStartDev, wWordPoint)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// An empty or disabled Head box is accepted. Otherwise the range covers only the data
		/// words from GetStaDataHeadSize.
		/// </summary>
		private bool CheckStaDataHead()
		{
			if (!textBox_StaDataHead.Enabled)
			{
				return true;
			}

			if (String.IsNullOrWhiteSpace(textBox_StaDataHead.Text))
			{
				return true;
			}

			STDEVICECODE_SB stStartDev = new STDEVICECODE_SB();
			if (!GetStartDevice(ref textBox_StaDataHead, ref stStartDev))
			{
				return false;
			}

			uint wWordPoint = GetStaDataHeadSize();
			if (!(CheckDeviceRange(textBox_StaDataHead, stStartDev, wWordPoint)))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Parses the box text into stStartDev and reports error code 2 if that fails.
		/// CheckBitDeviceUnit can rewrite the text through ref. For result 5 the rewritten text is
		/// put back into the box before the error is shown.
		/// </summary>
		private bool GetStartDevice(ref TextBox inputTextBox, ref STDEVICECODE_SB stStartDev)
		{
			string szStartDev = inputTextBox.Text;

			if (!(SimpleDevCommFunction.SetDeviceString(szStartDev, ref stStartDev)))
			{
				ShowErrorMessage(SimpleDevCommFunction.GetErrorMessage(2, szStartDev));
				inputTextBox.Focus();
				return false;
			}

			uint dwResult = SimpleDevCommFunction.CheckBitDeviceUnit(ref szStartDev, ref stStartDev);
			if (0 != dwResult)
			{
				if (0x05 == dwResult)
				{
					inputTextBox.Text = szStartDev;
				}

				ShowErrorMessage(SimpleDevCommFunction.GetErrorMessage(dwResult, szStartDev));
				inputTextBox.Focus();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Characters per item: the fixed digit count, or with count 0 a width from ConvNota and
		/// type (4 or 8 for 0x00; 5, 10, 7 or 15 for 0x01). One character each is added for a sign,
		/// a decimal point and a delimiter. The total is then multiplied by the item count, and one
		/// is subtracted when there are 2 or more items with a delimiter. For example, width 5 with
		/// all three extras and 3 items gives 8 × 3 − 1 = 23.
		/// </summary>
		private ushort GetDataLength()
		{
			ushort wDataLen = 0;

			byte byteNumDigit = GetNumDigit();
			byte byteConvNota = GetConvNota();
			byte byteConvDataType = GetConvDataType();

			if (byteNumDigit == 0x00)
			{
				switch (byteConvNota)
				{
					case 0x00:
						switch (byteConvDataType)
						{
							case 0x00:
								wDataLen += 4;
								break;
							case 0x01:
								wDataLen += 8;
								break;
						}
						break;
					case 0x01:
						switch (byteConvDataType)
						{
							case 0x00:
								wDataLen += 5;
								break;
							case 0x01:
								wDataLen += 10;
								break;
							case 0x02:
								wDataLen += 7;
								break;
							case 0x03:
								wDataLen += 15;
								break;
						}
						break;
				}
			}
			else
			{
				wDataLen += byteNumDigit;
			}

			byte byteSignChar = GetSignChar();
			if (byteSignChar != 0x00)
			{
				wDataLen += 1;
			}

			byte byteDigitPos = GetDigitPos();
			if (byteDigitPos != 0x00)
			{
				wDataLen += 1;
			}

			byte byteDelimiter = GetDelimiter();
			if (byteDelimiter != 0x00)
			{
				wDataLen += 1;
			}

			ushort wDataNum = GetDataNum();
			ushort wDelimiter = (ushort)(wDataLen * wDataNum);

			if (2 <= wDataNum && byteDelimiter != 0x00)
			{
				wDelimiter = (ushort)(wDelimiter - 0x01);
			}

			return wDelimiter;
		}

		/// <summary>
		/// GetEndDevice failing is reported with error code 2. Otherwise CheckDeviceRange's nonzero
		/// result code selects the message, and focus returns to the box.
		/// </summary>
		private bool CheckDeviceRange(TextBox inputTextBox, STDEVICECODE_SB stStartDev, uint dwWordPoint)
		{
			STDEVICECODE_SB stEndDev;

			if (!(SimpleDevCommFunction.GetEndDevice(stStartDev, dwWordPoint, out stEndDev)))
			{
				ShowErrorMessage(SimpleDevCommFunction.GetErrorMessage(2, inputTextBox.Text));
				inputTextBox.Focus();
				return false;
			}

			uint dwResult = SimpleDevCommFunction.CheckDeviceRange(stStartDev, stEndDev);
			if (0 != dwResult)
			{
				ShowErrorMessage(SimpleDevCommFunction.GetErrorMessage(dwResult, inputTextBox.Text));
				inputTextBox.Focus();
				return false;
			}

			return true;
		}

		#endregion
	}
}
