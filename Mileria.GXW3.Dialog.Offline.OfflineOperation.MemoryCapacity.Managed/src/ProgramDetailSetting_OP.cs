/*
 * Shows one grid row per child node of a tree item and lets the user edit each program's RUN step
 * value in column 2, with column 0 holding the name, column 1 a one-entry range combo and hidden
 * column 3 a program kind. DispItem fills the rows from the tree and from GetEntityData. The key
 * handlers, InputDataChecker and the specify checkbox then control edits: only digits, nothing
 * above the limit from GetProgramMemorySize, and row 0 copied to all rows while the box is
 * checked. On OK or SaveData the rows become RunItemData lists; in modes 0 and 9 they also go back
 * through SetEntityData. DispItem must run before GetRunStep, because only DispItem builds
 * m_NameKindmap.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Offline.MemoryCapacity.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
	public partial class ProgramDetailSetting : Form
	{
		/// <summary>
		/// Row i of the grid is built from node i here, and GetRunStep and SetProjectRunStep index
		/// both by the same number, so node order and row order must stay the same.
		/// </summary>
		public AdvancedDataGridView.TreeGridNode TreeItem;
		/// <summary>
		/// Filled only by OK or SaveData in modes 0 and 9; while it is null, GetRunStepProject
		/// returns 500 for every file.
		/// </summary>
		public List<RunItemData> RunWriteItemList { get; set; }
		/// <summary>
		/// Filled by OK or SaveData in any mode other than 0 and 9.
		/// </summary>
		public List<RunItemData> RunReadItemList { get; set; }

		/// <summary>
		/// Must be set before GetRunStep or GetRunStepProject is called, since both call it without
		/// a null check.
		/// </summary>
		public MemoryCapacityCommonCtrl m_cReadWriteCtrl;
		/// <summary>
		/// Selects the behaviour: 0 and 9 save to entity data, make column 2 white and prompt on
		/// close; 1 and 10 fill column 3 with the program kind; any other value only returns data
		/// through RunReadItemList.
		/// </summary>
		public int m_iMode;
		public int m_iKind;

        //プログラムはプログラム名と、種類をキーにしてイメージ番号を取得する
        private Dictionary<Tuple<string, int>, int> m_NameKindmap;

		public ProgramDetailSetting()
		{
			// The grid stays empty until DispItem adds rows.
			InitializeComponent();
		}

		/// <summary>
		/// The grid can hand the same text box editing control to later edits, so key handlers stay
		/// attached to it between edits.
		/// </summary>
		private void m_Grid_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
            //イベントの二重登録を防ぐため一旦削除
			if (e.Control is DataGridViewTextBoxEditingControl)
			{
				DataGridView dgv = (DataGridView)sender;
				DataGridViewTextBoxEditingControl txtedit = (DataGridViewTextBoxEditingControl)e.Control;

				// A delegate built from the same instance method compares equal to the one added
				// on an earlier edit, so this removes it; removing a handler that was never added
				// does nothing.
				txtedit.KeyPress -= new KeyPressEventHandler(RunStep_KeyPress);
				txtedit.PreviewKeyDown -= new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);

				// Only the RUN step column gets the digit filter and Enter handling; other text
				// columns are edited without them.
				if (dgv.CurrentCell.OwningColumn.Name == Column_RUNStep.Name)
				{
					txtedit.KeyPress += new KeyPressEventHandler(RunStep_KeyPress);
					txtedit.PreviewKeyDown += new PreviewKeyDownEventHandler(RunStep_PreviewKeyDown);
				}
			}
		}

		/// <summary>
		/// Fills the grid in three passes: it first adds one row per node, so later passes can
		/// index Rows[i] by node index. Next it sets the name, kind map, column 3 and visibility.
		/// Last it sets the range and RUN step.
		/// </summary>
		private void DispItem(AdvancedDataGridView.TreeGridNode Item)
		{
            using (StringTable stringTable = StringTable.CreateStringTable(this))
            {
                m_Grid.Rows.Clear();
                for (int iLoop = 0; iLoop < Item.Nodes.Count; iLoop++)
                {
                    m_Grid.Rows.Add();
                }


                // Rebuilt on every call, so map entries from an earlier tree item do not remain.
                m_NameKindmap = new Dictionary<Tuple<string, int>, int>();
                //ノードを回しながらプログラム名を表示していく
                for (int iLoop = 0; iLoop < Item.Nodes.Count; iLoop++)
                {
					m_Grid.Rows[iLoop].Cells[0].Value = Item.Nodes[iLoop].Cells[1].Value;
                    int iKind = 4; //ラダー
	                if (null != Item.Nodes[iLoop].Cells[3].Value)
	                {
						iKind = 2; //構造化ラダー
	                }
        
                    //プログラムの種類はGridには持たないので、名前と種類の組で保持する
                    var programNameKind = Tuple.Create((string)Item.Nodes[iLoop].Cells[1].Value, iKind);
                    //m_NameKindmapに登録
                    if (!m_NameKindmap.ContainsKey(programNameKind))
                    {
                        // Dictionary.Add throws on a duplicate key, so when two nodes share a name
                        // and kind only the first node's ImageIndex is kept.
                        m_NameKindmap.Add(programNameKind, Item.Nodes[iLoop].ImageIndex);
                    }

                    // Both checks run in order, so a node with cells 2 and 3 both set ends up with
                    // "2"; a node with neither leaves column 3 null, and GetRunStep then works the
                    // kind out again.
                    if ((m_iMode == 1)
                        || (m_iMode == 10))
                    {
                        //ユニットの割り付けから呼ばれたら、ビュー情報を参照して、自分がラダー　構造化のどちらを示すGridか判別して入れる
                        if (null != Item.Nodes[iLoop].Cells[2].Value)
                        {
							m_Grid.Rows[iLoop].Cells[3].Value = "4"; //ラダー
                        }
                        if (null != Item.Nodes[iLoop].Cells[3].Value)
                        {
							m_Grid.Rows[iLoop].Cells[3].Value = "2"; //構造化ラダー
                        }
                    }
					// A hidden row is still in m_Grid.Rows, so OK, SaveData and
					// CheckInputDataChange still include it.
					if ("SlibFbFile" == (string)Item.Nodes[iLoop].Cells[1].Value)
					{
						//SLIBFBファイルは非表示で
						m_Grid.Rows[iLoop].Visible = false;
					}

                }
        
                DataTable dt = new DataTable("ComboTable");
                dt.Columns.Add("Display", typeof(string));
                dt.Columns.Add("Value", typeof(int));
                //今回は固定でOK
                dt.Rows.Add(new object[] { stringTable.GetString(GXW3StringID.IDS_MEMORY_CAPACITY_USED_HALF_FIXED), 0 });
                Column_Range.DataSource = dt;
                Column_Range.ValueMember = "Value";
                Column_Range.DisplayMember = "Display";
        
                ProgramItemDataList itemList;
                // The stored item list supplies real RUN step values, which replace the defaults
                // below when the program name matches.
                GetEntityData(out itemList);
        
                ServiceProvider sProvider = new ServiceProvider();
                IHWInfoProvider hwinfo;
                sProvider.ProvideService(out hwinfo);
                // When this support query returns 1, new rows default to "0" instead of "500".
                int bSpecify = hwinfo.GetSupportInfo(1, 26300);
        
                for (int iLoop = 0; iLoop < Item.Nodes.Count; iLoop++)
                {
					m_Grid.Rows[iLoop].Cells[1].Value = 0;
                    if (1 == bSpecify)
                    {
						m_Grid.Rows[iLoop].Cells[2].Value = "0";
                    }
                    else
                    {
						m_Grid.Rows[iLoop].Cells[2].Value = "500"; //defaultは500
                    }
                    //プログラム名が一致していたら、実値で上書き
                    for (int iLoop2 = 0; iLoop2 < itemList.ItemDataList.Count; iLoop2++)
                    {
						if ((string)m_Grid.Rows[iLoop].Cells[0].Value == itemList.ItemDataList[iLoop2].strProgramName)
                        {
							m_Grid.Rows[iLoop].Cells[2].Value = itemList.ItemDataList[iLoop2].lRunStep.ToString();
                            break;
                        }
                    }
        
                    //編集かSLIB編集時は白背景
                    if ((m_iMode == 0)
                        || (9 == m_iMode))
                    {
                        m_Grid[2, iLoop].Style.BackColor = System.Drawing.Color.White;
                        m_Grid[2, iLoop].Style.SelectionBackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        m_Grid[2, iLoop].Style.BackColor = System.Drawing.SystemColors.AppWorkspace;
                        m_Grid[2, iLoop].Style.SelectionBackColor = System.Drawing.SystemColors.AppWorkspace;
                    }
                }
            }

		}

        /// <summary>
        /// Reads every row, including hidden ones, and rejects the whole set if any value is over
        /// the limit. Modes 0 and 9 then write through SetEntityData; other modes only fill
        /// RunReadItemList.
        /// </summary>
        private void button_OK_Click(object sender, EventArgs e)
        {
            List<RunItemData> AllData = new List<RunItemData>();

            RunItemData OneData;
            for (int iLoop = 0; iLoop < m_Grid.Rows.Count; iLoop++)
            {
				// Each row starts from a default value, so no field carries over from the previous
				// row.
				OneData = default(RunItemData);
				OneData.FileName = (string)(m_Grid.Rows[iLoop].Cells[0].Value);
				OneData.DriveNo = (uint)0; //固定
                string sTemp = "";
				if (null == m_Grid.Rows[iLoop].Cells[2].Value)
				{
					sTemp = "500";
                }
                else 
                {
					sTemp = (string)(m_Grid.Rows[iLoop].Cells[2].Value);
                }
				int iTemp = 0;
                // A text that does not parse leaves 0; for example an empty cell string becomes
                // RunStep 0, while a null cell became "500" above.
                Int32.TryParse(sTemp, out iTemp);
                OneData.RunStep = iTemp;
                AllData.Add(OneData);
            }

            //入力値チェックして上限値を超えていたら、メッセージを出して中断する
            using (var entityProvider = new EntityProvider())
            {
                var project = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Project.Types.Project) as Project.IProject;
				// The limit comes from the project's PC type string, for example 40960 when it
				// contains "04".
				int iPCLimit = GetProgramMemorySize(project.PCTypeString);
                for (int iLoop = 0; iLoop < AllData.Count; iLoop++)
                {
                    // The comparison is strict: with a limit of 40960, the value 40960 passes and
                    // 40961 shows the message.
                    if (iPCLimit < AllData[iLoop].RunStep)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_MEMORY_CAPACITY_FPC_NOT_ENOUGH),
                            MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Returning here leaves the dialog open and saves nothing, in every mode.
                        return;
                    }
                }
            }
            //プログラム情報　編集　集積　保存時の場合のみ
            if ((m_iMode == 0)
                || (9 == m_iMode))
            {
                using (var entityProvider = new EntityProvider())
                {
                    var project = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Project.Types.Project) as Project.IProject;
                    RunWriteItemList = AllData;
                    // Items are built in grid order; lRange always receives DriveNo, which is
                    // fixed to 0 above.
                    ProgramItemDataList ProgramItemList = new ProgramItemDataList();
                    ProgramItemList.ItemDataList = new List<ProgramItemData>();
                    //オプションの格納
					ProgramItemList.bSameCheck = checkBox_Specify.Checked;
					ProgramItemList.iCpuType = project.PCType;
                    for (int iLoop = 0; iLoop < RunWriteItemList.Count; iLoop++)
                    {
                        ProgramItemData data = new ProgramItemData();
                        data.strProgramName = RunWriteItemList[iLoop].FileName;
                        data.lRange = (int)RunWriteItemList[iLoop].DriveNo;
                        data.lRunStep = RunWriteItemList[iLoop].RunStep;
                        ProgramItemList.ItemDataList.Add(data);
                    }
                    // This runs before SetEntityData, because the comparison is made against the
                    // data read back from GetEntityData.
                    if (CheckInputDataChange())
                    {
                        SetUnsavedStateFlag();
                    }
                    SetEntityData(ProgramItemList);
                }
            }
            else
            {
                //編集で返す
                RunReadItemList = AllData;
            }
			// Close raises FormClosing, which in modes 0 and 9 calls CheckInputDataChange once
			// more, this time against whatever GetEntityData returns after SetEntityData.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Works like the OK path but skips the limit check, the unsaved flag and closing, so
        /// callers can store the grid while the dialog stays open.
        /// </summary>
        public void SaveData()
		{
            List<RunItemData> AllData = new List<RunItemData>();

			RunItemData OneData;
            for (int iLoop = 0; iLoop < m_Grid.Rows.Count; iLoop++)
            {
				OneData = default(RunItemData);
				OneData.FileName = (string)(m_Grid.Rows[iLoop].Cells[0].Value);
				OneData.DriveNo = (uint)0; //固定
                string sTemp = "";
                if (null == m_Grid.Rows[iLoop].Cells[2].Value)
                {
                    sTemp = "500";
                }
                else
                {
                    sTemp = (string)(m_Grid.Rows[iLoop].Cells[2].Value);
                }
                int iTemp = 0;
                Int32.TryParse(sTemp, out iTemp);
                OneData.RunStep = iTemp;
                AllData.Add(OneData);
            }

		    if ((m_iMode == 0)
                || (9 == m_iMode))
		    {
		        using (var entityProvider = new EntityProvider())
		        {
		            var project = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Project.Types.Project) as Project.IProject;
		            RunWriteItemList = AllData;
		            ProgramItemDataList ProgramItemList = new ProgramItemDataList();
		            ProgramItemList.ItemDataList = new List<ProgramItemData>();
		            //オプションの格納
		            ProgramItemList.bSameCheck = checkBox_Specify.Checked;
		            ProgramItemList.iCpuType = project.PCType;
		            for (int iLoop = 0; iLoop < RunWriteItemList.Count; iLoop++)
		            {
		                ProgramItemData data = new ProgramItemData();
		                data.strProgramName = RunWriteItemList[iLoop].FileName;
		                data.lRange = (int)RunWriteItemList[iLoop].DriveNo;
		                data.lRunStep = RunWriteItemList[iLoop].RunStep;
		                ProgramItemList.ItemDataList.Add(data);
		            }
		            SetEntityData(ProgramItemList);
		        }
		    }
		    else
		    {
		        //編集で返す
		        using (var entityProvider = new EntityProvider())
		        {
		            var project = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Project.Types.Project) as Project.IProject;
		            // In these modes the grid values are not written back; only programs missing
		            // from the stored list are added.
		            RunReadItemList = AllData;

		            ProgramItemDataList itemList;
		            GetEntityData(out itemList);
		            itemList.iCpuType = project.PCType; //今回設定値のPCで上書き
		            //ProjectのGetRunProgram 同様に、不足分を500で補強
		            for (int iLoop = 0; iLoop < RunReadItemList.Count; iLoop++)
		            {
		                // For example, stored entries [A] and grid rows A, B: A keeps its stored
		                // step, and B is appended with 500.
		                bool bFind = false;
		                for (int iLoop2 = 0; iLoop2 < itemList.ItemDataList.Count; iLoop2++)
		                {
		                    if (RunReadItemList[iLoop].FileName == itemList.ItemDataList[iLoop2].strProgramName)
		                    {
		                        bFind = true;
		                        break;
		                    }
		                }
		                if (false == bFind)
		                {
		                    ProgramItemData data = new ProgramItemData();
		                    data.strProgramName = RunReadItemList[iLoop].FileName;
		                    data.lRange = (int)RunReadItemList[iLoop].DriveNo;
		                    data.lRunStep = 500;//デフォルトの500を入れる
		                    itemList.ItemDataList.Add(data);
		                }
		            }
		            // The whole list is written back, including entries for programs no longer in
		            // the grid.
		            SetEntityData(itemList);
		        }
		    }
		}

        /// <summary>
        /// Runs for OK, Cancel, Esc and the window close box alike.
        /// </summary>
        private void ProgramDetailSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            //プログラム情報編集　集積　保存する場合のみ
            if ((m_iMode == 0)
                || (9 == m_iMode))
            {
                if (CheckInputDataChange())
                {
                    // Yes drops the pending cell edit and lets the dialog close; No sets e.Cancel,
                    // so the dialog stays open with the edits kept.
                    if (DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog(GXW3StringID.IDS_MEMORY_CAPACITY_INPUT_DATA_IS_CLEAR, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1))
                    {
                        m_Grid.CancelEdit(); 
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
                else
                {
                    // CancelEdit drops a cell edit that is still in progress, so it is not
                    // committed while the form closes.
                    m_Grid.CancelEdit();        
                }
            }
            else
            {
                m_Grid.CancelEdit();        
            }

        }

        /// <summary>
        /// Returns true when the grid differs from the stored data: first the specify flag, then
        /// the row count, then name and RUN step compared by position.
        /// </summary>
        private bool CheckInputDataChange()
		{
			bool bResult = false;
            List<RunItemData> AllData;

            ProgramItemDataList itemList;
            GetEntityData(out itemList);

            AllData = new List<RunItemData>();

            RunItemData OneData;
            for (int iLoop = 0; iLoop < m_Grid.Rows.Count; iLoop++)
            {
                 OneData = default(RunItemData);
                 OneData.FileName = (string)(m_Grid.Rows[iLoop].Cells[0].Value);
                 // Here a null or empty cell counts as 500, so an emptied cell over a stored 500
                 // is not treated as a change.
                 if (null == m_Grid.Rows[iLoop].Cells[2].Value)
                 {
                    OneData.RunStep = 500;
                 }
                 else 
                 {
                    string sTemp = "";
                    sTemp = (string)(m_Grid.Rows[iLoop].Cells[2].Value);
                    if ((null != sTemp) && ("" != sTemp))
                    {
                        int iTemp = 0;
                        Int32.TryParse(sTemp, out iTemp);
                        OneData.RunStep = iTemp;
                    }
                    else
                    {
                        OneData.RunStep = 500;
                    }
                 }
                 AllData.Add(OneData);
            }

            //同一設定
            if (itemList.bSameCheck != checkBox_Specify.Checked)
            {
                bResult = true;
            }
            else
            {
                //プログラム数
                if (itemList.ItemDataList.Count != m_Grid.Rows.Count)
                {
                    bResult = true;
                }
                else
                {
                    //値
                    for (int iLoop = 0; iLoop < itemList.ItemDataList.Count; iLoop++)
                    {
                        if (itemList.ItemDataList[iLoop].strProgramName != AllData[iLoop].FileName)
                        {
                            bResult = true;
                            break;
                        }
                        if (itemList.ItemDataList[iLoop].lRunStep != AllData[iLoop].RunStep)
                        {
                            bResult = true;
                            break;
                        }
                    }
                }
            }
            
		
			return bResult;
		}

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is already Cancel, so this Close leaves that result;
            // FormClosing still runs.
            Close();
        }

        private void checkBox_Specify_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)(sender);
            RunStepCheckedChanged(chk);
        }

		/// <summary>
		/// Row 0 is the master row: every loop starts at 1, so row 0 always stays editable and
		/// keeps its colour.
		/// </summary>
		private void RunStepCheckedChanged(CheckBox chk)
		{
            System.Drawing.Color cl; //塗りつぶし背景色
            bool isReadOnly;	//Grid内編集出来るか否か
            if (CheckState.Checked == chk.CheckState)
            {
                //塗りつぶしは全体一緒で
                cl = SystemColors.AppWorkspace; //灰色
                isReadOnly = true;
            }
            else
            {
                //塗りつぶしは全体一緒で
                cl = 	Color.White; //白色
                isReadOnly = false;
            }
			//背景の塗りつぶしもチェックに連動してやってくれる
            for (int iLoop = 1; iLoop < m_Grid.Rows.Count; iLoop++)
            {
                m_Grid[2, iLoop].Style.BackColor = cl;
                m_Grid[2, iLoop].Style.SelectionBackColor = cl;
            }
            //編集出来るかどうかチェックに連動
            for (int iLoop = 1; iLoop < m_Grid.Rows.Count; iLoop++)
            {
                m_Grid[1, iLoop].ReadOnly = isReadOnly;
                m_Grid[2, iLoop].ReadOnly = isReadOnly;
            }

            //同一一括設定時は、全て1行目の値で上書き
			if (isReadOnly)
			{
                for (int iLoop = 1; iLoop < m_Grid.Rows.Count; iLoop++)
				{
	               // Copies row 0 as it is; if row 0 is null, the other rows become null, which OK
	               // and SaveData then read as "500".
	               m_Grid.Rows[iLoop].Cells[2].Value = (string)(m_Grid.Rows[0].Cells[2].Value);
				}
			}
		}

        private void m_Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView dgv = (DataGridView)(sender);

            // Cells that were not edited, and the new-row placeholder, skip the check.
            if (e.RowIndex == dgv.NewRowIndex || !dgv.IsCurrentCellDirty)
                return;

            if (false == InputDataChecker(e.ColumnIndex, (string)e.FormattedValue))
            {
                // CancelEdit puts back the old value, and e.Cancel keeps the focus in the cell.
                dgv.CancelEdit();
                e.Cancel = true;
                return;
            }

            //バリデーションがOKだったら、同一の判定を行う
			if (checkBox_Specify.Checked)
			{
                // While the box is checked only row 0 is editable, so in practice this copies row
                // 0's new value down to the others.
                for (int iLoop = 1; iLoop < m_Grid.Rows.Count; iLoop++)
				{
				   //同一・チェックボックスが入って居たら、２行目以降もセルが更新ときに編集を行っていく
				   if (2 == e.ColumnIndex)
				   {
					   m_Grid.Rows[iLoop].Cells[2].Value = (string)e.FormattedValue;
				   }
				}
			}
        }

        /// <summary>
        /// Returns false only for column 2, for an empty value or a number over the limit, and
        /// shows its own message box first. Every other column passes.
        /// </summary>
        private bool InputDataChecker(int ColumnIndex, string szEditedFormattedValue)
        {
            using (var entityProvider = new EntityProvider())
            {
                var project = ((IElement)entityProvider.FindRoot("Project")).FindFirstDescendant(Project.Types.Project) as Project.IProject;
				int iPCLimit = GetProgramMemorySize(project.PCTypeString);
				//プログラムメモリ指定容量(列index = 2)に値を入れたときの入力チェック
                if (2 == ColumnIndex)
                {
                    //空白はダメよ
                    if ("" == szEditedFormattedValue)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_MEMORY_CAPACITY_ARE_YOU_NULL),
                                        MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }

                    //変換してiPCLimit以下でなかったらダメ
                    int iValue = 0;
                    // A text that does not parse gives 0 and passes; the digit-only KeyPress
                    // filter keeps typed text numeric.
                    Int32.TryParse(szEditedFormattedValue, out iValue);
                    if (iPCLimit < iValue)
                    {
                        MessageBox.Show(MemoryCapacityMessage.Instance.GetString(GXW3StringID.IDS_MEMORY_CAPACITY_FPC_NOT_ENOUGH),
                            MemoryCapacityMessage.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), 
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
		    return true;
        }

        /// <summary>
        /// Handles Enter in the RUN step editor: it validates, commits, copies down from row 0 when
        /// specify is checked, then moves to the next row.
        /// </summary>
        private void RunStep_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //Enterキーが押された時だけイベントを処理
            if (Keys.Return == e.KeyCode)
            {
                //まず値の入力チェック　有効でなかったら、編集をキャンセルする
                if (true == InputDataChecker(m_Grid.CurrentCell.ColumnIndex, (string)m_Grid.CurrentCell.EditedFormattedValue))
                {
                    //キャンセルが出来なくなるので、値を入力した時点で編集を終了する
                    m_Grid.EndEdit();

                    //同一・チェックボックスが入って居たら、２行目以降もセルが更新ときに編集を行っていく
                    if ((checkBox_Specify.Checked) && (0 == m_Grid.CurrentCell.RowIndex))
                    {
                        // Only an edit in row 0 is copied down, matching the master-row rule in
                        // RunStepCheckedChanged.
                        for (int iLoop = 1; iLoop < m_Grid.Rows.Count; iLoop++)
                        {
                            m_Grid.Rows[iLoop].Cells[2].Value
                            = m_Grid.Rows[m_Grid.CurrentCell.RowIndex].Cells[m_Grid.CurrentCell.ColumnIndex].Value;
                        }
                    }


                    //Enterで次行表示
                    if (m_Grid.CurrentCell.RowIndex < (m_Grid.RowCount - 1))
                    {
                        // On the last row the current cell stays put.
                        m_Grid.CurrentCell = m_Grid[m_Grid.CurrentCell.ColumnIndex, m_Grid.CurrentCell.RowIndex + 1];
                    }
                }
                else
                {
					// An invalid value is thrown away and the cell keeps its previous value.
					m_Grid.CancelEdit();
                }
            }
        }


		/// <summary>
		/// Only digits and Backspace reach the text box; minus signs, spaces and control characters
		/// are dropped. With MaxInputLength 7, the largest value that can be typed is 9999999.
		/// </summary>
		private void RunStep_KeyPress(object sender, KeyPressEventArgs e)
		{
			if ((('0' <= e.KeyChar) && (e.KeyChar <= '9')) || (e.KeyChar == (char)Keys.Back))
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}

		private void m_Grid_KeyDown(object sender, KeyEventArgs e)
		{
			// 46 is the key value of Keys.Delete. Only a writable cell whose back colour is
			// exactly White is reset; a cell with no style colour has Color.Empty, so Delete does
			// nothing in column 1.
			if ((46 == e.KeyValue) &&(m_Grid.CurrentCell.ReadOnly == false)  
                && (Color.White == m_Grid.CurrentCell.Style.BackColor))
			{
                //デリートされたら、値を500に戻す
                m_Grid.CurrentCell.Value = "500";
                // Handled stops the grid from doing its own Delete handling on the cell.
                e.Handled = true;
			}
		}

        private void button_AllocateMemoryForOnlineChange_Click(object sender, EventArgs e)
        {
            GetRunStep();
        }

        /// <summary>
        /// RunStepを計算する
        /// </summary>
        public void GetRunStep()
		{
			// The value is replaced on every iteration; only the result for the current row is
			// used.
			UInt32 uiRet = 1u;
            ulong liRunpgmmemorysize = 0; //最終のRunStepが入ります

            for (int iLoop = 0; iLoop < TreeItem.Nodes.Count; iLoop++)
            {
                int iKind;
                // Column 3 is filled only in modes 1 and 10. In every other mode the kind is worked
                // out from the tree node, as DispItem does.
                if (null == m_Grid.Rows[iLoop].Cells[3].Value)
                {
                    iKind = (null != TreeItem.Nodes[iLoop].Cells[3].Value) ? 2 : 4; //構造化ラダー or ラダー
                }
                else
                {
                    // Column 3 holds "4" or "2" as strings, as DispItem wrote them.
                    int.TryParse((string)(m_Grid.Rows[iLoop].Cells[3].Value), out iKind);
                }
                //プログラムの種類はGridには持たないので、名前と種類の組で取り出す
                var programNameKind = Tuple.Create((string)(m_Grid.Rows[iLoop].Cells[0].Value), iKind);
                // The indexer throws KeyNotFoundException if DispItem has not built a matching
                // entry for this name and kind.
                int iRunImage = m_NameKindmap[programNameKind];

                uiRet = m_cReadWriteCtrl.GetRunProgramStepSize(iRunImage, iKind, (string)(m_Grid.Rows[iLoop].Cells[0].Value), out liRunpgmmemorysize);
                if (uiRet == 0u)
                {
                    m_Grid.Rows[iLoop].Cells[2].Value = liRunpgmmemorysize.ToString();
                }
            }

		    return;
		}

		/// <summary>
		/// Loads stored RUN steps into the grid. A matched row gets "500" when its value is over
		/// the limit or the CPU type differs; otherwise it gets the stored value. Unmatched rows
		/// keep their current value.
		/// </summary>
		private void SetProjectRunStep(int iCpuType, ProgramItemDataList ProgramList, string stPCTypeString)
		{
                int iPCLimit = GetProgramMemorySize(stPCTypeString);

            //プロジェクトの設定値に合わせてメモリを書き換える
            for (int iLoop = 0; iLoop < TreeItem.Nodes.Count; iLoop++)
            {
                // There is no break, so when the list holds the same name twice the later entry
                // wins.
                for (int iLoop2 = 0; iLoop2 < ProgramList.ItemDataList.Count; iLoop2++)
                {
                    if (ProgramList.ItemDataList[iLoop2].strProgramName == (string)m_Grid.Rows[iLoop].Cells[0].Value)
                    {
                        //チェックサイズ以上
                        if (iPCLimit < ProgramList.ItemDataList[iLoop2].lRunStep)
                        {
                            m_Grid.Rows[iLoop].Cells[2].Value = "500";
                        }
                        else
                        {
                            //CPUの種類が違う場合500
                            if (iCpuType == ProgramList.iCpuType)
                            {
                                //読み込んだのをセットしてやる
                                m_Grid.Rows[iLoop].Cells[2].Value = ProgramList.ItemDataList[iLoop2].lRunStep.ToString();
                            }
                            else
                            {
                                m_Grid.Rows[iLoop].Cells[2].Value = "500";
                            }
                        }
                    }
                }
            }
            //おわったあと同一を有効無効どちらにするか
			checkBox_Specify.Checked = ProgramList.bSameCheck;
			// Setting Checked raises CheckedChanged only when the value actually changes, so this
			// explicit call makes sure the colours and read-only state are applied even when it
			// stays the same.
			RunStepCheckedChanged(checkBox_Specify);
		}

        /// <summary>
        /// PCの型名からプログラムメモリの容量を取り出す
        /// </summary>
        private int GetProgramMemorySize(string stPCTypeString)
		{
            // The first substring that matches decides the limit, so the order of the tests
            // matters: a string containing "16NC" gets 6144, because that test comes before "16".
            // A string matching none gets 163840.
            int iPCLimit = 0; //構成メモリのintを格納し、取れないことを考えて初期化しておく
			//型名の文字列に含まれる番号で判定する
			if (stPCTypeString.Contains("04"))
			{
				iPCLimit = 40960;
			}
			else if (stPCTypeString.Contains("08"))
			{
				iPCLimit = 81920;
			}
			else if (stPCTypeString.Contains("16NC"))
			{
				iPCLimit = 6144;
			}
			else if (stPCTypeString.Contains("16"))
			{
				iPCLimit = 163840;
			}
			else if (stPCTypeString.Contains("32"))
			{
				iPCLimit = 327680;
			}
			else if (stPCTypeString.Contains("120"))
			{
				iPCLimit = 1228800;
			}
			else if (stPCTypeString.Contains("00"))
			{
				iPCLimit = 10240;
			}
			else if (stPCTypeString.Contains("01"))
			{
				iPCLimit = 15360;
			}
			else if (stPCTypeString.Contains("02"))
			{
				iPCLimit = 20480;
			}
			else 
			{
				iPCLimit = 163840;
			}
			return iPCLimit;
		}

        /// <summary>
        /// ファイル名に対応するRunStepを返す。
        /// 見つからない場合は500を返す
        /// </summary>
        public ulong GetRunStepProject(string szFileName)
        {
            //M2Gシリーズは0を返す
            if (Project.PcSeries.M2GSeries == m_cReadWriteCtrl.GetCpuSeries())
            {
                return (ulong)0;
            }

            ulong uiRet = (ulong)500;
            //メモリ量
            if (null == RunWriteItemList)
            {
                return uiRet;
            }

            for (int iLoop = 0; iLoop < RunWriteItemList.Count; iLoop++)
            {
                if (RunWriteItemList[iLoop].FileName == szFileName)
                {
                    uiRet = (ulong)RunWriteItemList[iLoop].RunStep;
                    break;
                }
            }
            return uiRet;
        }
	}
}
