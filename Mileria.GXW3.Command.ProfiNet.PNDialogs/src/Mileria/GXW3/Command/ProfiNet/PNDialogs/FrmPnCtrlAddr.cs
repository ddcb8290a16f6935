/*
 * Shows the PROFINET controller's MAC address, IPv4 address and name, and lets the user edit them.
 * Values are loaded from the project at ProjectPathGXPN or read from a module through
 * TransferSetup and StartIO, and OK saves them back to the project. PNRefresh fills the PC
 * interface list and then loads the project values, so the project path must be set before it is
 * called. OK checks every field, and it writes only when none of them fails.
 */
using System;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Forms;
using Mileria.GXW3.Command.ProfiNet.PNTools;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using MessageBox = System.Windows.MessageBox;

namespace Mileria.GXW3.Command.ProfiNet.PNDialogs
{
	public partial class FrmPnCtrlAddr : Form, IPNCtrlAddrIface, IDialog
	{
		/// <summary>
		/// Fetched once in the constructor. Every project or module call checks it for null first,
		/// so with no tools Read shows an error and OK reports a store failure.
		/// </summary>
		private IPNToolsAddrIface m_pTools;

		public FrmPnCtrlAddr()
		{
			InitializeComponent();
			m_pTools = ClassFactory.GetPNToolsAddrIface();

			// F1 on the form opens a topic by id, taken from the file set through HelpFilePath.
			pnCtrlAddrHelpProvider.SetHelpNavigator(this, HelpNavigator.TopicId);
			pnCtrlAddrHelpProvider.SetHelpKeyword(this, "173");
		}

		#region IPNCtrlAddrIface Members

		public void PNRefresh()
		{
			updateIfaceList();
			readAddressFromProject();
		}

		public string ProjectPathGXPN { get; set; }
		public string TransferSetup { get; set; }
		public int StartIO { get; set; }
		public string HelpFilePath
		{
			get
			{
				return pnCtrlAddrHelpProvider.HelpNamespace;
			}
			set
			{
				pnCtrlAddrHelpProvider.HelpNamespace = value;
			}
		}

		#endregion

