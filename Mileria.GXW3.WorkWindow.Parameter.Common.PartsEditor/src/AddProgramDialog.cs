/*
 * Shows a checkbox tree of the project's program files that are not yet in a program setting list,
 * and inserts the checked ones at a chosen position. The constructor stores the caller's list and
 * position, then InitializeControl fills the tree from GetProgramList, which walks the project
 * tree recursively and puts safety programs before the others. When Add is pressed,
 * GetProgramListLastIndex and GetAddOverCount check that the list's empty tail can absorb the new
 * entries. If it cannot, DispError reports the shortfall and the list is left as it was. Otherwise
 * each new entry is inserted and the last slot dropped, so the list keeps its length.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;
using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;


namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	public class AddProgramDialog	: System.Windows.Forms.Form
	{
		/// <summary>
		/// AddOver is shown by DispError together with the number of entries that do not fit.
		/// </summary>
		public enum ErrorCode
		{
			Nothing = 0,
			AddOver ,
		}
		/// <summary>
		/// Positions in m_IconImageList, matching the order of the keys set in InitializeComponent.
		/// </summary>
		private static class PrgIconIndex
		{
			public const int Title = 0;
			public const int Normal = 1;
			public const int Safety = 2;
		}

		/// <summary>
		/// The caller's list object itself, so edits made in Btn_Add_Click are seen by the caller.
		/// Entries whose szProgramName is empty count as free slots.
		/// </summary>
		private List<ST_PARAM_PROGRAMSETTING> m_ProgramSettingList;
		/// <summary>
		/// List position where new entries are inserted; GetAddOverCount also uses it to size the
		/// overflow.
		/// </summary>
		private int					m_iIndex;
		private System.Windows.Forms.TreeNode	m_rootNode ;
		protected EventTransfer m_EventTransferInstance;

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;
		#region 自動生成
		private System.Windows.Forms.Button Btn_Add;
		private System.Windows.Forms.Button Btn_Cancel;
		private Mileria.GXW3.WorkWindow.Parameter.Common.TreeViewEx TreeView_Program;
		private System.Windows.Forms.ImageList m_IconImageList;

		#endregion
		#endregion

		public AddProgramDialog(ref List<ST_PARAM_PROGRAMSETTING> programSettingList, int index
				, EventTransfer EventTransferInstance)
		{
			m_EventTransferInstance = EventTransferInstance;

			// Both fields must be set before InitializeControl, which reads the list to hide
			// programs already in it.
			this.m_ProgramSettingList = programSettingList;
			this.m_iIndex = index;

			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeControl();
			
			// 言語に従ってフォントを切り替える
			Mileria.GXW3.WorkWindow.Parameter.Common.StringResource.Instance.ChangeFontInControl(this);
		}
		private bool InitializeControl()
		{
			List<string> ProgramList;
			GetProgramList(out ProgramList);

			this.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PS_CTRL_PARA_PRG_DLG_CAP);
			this.Btn_Add.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PS_COMMON_ADD);
			this.Btn_Cancel.Text = StringResource.Instance.GetString(GXW3StringID.STRID_PS_COMMON_CANCEL);

			// Icons appear only in safety project mode; otherwise the image list is detached so
			// nodes draw without icons.
			bool ViewSafetyProgram = EntityAccessor.IsSafetyProjectMode();
			if (ViewSafetyProgram == true)
			{
				m_rootNode = new System.Windows.Forms.TreeNode(StringResource.Instance.GetString(GXW3StringID.STRID_PS_CTRL_PARA_RW_TREE_PRG), PrgIconIndex.Title, PrgIconIndex.Title);
			}
			else
			{
				this.TreeView_Program.ImageList = null;
				m_rootNode = new System.Windows.Forms.TreeNode(StringResource.Instance.GetString(GXW3StringID.STRID_PS_CTRL_PARA_RW_TREE_PRG));
			}
			this.TreeView_Program.Nodes.Add(m_rootNode);

			// ProgramFile を登録
			foreach (string ProgramName in ProgramList)
			{
				// Names already in the list, compared without case, are left out so a program
				// cannot be added twice.
				if (m_ProgramSettingList.Find(s => s.szProgramName.Equals(ProgramName, StringComparison.OrdinalIgnoreCase)) == null)
				{
					TreeNode ProgramNode = new System.Windows.Forms.TreeNode(ProgramName);
					if (ViewSafetyProgram == true)
					{
						int PrgIndex = PrgIconIndex.Normal;
						if (EntityAccessor.IsSafetyProgramMode(ProgramName, false) == true)
						{
							PrgIndex = PrgIconIndex.Safety;
						}
						ProgramNode.ImageIndex = PrgIndex;
						ProgramNode.SelectedImageIndex = PrgIndex;
					}
					m_rootNode.Nodes.Add(ProgramNode);
				}
			}

			// デフォルトで全チェックON
			this.m_rootNode.ExpandAll();
			// Programmatic checks raise AfterCheck with TreeViewAction.Unknown, which the handler
			// ignores, so each child is checked explicitly below.
			this.m_rootNode.Checked = true;

			foreach (TreeNode RootNode in this.m_rootNode.Nodes)
			{
				RootNode.Checked = true;
			}

			// 完了
			return	true	;
		}

		/// <summary>
		/// ＯＫが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_Add_Click(object sender , System.EventArgs e)
		{
			List<string> CheckedNodeList 
					= new List<string>(this.GetChkedNodeList())  ;
			int LastUsedIndex = this.GetProgramListLastIndex() ;
			// Example: Count 10, last used index 5, m_iIndex 3 and 5 checked names give 5 + 5 + 1
			// - 10 = 1, so one entry does not fit and the list is left unchanged.
			int AddOver = this.GetAddOverCount(LastUsedIndex , CheckedNodeList.Count
					, this.m_iIndex);
			if (0 < AddOver)
			{
				DispError(ErrorCode.AddOver, AddOver);
				return;
			}

			List<ST_PARAM_PROGRAMSETTING> AddProgList = new List<ST_PARAM_PROGRAMSETTING>() ;
			ProgramSettingItemInfo ProgItemInfo = new ProgramSettingItemInfo(this.m_EventTransferInstance) ;

			foreach (string ProgramName in CheckedNodeList)
			{
				ST_PARAM_PROGRAMSETTING ProgSetting = ProgItemInfo.DefaultValue;
				ProgSetting.szProgramName = ProgramName;
				// Safety programs get both table flags set to TableUse; other programs keep the
				// default values.
				if (EntityAccessor.IsSafetyProgramMode( ProgramName,false) == true)
				{
					ProgSetting.ucUseFileReg = (byte)eUseTableControlKind.TableUse ;
					ProgSetting.ucUseLocalDevInit = (byte)eUseTableControlKind.TableUse ;
				}
				AddProgList.Add(ProgSetting);
			}
			int NowIndex = this.m_iIndex ;
			foreach (ST_PARAM_PROGRAMSETTING ProgSett in AddProgList)
			{
				// Inserting shifts later entries down by one, and removing the last element right
				// after keeps Count unchanged. Once the overflow check has passed, each removed
				// element is an empty slot.
				this.m_ProgramSettingList.Insert(NowIndex, ProgSett);
				NowIndex++;
				// 付加余り消し
				this.m_ProgramSettingList.RemoveAt(this.m_ProgramSettingList.Count-1);
			}

			// 完了
			this.DialogResult = DialogResult.OK;
			return;
		}
		/// <summary>
		/// キャンセルが押された時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Btn_Cancel_Click(object sender , System.EventArgs e)
		{
			// The designer also gives this button DialogResult.Cancel and makes it the form's
			// CancelButton, so Esc closes the dialog the same way.
			this.DialogResult = DialogResult.Cancel;
			return ;
		}
		#region Event Handl
		private void TreeView_ProgramFile_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Only user actions copy a node's state to its children; changes made in code report
			// Unknown and are skipped.
			if (e.Action != TreeViewAction.Unknown) {
				// 子ノードがあれば同じCheck状態にする
				TreeNode chk = e.Node;
				foreach(TreeNode node in chk.Nodes) {
					node.Checked = chk.Checked;
				}
			}
			else{
				return;
			}
		}
		#endregion

		#region Check
		/// <summary>
		/// 配置指定位置により追加する可能性のあるオーバーシート数を算出
		/// </summary>
		/// <param name="iLastIndex">配置済みシートの最終リスト添え字</param>
		/// <param name="nodeValueListCnt">配置シート数</param>
		/// <param name="index">配置指定位置(リスト添え字)</param>
		/// <returns></returns>
		private int GetAddOverCount(int iLastIndex , int nodeValueListCnt
				, int index)
		{
			// Finds the row one past the last entry after insertion and subtracts the list length;
			// a positive result is the number of entries that would not fit.
			int iOverListLine = 0 ;
			// With no used slot (-1), or with an insert position past the last used entry, the new
			// block ends at index + count. Example: Count 10, last 2, index 8, 3 names give 3 + 8
			// - 10 = 1.
			if ( iLastIndex < 0)
			{
				iOverListLine = nodeValueListCnt + index  ;
			}
			else if ( index <= iLastIndex )
			{
				// Inserting inside the used range pushes every used entry down, so the end is
				// count + iLastIndex + 1.
				iOverListLine = nodeValueListCnt + iLastIndex + 1 ;
			}
			else 
			{
				iOverListLine = nodeValueListCnt + index  ;
			}
			int iNotUserListMaxLine = this.m_ProgramSettingList.Count ;

			int iRet = iOverListLine - iNotUserListMaxLine;
			return	iRet ;
		}
		/// <summary>
		/// 使用されている最も下のリストの添え字を返す
		/// </summary>
		/// <returns></returns>
		private int GetProgramListLastIndex()
		{
			int iListEndIndex = 0 ;
			iListEndIndex = this.m_ProgramSettingList.Count - 1 ;
			// Scans from the end for the first non-empty name; returns -1 when the list is empty
			// or every name is empty.
			for (; 0 <= iListEndIndex; iListEndIndex--)
			{
				if (! (this.m_ProgramSettingList[iListEndIndex].szProgramName.Equals(string.Empty)))
				{
					break ;
				}
			}
			return	iListEndIndex;
		}
		#endregion

		#region Get&Set Function
		/// <summary>
		/// チェックの入っているノード群を獲得する
		/// </summary>
		/// <returns></returns>
		private List<string> GetChkedNodeList()
		{
			List<string> chedList = new List<string>() ;
			// Only direct children of the root are read, so the root's own check box is never
			// counted.
			foreach (TreeNode node in this.m_rootNode.Nodes)
			{
				if (node.Checked == true)
				{
					chedList.Add(node.Text);
				}
			}
			return	chedList ;
		}
		/// <summary>
		/// プログラム名の文字列リストを獲得
		/// </summary>
		/// <returns></returns>
		private	void	GetProgramList(out List<string> stProgramList)
		{
			stProgramList = new List<string>() ;
			// エンティティプロバイダ取得
			using (EntityProvider provider = new EntityProvider())
			{
				// ターゲットの取得
				IRoot root = provider.FindRoot("Project");

				// PRJ→TVB ノードの取得
				IProjectAndTreeViewBridge bridge = root.FindFirstDescendant(Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

				// プログラムフォルダ取得
				ITreeViewCategory target = root.FindFirstDescendant(Types.ProgramFolder) as ITreeViewCategory;


				List<IElement> serchElements =  new List<IElement>() ;
				List<IElement> serchSafetyElements = new List<IElement>() ;
				// ターゲット配下のツリー構成順で ProgramFile を全ノード検索する
				GetProgramFileElementTreeViewOrder(target, provider, bridge, ref serchElements, ref serchSafetyElements);
				// Safety programs go first, then the others, each group in tree order; the tree
				// shows them in this order.
				if (serchSafetyElements != null)
				{
					foreach (IElement Element in serchSafetyElements)
					{
						stProgramList.Add(Element.Name);
					}
				}
				if ( serchElements != null )
				{
					foreach (IElement Element in serchElements)
					{
						stProgramList.Add(Element.Name);
					}
				}
			}
		}
		/// <summary>
		/// ツリー構成順で要素のタイプ群を取得する
		/// </summary>
		/// <param name="target">対象となるカテゴリツリー</param>
		/// <param name="provider">プロバイダ</param>
		/// <param name="bridge">Prj→Tvの参照ノード</param>
		/// <returns></returns>
		private void GetProgramFileElementTreeViewOrder(
				ITreeViewCategory target 
				, EntityProvider provider 
				, IProjectAndTreeViewBridge bridge
				, ref List<IElement> serchElements
				, ref List<IElement> serchSafetyElements
			)
		{
			// ターゲットが空なら抜ける
			if (target == null)
			{
				return;
			}

			// ブリッジが空なら抜ける
			if (bridge == null)
			{
				return;
			}

			// ツリーの並びを  SortIDを昇順ソートしたIDリストが返る
			foreach (ulong Id in target.GetSortIdList())
			{
				// Sort IDs are tree-view element IDs. Program files are mapped through the bridge
				// to their project element, whose Name is what gets listed.
				IElement Project = provider.FindElement(Id);
				if (Project != null)
				{
					// 取得したエレメントのタイプが"ProgramFile"ならリストに追加
					if (provider.IsDerived(Project.Type , Types.ProgramFile))
					{
						// Prj側IDを求め
						ulong PrjID = bridge.GetProjectElementId(Project.Id);
						// Prj側IDからエレメントを取得
						IElement Element = provider.FindElement(PrjID);
						
						if (Element != null)
						{
							// Both kinds pass IsDerived against ProgramFile; only an exact
							// SafetyProgramFile type goes to the safety list.
							if (Types.SafetyProgramFile == Project.Type)
							{
								serchSafetyElements.Add(Element);
							} else
							{
								serchElements.Add(Element);
							}
						}
					}
					// カテゴリなら再帰処理
					else
					{
						// Any other element is treated as a folder; if the cast gives null, the
						// recursive call returns at its null check.
						ITreeViewCategory element = Project as ITreeViewCategory;
						GetProgramFileElementTreeViewOrder(element, provider, bridge , ref serchElements , ref serchSafetyElements);
					}
				}
			}
		}
		/// <summary>
		/// エラー表示
		/// </summary>
		/// <param name="code"></param>
		private void DispError(ErrorCode code, int value = 0)
		{
			string Caption = string.Format(StringResource.Instance.GetString(GXW3StringID.STRID_PS_CTRL_PARA_PRG_DLG_CAP));
			if (code == ErrorCode.AddOver)
			{
				// The message's placeholder receives the overflow count passed from Btn_Add_Click.
				MessageBox.Show(string.Format( StringResource.Instance.GetString(GXW3StringID.STRID_PS_CTRL_PARA_RW_ERR_PRG_OVER)
													, value)
								, Caption
								, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return ;
		}

		#endregion

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the image list created in InitializeComponent.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddProgramDialog));
            this.Btn_Add = new System.Windows.Forms.Button();
            this.Btn_Cancel = new System.Windows.Forms.Button();
            this.TreeView_Program = new Mileria.GXW3.WorkWindow.Parameter.Common.TreeViewEx();
            this.m_IconImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ShowInTaskbar
            // 
            this.ShowInTaskbar = false;
            // 
            // Btn_Add
            // 
            this.Btn_Add.Location = new System.Drawing.Point(94, 229);
            this.Btn_Add.Name = "Btn_Add";
            this.Btn_Add.Size = new System.Drawing.Size(90, 24);
            this.Btn_Add.TabIndex = 2;
            this.Btn_Add.Text = "&Add";
            this.Btn_Add.UseVisualStyleBackColor = true;
            this.Btn_Add.Click += new System.EventHandler(this.Btn_Add_Click);
            this.Btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(190, 229);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(90, 24);
            this.Btn_Cancel.TabIndex = 3;
            this.Btn_Cancel.Text = "Cancel";
            this.Btn_Cancel.UseVisualStyleBackColor = true;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // TreeView_Program
            // 
            this.TreeView_Program.CheckBoxes = true;
            this.TreeView_Program.ImageIndex = 0;
            this.TreeView_Program.ImageList = this.m_IconImageList;
            this.TreeView_Program.Location = new System.Drawing.Point(2, 5);
            this.TreeView_Program.Name = "TreeView_Program";
            this.TreeView_Program.SelectedImageIndex = 0;
            this.TreeView_Program.Size = new System.Drawing.Size(277, 214);
            this.TreeView_Program.TabIndex = 1;
            this.TreeView_Program.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_ProgramFile_AfterCheck);
            this.TreeView_Program.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // m_IconImageList
            // 
            this.m_IconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_IconImageList.ImageStream")));
            this.m_IconImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.m_IconImageList.Images.SetKeyName(0, "ProgramFile.bmp");
            this.m_IconImageList.Images.SetKeyName(1, "PrgType_Normal.bmp");
            this.m_IconImageList.Images.SetKeyName(2, "PrgType_Safty.bmp");
            // 
            // AddProgramDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.TreeView_Program);
            this.Controls.Add(this.Btn_Cancel);
            this.Controls.Add(this.Btn_Add);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileAddSelecterDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Program";
            this.ResumeLayout(false);
            this.MinimumSize = this.Size;
            this.CancelButton = this.Btn_Cancel;
		}
		#endregion
	}
}
