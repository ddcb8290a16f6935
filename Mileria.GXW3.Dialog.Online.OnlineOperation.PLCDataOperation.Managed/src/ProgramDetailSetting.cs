/*
 * Dialog for viewing and editing the RUN step value of each program under a tree node, with one
 * grid row per child node in the same index order (column 0 name, 1 range, 2 RUN step, 3 drive).
 * Initialize must run after construction: it stores the mode and kind, sets labels, fills rows
 * through DispItem, restores stored values, and ends with SaveData so the stored entity matches
 * what the dialog opened with. In modes 0 and 9 the step column is editable and OK writes the rows
 * back through SetEntityData; in other modes the grid is read-only and the allocate button fills
 * steps through GetRunStep. CheckInputDataChange compares the grid with the stored entity and
 * drives both OK and FormClosing; callers read results back through RunReadItemList,
 * RunWriteItemList and GetRunStepProject.
 */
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

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
	public partial class ProgramDetailSetting : Form
	{
		/// <summary>
		/// Parent node whose children become the grid rows; GetRunStep and SetProjectRunStep index
		/// grid rows by child index, so the row count must stay equal to TreeItem.Nodes.Count.
		/// </summary>
		public AdvancedDataGridView.TreeGridNode TreeItem;
		/// <summary>
		/// Controller used to adapt the dialog font, to query step sizes in GetRunStep, and to read
		/// the CPU series in GetRunStepProject.
		/// </summary>
		public PLCDataOperationCommonCtrl m_cReadWriteCtrl = null;

		/// <summary>
		/// Modes 0 and 9 select the editable write path everywhere in this class; modes 1 and 10
		/// also fill the hidden drive column in DispItem; any other mode is read-only.
		/// </summary>
		public int m_iMode = 0;
		/// <summary>
		/// Kind 5 keeps the option group visible and uses the first title set; any other kind hides
		/// the options and gets per-row macro handling in Initialize.
		/// </summary>
		public int m_iKind = 0;

		/// <summary>
		/// Maps (name, drive flag 2 or 4) to the node's ImageIndex; for duplicate keys the first
		/// node wins. GetRunStep rebuilds the same key from grid columns 0 and 3, so both must be
		/// filled the way DispItem fills them.
		/// </summary>
		Dictionary<Tuple<string, int>, int> m_NameKindmap;

		/// <summary>
		/// Null until Initialize or SaveData fills it; GetRunStepProject returns 500 for every name
		/// while it is null.
		/// </summary>
		public List<RunItemData> RunWriteItemList { get; set; }
		/// <summary>
		/// Filled only outside modes 0 and 9, by SaveData and by OK.
		/// </summary>
		public List<RunItemData> RunReadItemList { get; set; }

		public ProgramDetailSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Always returns true. The order matters: DispItem must create the rows before the mode
		/// branch styles them by index, and SaveData must come last so it snapshots the fully
		/// restored grid.
		/// </summary>
		public bool Initialize(
			TreeGridNode Item,
			PLCDataOperationCommonCtrl cReadWriteCtrl,
			int iMode,
			int iKind)
		{
			using (EntityProvider entityProvider = new EntityProvider())
			{
				TreeItem = Item;
				m_cReadWriteCtrl = cReadWriteCtrl;
				//ダイアログのフォントをOSの言語設定に合わせて変更する
				m_cReadWriteCtrl.ChangeFontInControl(this);

				m_iMode = iMode;
				m_iKind = iKind;

				// DispItem clears the rows again, so this only empties the grid before the header
				// texts change.
				m_Grid.Rows.Clear();

				//ダイアログに文字列設定
				using (StringTable stTable = StringTable.CreateStringTable<ProgramDetailSetting>(this))
				{
					button_AllocateMemoryForOnlineChange.Text = stTable.GetString((GXW3StringID)2000204);

					// The window title and the name column header depend only on the kind; the
					// remaining labels are the same for both.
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
					this.groupBox_Option.Visible = false;
					this.checkBox_Specify.Visible = false;
					this.checkBox_Reading.Visible = false;
					this.checkBox_Merge.Visible = false;
				}

				//ユニット情報を画面表示用に整形
				DispItem(TreeItem);

				// Write modes keep column 0 read-only and open columns from 1 on; only the
				// "specify" checkbox can be used here.
				if (0 == m_iMode || 9 == m_iMode)
				{
					this.button_AllocateMemoryForOnlineChange.Visible = false;
					this.checkBox_Specify.Enabled = true;
					this.checkBox_Reading.Enabled = false;
					this.checkBox_Merge.Enabled = false;
					//RUN時の変更
					for (int iLp = 1; iLp < m_Grid.ColumnCount; iLp++)
					{
					    m_Grid.Columns[iLp].ReadOnly = false;
					}

					//RUN時の変更設定に保存されている「iCpuType」が現在のCPUと違う場合は設定をクリア
					RunStepCheckedChanged(checkBox_Specify);
					ProgramItemDataList ProgramList;
					ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;
					GetEntityData(out ProgramList);
					// If the stored CPU type differs from the current project, the stored list is
					// wiped and written back, so the count test below finds no items and no stored
					// steps are restored.
					if (TempProject.PCType != ProgramList.iCpuType)
					{
						RunWriteItemList = null;
						ProgramList.bSameCheck = false;
						ProgramList.iCpuType = 0;
						ProgramList.ItemDataList.Clear();
						SetEntityData(ProgramList);
					}
					// SetProjectRunStep copies matching stored steps into the grid and restores
					// the checkbox.
					if (0 < ProgramList.ItemDataList.Count)
					{
						SetProjectRunStep(TempProject.PCType, ProgramList, TempProject.PCTypeString);
					
						//関数開くのと１回目
						if (RunWriteItemList == null)
						{
							// Builds RunWriteItemList on first open; a stored step above the
							// memory size falls back to 500, e.g. a size of 0xa000 = 40960 turns a
							// stored 50000 into 500.
							int iSizeTempProgram = GetProgramMemorySize(TempProject.PCTypeString);
							List<RunItemData> Temp = new List<RunItemData>();
							for (int iLp = 0; iLp < ProgramList.ItemDataList.Count; iLp++)
							{
								RunItemData TempData = new RunItemData();
								TempData.FileName = ProgramList.ItemDataList[iLp].strProgramName;
								//問題ないかチェック
								if (iSizeTempProgram < ProgramList.ItemDataList[iLp].lRunStep)
								{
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
								// Every entry built here gets drive number 4, whatever the grid's
								// drive column holds.
								TempData.DriveNo = 4;
								Temp.Add(TempData);
							}
							RunWriteItemList = Temp;
						}
					}
					// Runs after the checkbox handling above, so the macro rows keep their grey,
					// read-only state even when the checkbox left others white.
					for (int iLp = 0; iLp < Item.Nodes.Count; iLp++)
					{
						ulong intindex = 0;
						// Node cell 9 holds the element id; text that does not parse leaves 0.
						ulong.TryParse((string)Item.Nodes[iLp].Cells[9].Value, out intindex);
						ulong index = intindex;
						//プロシージャプログラムチェック
						if (5 != m_iKind)
						{
							// Only nodes with ImageIndex 16 or 49 are looked up as IFbFile; macro
							// ones get step "0" and a locked, grey cell.
							if (16 == Item.Nodes[iLp].ImageIndex || 49 == Item.Nodes[iLp].ImageIndex)
							{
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
								// Rows named "SlibFbFile" stay in the grid and in every row loop
								// but are not shown.
								if ("SlibFbFile" == (string)Item.Nodes[iLp].Cells[1].Value)
								{
									m_Grid.Rows[iLp].Visible = false;
								}
							}
						}
					}
				}
				else
				{
					// Read modes show the allocate button, enable the two hidden checkboxes and
					// lock every column.
					this.button_AllocateMemoryForOnlineChange.Visible = true;
					this.checkBox_Specify.Enabled = false;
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

		/// <summary>
		/// グリッドビュー上で登録しているコントロールのキーイベントの登録更新
		/// </summary>
		private void m_Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// The grid reuses one editing control for all text cells, so both handlers are first
			// removed to avoid attaching them twice and then added back only for the RUN step
			// column; other columns get no digit filter or Enter handling.
			if (e.Control is DataGridViewTextBoxEditingControl)
			{
				DataGridView dataGridView = (DataGridView)sender;
				DataGridViewTextBoxEditingControl editControl = (DataGridViewTextBoxEditingControl)e.Control;

				editControl.KeyPress -= new KeyPressEventHandler(RunStep_KeyPress);
				editControl.PreviewKeyDown -= new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);

				if (dataGridView.CurrentCell.OwningColumn.Name == "Column_RUNStep")
				{
					editControl.KeyPress += new KeyPressEventHandler(RunStep_KeyPress);
					editControl.PreviewKeyDown += new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);
				}
			}
		}
		/// <summary>
		/// ユニット情報を画面表示用に整形
		/// </summary>
		private void DispItem(TreeGridNode Item)
		{
			// Rows are added before any values are set so that row i always matches child node i.
			using (StringTable stTable = StringTable.CreateStringTable<ProgramDetailSetting>(this))
			{
				m_Grid.Rows.Clear();
				for (int i = 0; Item.Nodes.Count > i; i++)
				{
					m_Grid.Rows.Add();
				}

				m_NameKindmap = new Dictionary<Tuple<string,int>,int>();

				for (int i = 0; Item.Nodes.Count > i; i++)
				{
					// Grid column 0 takes the node's cell 1, which is also the name half of the
					// map key.
					m_Grid.Rows[i].Cells[0].Value = Item.Nodes[i].Cells[1].Value;
					// Drive flag is 2 when node cell 3 has a value, otherwise 4; the same value
					// goes into the map key.
					int DeviceFlag = 4;
					if (null != Item.Nodes[i].Cells[3].Value)
					{
						DeviceFlag = 2;
					}
					Tuple<string, int> key = Tuple.Create<string,int>((string)Item.Nodes[i].Cells[1].Value, DeviceFlag);
					if (!m_NameKindmap.ContainsKey(key))
					{
						m_NameKindmap.Add(key, Item.Nodes[i].ImageIndex);
					}

					// When node cells 2 and 3 are both set, "2" overwrites "4"; when neither is
					// set the drive cell stays null and GetRunStep treats it as 4.
					if (1 == m_iMode
						|| 10 == m_iMode)
					{
						if (null != Item.Nodes[i].Cells[2].Value)
						{
							m_Grid.Rows[i].Cells[3].Value = "4";
						}
						if (null != Item.Nodes[i].Cells[3].Value)
						{
							m_Grid.Rows[i].Cells[3].Value = "2";
						}
					}
					// Here only ImageIndex 16 rows named "SlibFbFile" are hidden; Initialize hides
					// such rows for 49 too, but only in write modes for kinds other than 5.
					if(((string)Item.Nodes[i].Cells[1].Value == "SlibFbFile")&& (16==Item.Nodes[i].ImageIndex))
					{
						m_Grid.Rows[i].Visible = false;
					}
				}
				//範囲の選択肢を1件だけ設定
				DataTable dtData = new DataTable("ComboTable");
				dtData.Columns.Add("Display", typeof(String));
				dtData.Columns.Add("Value", typeof(Int32));
				// The combo offers one entry with value 0, and the loop below sets every row's
				// range cell to 0 to match it.
				dtData.Rows.Add(stTable.GetString((GXW3StringID)(2000209)), 0);
				Column_Range.DataSource = dtData;
				Column_Range.ValueMember = "Value";
				Column_Range.DisplayMember = "Display";

				ProgramItemDataList ProgramList;
				GetEntityData(out ProgramList);
				ServiceProvider serviceProvider = new ServiceProvider();
				IHWInfoProvider provider = null;
				serviceProvider.ProvideService<IHWInfoProvider>(out provider);
				// A support result of 1 makes "0" the default step; any other result makes "500"
				// the default.
				int iSupport = provider.GetSupportInfo(1, 26300);
				for (int iLp = 0; iLp < Item.Nodes.Count; iLp++)
				{
					m_Grid.Rows[iLp].Cells[1].Value = (int)0;
					if (1==iSupport)
					{
						m_Grid.Rows[iLp].Cells[2].Value = "0";
					}
					else
					{
						m_Grid.Rows[iLp].Cells[2].Value = "500";
					}
					// A stored entry with the same name overrides the default; the first match
					// wins.
					for (int iTmpLp = 0; iTmpLp < ProgramList.ItemDataList.Count; iTmpLp++)
					{
						if ((string)m_Grid.Rows[iLp].Cells[0].Value == ProgramList.ItemDataList[iTmpLp].strProgramName)
						{
							m_Grid.Rows[iLp].Cells[2].Value = ProgramList.ItemDataList[iTmpLp].lRunStep.ToString();
							break;
						}
					}

					// White marks an editable step cell; m_Grid_KeyDown relies on this color to
					// allow the Delete reset.
					if (m_iMode == 0 || 9 == m_iMode)
					{
						m_Grid[2, iLp].Style.BackColor = System.Drawing.Color.White;
						m_Grid[2, iLp].Style.SelectionBackColor = System.Drawing.Color.White;
					}
					else
					{
						m_Grid[2, iLp].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
						m_Grid[2, iLp].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
					}
				}
			}
		}

		/// <summary>
		/// Builds the rows first and then rejects them all if any step is above the memory size,
		/// leaving the dialog open and nothing stored.
		/// </summary>
		private void button_OK_Click(object sender, EventArgs e)
		{
			List<RunItemData> RunItemList = new List<RunItemData>();
			for (int i = 0; i < m_Grid.Rows.Count; i++)
			{
				RunItemData TempData = new RunItemData();
				TempData.FileName = (string)m_Grid.Rows[i].Cells[0].Value;
				string TempRunStep = "";
				// A null cell counts as "500"; text that does not parse, such as an empty string,
				// becomes 0 through TryParse.
				if (null == m_Grid.Rows[i].Cells[2].Value )
				{
					TempRunStep = "500";
				}
				else
				{
					TempRunStep = (string)m_Grid.Rows[i].Cells[2].Value;
				}

				int iRunStep = 0;
				int.TryParse(TempRunStep, out iRunStep);
				TempData.RunStep = iRunStep;

				RunItemList.Add(TempData);
			}
			using (EntityProvider entityProvider = new EntityProvider())
			{
				ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;

				int iSizeTempProgram = GetProgramMemorySize(TempProject.PCTypeString);

				for (int iLp = 0; iLp < RunItemList.Count; iLp++)
				{
					// Example: a type string containing "02" gives 0x5000 = 20480, so 20481 is
					// rejected while 20480 is accepted.
					if (iSizeTempProgram < RunItemList[iLp].RunStep)
					{
						MessageBox.Show(
							PLCDataOperationMessage.Instance.GetString((GXW3StringID)(3000033)),
							PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return;
					}
				}
			}
			if (0 == m_iMode || 9 == m_iMode)
			{
				using (EntityProvider entityProvider = new EntityProvider())
				{
					ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;
					RunWriteItemList = RunItemList;
					ProgramItemDataList ProgramList = new ProgramItemDataList();
					ProgramList.ItemDataList = new System.Collections.Generic.List<ProgramItemData>();
					ProgramList.bSameCheck = checkBox_Specify.Checked;
					ProgramList.iCpuType = TempProject.PCType;
					for (int iLp = 0; iLp < RunWriteItemList.Count; iLp++)
					{
						ProgramItemData Temp = new ProgramItemData();
						Temp.strProgramName = RunWriteItemList[iLp].FileName;
						Temp.lRange = (int)RunWriteItemList[iLp].DriveNo;
						Temp.lRunStep = RunWriteItemList[iLp].RunStep;
						ProgramList.ItemDataList.Add(Temp);
					}
					// The change test must run before SetEntityData, otherwise it would compare
					// the grid with the data just written and find no difference.
					if (this.CheckInputDataChange())
					{
						SetUnsavedStateFlag();
					}
					SetEntityData(ProgramList);
				}
			}
			else
			{
				// Read modes keep the result only in memory for the caller; nothing is written to
				// the entity.
				RunReadItemList = RunItemList;
			}
			this.DialogResult = DialogResult.OK;
			// Close raises FormClosing; in write modes its change test now compares the grid with
			// the data just stored.
			this.Close();
		}

		/// <summary>
		/// Same row reading as OK but without the memory size check.
		/// </summary>
		public void SaveData()
		{
			List<RunItemData> RunItemList = new List<RunItemData>();
			for (int i = 0; i < m_Grid.Rows.Count; i++)
			{
				RunItemData TempData = new RunItemData();
				TempData.FileName = (string)m_Grid.Rows[i].Cells[0].Value;
				string TempRunStep = "";
				if (null == m_Grid.Rows[i].Cells[2].Value)
				{
					TempRunStep = "500";
				}
				else
				{
					TempRunStep = (string)m_Grid.Rows[i].Cells[2].Value;
				}

				int iRunStep = 0;
				int.TryParse(TempRunStep, out iRunStep);
				TempData.RunStep = iRunStep;

				RunItemList.Add(TempData);
			}
			if (0 == m_iMode || 9 == m_iMode)
			{
				using (EntityProvider entityProvider = new EntityProvider())
				{
					ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;
					// Write modes replace the stored list with the grid rows in grid order, which
					// is the order CheckInputDataChange compares by.
					RunWriteItemList = RunItemList;
					ProgramItemDataList ProgramList = new ProgramItemDataList();
					ProgramList.ItemDataList = new System.Collections.Generic.List<ProgramItemData>();
					ProgramList.bSameCheck = checkBox_Specify.Checked;
					ProgramList.iCpuType = TempProject.PCType;
					for (int iLp = 0; iLp < RunWriteItemList.Count; iLp++)
					{
						ProgramItemData Temp = new ProgramItemData();
						Temp.strProgramName = RunWriteItemList[iLp].FileName;
						Temp.lRange = (int)RunWriteItemList[iLp].DriveNo;
						Temp.lRunStep = RunWriteItemList[iLp].RunStep;
						ProgramList.ItemDataList.Add(Temp);
					}
					SetEntityData(ProgramList);
				}
			}
			else
			{
				using (EntityProvider entityProvider = new EntityProvider())
				{
					ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;
					RunReadItemList = RunItemList;
					ProgramItemDataList ProgramList;
					GetEntityData(out ProgramList);
					//CPUタイプが変わった場合
					ProgramList.iCpuType = TempProject.PCType;
					// Read modes keep existing stored entries unchanged and only append names
					// missing from the list, each with step 500.
					for (int iLp = 0; iLp < RunReadItemList.Count; iLp++)
					{
						bool bCmpEnd = false;
						for (int iTmpLp = 0; iTmpLp < ProgramList.ItemDataList.Count; iTmpLp++)
						{
							if (RunReadItemList[iLp].FileName == ProgramList.ItemDataList[iTmpLp].strProgramName)
							{
								bCmpEnd = true;
								break;
							}
						}
						if (false == bCmpEnd)
						{
							ProgramItemData Temp = new ProgramItemData();
							Temp.strProgramName = RunReadItemList[iLp].FileName;
							Temp.lRange = (int)RunReadItemList[iLp].DriveNo;
							Temp.lRunStep = 500;
							ProgramList.ItemDataList.Add(Temp);
						}
					}
					SetEntityData(ProgramList);
				}
			}
		}

		/// <summary>
		/// Runs for OK, Cancel, Esc and the window close box alike.
		/// </summary>
		private void ProgramDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (0 == m_iMode || 9 == m_iMode)
			{
				//CANCEL時は保存ファイルとの照合を行い、差異の有無で保存の有無を切り替える
				if (this.CheckInputDataChange())
				{//違いがあるなら保存したいか聞く
					// Yes ends the edit in progress and lets the form close; No sets e.Cancel so
					// the dialog stays open.
					if (DialogResult.Yes ==
						PLCDataOperationMessage.Instance.ShowSelectDialog((GXW3StringID)(3000067), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
					{//Yes
						m_Grid.CancelEdit();
					}
					else
					{//No
						//終了しない
						e.Cancel = true;
					}
				}
				else
				{//違いがないなら終了する
					m_Grid.CancelEdit();
				}
			}
			else
			{
				m_Grid.CancelEdit();
			}
		}

		/// <summary>
		/// ファイルに保存している内容と現在の入力内容に差異がないか確認します
		/// </summary>
		/// <returns>差異があるかどうかを返します</returns>
		private bool CheckInputDataChange()
		{
			bool blChange = false;

			ProgramItemDataList TempProgramList;
			GetEntityData(out TempProgramList);

			List<RunItemData> RunItemList = new List<RunItemData>();
			for (int i = 0; i < m_Grid.Rows.Count; i++)
			{
				RunItemData TempData = new RunItemData();
				TempData.FileName = (string)m_Grid.Rows[i].Cells[0].Value;

				// Null and empty cells count as 500 here, matching the default that the KeyDown
				// reset writes.
				if (null == m_Grid.Rows[i].Cells[2].Value)
				{
					TempData.RunStep = 500;
				}
				else
				{
					string TempRunStep = "";

					TempRunStep = (string)m_Grid.Rows[i].Cells[2].Value;

					if (!string.IsNullOrEmpty(TempRunStep))
					{
						int iRunStep = 0;
						int.TryParse(TempRunStep, out iRunStep);
						TempData.RunStep = iRunStep;
					}
					else
					{
						TempData.RunStep = 500;
					}
				}
				RunItemList.Add(TempData);
			}

			//全体同一項目の有無が違う場合は問答無用で違う
			if (TempProgramList.bSameCheck != this.checkBox_Specify.Checked)
			{
				return true;
			}

			//入力画面項目数とファイル項目数が違う場合は問答無用で違う
			if (TempProgramList.ItemDataList.Count != this.m_Grid.Rows.Count)
			{
				return true;
			}

			for (int iLp = 0; iLp < TempProgramList.ItemDataList.Count; iLp++)
			{
				if (TempProgramList.ItemDataList[iLp].strProgramName != RunItemList[iLp].FileName)
				{
					return true;
				}

				if (TempProgramList.ItemDataList[iLp].lRunStep != RunItemList[iLp].RunStep)
				{
					return true;
				}
			}
			return blChange;
		}

		/// <summary>
		/// The designer also makes this the CancelButton with a Cancel result, so Esc follows the
		/// same path; FormClosing decides whether the close goes through.
		/// </summary>
		private void button_Cancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void checkBox_Specify_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox TempCheckBox = (CheckBox)sender;
			RunStepCheckedChanged(TempCheckBox);
		}
		/// <summary>
		/// Row 0 is the master row: when checked, rows from 1 on are greyed, locked in columns 1
		/// and 2, and given row 0's step value; when unchecked they become white and editable
		/// again.
		/// </summary>
		private void RunStepCheckedChanged(CheckBox chk)
		{
			Color BackColor;
			bool Readonly;
			if (CheckState.Checked == chk.CheckState)
			{//チェック有り ReadOnly
				BackColor = System.Drawing.SystemColors.AppWorkspace;
				Readonly = true;
			}
			else
			{//チェック無し
				BackColor = System.Drawing.Color.White;
				Readonly = false;
			}
			for (int i = 1; i < m_Grid.Rows.Count; i++)
			{
				m_Grid[2, i].Style.BackColor = BackColor;
				m_Grid[2, i].Style.SelectionBackColor = BackColor;
			}
			for (int i = 1; i < m_Grid.Rows.Count; i++)
			{
				m_Grid[1, i].ReadOnly = Readonly;
				m_Grid[2, i].ReadOnly = Readonly;
			}

			if (Readonly)
			{
				// Row 0 must exist here, since its value is read before the copy loop.
				string WriteData = (string)m_Grid.Rows[0].Cells[2].Value;
				for (int i = 1; i < m_Grid.Rows.Count; i++)
				{
					//全てに入れる
					m_Grid.Rows[i].Cells[2].Value = WriteData;
				}
			}
		}
		/// <summary>
		/// Cells left without edits are skipped, so moving through the grid shows no messages.
		/// </summary>
		private void m_Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView dataGridView = (DataGridView)sender;
			// Don't try to validate the 'new row' until finished  
			// editing since there is not any point in validating its initial value.
			if (e.RowIndex == dataGridView.NewRowIndex || !dataGridView.IsCurrentCellDirty)
			{
				return;
			}

			if (!InputDataChecker(e.ColumnIndex, (string)e.FormattedValue))
			{
				// CancelEdit restores the old value and e.Cancel keeps focus in the cell.
				dataGridView.CancelEdit();
				e.Cancel = true;
			}
			else
			{//全体に適応させる場合
				// With the checkbox on, only row 0 is editable, so a valid step is copied down
				// from it to every other row.
				if (this.checkBox_Specify.Checked)
				{
					for (int i = 1; i < this.m_Grid.Rows.Count; i++)
					{
						if (2 == e.ColumnIndex)
						{
							this.m_Grid.Rows[i].Cells[2].Value = e.FormattedValue;
						}
					}
				}
			}
		}
		/// <summary>
		/// 入力チェック
		/// </summary>
		/// <param name="ColumnIndex"></param>
		/// <param name="szEditedFormattedValue"></param>
		/// <returns></returns>
		private bool InputDataChecker(int ColumnIndex, string szEditedFormattedValue)
		{
			using (EntityProvider entityProvider = new EntityProvider())
			{
				ProjectConst.Project.IProject TempProject = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(ProjectConst.Project.Types.Project) as ProjectConst.Project.IProject;

				int iSizeTempProgram = GetProgramMemorySize(TempProject.PCTypeString);
				if (2 == ColumnIndex)
				{
					if ("" == szEditedFormattedValue)
					{//空白エラー
						MessageBox.Show(
							PLCDataOperationMessage.Instance.GetString((GXW3StringID)(3000034)),
							PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
							MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						return false;
					}
					else
					{
						int intRunStep = 0;
						int.TryParse(szEditedFormattedValue, out intRunStep);
						if (iSizeTempProgram < intRunStep)
						{//エラー
							MessageBox.Show(
								PLCDataOperationMessage.Instance.GetString((GXW3StringID)(3000033)),
								PLCDataOperationMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
								MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							return false;
						}
					}
				}
			}
			return true;
		}
		private void RunStep_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Enter validates, commits, copies row 0's value down when the checkbox is on, then
			// moves to the next row unless the cell is in the last row.
			if (Keys.Return == e.KeyCode)
			{
				if (InputDataChecker(m_Grid.CurrentCell.ColumnIndex, (string)m_Grid.CurrentCell.EditedFormattedValue))
				{
					m_Grid.EndEdit();

					//全体適応 最上部のみ可能
					if (this.checkBox_Specify.Checked && (0 == m_Grid.CurrentCell.RowIndex))
					{
						for (int i = 1; i < m_Grid.Rows.Count; ++i)
						{
							//checkBox_Specify 選択中は最上部以外は変更不可且つテキストデータを送る
							m_Grid.Rows[i].Cells[2].Value
								= m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[m_Grid.CurrentCell.ColumnIndex].Value;
						}
					}

					if (m_Grid.CurrentCell.RowIndex < m_Grid.RowCount - 1)
					{
						m_Grid.CurrentCell = m_Grid[m_Grid.CurrentCell.ColumnIndex, m_Grid.CurrentCell.RowIndex + 1];
					}
				}
				else
				{
					// An invalid value is reverted and the cell stays where it is.
					m_Grid.CancelEdit();
				}
			}
		}
		/// <summary>
		/// MaxInputLength 7 together with this filter keeps values at most 9999999, which fits an
		/// int.
		/// </summary>
		private void RunStep_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 数字のみ
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				// BackSpace以外
				if (e.KeyChar != 8)
				{
					e.Handled = true;
				}
			}
		}

		/// <summary>
		/// Delete (key value 46) resets a step to "500" only on editable white cells, so grey macro
		/// or locked rows keep their values.
		/// </summary>
		private void m_Grid_KeyDown(object sender, KeyEventArgs e)
		{
			//初期化
			if (e.KeyValue == 46 && !m_Grid.CurrentCell.ReadOnly && System.Drawing.Color.White == m_Grid.CurrentCell.Style.BackColor)
			{
				m_Grid.CurrentCell.Value = "500";
				e.Handled = true;
			}
		}

		private void button_AllocateMemoryForOnlineChange_Click(object sender, EventArgs e)
		{
			GetRunStep();
		}

		/// <summary>
		/// For each child node the drive comes from grid column 3 (4 when empty), the map gives the
		/// image number, and the controller is asked for the step size; only a return of 0 writes
		/// RunStep into column 2, other results leave the cell as it was.
		/// </summary>
		public void GetRunStep()
		{
			uint TempTime = 1;
			ulong RunStep = 0;
			for (int iLp = 0; iLp < TreeItem.Nodes.Count; iLp++)
			{
				//プログラムだけ削除後と削除前で同一名で種類が違うパターンが存在
				int TempDev = 4;
				if (null != m_Grid.Rows[iLp].Cells[3].Value)
				{
					int.TryParse((string)m_Grid.Rows[iLp].Cells[3].Value, out TempDev);
				}
				Tuple<string, int> keyTuple = Tuple.Create<string,int>((string)m_Grid.Rows[iLp].Cells[0].Value, TempDev);

				Int32 TempImageNo = m_NameKindmap[keyTuple];
				TempTime = m_cReadWriteCtrl.GetRunProgramStepSize(
					  TempImageNo
					, TempDev
					, (string)m_Grid.Rows[iLp].Cells[0].Value
					, out RunStep);
				if (TempTime == 0)
				{
					m_Grid.Rows[iLp].Cells[2].Value = RunStep.ToString();
				}
			}
		}
		/// <summary>
		/// Stored entries are matched to rows by name without a break, so the last matching entry
		/// wins. Oversize steps and a CPU type mismatch both fall back to "500".
		/// </summary>
		private void SetProjectRunStep(int iCpuType, ProgramItemDataList ProgramList, string stPCTypeString)
		{
			//問題ないかチェック
			int iSizeTempProgram = GetProgramMemorySize(stPCTypeString);
			for (int iLp = 0; iLp < TreeItem.Nodes.Count; iLp++)
			{
				for (int iTmpLp = 0; iTmpLp < ProgramList.ItemDataList.Count; iTmpLp++)
				{
					if (ProgramList.ItemDataList[iTmpLp].strProgramName == (string)m_Grid.Rows[iLp].Cells[0].Value)
					{
						if (iSizeTempProgram < ProgramList.ItemDataList[iTmpLp].lRunStep)
						{
							m_Grid.Rows[iLp].Cells[2].Value = "500";
						}
						else if (iCpuType == ProgramList.iCpuType)
						{
							m_Grid.Rows[iLp].Cells[2].Value = ProgramList.ItemDataList[iTmpLp].lRunStep.ToString();
						}
						else
						{
							m_Grid.Rows[iLp].Cells[2].Value = "500";
						}
					}
				}
			}
			// Setting Checked raises CheckedChanged only when the value changes, so the explicit
			// call applies the row styling in the other case too.
			checkBox_Specify.Checked = ProgramList.bSameCheck;
			RunStepCheckedChanged(checkBox_Specify);
		}

		/// <summary>
		/// プログラム容量を返します
		/// </summary>
		/// <param name="stPCTypeString"></param>
		/// <returns></returns>
		private int GetProgramMemorySize(string stPCTypeString)
		{
			int ProgMemorySize = 0;
			if (stPCTypeString.Contains("04"))
			{
				ProgMemorySize = 0xa000;
			}
			else if (stPCTypeString.Contains("08"))
			{
				ProgMemorySize = 0x14000;
			}
			else if(stPCTypeString.Contains("16NC"))
			{
				ProgMemorySize = 0x1800;
			}
			else if (stPCTypeString.Contains("16"))
			{
				ProgMemorySize = 0x28000;
			}
			else if (stPCTypeString.Contains("32"))
			{
				ProgMemorySize = 0x50000;
			}
			else if (stPCTypeString.Contains("120"))
			{
				ProgMemorySize = 0x12c000;
			}
			else if (stPCTypeString.Contains("00"))
			{
				ProgMemorySize = 0x2800;
			}
			else if (stPCTypeString.Contains("01"))
			{
				ProgMemorySize = 0x3c00;
			}
			else if (stPCTypeString.Contains("02"))
			{
				ProgMemorySize = 0x5000;
			}
			else
			{
				ProgMemorySize = 0x28000;
			}

			return ProgMemorySize;
		}

		//プロジェクトファイル側の設定値を出す為の仕組み
		public ulong GetRunStepProject(string szFileName)
		{
			if (PcSeries.M2GSeries == m_cReadWriteCtrl.GetCpuSeries())
			{
				return 0;
			}
			ulong ProgramRunStep = 500;
			if (null == RunWriteItemList)
			{
				return ProgramRunStep;
			}
			for (int iLp = 0; iLp < RunWriteItemList.Count; iLp++)
			{
				if (RunWriteItemList[iLp].FileName == szFileName)
				{
					ProgramRunStep = (ulong)RunWriteItemList[iLp].RunStep;
					break;
				}
			}
			
			return ProgramRunStep;
		}

        /// <summary>
        /// Disposes the designer component container, if created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