		/// <summary>
		/// An empty or failed query leaves the combo box with no selection, so OK later sends no PC
		/// MAC address.
		/// </summary>
		private void updateIfaceList()
		{
			IEtherToolsIface ethTool = ClassFactory.GetEtherToolsIface();
			if (null != ethTool)
			{
				cbMacAddrPC.Items.Clear();
				CNetwIfaceList ifList = new CNetwIfaceList();
				if (ethTool.GetNetworkInterfaces(ref ifList) > 0)
				{
					foreach (CNetwIface iface in ifList)
					{
						cbMacAddrPC.Items.Add(iface);
					}
					cbMacAddrPC.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Writes each byte as two uppercase hex digits with colons between them, e.g. bytes {0x00,
		/// 0x1A, 0xFF} give "00:1A:FF". A null address gives "".
		/// </summary>
		private string PhysAddr2String(PhysicalAddress p_addr)
		{
			StringBuilder strBuilder = new StringBuilder();
			if (null != p_addr)
			{
				byte[] addrBytes = p_addr.GetAddressBytes();
				for (int i = 0; i < addrBytes.Length; i++)
				{
					strBuilder.AppendFormat("{0}", addrBytes[i].ToString("X2"));
					if (i != addrBytes.Length - 1)
						strBuilder.Append(":");
				}
			}
			return strBuilder.ToString();
		}

		/// <summary>
		/// Fields are overwritten only when the read returns 0; any other result keeps their
		/// current text.
		/// </summary>
		private void readAddressFromProject()
		{
			CPNControllerAddress nodeAddr = new CPNControllerAddress();
			if (null != m_pTools)
				if (0 == m_pTools.ReadControllerAddressFromProject(ProjectPathGXPN, ref nodeAddr))
				{
					efMacAddrPN.Text = PhysAddr2String(nodeAddr.m_addrMAC_PN);
					efIpAddrPN.Text = nodeAddr.m_addrIPv4_PN.ToString();
					efNamePN.Text = nodeAddr.m_strNamePN;
				}
		}

		#region IDialog Members

		public System.Windows.Forms.DialogResult DoModal()
		{
			return this.ShowDialog();
		}

		public bool Close()
		{
			return true;
		}

		#endregion

		#region IDialog Members


		public bool DoModeless(IntPtr Parent)
		{
			return true;
		}

		#endregion

		private void btnRead_Click(object sender, EventArgs e)
		{
			// Stays -1 when there are no tools, so the message then shows 0xFFFFFFFFFFFFFFFF,
			// since X8 on a negative Int64 prints all 16 digits.
			Int64 lRet = -1;
			CPNControllerAddress curNodeAddr = new CPNControllerAddress();

			if (null != m_pTools)
			{
				// The module gives only MAC and IP here; the name field keeps its value.
				if ((lRet = m_pTools.ReadControllerAddressFromModule(TransferSetup, StartIO, ref curNodeAddr)) == 0)
				{
					efMacAddrPN.Text = PhysAddr2String(curNodeAddr.m_addrMAC_PN);
					efIpAddrPN.Text = curNodeAddr.m_addrIPv4_PN.ToString();
					return;
				}
			}

			MessageBox.Show(string.Format("Failed to read address from module (error 0x{0:X8})", lRet));
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			CNetwIface iface = cbMacAddrPC.SelectedItem as CNetwIface;
			string strMacPC = (null != iface ? iface.m_strMAC : "");
			bool bError = false;
			strMacPC.Trim();
			string strIpPN = efIpAddrPN.Text;
			strIpPN.Trim();
			efIpAddrPN.Text = strIpPN;
			string strMacPN = efMacAddrPN.Text;
			strMacPN.Trim();
			efMacAddrPN.Text = strMacPN;
			string strNamePN = efNamePN.Text;
			strNamePN.Trim();
			// Lowercased before the checks, so "PLC-1" is tested and stored as "plc-1".
			strNamePN = strNamePN.ToLower(System.Globalization.CultureInfo.InvariantCulture);
			efNamePN.Text = strNamePN;

			CPNControllerAddress nodeAddr = new CPNControllerAddress();

			// Empty fields are skipped, which leaves those members of nodeAddr as constructed.
			if (strMacPC.Length > 0)
			{
				try
				{
					// PhysicalAddress.Parse expects hyphens, so "00:1A:FF:01:02:03" becomes
					// "00-1A-FF-01-02-03".
					nodeAddr.m_addrMAC_PC = PhysicalAddress.Parse(strMacPC.Replace(':', '-'));
				}
				catch (System.FormatException)
				{
					MessageBox.Show("Please select the PC-side Ethernet interface.");
					bError = true;
				}
			}

			if (strIpPN.Length > 0)
			{
				try
				{
					nodeAddr.m_addrIPv4_PN = IPAddress.Parse(strIpPN);
				}
				catch (System.FormatException)
				{
					MessageBox.Show("The IP address of the controller is invalid.");
					bError = true;
				}
			}

			if (strMacPN.Length > 0)
			{
				try
				{
					nodeAddr.m_addrMAC_PN = PhysicalAddress.Parse(strMacPN.Replace(':', '-'));
				}
				catch (System.FormatException)
				{
					MessageBox.Show("The MAC address of the controller is invalid.");
					bError = true;
				}
			}

			// 63 characters pass and 64 fail. When the name fails, m_strNamePN is not set.
			if (strNamePN.Length > 63)
			{
				MessageBox.Show(string.Format("The length of the PN controller name must not exceed {0}", 63));
				bError = true;
			}
			else
			{
				if (strNamePN.Length > 0 && !efNamePN.Validate())
				{
					MessageBox.Show(string.Format("The PN controller name must only contain 'a-z', '0-9', '.', '-'\nand must not start or end with '.' or '-'."));
					bError = true;
				}
				else
				{
					nodeAddr.m_strNamePN = strNamePN;
				}
			}

			// Each check above runs even after an earlier one fails, so several messages can
			// appear before this single decision.
			if (!bError)
			{
				if (null != m_pTools && 0 == m_pTools.WriteControllerAddressToProject(ProjectPathGXPN, nodeAddr))
				{
					// Setting DialogResult ends ShowDialog, and DoModal then returns OK.
					DialogResult = System.Windows.Forms.DialogResult.OK;
					this.Close();
				}
				else
				{
					MessageBox.Show(string.Format("Failed to store address information in GXPN project"));
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Gives DoModal a Cancel result without writing anything to the project.
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
		}
	}
}
