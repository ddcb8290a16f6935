using System;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class FileAddSelecterDialog : Form
    {
		
		private static class FbIconIndex
		{
			/// <summary>
			/// These values must match the key order of m_IconImageList set in the designer.
			/// </summary>
			public const int Title = 0;						///< Title index
			public const int Normal = 1;					///< Normal FB
			public const int Safety = 2;					///< Safety FB
		}

        /// <summary>
        /// Error List
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Nothing
            /// </summary>
            Nothing,

            /// <summary>
            /// Added Count Over
            /// </summary>
            AddOver,

        };

        /// <summary>
        /// FbFile Element List
        /// </summary>
        private List<string> m_FbFileList;
		
		/// <summary>
		/// Select Location[Row]
		/// </summary>
		private int m_iSelectRow;
		
        /// <summary>
        /// Add FbFile List
        /// </summary>
        private List<string> m_AddFbFileList;

		/// <summary>
		/// Tree View root node
		/// </summary>
		private TreeNode m_rootNode;
		
        /// <summary>
		/// Constructor（From file list and selected positions）.
        /// </summary>
        /// <param name="fbFileList"> FbFile List </param>
		/// <param name="iRow"> Selected Row </param>
        public FileAddSelecterDialog(List<string> fbFileList,int iRow)
        {
			// Kept by reference. It is read for capacity and duplicates and must not be null.
			m_FbFileList = fbFileList;
			m_iSelectRow = iRow; 
			m_AddFbFileList = new List<string>();
		
			// The controls must exist before InitializeControl fills them. Fonts are changed last
			// so the new texts get them too.
			InitializeComponent();
			InitializeControl();
			StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        /// Add FbFile List Property
        /// </summary>
        public List<string> AddFbList
        {
            get
            {
                // Returns the live list, not a copy.
                return m_AddFbFileList;
            }
        }

        /// <summary>
		/// Initializes all objects in the dialog.
        /// </summary>
        /// <returns>True:succeeded/False:failed</returns>
        private bool InitializeControl()
        {
            List<string> stFbFunFileList = null;

			// Acquires FB/FUN file name list in project.
            GetFbFileList(out stFbFunFileList);

            // Setting title of this dialog. 
            this.Text = StringResource.Instance.GetString((GXW3StringID)32801);

            // Setting caption for button.
            this.Btn_Add.Text = StringResource.Instance.GetString((GXW3StringID)32803);
			this.Btn_Cancel.Text = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);

			// Initialize tree view
			// Checks whether it is SafetyMode, or it is not.

			bool bIsSafetyProject = EntityAccessor.IsSafetyProjectMode();
			if (bIsSafetyProject)
			{
                this.m_rootNode = new TreeNode(StringResource.Instance.GetString((GXW3StringID)32802), FbIconIndex.Title, FbIconIndex.Title);
				
			}
            else
			{
                // Non-safety projects show no icons, so the image list is removed and nodes are
                // built without image indexes.
                this.TreeView_FbFile.ImageList = null;
                this.m_rootNode = new TreeNode(StringResource.Instance.GetString((GXW3StringID)32802));
			}
			this.TreeView_FbFile.Nodes.Add(this.m_rootNode);

            foreach (string fBName in stFbFunFileList)
            {                 
                // Names already registered are left out, compared without case. Find returns null
                // when there is no match. The "" slots never match a real file name.
                if (this.m_FbFileList.Find(s => s.Equals(fBName, StringComparison.OrdinalIgnoreCase)) == null)
                {
                    TreeNode nodeItem = new TreeNode(fBName);

                   
                    if (bIsSafetyProject)
                    {
                        int iconIndex = FbIconIndex.Normal;

                        if (EntityAccessor.IsSafetyProgramMode(fBName, true))
                        {
                            iconIndex = FbIconIndex.Safety;
                        }
                        nodeItem.ImageIndex = iconIndex;                       
                        nodeItem.SelectedImageIndex = iconIndex;
                    }                  
                    this.m_rootNode.Nodes.Add(nodeItem);
                }
            }
			
            this.m_rootNode.ExpandAll();
            // Setting Checked in code does not cascade (see AfterCheck), so each child is ticked
            // explicitly.
            this.m_rootNode.Checked = true;
            foreach (TreeNode node in m_rootNode.Nodes)
            {
                node.Checked = true;
            }

            return true;
        }
        
		/// <summary>
		/// Add button clicked event.
		/// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // Copy a file name list of TreeView for "Add".
            List<string> fbList = new List<string>(GetChkedNodeList());

			// Acquires the number of registered FB in the last.
			int iLastIndex = GetFbFileListLastIndex();
			

			// Acquires "Added Count Over" count of FB.
			int iAddOver = GetAddOverCount(iLastIndex,fbList.Count,m_iSelectRow);
			// When "Added Count Over" is one or more, and the number of additions/selections positions exceeds a maximum value of the registration number of FB,
			// causing an error end processing.
            if (0 < iAddOver)
            {
                // The dialog stays open and AddFbList is left unchanged, so the user can untick
                // files and retry.
                DispError(ErrorCode.AddOver, iAddOver);
                return;
            }

			foreach (string file in fbList)
            {
                // Filled only after the capacity check passes, so a refused attempt adds nothing.
                AddFbList.Add(file);
            }
			
			// Setting DialogResult closes the modal dialog. Callers read AddFbList only after OK.
			DialogResult = DialogResult.OK;
        }

        /// <summary>
		/// Cancel button clicked event.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Cancels an Add processing and completes this dialog.
            DialogResult = DialogResult.Cancel;
        }

		/// <summary>
		/// Tree Check occur event.
		/// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="e">Event data</param>
		private void TreeView_FbFile_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Checked changes made in code raise AfterCheck with Action Unknown. This guard keeps
			// the child updates below from re-entering the cascade, so only a user click on a node
			// spreads to its children.
			if(e.Action != TreeViewAction.Unknown)
			{
				TreeNode parentNode = e.Node;
				foreach (TreeNode child in parentNode.Nodes)
				{
					child.Checked = parentNode.Checked;
				}
			}
		}

		/// <summary>
		/// Calculate number of "Added count is excessive" of FB.
		/// </summary>
		/// <param name="iLastIndex">The number of registered lines</param>
		/// <param name="nodeValueListCnt">Number of additions</param>
		/// <param name="iSelectRow">Selected line number</param>
		/// <returns>"Added count is excessive" count</returns>
		private int GetAddOverCount(int iLastIndex,int nodeValueListCnt,int iSelectRow)
		{
			int cnt = 0;
			
			// iLastIndex is -1 when every slot is empty, and 0 when only index 0 is filled. Both
			// cases count from the selected row alone.
			if(iLastIndex <= 0)
			{
				// Append processing
				// When "Number of lines added + row number"-1> real FB are registered, returns a Number of lines and the number called excess + Insert position to the excess.
				cnt = nodeValueListCnt + (iSelectRow - 1);
			}
			else
			{
				// When the top margin of the last FB position is the number of those added, "Number of lines added, FB is a / FB register is not permitted, and the over count"+ number of rows to
				// Calculate the number of lines to over becomes a property in addition + the number of last FB position +1.
				// When the top edge of the last FB position is the number of lines, the number of lines to cause excessive "Number of lines added, + selected position FB is a/FB register is not permitted, and the over count" Number of rows +the
				// You are taking the number of number of additions to lines too.
				if(iSelectRow - 1 <= iLastIndex)
				{
					// When the selected row (one-based, hence iSelectRow - 1) is at or before the
					// last entry, the count runs past the last entry, so room is needed after
					// index iLastIndex.
					cnt = nodeValueListCnt + (iLastIndex + 1);
				}
				else
				{
					// When the selected row lies beyond the last entry, the new files take slots
					// starting at the selected row. Example: 10 slots, iSelectRow 8, 4 checked: 4
					// + 7 - 10 = 1 over.
					cnt = nodeValueListCnt + (iSelectRow - 1);
				}
			}
			
			// m_FbFileList.Count is the capacity, since empty slots are held as "" entries.
			// Example: 10 slots, last entry at index 5, iSelectRow 3, 5 checked: 5 + 6 - 10 = 1
			// over. With 4 checked the result is 0, which is accepted.
			return cnt - m_FbFileList.Count;
		}

		/// <summary>
		/// Get index of last file name(Exclusion the empty file name).
		/// </summary>
        /// <return>Index of last file name</return>
		private int GetFbFileListLastIndex()
		{
			int iLast = 0;
			 
			// Issue the number of the last to the effective number (exclusion FB of "")
			iLast = m_FbFileList.Count - 1;
			// Scans from the end and stops at the first non-empty name. Ends at -1 for an empty
			// list or all "" entries. Entries must not be null, or Equals throws.
			for(;0 <= iLast;iLast--)
			{
                if (!m_FbFileList[iLast].Equals(""))
				{
					break;
				}
			}
			
			return iLast;
		}

        /// <summary>
        /// Acquires the node value list of FB that has been checked.
        /// </summary>
        /// <returns>Node value list of FB</returns>
        private List<string> GetChkedNodeList()
        {
            List<String> nodeValueList = new List<string>();

			foreach (TreeNode node in m_rootNode.Nodes)
            {
                if(node.Checked)
				{
                    nodeValueList.Add(node.Text);
				}
            }

			return nodeValueList;
        }
        
        /// <summary>
        /// Gets FBFUN file list in project.
        /// </summary>
        /// <param name="stFbFunFileList"> FB File List </param>
        private void GetFbFileList(out List<string> stFbFunFileList)
        {
            stFbFunFileList = new List<string>();

            List<IElement> stSafetyFbFileElements = new List<IElement>();
            List<IElement> stSafetyFunFileElements = new List<IElement>();
            List<IElement> stFbFileElements = new List<IElement>();
            List<IElement> stFunFileElements = new List<IElement>();

            using (Mileria.GXW3.Entity.Managed.EntityProvider provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                Mileria.GXW3.Entity.Managed.Framework.IRoot rootProject = provider.FindRoot("Project");
                IProjectAndTreeViewBridge bridge = rootProject.FindFirstDescendant(Types.ProjectAndTreeViewBridge) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProjectAndTreeViewBridge;
                ITreeViewCategory folder = rootProject.FindFirstDescendant(Types.FbAndFunFolder) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ITreeViewCategory;

                // The names end up in this order: safety FB, FB, safety FUN, FUN, each group in
                // tree view sort order.
                GetFBFUNFileElementTreeViewOrder(folder, provider, bridge, ref stSafetyFbFileElements, ref stSafetyFunFileElements, ref stFbFileElements, ref stFunFileElements);
                if (stSafetyFbFileElements != null)
                {
                    foreach (IElement fbElement in stSafetyFbFileElements)
                    {
                        stFbFunFileList.Add(fbElement.Name);
                    }
                }
                if (stFbFileElements != null)
                {
                    foreach (IElement fbElement in stFbFileElements)
                    {
                        stFbFunFileList.Add(fbElement.Name);
                    }
                }
                if (stSafetyFunFileElements != null)
                {
                    foreach (IElement funElement in stSafetyFunFileElements)
                    {
                        stFbFunFileList.Add(funElement.Name);
                    }
                }
                if (stFunFileElements != null)
                {
                    foreach (IElement funElement in stFunFileElements)
                    {
                        stFbFunFileList.Add(funElement.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Gets FBFUN file list in SafetyMode in project order by TreeView.
        /// </summary>
        /// <param name="target">Parent folder</param>
        /// <param name="provider">Information acquisition class of the entity</param>
        /// <param name="bridge">Information acquisition class of TreeView</param>
        /// <param name="stSafetyFbFileElements">Safety FB file list</param>
        /// <param name="stSafetyFunFileElements">Safety FUN file list</param>
        /// <param name="stFbFileElements">FB file list</param>
        /// <param name="stFunFileElements">FUN file list</param>
        private void GetFBFUNFileElementTreeViewOrder(ITreeViewCategory target, EntityProvider provider, IProjectAndTreeViewBridge bridge, ref List<IElement> stSafetyFbFileElements, ref List<IElement> stSafetyFunFileElements, ref List<IElement> stFbFileElements, ref List<IElement> stFunFileElements)
        {
            // A missing folder or bridge leaves all four lists empty, so the dialog shows only the
            // root node.
            if (target == null)
            {
				return;
			}
			if (bridge == null)
			{
				return;
			}
			
			foreach(ulong id in target.GetSortIdList())
			{
				IElement element = provider.FindElement(id);
				if (element != null)
				{
					if (provider.IsDerived(element.Type, Types.FbFile) || provider.IsDerived(element.Type, Types.FunFile))
					{
						// The tree view element is mapped to its project element, and the name
						// shown comes from that element. Files with no project element are
						// skipped.
						ulong projectId = bridge.GetProjectElementId(element.Id);
						IElement projectElement = provider.FindElement(projectId);
						if (projectElement != null)
						{
                            // Grouping goes by exact type. Any other type derived from FbFile or
                            // FunFile ends up in the FUN list.
                            if (Types.SafetyFbFile == element.Type)
                            {
                                stSafetyFbFileElements.Add(projectElement);
                            }
                            else if (Types.FbFile == element.Type)
                            {
                                stFbFileElements.Add(projectElement);
                            }
                            else if (Types.SafetyFunFile == element.Type)
                            {
                                stSafetyFunFileElements.Add(projectElement);
                            }
                            else
                            {
                                stFunFileElements.Add(projectElement);
                            }							
                        }
					}
					else
					{
						// Anything that is not a file is walked as a folder. If it is not an
						// ITreeViewCategory, the cast gives null and the call returns at once.
						ITreeViewCategory category = element as ITreeViewCategory;
						GetFBFUNFileElementTreeViewOrder(category, provider, bridge, ref stSafetyFbFileElements, ref stSafetyFunFileElements, ref stFbFileElements, ref stFunFileElements);
					}
				}
			}
        }

        /// <summary>
		/// Display the message box.
        /// </summary>
        /// <param name="code">Error code</param>
        /// <param name="value">Value</param>
        private void DispError(ErrorCode code, int value = 0)
        {
			// "Added Count is excessive"
			if (code == ErrorCode.AddOver)
			{
                string strTitle = string.Format(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)32801));
                // The over count is passed as the format argument of the message.
                string strMsg = string.Format(StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)32900), value);
                MessageBox.Show(strMsg, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
        }

    }
}
