/*
 * A user control that shows a fixed grid of device-type labels and highlights the ones named in a
 * string array. The constructor creates the labels, sets their captions from the string table, and
 * then maps each device key to its label. Several keys can share one label. Callers set DataType
 * and UseDeviceTable, then call UpdateUseDevices, which greys every mapped label and lights only
 * those whose key appears in the array.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	/// <summary>
	/// 使用デバイス エディタ用＜パターン１＞
	/// 
	/// </summary>
	internal partial class UseDeviceControlPattern1 : UserControl
	{
		/// <summary>
		/// Built once from the resource factory singleton; every caption in this control, including
		/// the type prefix rebuilt by UpdateUseDevices, is read through it.
		/// </summary>
		private readonly StringTable m_resourceController;
		
		/// <summary>
		/// Maps an exact device key to the label that shows it, using the default case-sensitive
		/// string comparer. Keys are many-to-one, so "X", "DX" and "FX" all light DeviceX.
		/// </summary>
		private readonly Dictionary<string, Label> m_deviceLabelDictionary;

		internal UseDeviceControlPattern1()
		{
			// This must run first, because the label fields it creates are captioned next and then
			// stored as dictionary values, which would otherwise be null.
			InitializeComponent();
			// The string table must exist before InitializeSettingResource, which reads every
			// caption from it.
			m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
			InitializeSettingResource();

            // The collection initializer calls Add, so a repeated key would throw
            // ArgumentException during construction. Keep keys unique when adding entries. In the
            // source, "Un\\G" is the text Un\G with a single backslash.
            m_deviceLabelDictionary = new Dictionary<string, Label>()
            {
                {"X", DeviceX},{"DX",DeviceX},{"FX", DeviceX},
                {"Y", DeviceY},{"FY",DeviceY},{"DY", DeviceY},
                {"M", DeviceMSM},{"SM",DeviceMSM},
                {"L", DeviceL},
                {"F", DeviceF},
                {"S", DeviceS},
                {"B", DeviceBSB},{"SB", DeviceBSB},
                {"D", DeviceDSD},{"SD", DeviceDSD},{"FD", DeviceDSD},
                {"W", DeviceWSW},{"SW", DeviceWSW},
                {"Un\\G", DeviceUs},{"U3En\\HG",DeviceUs},
                {"Z", DeviceZ},
                {"LZ", DeviceLZ},
                {"R", DeviceR},
                {"N", DeviceN},
                {"P",DeviceP},
                {"I", DeviceI},
                {"BL", DeviceBL},
                {"TR", DeviceTR},
                {"U", DeviceU},
                {"K", DeviceK},
                {"H", DeviceH},
                {"E", DeviceE},
                {"””", DeviceDL},
                {"BLn\\S", DeviceBLs},
                {"TC", DeviceT},{"TN",DeviceT},{"TS", DeviceT},
                {"STC", DeviceST},{"STN", DeviceST},{"STS",DeviceST},
                {"CC", DeviceC},{"CN", DeviceC},{"CS", DeviceC},
                {"LCC", DeviceLC},{"LCN",DeviceLC},{"LCS", DeviceLC}
            };
		}

		/// <summary>
		/// リソース定義へ文字を直接入力している箇所を定義値に変更
		/// </summary>
		private void InitializeSettingResource()
		{
			// Captions are set only here. The deviceType caption is replaced on every
			// UpdateUseDevices call, so the text set below shows only until the first update.
			DeviceX.Text = m_resourceController.GetString(GXW3StringID.S2000017_IDS_LADDER_DEVTYPE_X);
			DeviceY.Text = m_resourceController.GetString(GXW3StringID.S2000018_IDS_LADDER_DEVTYPE_Y);
			deviceTitle.Text = m_resourceController.GetString(GXW3StringID.S2000020_IDS_LADDER_DEVLIST_DEVICE);
			deviceType.Text = m_resourceController.GetString(GXW3StringID.S2000021_IDS_LADDER_DEVLIST_DEVTYPE);
			DeviceMSM.Text = m_resourceController.GetString(GXW3StringID.S2000022_IDS_LADDER_DEVTYPE_M_SM);
			DeviceL.Text = m_resourceController.GetString(GXW3StringID.S2000023_IDS_LADDER_DEVTYPE_L);
			DeviceF.Text = m_resourceController.GetString(GXW3StringID.S2000024_IDS_LADDER_DEVTYPE_F);
			DeviceS.Text = m_resourceController.GetString(GXW3StringID.S2000026_IDS_LADDER_DEVTYPE_S);
			DeviceBSB.Text = m_resourceController.GetString(GXW3StringID.S2000027_IDS_LADDER_DEVTYPE_B_SB);
			DeviceDSD.Text = m_resourceController.GetString(GXW3StringID.S2000028_IDS_LADDER_DEVTYPE_D_SD);
			DeviceWSW.Text = m_resourceController.GetString(GXW3StringID.S2000029_IDS_LADDER_DEVTYPE_W_SW);
			DeviceUs.Text = m_resourceController.GetString(GXW3StringID.S2000032_IDS_LADDER_DEVTYPE_US);
			DeviceZ.Text = m_resourceController.GetString(GXW3StringID.S2000033_IDS_LADDER_DEVTYPE_Z);
            DeviceLZ.Text = m_resourceController.GetString(GXW3StringID.S2100303_IDS_LADDER_DEVTYPE_LZ);
			DeviceR.Text = m_resourceController.GetString(GXW3StringID.S2000034_IDS_LADDER_DEVTYPE_R);
			DeviceN.Text = m_resourceController.GetString(GXW3StringID.S2000036_IDS_LADDER_DEVTYPE_N);
			DeviceP.Text = m_resourceController.GetString(GXW3StringID.S2000037_IDS_LADDER_DEVTYPE_P);
			DeviceI.Text = m_resourceController.GetString(GXW3StringID.S2000038_IDS_LADDER_DEVTYPE_I);
			DeviceBL.Text = m_resourceController.GetString(GXW3StringID.S2000039_IDS_LADDER_DEVTYPE_BL);
			DeviceTR.Text = m_resourceController.GetString(GXW3StringID.S2000040_IDS_LADDER_DEVTYPE_TR);
			DeviceU.Text = m_resourceController.GetString(GXW3StringID.S2000042_IDS_LADDER_DEVTYPE_U);
			DeviceK.Text = m_resourceController.GetString(GXW3StringID.S2000043_IDS_LADDER_DEVTYPE_K);
			DeviceH.Text = m_resourceController.GetString(GXW3StringID.S2000044_IDS_LADDER_DEVTYPE_H);
			DeviceE.Text = m_resourceController.GetString(GXW3StringID.S2000045_IDS_LADDER_DEVTYPE_E);
			DeviceDL.Text = m_resourceController.GetString(GXW3StringID.S2000046_IDS_LADDER_DEVTYPE_DL);
			DeviceBLs.Text = m_resourceController.GetString(GXW3StringID.S2000047_IDS_LADDER_DEVTYPE_BLs);
			DeviceT.Text = m_resourceController.GetString(GXW3StringID.S2000048_IDS_LADDER_DEVTYPE_T);
			DeviceST.Text = m_resourceController.GetString(GXW3StringID.S2000019_IDS_LADDER_DEVTYPE_ST);
			DeviceC.Text = m_resourceController.GetString(GXW3StringID.S2000049_IDS_LADDER_DEVTYPE_C);
            DeviceLC.Text = m_resourceController.GetString(GXW3StringID.S2100306_IDS_LADDER_DEVTYPE_LC);
		}

        /// <summary>
        /// デバイス使用する/しないを決定する
        /// </summary>
        internal void UpdateUseDevices()
        {
            // The text is rebuilt from the prefix on each call, so repeated updates do not stack
            // DataType suffixes.
            deviceType.Text = m_resourceController.GetString(GXW3StringID.S2000007_IDS_LADDER_DETAIL_DEVTYPE) + " : ";
            // Reset pass: every mapped label turns grey. Shared labels are visited once per key,
            // which is harmless. deviceTitle and deviceType are not in the dictionary, so they
            // keep their colours.
            foreach (var labelPair in m_deviceLabelDictionary)
            {
                labelPair.Value.BackColor = SystemColors.Control;
                labelPair.Value.ForeColor = Color.LightGray;
            }

            // With a null table, the type line ends at " : " and every device stays grey. A null
            // DataType adds nothing to the text.
            if (UseDeviceTable != null)
            {
                deviceType.Text += DataType;
                // Strings with no matching key are skipped. For example, the table {"TN", "X",
                // "Q"} lights DeviceT and DeviceX and ignores "Q". A null element would make
                // ContainsKey throw ArgumentNullException.
                foreach(var deviceString in UseDeviceTable)
                {
                    if (m_deviceLabelDictionary.ContainsKey(deviceString))
                    {
                        m_deviceLabelDictionary[deviceString].BackColor = Color.White;
                        m_deviceLabelDictionary[deviceString].ForeColor = SystemColors.ControlText;
                    }
                }
            }
        }

        /// <summary>
        /// 型名
        /// </summary>
        internal string DataType { get; set; }

        /// <summary>
        /// 使用中のデバイス
        /// </summary>
        internal string[] UseDeviceTable { get; set; }
	}
}
