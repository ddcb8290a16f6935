/*
 * Shows a modal dialog where the user picks which comment languages and which device comment files
 * to reflect to a slave station. One of the two InitializeForm variants fills the labels through
 * the data adapter, fills the language list and builds a two-level tree of global and local device
 * comments from the project. The language list's ItemCheck event and the tree's content click both
 * call RefreshComponent, which enables OK only when at least one comment row and one language are
 * checked. After the dialog closes, the caller reads the choices through GetDialogValues.
 */
using AdvancedDataGridView;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using TreeView = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Dialog.Comment.SettingDialog.Managed
{
    /// <summary>
    /// {mission[M7062]:MultiComment
    /// for Device Comment Reflect to another module.}
    /// </summary>
    public partial class ReflectSlaveCommentDlgForm : Form
    {
        /// <summary>
        /// Supplies the localized strings, the font name and the current culture name used while
        /// filling the dialog.
        /// </summary>
        private IDataAdapter m_dataAdapter;

        #region {mission[M7062]:MultiComment}
        /// <summary>
        /// Candidate comment languages in display order. InitializeForm removes entries that have
        /// no fixed title, which leaves this list index-aligned with LanguageListBox.
        /// </summary>
        private System.Collections.Generic.List<LanguageInfo> m_languages = new System.Collections.Generic.List<LanguageInfo>
            {
                new LanguageInfo { Language = "ja-JP" },
                new LanguageInfo { Language = "en-US" },
                new LanguageInfo { Language = "zh-CN" },
                new LanguageInfo { Language = "ko-KR" },
                new LanguageInfo { Language = "zh-TW" },
                new LanguageInfo { Language = "de-DE" },
                new LanguageInfo { Language = "it-IT" }
            };
        #endregion

        /// <summary>
        /// InitializeComponent must run before the ItemCheck subscription, because LanguageListBox
        /// is created there.
        /// </summary>
        public ReflectSlaveCommentDlgForm(IDataAdapter dataAdapter)
        {
            m_dataAdapter = dataAdapter;
            InitializeComponent();

            #region {mission[M7062]:MultiComment}
            LanguageListBox.ItemCheck += LanguageListBox_ItemCheck;
            #endregion
        }

        #region {mission[M7062]:MultiComment}
        /// <summary>
        /// ItemCheck is raised before the check state changes, so the new state comes from
        /// e.NewValue, and GetItemChecked(e.Index) still returns the old state. RefreshComponent
        /// therefore receives the pending index and state.
        /// </summary>
        private void LanguageListBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            bool isChecked = (System.Windows.Forms.CheckState.Checked == e.NewValue);

            if (isChecked)
            {
                // When multi-comment is disabled, only one language may be checked. Checking an
                // item unchecks every other item, and each of those unchecks raises a nested
                // ItemCheck.
                if (false == this.GetEnabledMultiCommentSetting())    // Single Comment
                {
                    for (int i = 0; i < LanguageListBox.Items.Count; ++i)
                    {
                        if (i != e.Index && LanguageListBox.GetItemChecked(i))
                        {
                            LanguageListBox.SetItemChecked(i, false);
                        }
                    }
                }
            }

            RefreshComponent(e.Index, isChecked);
        }

        #endregion

        /// <summary>
        /// Call once after construction and before showing the form. Each call appends to
        /// LanguageListBox without clearing it, while the tree is cleared and rebuilt. Always
        /// returns true.
        /// </summary>
        public bool InitializeForm(ushort wIONo, string szUnitName, ushort wSlaveStationNumber, string szSlaveStationName)
        {
            FontSizeAdjustment.ChangeFontInControl(this, m_dataAdapter.GetFontName());
            this.Text = m_dataAdapter.GetString(GXW3StringID.IDS_DEVICECOMMENTDLG_REFLECTTITLE);
            this.labelDetail.Text = string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_DEVICECOMMENTDLG_REFLECTTEXT), wIONo, szUnitName);
            this.radioSlaveAll.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO00);
            this.radioSlaveOnce.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO01);
            this.labelSlaveInformation.Text = String.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO02), szSlaveStationName, wSlaveStationNumber);
            this.labelSeparator.Text = " " + this.m_dataAdapter.GetString(GXW3StringID.IDS_OPTIONDLG_COMMENTLANGUAGE);
            this.LanguageLabel.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_OPTIONDLG_COMMENTLANGUAGELIST);
            this.labelReflectComment.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO03);
            this.labelDescription.Text = m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO04);
            // The two leading line breaks push the text below labelDescription and the icon, which
            // are layered over the top of this box.
            this.Description.Text = "\r\n\r\n" + m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO05);
            OK.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_CANCEL);

            #region {mission[M7062]:MultiComment}
            string currentLanguage = this.m_dataAdapter.GetCurrentCultureName();
            // Iterates over a copy because entries are removed from m_languages inside the loop.
            foreach (LanguageInfo li in m_languages.ToArray())
            {
                string title = null;
                int cmtNo = 0;
                if (this.GetFixedLanguageTitle(li.Language, ref title, ref cmtNo))
                {
                    li.Title = title;
                    li.CmtNo = cmtNo;
                    // Only the language matching the current culture starts checked. If none
                    // matches, no language is checked and OK stays disabled.
                    LanguageListBox.Items.Add(title, li.Language == currentLanguage);
                }
                else
                {
                    m_languages.Remove(li);
                }
            }
            #endregion

            #region Create TreeData Tarfet
            treeGridView.Nodes.Clear();
            CreateTree(this.treeGridView, GetProjectFileTree());
            ExpandAll(this.treeGridView);
            #endregion

            // Index -1 means no change is pending, so every language item is scanned.
            RefreshComponent(index: -1, isChecked: true);

            return true;
        }

        /// <summary>
        /// Identical to InitializeForm except that the detail text uses the FX format string with
        /// the slot name in place of the I/O number.
        /// </summary>
        public bool InitializeFormForFXV(ushort wIONo, string szUnitName, ushort wSlaveStationNumber, string szSlaveStationName, string szSlotName)
        {
            FontSizeAdjustment.ChangeFontInControl(this, m_dataAdapter.GetFontName());
            this.Text = m_dataAdapter.GetString(GXW3StringID.IDS_DEVICECOMMENTDLG_REFLECTTITLE);
            this.labelDetail.Text = string.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_DEVICECOMMENTDLG_REFLECTTEXT_FX), szSlotName, szUnitName);
            this.radioSlaveAll.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO00);
            this.radioSlaveOnce.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO01);
            this.labelSlaveInformation.Text = String.Format(this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO02), szSlaveStationName, wSlaveStationNumber);
            this.labelSeparator.Text = " " + this.m_dataAdapter.GetString(GXW3StringID.IDS_OPTIONDLG_COMMENTLANGUAGE);
            this.LanguageLabel.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_OPTIONDLG_COMMENTLANGUAGELIST);
            this.labelReflectComment.Text = this.m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO03);
            this.labelDescription.Text = m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO04);
            this.Description.Text = "\r\n\r\n" + m_dataAdapter.GetString(GXW3StringID.IDS_REFLECT_SLAVE_INFO05);
            OK.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_OK);
            Cancel.Text = m_dataAdapter.GetString(StringID.IDS_COMMON_BUTTON_CANCEL);

            #region {mission[M7062]:MultiComment}
            string currentLanguage = this.m_dataAdapter.GetCurrentCultureName();
            foreach (LanguageInfo li in m_languages.ToArray())
            {
                string title = null;
                int cmtNo = 0;
                if (this.GetFixedLanguageTitle(li.Language, ref title, ref cmtNo))
                {
                    li.Title = title;
                    li.CmtNo = cmtNo;
                    LanguageListBox.Items.Add(title, li.Language == currentLanguage);
                }
                else
                {
                    m_languages.Remove(li);
                }
            }
            #endregion

            #region Create TreeData Tarfet
            treeGridView.Nodes.Clear();
            CreateTree(this.treeGridView, GetProjectFileTree());
            ExpandAll(this.treeGridView);
            #endregion

            RefreshComponent(index: -1, isChecked: true);

            return true;
        }


        /// <summary>
        /// Builds a flat list with all global comment items first, then the local ones. Returns an
        /// empty list when the project root is not found.
        /// </summary>
        private List<FileTreeItemData> GetProjectFileTree()
        {
            var aDevCommentList = new List<FileTreeItemData>();
            using (EntityProvider ep = new EntityProvider())
            {
                IRoot project = (IRoot)ep.FindRoot("Project");
		        if (null != project)
		        {
                    // Create<GlobalDevComment>
			        this.GetFileTreeItem(project.FindDescendants(Project.Types.GlobalDeviceComment), aDevCommentList, TreeItemKind.GlobalDeviceComment);

                    // Create<TargetDevComment>
			        this.GetFileTreeItem(project.FindDescendants(Project.Types.LocalDeviceComment), aDevCommentList, TreeItemKind.LocalDeviceComment);
		        }
            }
            return aDevCommentList;
        }

        /// <summary>
        /// Appends to list rather than replacing it. Returns false only when ElementList is null,
        /// and true otherwise, even if nothing was added.
        /// </summary>
        internal bool GetFileTreeItem(IElement[] ElementList, List<FileTreeItemData> list, TreeItemKind Kind)
        {
            if (ElementList == null)
            {
                return false;
            }

            using (EntityProvider provider = new EntityProvider())
            {
                    {
                    IRoot project = (IRoot)provider.FindRoot("Project");
                    if (null != project)
                    {
                        // Holds the element IDs in tree view order. It stays empty for global
                        // elements, which selects the unordered branch below.
                        List<UInt64> GlobalDevCommentArray = new List<UInt64>();
                        // With more than one local element, the output follows the tree view order of
                        // the local comment folder. Elements whose IDs are absent from that order
                        // are not added. For global elements, with zero or one element, or an empty
                        // order, the project order is used as is.
                        if (1 < ElementList.Count() && TreeItemKind.LocalDeviceComment == Kind)
                        {
                            var elementArray = (GetProjectSortArray());
                            foreach (IElement i in elementArray)
                            {
                                GlobalDevCommentArray.Add(i.Id);
                            }
                        }

                        // The outer loop runs over the ordered IDs, so the output follows the tree
                        // order rather than the order of ElementList.
                        if (0 < GlobalDevCommentArray.Count)
                        {
                            for (int i = 0; i < GlobalDevCommentArray.Count; i++)
                            {
                                foreach (IElement element in ElementList)
                                {
                                    if (GlobalDevCommentArray[i] == element.Id && null != element.Parent)
                                    {
                                        // Global elements pass true as the first constructor
                                        // argument and local elements pass false.
                                        bool bfileStatus = (TreeItemKind.GlobalDeviceComment == Kind);
                                        list.Add(new FileTreeItemData(bfileStatus, Kind, element.Name, element.Id));
                                    }
                                }
                            }
                        }
                        else
                        {
                            foreach (IElement element in ElementList)
                            {
                                // Elements with no parent are skipped here, as they are in the
                                // ordered branch.
                                if (null != element.Parent)
                                {
                                    bool bfileStatus = (TreeItemKind.GlobalDeviceComment == Kind);
                                    list.Add(new FileTreeItemData(bfileStatus, Kind, element.Name, element.Id));
                                }
                            }
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Collects the project-side elements for the local comment folder, in the order the tree
        /// view shows them. Returns an empty array when the project root is missing.
        /// </summary>
        private IElement[] GetProjectSortArray()
        {
            var serchElements = new List<IElement>();

            using (EntityProvider provider = new EntityProvider())
            {
                IRoot project = (IRoot)provider.FindRoot("Project");
                if (null != project)
                {
                    IProjectAndTreeViewBridge bridge = project.FindFirstDescendant(TreeView.Types.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;

                    List<uint> folderList = new List<uint>();
                    // Only the local device comment folder is listed, so the loop below runs once.
                    folderList.Add(TreeView.Types.LocalDeviceCommentFolder);       // Comment

                    foreach (UInt32 itemType in folderList)
                    {
                        ITreeViewCategory commentCategory = project.FindFirstDescendant(itemType) as ITreeViewCategory;
                        GetProjectElementTreeViewOrder(commentCategory, provider, bridge, ref serchElements);
                    }

                }
                return serchElements.ToArray();
            }
        }


        /// <summary>
        /// Walks the category's sorted ID list. Each tree element of the local device comment type
        /// is mapped through the bridge to its project element, which is appended in that order.
        /// Other IDs, and IDs with no tree element, are skipped.
        /// </summary>
        private void GetProjectElementTreeViewOrder(ITreeViewCategory target, EntityProvider provider, IProjectAndTreeViewBridge bridge, ref List<IElement> serchElements)
        {
            if (target == null)
            {
                return;
            }

            foreach (UInt64 elementID in target.GetSortIdList())
            {
                IElement elem = provider.FindElement(elementID);
                if (null != elem)
                {
                    if (TreeView.Types.LocalDeviceComment == elem.Type)
                    {
                        IElement pElem = provider.FindElement(bridge.GetProjectElementId(elem.Id));
                        serchElements.Add(pElem);
                    }
                }
            }
        }

        /// <summary>
        /// CreateTree, CreateTreeSub and CreateWriteTree simply forward to one another. The work is
        /// done in CreateWriteChildTree.
        /// </summary>
        public void CreateTree(TreeGridView ParentNode, List<FileTreeItemData> list)
        {
            this.CreateTreeSub(ParentNode, list);
        }
        protected void CreateTreeSub(TreeGridView aNode, List<FileTreeItemData> aList)
        {
            this.CreateWriteTree(aNode, aList);
        }
        public void CreateWriteTree(TreeGridView ProjectNode, List<FileTreeItemData> list)
        {
            // The global group is added before the local group, so the tree always shows globals
            // first. The local group row uses the DeviceComment image, while its children use the
            // LocalDeviceComment image.
            CreateWriteChildTree(TreeItemKind.GlobalDeviceComment, TreeItemKind.GlobalDeviceComment, m_dataAdapter.GetString(GXW3StringID.IDS_SAVEDATACHECKANDFILE_9), ProjectNode, list);
            CreateWriteChildTree(TreeItemKind.DeviceComment, TreeItemKind.LocalDeviceComment, m_dataAdapter.GetString(GXW3StringID.IDS_SAVEDATACHECKANDFILE_10), ProjectNode, list);
        }

        /// <summary>
        /// Adds one group row for Kind, created on the first matching item, then adds every
        /// matching item under it. A kind with no items gets no group row.
        /// </summary>
        public void CreateWriteChildTree(TreeItemKind GroupKind, TreeItemKind Kind, string szGroupKind, TreeGridView TreeBaseitem, List<FileTreeItemData> list)
        {
            TreeGridNode GroupNode = null;
            // MaxSize matches no item kind, so the first matching item always creates the group.
            // Because only items equal to Kind pass the filter, at most one group is created per
            // call.
            TreeItemKind Prev_Kind = TreeItemKind.MaxSize;
            foreach (FileTreeItemData item in list)
            {
                if (Kind == item.Kind)
                {
                    if (item.Kind != Prev_Kind)
                    {
                        Prev_Kind = item.Kind;
                        bool Global = (Prev_Kind == TreeItemKind.GlobalDeviceComment) ? true : false;
                        GroupNode = TreeBaseitem.Nodes.Add(Global, szGroupKind);

                        GroupNode.DefaultCellStyle.BackColor = Color.FromArgb(214, 232, 255);
                        // The group row's checkbox is read-only and starts unchecked. It is reset
                        // to false again whenever a child is clicked.
                        GroupNode.Cells[0] = CreateItemCheckBox(false);
                        GroupNode.Cells[0].ReadOnly = true;
                        GroupNode.Cells[1].Style.ForeColor = Color.FromArgb(21, 66, 139);
                        GroupNode.Cells[1].Style.Font = new Font(Control.DefaultFont, FontStyle.Bold);
                        GroupNode.ImageIndex = (int)GroupKind;
                    }

                    if (null != GroupNode)
                    {
                        // The three values fill the checkbox, name and hidden ID columns. The ID
                        // is stored as a decimal string and parsed back in GetDialogValues.
                        var item2 = GroupNode.Nodes.Add(item.Cheked, item.FileName, item.ElementID.ToString());
                        item2.Cells[0] = CreateItemCheckBox(item.Cheked);
                        // The click handler compares this image index to tell global children from
                        // local children.
                        item2.ImageIndex = (int)Kind;
                    }
                }
            }
        }

        /// <summary>
        /// Every checkbox holds a bool value, which IsDeviceCommentSelected and GetDialogValues
        /// unbox directly.
        /// </summary>
        public DataGridViewCheckBoxCell CreateItemCheckBox(bool bChk = false)
        {
            return new DataGridViewCheckBoxCell()
            {
                Value = bChk,
                ReadOnly = false,
                Style = { Alignment = DataGridViewContentAlignment.MiddleCenter },
                FlatStyle = FlatStyle.Popup
            };
        }

        /// <summary>
        /// Expands two levels, which matches the group-and-item depth built by CreateWriteTree.
        /// </summary>
        public void ExpandAll(TreeGridView treeGridView)
        {
            foreach (TreeGridNode node in treeGridView.Nodes)
            {
                node.Expand();
                foreach (TreeGridNode subNode in node.Nodes)
                {
                    subNode.Expand();
                }
            }
        }

        /// <summary>
        /// Makes the comment rows behave like a single selection across both groups: the clicked
        /// child becomes the only checked row. The designer wires this handler to both single and
        /// double content clicks.
        /// </summary>
        protected virtual void treeGridView_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (!(sender is TreeGridView))
            {
                return;
            }

            var parentNode = (sender as TreeGridView).CurrentNode;

            // File Item Change
            if(e.ColumnIndex == 0)
            {
                // Level 1 is treated as a group row, and clicks on group rows are ignored.
                if (1 == parentNode.Level)
                {
                    return;
                }

                foreach (TreeGridNode item in treeGridView.Nodes)
                {
                    // Group rows, whose level differs from the clicked child's, are forced back to
                    // unchecked.
                    if (parentNode.Level != item.Level)
                    {
                        item.Cells[0].Value = false;
                    }
                    foreach (TreeGridNode subitem in item.Nodes)
                    {
                        // Index is a position within its own group, so ImageIndex separates the
                        // groups. For example, when the second local comment is clicked (Index 1),
                        // the global child at Index 1 fails the ImageIndex test and is cleared.
                        if ((parentNode.ImageIndex == subitem.ImageIndex) &&
                            (parentNode.Index == subitem.Index) &&
                            (parentNode.Level == subitem.Level))
                        {
                            DataGridViewCheckBoxCell bCell = subitem.Cells[0] as DataGridViewCheckBoxCell;
                            if (bCell != null)
                            {
                                // Sets both the value shown by the active editor and the stored
                                // Value, so the clicked box ends up checked even when the click
                                // toggled it off.
                                bCell.EditingCellFormattedValue = true;
                                subitem.Cells[0].Value = true;
                            }
                        }
                        else
                        {
                            subitem.Cells[0].Value = false;
                        }
                    }
                }

                RefreshComponent(index: -1, isChecked: true);
                return;
            }
        }

        /// <summary>
        /// index and isChecked describe a language check change that is still pending. Pass -1 when
        /// nothing is pending.
        /// </summary>
        private void RefreshComponent(int index, bool isChecked)
        {
            OK.Enabled = IsDeviceCommentSelected() && IsLanguageSelected(index, isChecked);
        }

        /// <summary>
        /// Example: three languages with only item 0 checked, and the user unchecks item 0. Then
        /// index is 0 and isChecked is false, so the early return is skipped. The loop skips item
        /// 0, whose state is stale, finds no other checked item, and returns false, which disables
        /// OK.
        /// </summary>
        private bool IsLanguageSelected(int index, bool isChecked)
        {
            if (0 <= index)
            {
                if (isChecked)
                {
                    return true;
                }
            }
            for (int i = 0; i < LanguageListBox.Items.Count; ++i)
            {
                if (i != index && LanguageListBox.GetItemChecked(i))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only child rows are examined. The group rows' checkboxes are ignored.
        /// </summary>
        private bool IsDeviceCommentSelected()
        {
            foreach (TreeGridNode node in treeGridView.Nodes)
            {
                foreach (TreeGridNode subNode in node.Nodes)
                {
                    if ((bool)subNode.Cells[0].Value)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Setting DialogResult before Close lets the caller of ShowDialog see OK.
        /// </summary>
        private void OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Meant to be read after the dialog closes with OK. bTargetStation is true when the "all"
        /// radio button is chosen. languages maps each checked language's comment number to its
        /// culture code. ullElementIDs holds the hidden IDs of the checked comment rows.
        /// </summary>
        public void GetDialogValues(out bool bTargetStation, out Dictionary<int, string> languages, out List<ulong> ullElementIDs)
        {
            bTargetStation = radioSlaveAll.Checked;

            languages = new Dictionary<int, string>();
            for (int i = 0; i < LanguageListBox.Items.Count; ++i)
            {
                if (LanguageListBox.GetItemChecked(i))
                {
                    // The list box index is used directly as an index into m_languages. Languages
                    // whose title lookup failed were removed, so both hold the same entries in order.
                    string title = m_languages[i].Language;
                    languages.Add(m_languages[i].CmtNo, title);
                }
            }

            ullElementIDs = new List<ulong>();
            foreach (TreeGridNode node in treeGridView.Nodes)
            {
                foreach (TreeGridNode subNode in node.Nodes)
                {
                    // Rows with fewer than three cells, a non-string ID, or an ID that does not
                    // parse are silently left out.
                    if (null != subNode.Cells && 3 <= subNode.Cells.Count)
                    {
                        if ((bool)subNode.Cells[0].Value)
                        {
                            if (null != subNode.Cells[2].Value && subNode.Cells[2].Value is string)
                            {
                                ulong id = 0;
                                if (UInt64.TryParse(subNode.Cells[2].Value as string, out id))
                                {
                                    ullElementIDs.Add(id);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A false result means single-comment mode, where LanguageListBox_ItemCheck keeps at most
        /// one language checked.
        /// </summary>
        private bool GetEnabledMultiCommentSetting()
        {
            return (this.GetElementIF("Project", Project.Types.MultiCommentSetting) as IMultiCommentSetting).GetEnabled();
        }

        /// <summary>
        /// A false result makes InitializeForm drop that language from both the list box and
        /// m_languages.
        /// </summary>
        public bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo)
        {
            return (this.GetElementIF("Project", Project.Types.MultiCommentSetting) as IMultiCommentSetting).GetFixedLanguageTitle(lang, ref title, ref cmtNo);
        }

        /// <summary>
        /// Returns the first descendant of the given type under the named root, or null when there
        /// is none.
        /// </summary>
        private IElement GetElementIF(string rootName, uint type)
        {
            IElement ret = null;

            using (EntityProvider ep = new EntityProvider())
            {
                IRoot project = (IRoot)ep.FindRoot(rootName);
                IElement[] elements = project.FindDescendants(type);
                if (0 != elements.Length)
                {
                    ret = elements[0];
                }
            }
            return ret;
        }

        #region Deleaget
        /// <summary>
        /// The two tree handlers are unhooked inside an empty catch, so a failure there does not
        /// stop the components from being disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                try
                {
                    treeGridView.CellContentClick -= this.treeGridView_CellContentClick;
                    treeGridView.CellContentDoubleClick -= this.treeGridView_CellContentClick;
                }
                catch
                {
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. The tree has three columns: a checkbox, the item name and a hidden
        /// element ID. "All" starts selected. Cancel is both the accept button and the cancel
        /// button, so Enter and Escape both close the dialog with Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReflectSlaveCommentDlgForm));
            this.LanguageLabel = new System.Windows.Forms.Label();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.LanguageListBox = new System.Windows.Forms.CheckedListBox();
            this.labelSeparator = new Mileria.GXW3.Standard.Managed.GradientLabel();
            this.labelDetail = new System.Windows.Forms.Label();
            this.radioSlaveAll = new System.Windows.Forms.RadioButton();
            this.radioSlaveOnce = new System.Windows.Forms.RadioButton();
            this.labelSlaveInformation = new System.Windows.Forms.Label();
            this.labelReflectComment = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.Description = new System.Windows.Forms.TextBox();
            this.treeGridView = new AdvancedDataGridView.TreeGridView();
            this.treeColumnCheckbox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.column_ItemName = new AdvancedDataGridView.TreeGridColumn();
            this.column_ElementID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TreeItemList = new System.Windows.Forms.ImageList(this.components);
            this.pictureExplanation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureExplanation)).BeginInit();
            this.SuspendLayout();
            // 
            // LanguageLabel
            // 
            this.LanguageLabel.AutoSize = true;
            this.LanguageLabel.Location = new System.Drawing.Point(8, 131);
            this.LanguageLabel.Name = "LanguageLabel";
            this.LanguageLabel.Size = new System.Drawing.Size(79, 13);
            this.LanguageLabel.TabIndex = 6;
            this.LanguageLabel.Text = "LanguageLabel";
            // 
            // OK
            // 
            this.OK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.OK.Location = new System.Drawing.Point(73, 488);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(75, 25);
            this.OK.TabIndex = 12;
            this.OK.Text = "OK";
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(187, 488);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(75, 25);
            this.Cancel.TabIndex = 0;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // LanguageListBox
            // 
            this.LanguageListBox.CheckOnClick = true;
            this.LanguageListBox.FormattingEnabled = true;
            this.LanguageListBox.IntegralHeight = false;
            this.LanguageListBox.Location = new System.Drawing.Point(11, 147);
            this.LanguageListBox.Name = "LanguageListBox";
            this.LanguageListBox.Size = new System.Drawing.Size(310, 60);
            this.LanguageListBox.TabIndex = 7;
            // 
            // labelSeparator
            // 
            this.labelSeparator.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.labelSeparator.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelSeparator.ForeColor = System.Drawing.Color.White;
            this.labelSeparator.Location = new System.Drawing.Point(8, 106);
            this.labelSeparator.Name = "labelSeparator";
            this.labelSeparator.Size = new System.Drawing.Size(310, 21);
            this.labelSeparator.TabIndex = 5;
            this.labelSeparator.Text = " Separator";
            this.labelSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelDetail
            // 
            this.labelDetail.Location = new System.Drawing.Point(11, 6);
            this.labelDetail.Name = "labelDetail";
            this.labelDetail.Size = new System.Drawing.Size(310, 26);
            this.labelDetail.TabIndex = 1;
            this.labelDetail.Text = "Detail";
            // 
            // radioSlaveAll
            // 
            this.radioSlaveAll.AutoSize = true;
            this.radioSlaveAll.Checked = true;
            this.radioSlaveAll.Location = new System.Drawing.Point(16, 36);
            this.radioSlaveAll.Name = "radioSlaveAll";
            this.radioSlaveAll.Size = new System.Drawing.Size(36, 17);
            this.radioSlaveAll.TabIndex = 2;
            this.radioSlaveAll.Text = "All";
            this.radioSlaveAll.UseVisualStyleBackColor = true;
            // 
            // radioSlaveOnce
            // 
            this.radioSlaveOnce.AutoSize = true;
            this.radioSlaveOnce.Checked = false;
            this.radioSlaveOnce.Location = new System.Drawing.Point(16, 54);
            this.radioSlaveOnce.Name = "radioSlaveOnce";
            this.radioSlaveOnce.Size = new System.Drawing.Size(50, 17);
            this.radioSlaveOnce.TabIndex = 3;
            this.radioSlaveOnce.TabStop = true;
            this.radioSlaveOnce.Text = "Once";
            this.radioSlaveOnce.UseVisualStyleBackColor = true;
            // 
            // labelSlaveInformation
            // 
            this.labelSlaveInformation.Location = new System.Drawing.Point(32, 74);
            this.labelSlaveInformation.Name = "labelSlaveInformation";
            this.labelSlaveInformation.Size = new System.Drawing.Size(294, 26);
            this.labelSlaveInformation.TabIndex = 4;
            this.labelSlaveInformation.Text = "(ＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷＷ, Station No.: 124)";
            // 
            // labelReflectComment
            // 
            this.labelReflectComment.AutoSize = true;
            this.labelReflectComment.Location = new System.Drawing.Point(8, 219);
            this.labelReflectComment.Name = "labelReflectComment";
            this.labelReflectComment.Size = new System.Drawing.Size(89, 13);
            this.labelReflectComment.TabIndex = 8;
            this.labelReflectComment.Text = "Reflect Comment";
            // 
            // labelDescription
            // 
            this.labelDescription.AutoSize = true;
            this.labelDescription.Location = new System.Drawing.Point(65, 379);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(60, 13);
            this.labelDescription.TabIndex = 11;
            this.labelDescription.Text = "Description";
            this.labelDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Description
            // 
            this.Description.BackColor = System.Drawing.SystemColors.Control;
            this.Description.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Description.Location = new System.Drawing.Point(11, 386);
            this.Description.Multiline = true;
            this.Description.Name = "Description";
            this.Description.ReadOnly = true;
            this.Description.Size = new System.Drawing.Size(310, 90);
            this.Description.TabIndex = 10;
            this.Description.TabStop = false;
            this.Description.Text = "\r\n\r\nDescription";
            // 
            // treeGridView
            // 
            this.treeGridView.AllowUserToAddRows = false;
            this.treeGridView.AllowUserToDeleteRows = false;
            this.treeGridView.AllowUserToResizeColumns = false;
            this.treeGridView.AllowUserToResizeRows = false;
            this.treeGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.treeGridView.ColumnHeadersVisible = false;
            this.treeGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.treeColumnCheckbox,
            this.column_ItemName,
            this.column_ElementID});
            this.treeGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.treeGridView.ImageList = this.TreeItemList;
            this.treeGridView.Location = new System.Drawing.Point(11, 236);
            this.treeGridView.MultiSelect = false;
            this.treeGridView.Name = "treeGridView";
            this.treeGridView.RowHeadersVisible = false;
            this.treeGridView.Size = new System.Drawing.Size(310, 128);
            this.treeGridView.TabIndex = 9;
            this.treeGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            this.treeGridView.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.treeGridView_CellContentClick);
            // 
            // treeColumnCheckbox
            // 
            this.treeColumnCheckbox.HeaderText = "Checkbox";
            this.treeColumnCheckbox.Name = "treeColumnCheckbox";
            this.treeColumnCheckbox.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.treeColumnCheckbox.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.treeColumnCheckbox.Width = 28;
            // 
            // column_ItemName
            // 
            this.column_ItemName.DefaultNodeImage = null;
            this.column_ItemName.HeaderText = "";
            this.column_ItemName.Name = "column_ItemName";
            this.column_ItemName.ReadOnly = true;
            this.column_ItemName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_ItemName.Width = 260;
            // 
            // column_ElementID
            // 
            this.column_ElementID.HeaderText = "";
            this.column_ElementID.Name = "column_ElementID";
            this.column_ElementID.ReadOnly = true;
            this.column_ElementID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.column_ElementID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.column_ElementID.Visible = false;
            // 
            // TreeItemList
            // 
            this.TreeItemList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeItemList.ImageStream")));
            this.TreeItemList.TransparentColor = System.Drawing.Color.Transparent;
            this.TreeItemList.Images.SetKeyName(0, "21_GlobalDeviceComment.ico");
            this.TreeItemList.Images.SetKeyName(1, "22_LocalDeviceCommentFolder.ico");
            this.TreeItemList.Images.SetKeyName(2, "23_LocalDeviceComment.ico");
            // 
            // pictureExplanation
            // 
            this.pictureExplanation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureExplanation.Image = ((System.Drawing.Image)(resources.GetObject("pictureExplanation.Image")));
            this.pictureExplanation.Location = new System.Drawing.Point(27, 371);
            this.pictureExplanation.Name = "pictureExplanation";
            this.pictureExplanation.Size = new System.Drawing.Size(32, 34);
            this.pictureExplanation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureExplanation.TabIndex = 9;
            this.pictureExplanation.TabStop = false;
            // 
            // ReflectSlaveCommentDlgForm
            // 
            this.AcceptButton = this.Cancel;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.Cancel;
            this.ClientSize = new System.Drawing.Size(334, 521);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.OK);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.pictureExplanation);
            this.Controls.Add(this.Description);
            this.Controls.Add(this.treeGridView);
            this.Controls.Add(this.labelReflectComment);
            this.Controls.Add(this.LanguageListBox);
            this.Controls.Add(this.LanguageLabel);
            this.Controls.Add(this.labelSeparator);
            this.Controls.Add(this.labelSlaveInformation);
            this.Controls.Add(this.radioSlaveOnce);
            this.Controls.Add(this.radioSlaveAll);
            this.Controls.Add(this.labelDetail);
            this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReflectSlaveCommentDlgForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ReflectSlaveCommentDlgForm";
            ((System.ComponentModel.ISupportInitialize)(this.treeGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureExplanation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LanguageLabel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.CheckedListBox LanguageListBox;
        private GradientLabel labelSeparator;
        private System.Windows.Forms.Label labelDetail;
        private System.Windows.Forms.RadioButton radioSlaveAll;
        private System.Windows.Forms.RadioButton radioSlaveOnce;
        private System.Windows.Forms.Label labelSlaveInformation;
        private System.Windows.Forms.Label labelReflectComment;
        private System.Windows.Forms.Label labelDescription;
        private System.Windows.Forms.TextBox Description;
        private AdvancedDataGridView.TreeGridView treeGridView;
        private PictureBox pictureExplanation;
        private ImageList TreeItemList;
        private DataGridViewCheckBoxColumn treeColumnCheckbox;
        private AdvancedDataGridView.TreeGridColumn column_ItemName;
        /// <summary>
        /// Hidden column holding each comment row's element ID as a string, which GetDialogValues
        /// reads back.
        /// </summary>
        protected DataGridViewTextBoxColumn column_ElementID;
        #endregion
    }
}
