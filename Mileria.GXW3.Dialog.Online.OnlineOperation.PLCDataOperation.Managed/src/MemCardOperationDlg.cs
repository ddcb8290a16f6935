using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.Settings.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	/// <summary>
	/// MemoryOperationDialog
	/// </summary>
	public class MemCardOperationDlg : PLCDataOperationDlg
	{
		private const int RecipeReadMode = 13;
		private const int RecLogReadTabIndex = 10;
		private const ulong FileMenuSupportInfo = 1ul;
		private const ulong FilePasswordSupportFunction = 26300ul;
		private const int NoSupportLevel = 1;

		private const uint ResultSuccess = 0u;
		private const uint ResultMemoryCardReadModified = 21u;
		private const uint ResultMemoryCardCompileModified = 20u;
		private const uint ResultMemoryCardNotFound = 9u;

		private const GXW3StringID FolderProgramSetFileNotOwnStationMessage = (GXW3StringID)3000115;
		private const GXW3StringID InformationInconsistentMessage = (GXW3StringID)3000117;
		private const GXW3StringID MemoryCardNotFoundMessage = (GXW3StringID)3000064;
		private const GXW3StringID FolderNotExistMessage = (GXW3StringID)3000111;
		private const GXW3StringID DialogTitleString = (GXW3StringID)2000620;
		private const GXW3StringID OpenCapacityString = (GXW3StringID)2000065;
		private const int MemoryNameStringIdBase = 2000026;

		public MemCardOperationDlg()
		{
		}
		
		/// <summary>
		/// Initialize dialog
		/// </summary>
		/// <param name="cReadWriteCtrl">read write controller object</param>
		/// <param name="iMode">dialog mode</param>
		public override void Initialize(PLCDataOperationCommonCtrl cReadWriteCtrl, int iMode, ref bool bOpenErr)
		{
			m_pcReadWriteCtrl = cReadWriteCtrl;

			// Set tab position.
			PLCDataOperationTab.SelectedIndex = iMode - (int)tab.LastWriteTab;
			// Display All Files
			cReadWriteCtrl.InitializeFileDependInfo();

			ProgramDetail = new ProgramDetailSetting();
			FBDetail = new ProgramDetailSetting();
			CurrentMode = iMode;

			// Recipe read mode has no tab of its own; it jumps to the record-log read tab and
			// CurrentMode becomes that tab index rather than 13.
			if (RecipeReadMode == iMode)
			{
				PLCDataOperationTab.SelectedIndex = RecLogReadTabIndex;
				RecLogProjectReadFlag = true;
				// Read back from the tab so CurrentMode matches what SelectedIndexChanged would
				// compute for the same tab.
				CurrentMode = PLCDataOperationTab.SelectedIndex;
			}
			ResourceDefinition();

			// Disable file menu execute items.
			this.m_ToolStripMenuItem_Func.Visible = false;
			// file password menu
			int iResult = m_pcReadWriteCtrl.GetSupportInfo(FileMenuSupportInfo, FilePasswordSupportFunction);
			// Any support level other than NoSupportLevel shows the file password menu; the M2G
			// check below may still disable it while leaving it visible.
			if(iResult != NoSupportLevel)
			{
				this.m_ToolStripMenuItem_FilePassword.Visible = true;
				this.m_ToolStripMenuItem_FilePassword.Enabled = true;
			}
			// If M2GSeries, Password function is not supported in MemCardData.
			if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries())
			{
				// Must follow the support check so the series rule overrides an enabled state set
				// above.
				this.m_ToolStripMenuItem_FilePassword.Enabled = false;
			}
			// Display the [Calc Data Size] menu item
			m_btn_CalcSizeForMemCard.Visible = true;

			// Do not display [Display Reserved Area Capacity] menu item for MemCard
			m_Btn_DispMemory.Visible = false;
			
			// Hide the display of memory size
			groupBox_Memory.Visible = false;
			// Shrinks the dialog by the hidden memory group so no empty band is left.
			this.Height = this.Size.Height - groupBox_Memory.Size.Height;

			// Set the tab.
			m_RWTabPages[(int)tab.LastWriteTab] = new TabPageMemCardWrite(this);
			// Each tab page is initialized before being added to its host page and before DispTree
			// below, which works on the current page.
			m_RWTabPages[(int)tab.LastWriteTab].Initialize(cReadWriteCtrl);
			m_RWTabPages[(int)tab.LastReadTab] = new TabPageMemCardRead(this);
			m_RWTabPages[(int)tab.LastReadTab].Initialize(cReadWriteCtrl);

			this.tabPage_Write.Controls.Add(m_RWTabPages[(int)tab.LastWriteTab]);
			this.tabPage_Read.Controls.Add(m_RWTabPages[(int)tab.LastReadTab]);

			this.PLCDataOperationTab.Controls.Add(tabPage_Write);
			this.PLCDataOperationTab.Controls.Add(tabPage_Read);

			// Runs after both tab pages are added, because it indexes TabPages[0] and [1].
			ChangeTabImage(iMode);
			// The determination of whether to display the [Calc Data Size] menu item for MemCard
			if (GetCurrentRWTabPage.TabMode == tabMode.MemCardRead)
			{
				// When you read, the calculated size is always false
				m_btn_CalcSizeForMemCard.Enabled = false;
			}
			// If M2GSeries, Calc Data Size button is disabled.
			else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries())
			{
				m_btn_CalcSizeForMemCard.Enabled = false;
			}
			else
			{
				// At the time of writing, the size can always be calculated
				m_btn_CalcSizeForMemCard.Enabled = true;
			}
			// For compatibility with dialog mode.
			const int i_offset = 55;
			// Shifts the write page down by 55 pixels and reduces its height by the same amount,
			// keeping its bottom edge in place.
			this.tabPage_Write.Location =
				new System.Drawing.Point(this.tabPage_Write.Location.X, this.tabPage_Write.Location.Y + i_offset);
			this.tabPage_Write.Height = this.tabPage_Write.Size.Height - i_offset;
			// Display Write(Read) tree.
			uint result = 0;
			result = GetCurrentRWTabPage.DispTree(true);
			// The three known card codes get fixed messages; anything else first tries the
			// card-specific additional message, then the generic navigation error.
			if (result != ResultSuccess)
			{
				String strAdditionalErrorMessageInfo = "";
				if (result == ResultMemoryCardReadModified)
				{
					this.m_pcReadWriteCtrl.ShowMessage(FolderProgramSetFileNotOwnStationMessage, null);

				}
				else if (result == ResultMemoryCardCompileModified)
				{
					this.m_pcReadWriteCtrl.ShowMessage(InformationInconsistentMessage, null);

				}
				else if (result == ResultMemoryCardNotFound)
				{
					this.m_pcReadWriteCtrl.ShowMessage(MemoryCardNotFoundMessage, null);

				}
				else if (m_pcReadWriteCtrl.DispDNaviMemCardError(result, ref strAdditionalErrorMessageInfo))
				{
					// Because it concerns only MemCard, directly display the additional message.
					this.m_pcReadWriteCtrl.ShowMessage(strAdditionalErrorMessageInfo);
				}
				else
				{
					// The process main window handle can be zero when hosted by the system monitor
					// service, so the handle is then taken from that service's controller for the
					// error message owner.
					IntPtr WindowHandle = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
					//If the Main Window Handle is obtained not from Service Process but from SystemMonitor Service
					if (IntPtr.Zero == WindowHandle)
					{
						Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController iController;
						ServiceProvider provider = new ServiceProvider();
						provider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor.ISystemMonitorController>(out iController);
						WindowHandle = iController.GetWindowHandle();
					}
					// Display error message
					this.m_pcReadWriteCtrl.ShowNaviErrorMessage(result, WindowHandle);
				}
			}

			this.Text = this.m_pcReadWriteCtrl.GetString(DialogTitleString);

			// Legend swatches, 20 by 20 pixels each, one color pair per capacity bar state.
			this.m_pcReadWriteCtrl.DispBitmap(Bmp_Use, 20, 20, Color.Lime, Color.Black);
			this.m_pcReadWriteCtrl.DispBitmap(Bmp_Req, 20, 20, Color.Blue, Color.Black);
			this.m_pcReadWriteCtrl.DispBitmap(Bmp_Delete, 20, 20, Color.Yellow, Color.Black);
			this.m_pcReadWriteCtrl.DispBitmap(Bmp_RemainingCapa, 20, 20, Color.Violet, Color.Red);
			
			//capacity bar

			selectMemoryCapacityArray[0] = this.memoryCapacityBar_PrgMem;
			selectMemoryCapacityArray[1] = this.memoryCapacityBar_SDMem;
			selectMemoryCapacityArray[2] = this.memoryCapacityBar_DevMem;
			selectMemoryCapacityArray[3] = this.memoryCapacityBar_DataMem;
			// The loop bound 4 must match the four bars assigned above; Tag stores the bar's
			// index.
			for (int i = 0; i < 4; i++)
			{
				selectMemoryCapacityArray[i].Tag = i;
				selectMemoryCapacityArray[i].OpenCapacity =
					this.m_pcReadWriteCtrl.GetString(OpenCapacityString);

				selectMemoryCapacityArray[i].MemoryName =
					this.m_pcReadWriteCtrl.GetString((GXW3StringID)(MemoryNameStringIdBase - i));
			}
			// Checking the size item causes the size content display to be updated.
			this.m_ToolStripMenuItem_FileSize.Checked = true;	//the size content display is updated
			return;
		}
		
		/// <summary>
		/// PLCDataOperationTab.SelectedIndexChanged event
		/// </summary>
		public override void PLCDataOperationTab_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Tab index is offset by 9 to recover the dialog mode that Initialize subtracted via
			// tab.LastWriteTab; the offset must stay equal to that base, or ChangeTabImage and
			// CurrentMode receive a mode no branch matches.
			CurrentMode = PLCDataOperationTab.SelectedIndex + 9;
			ChangeTabImage(CurrentMode);

			//the button name it is recreated Favorite
			this.m_pcReadWriteCtrl.UpdateFavoriteBtnName();
	
			// Can be null when the event fires while the tab pages are still being added during
			// Initialize.
			if (GetCurrentRWTabPage != null)
			{
				// Display Write(Read) tree.
				uint result = 0;
				result = GetCurrentRWTabPage.DispTree(true);
				if (result != ResultSuccess)
				{
					String strAdditionalErrorMessageInfo = "";
					if (result == ResultMemoryCardReadModified)
					{
						this.m_pcReadWriteCtrl.ShowMessage(FolderProgramSetFileNotOwnStationMessage, null);

					}
					else if (result == ResultMemoryCardCompileModified)
					{
						this.m_pcReadWriteCtrl.ShowMessage(InformationInconsistentMessage, null);

					}
					else if (result == ResultMemoryCardNotFound)
					{
						this.m_pcReadWriteCtrl.ShowMessage(MemoryCardNotFoundMessage, null);

					}
					else if (m_pcReadWriteCtrl.DispDNaviMemCardError(result, ref strAdditionalErrorMessageInfo))
					{
						// Because it concerns only MemCard, directly display the additional message.
						this.m_pcReadWriteCtrl.ShowMessage(strAdditionalErrorMessageInfo);
					}
					else
					{
						// Display error message
						this.m_pcReadWriteCtrl.ShowNaviErrorMessage(result, this.Handle);
					}
				}

				//whether the Calc Data Size button is enabled
				if (GetCurrentRWTabPage.TabMode == tabMode.MemCardRead)
				{
					// At the time of readout, the size cannot be calculated
					m_btn_CalcSizeForMemCard.Enabled = false;
				}
				// If M2GSeries, Calc Data Size button is disabled.
				else if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.PcSeries.M2GSeries == m_pcReadWriteCtrl.GetCpuSeries())
				{
					m_btn_CalcSizeForMemCard.Enabled = false;
				}
				else
				{
					// At the time of writing, the size can always be calculated
					m_btn_CalcSizeForMemCard.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Change tab image
		/// </summary>
		/// <param name="iMode">Current dialog mode.</param>
		private void ChangeTabImage(int iMode)
		{
			// When image can be displayed.
			if (iMode == (int)tab.LastWriteTab)
			{
				// Image indices are paired by mode: write uses 16 and 19, read uses 17 and 18; any
				// other mode leaves the images unchanged.
				this.PLCDataOperationTab.TabPages[0].ImageIndex = 16;
				this.PLCDataOperationTab.TabPages[1].ImageIndex = 19;
			}
			else if (iMode == (int)tab.LastReadTab)
			{
				this.PLCDataOperationTab.TabPages[0].ImageIndex = 17;
				this.PLCDataOperationTab.TabPages[1].ImageIndex = 18;
			}
		}

		/// <summary>
		/// file password menu selected function
		/// </summary>
		protected override void m_ToolStripMenuItem_FilePassword_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty folder path means no card data folder is chosen yet, so the user is
				// told the folder does not exist instead of opening password administration.
				if (szMemCardDataFolderPass == "")
				{
					this.m_pcReadWriteCtrl.ShowMessage(FolderNotExistMessage, null);
				}
				else
				{
					this.m_pcReadWriteCtrl.AdministerMemCardFilePassword(szMemCardDataFolderPass);
				}
			}
			catch (System.Exception exc)
			{
				PLCDataOperationMessage.Instance.ShowMessage(exc);
			}
		}

		/// <summary>
		/// Read Project
		/// </summary>
		/// <param name="szFolderPath">Memory card data folder path</param>
		/// <param name="lpHandle">Handle of the main frame</param>
		/// <returns>This is the value of the read result</returns>
		public override bool DoRecProjectRead(String szFolderPath, IntPtr lpHandle = new IntPtr())
		{
			// Both values are stored before the parameterless read runs, which depends on them;
			// the folder path is also what the file password menu uses later.
			MainframeHandle = lpHandle;
			szMemCardDataFolderPass = szFolderPath;
			return DoRecProjectRead();
		}

		/// <summary>
		/// szMemCardDataFolderPass property
		/// </summary>
		public String szMemCardDataFolderPass
		{
			set;
			get;
		}
	}
}
