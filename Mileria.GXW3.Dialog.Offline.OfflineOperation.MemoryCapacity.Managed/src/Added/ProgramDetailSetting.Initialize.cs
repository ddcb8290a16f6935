// ProgramDetailSetting's Initialize (as the PLC data operation dialog's copy, part 274, holds it):
// the node, controller, mode and kind the detail grid is filled from.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AdvancedDataGridView;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ProjectConst = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
	public partial class ProgramDetailSetting
	{
		/// <summary>
		/// Stores the node, controller, mode and kind, sets the captions, fills the grid from the
		/// node through DispItem, and in mode 0 or 9 also builds the default run-step list and
		/// adjusts the grid rows; it then calls SaveData after the provider is disposed and returns
		/// true.
		/// </summary>
		public bool Initialize(
			TreeGridNode Item,
			MemoryCapacityCommonCtrl cReadWriteCtrl,
			int iMode,
			int iKind)
		{
			// The provider stays open for the whole set-up, because the project lookup and the
			// FindElement calls further down go through it.
			using (EntityProvider entityProvider = new EntityProvider())
			{
				TreeItem = Item;
				// The controller is used straight away for the font change, so it has to be stored
				// before anything else reads m_cReadWriteCtrl.
				m_cReadWriteCtrl = cReadWriteCtrl;
				//ダイアログのフォントをOSの言語設定に合わせて変更する
				m_cReadWriteCtrl.ChangeFontInControl(this);

				m_iMode = iMode;
				m_iKind = iKind;

				// Clearing the rows first means a repeated call does not add the node's rows a
				// second time; DispItem fills the grid again from the node.
				m_Grid.Rows.Clear();

				//ダイアログに文字列設定
				using (StringTable stTable = StringTable.CreateStringTable<ProgramDetailSetting>(this))
				{
					button_AllocateMemoryForOnlineChange.Text = stTable.GetString((GXW3StringID)2000204);

					// Kind 5 selects one title and name-header pair and every other kind selects
					// the other; the remaining captions are the same for all kinds.
					if (5 == m_iKind)
					{//プロシージャプログラム
						this.Text = stTable.GetString((GXW3StringID)2000200);
						Column_Name.HeaderText = stTable.GetString((GXW3StringID)2000201);
					}
					else
					{//ノンプロシージャプログラム
						this.Text = stTable.GetString((GXW3StringID)2000210);
						Column_Name.HeaderText = stTable.GetString((GXW3StringID)2000211);
					}
					groupBox_Option.Text = stTable.GetString((GXW3StringID)2000205);
					checkBox_Specify.Text = stTable.GetString((GXW3StringID)2000206);
					checkBox_Reading.Text = stTable.GetString((GXW3StringID)2000207);
					checkBox_Merge.Text = stTable.GetString((GXW3StringID)2000208);
					button_Cancel.Text = stTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
					button_OK.Text = stTable.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
					Column_Range.HeaderText = stTable.GetString((GXW3StringID)2000202);
					Column_RUNStep.HeaderText = stTable.GetString((GXW3StringID)2000203);
				}

				//プロシージャプログラムではない場合、管理メモリのチェック要素は表示しない。
				if (5 != m_iKind)
				{
					// For any kind other than 5 the option group and all three check boxes are
					// hidden, so the enable states set below only show for kind 5.
					this.groupBox_Option.Visible = false;
					this.checkBox_Specify.Visible = false;
					this.checkBox_Reading.Visible = false;
					this.checkBox_Merge.Visible = false;
				}

				//ユニット情報を画面表示用に整形
				DispItem(TreeItem);

				// Mode 0 or 9 makes columns 1 onward editable and prepares the run steps; any
				// other mode shows the allocate button and makes every column read-only, column 0
				// included.
				if (0 == m_iMode || 9 == m_iMode)
				{
					this.button_AllocateMemoryForOnlineChange.Visible = false;
					this.checkBox_Specify.Enabled = true;
					this.checkBox_Reading.Enabled = false;
					this.checkBox_Merge.Enabled = false;
					//RUN時の変更
					for (int iLp = 1; iLp < m_Grid.ColumnCount; iLp++)
					{
					    // The loop starts at index 1, so column 0 keeps whatever read-only state
					    // it already had.
					    m_Grid.Columns[iLp].ReadOnly = false;
					}

					//RUN時の変更設定に保存されている「iCpuType」が現在のCPUと違う場合は設定をクリア
					RunStepCheckedChanged(checkBox_Specify);
					ProgramItemDataList ProgramList;
					ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;
					GetEntityData(out ProgramList);
					// Stored data whose CPU type differs from the project's PCType is discarded
					// and written back empty, and RunWriteItemList is reset; the emptied list then
					// fails the count check below.
					if (TempProject.PCType != ProgramList.iCpuType)
					{
						RunWriteItemList = null;
						ProgramList.bSameCheck = false;
						ProgramList.iCpuType = 0;
						ProgramList.ItemDataList.Clear();
						SetEntityData(ProgramList);
					}
					if (0 < ProgramList.ItemDataList.Count)
					{
						SetProjectRunStep(TempProject.PCType, ProgramList, TempProject.PCTypeString);
					
						//関数開くのと１回目
						if (RunWriteItemList == null)
						{
							// The program memory size is read once and is the upper limit every
							// stored run step is checked against.
							int iSizeTempProgram = GetProgramMemorySize(TempProject.PCTypeString);
							List<RunItemData> Temp = new List<RunItemData>();
							for (int iLp = 0; iLp < ProgramList.ItemDataList.Count; iLp++)
							{
								RunItemData TempData = new RunItemData();
								TempData.FileName = ProgramList.ItemDataList[iLp].strProgramName;
								//問題ないかチェック
								if (iSizeTempProgram < ProgramList.ItemDataList[iLp].lRunStep)
								{
									// A stored run step above the program memory size is replaced
									// by 500; for example, with a size of 1000 a stored 1200
									// becomes 500, while a stored 800 is kept.
									TempData.RunStep = 500;
								}
								else if (ProgramList.iCpuType == TempProject.PCType)
								{
									TempData.RunStep = ProgramList.ItemDataList[iLp].lRunStep;	
								}
								else
								{
									TempData.RunStep = 500;
								}
								// Every entry built here gets drive number 4, whatever the stored
								// data held.
								TempData.DriveNo = 4;
								Temp.Add(TempData);
							}
							// The list is assigned only when it was null, so a list built by an
							// earlier call is left as it is.
							RunWriteItemList = Temp;
						}
					}
					// Grid row iLp is addressed with the child's index, so this loop depends on
					// DispItem having produced one row per child in the same order.
					for (int iLp = 0; iLp < Item.Nodes.Count; iLp++)
					{
						ulong intindex = 0;
						// Column 9 of the child holds the element ID as text; a value that does
						// not parse leaves the ID at 0.
						ulong.TryParse((string)Item.Nodes[iLp].Cells[9].Value, out intindex);
						ulong index = intindex;
						//プロシージャプログラムチェック
						if (5 != m_iKind)
						{
							// Only kinds other than 5 with a child image index of 16 or 49 get
							// column 2 adjusted.
							if (16 == Item.Nodes[iLp].ImageIndex || 49 == Item.Nodes[iLp].ImageIndex)
							{
								// The element found by ID is cast to IFbFile; a macro gets a grey,
								// read-only "0" in column 2, and any other element gets a white,
								// editable cell.
								if (((IFbFile)entityProvider.FindElement(index)).Macro)
								{
									m_Grid[2, iLp].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
									m_Grid[2, iLp].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
									m_Grid.Rows[iLp].Cells[2].Value = "0";
									m_Grid.Rows[iLp].Cells[2].ReadOnly = true;
								}
								else
								{
									m_Grid[2, iLp].Style.BackColor = System.Drawing.Color.White;
									m_Grid[2, iLp].Style.SelectionBackColor = System.Drawing.Color.White;
									m_Grid.Rows[iLp].Cells[2].ReadOnly = false;
								}
								if ("SlibFbFile" == (string)Item.Nodes[iLp].Cells[1].Value)
								{
									// A child named "SlibFbFile" still has its column 2 set above,
									// but its row is hidden.
									m_Grid.Rows[iLp].Visible = false;
								}
							}
						}
					}
				}
				else
				{
					this.button_AllocateMemoryForOnlineChange.Visible = true;
					this.checkBox_Specify.Enabled = false;
					// Outside mode 0 or 9 only the reading and merge boxes can be used, and the
					// grid cannot be edited.
					this.checkBox_Reading.Enabled = true;
					this.checkBox_Merge.Enabled = true;
					for (int iLp = 0; iLp < m_Grid.ColumnCount; iLp++)
					{
						m_Grid.Columns[iLp].ReadOnly = true;
					}
				}
			}
			//初期データの保存
			this.SaveData();
			return true;
		}
	}
}
