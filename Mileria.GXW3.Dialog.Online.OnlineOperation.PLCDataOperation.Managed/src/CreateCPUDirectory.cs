/*
 * Shows a dialog for browsing folders on one drive of a PLC CPU, and for creating, deleting,
 * renaming and choosing a folder there. Initialize must be called after construction and before
 * the dialog is shown, because it stores the drive number and the controller and builds the
 * shortcut menu that every handler relies on. Selecting a node raises BeforeSelect, which turns
 * the node's position into a backslash-separated path and asks the controller for that folder's
 * entries, adding only names that are not already children. The create, delete and rename handlers
 * build the same kind of path, send it to the controller's FolderOperation and update the tree
 * only when that call reports success. OK stores the chosen path in SelectedPath for the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
{
    public partial class CreateCPUDirectory : Form
    {
        /// <summary>
        /// Drive number that is passed unchanged to every controller call, so the whole tree
        /// belongs to this one drive.
        /// </summary>
        private int                         m_DriveNo;      //ドライブ番号

        /// <summary>
        /// Controller for every folder listing, folder operation, delete-progress query, error
        /// display and font change. It is null until Initialize sets it.
        /// </summary>
        private PLCDataOperationCommonCtrl  m_cReadWriteCtrl = null;

        /// <summary>
        /// Built once by CreateShortcut and shared by the tree view and every node that
        /// CreateTreeData fills. BeforeSelect reads its items by index to turn Delete and Rename on
        /// or off.
        /// </summary>
        private ContextMenuStrip            ShortcutMenu;

        /// <summary>
        /// Set only by button_OK_Click. Paths are relative to the drive, with no leading separator,
        /// except that choosing the top node gives that node's own label.
        /// </summary>
        public  string                      SelectedPath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CreateCPUDirectory()
        {
            // Only lays out the controls. The controller and the shortcut menu stay null until
            // Initialize runs.
            InitializeComponent();
        }
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ダイアログ初期化処理
        /// </summary>
        /// <param name="nDriveNo">ドライブ番号</param>
        /// <param name="szFilePass">ファイルパス</param>
        public bool Initialize(int nDriveNo, string szFilePass, PLCDataOperationCommonCtrl cReadWriteCtrl)
        {
            // Clears the tree first, so calling Initialize again rebuilds it instead of adding a
            // second top node.
            treeView_CPU.Nodes.Clear();
            using(StringTable rm = StringTable.CreateStringTable(this))
            {
                button_OK.Text = rm.GetString((GXW3StringID)2000037);
                button_Cancel.Text = rm.GetString((GXW3StringID)2000038);                
                button_CreateDirectory.Text = rm.GetString((GXW3StringID)2000141);
                this.Text = rm.GetString((GXW3StringID)2000142);

                // Both values are stored before CreateShortcut and before any event can reach
                // CreateTreeData or the folder operations.
                m_DriveNo = nDriveNo;
                m_cReadWriteCtrl = cReadWriteCtrl;

                this.CreateShortcut();

                // The top node's text is the string for 2000500. BeforeSelect and
                // button_CreateDirectory_Click compare against the same string to recognise this
                // node, and no folder of that name may be created.
                treeView_CPU.Nodes.Add(rm.GetString((GXW3StringID)2000500));
                treeView_CPU.ImageIndex = (int)FileComboImageIndex.DRIVE_FOLDER;
                // The top node gets a fixed child entry at once. Later listings skip any name that
                // already matches an existing child, so this entry is not added twice.
                treeView_CPU.Nodes[0].Nodes.Add("$MELPRJ$");
                treeView_CPU.Nodes[0].ImageIndex = (int)FileComboImageIndex.DRIVE_FOLDER;
                treeView_CPU.ContextMenuStrip = ShortcutMenu;

                m_cReadWriteCtrl.ChangeFontInControl(this);
                // Turns sorting on after the nodes are added. From then on the tree keeps children
                // in alphabetical order as new nodes come in.
                treeView_CPU.Sorted = true;                                
                
            }                     

            // There is no failure path, so the result is always true.
            return true;
        }
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ショートカットメニュー設定処理
        /// </summary>
        private void CreateShortcut()
        {
            // All three item texts come from this one string table.
            StringTable rm = StringTable.CreateStringTable(this);

            // ContextMenuStripを作成する
            this.ShortcutMenu = new ContextMenuStrip();

            // ToolStripMenuItemを作成する
            ToolStripMenuItem createItem = new ToolStripMenuItem();
            // The create item uses the same logic as the dialog's create button.
            createItem.Text = rm.GetString((GXW3StringID)2000144);
            createItem.Click += new System.EventHandler(createLabel_Click);

            // The AddRange below adds items in the order create, delete, rename. BeforeSelect
            // finds items through the CreateDirectory.TREE_MENU_INDEX_* constants, so those
            // indices must match this order.
            ToolStripMenuItem deleteItem = new ToolStripMenuItem();
            deleteItem.Text = rm.GetString((GXW3StringID)2000145);
            deleteItem.Click += new System.EventHandler(deleteLabel_Click);

            ToolStripMenuItem renameItem = new ToolStripMenuItem();
            renameItem.Text = rm.GetString((GXW3StringID)2000148);
            renameItem.Click += new System.EventHandler(renameLabel_Click);

            // ContextMenuStripにToolStripMenuItemを加える
            this.ShortcutMenu.Items.AddRange(new ToolStripItem[] { createItem, deleteItem, renameItem });
        }
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ディレクトリ作成処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void createLabel_Click(object sender, EventArgs e)
        {
            // Passes its arguments straight on, so the new folder is created under the currently
            // selected node, just as with the button.
            this.button_CreateDirectory_Click(sender, e);
        }	// createLabel_Click
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ディレクトリ、ファイル削除時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void deleteLabel_Click(object sender, EventArgs e)
        {
            using (StringTable rm = StringTable.CreateStringTable(this))
            {
                // Nothing is changed unless the user answers Yes.
                DialogResult ret = PLCDataOperationMessage.Instance.ShowSelectDialog(GXW3StringID.CPUTOOL_DELETEFOLDER,
                                MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1);
                if (ret == DialogResult.Yes)
                {
                    uint                                nErrorCode = (uint)FUNCTION_RETURN.RETURN_OK;
                    string                              szDirPass = "";
                    TreeNode                            nCurrentNode;

                    // Builds the path by walking up from the selected node and stopping before the
                    // top node, whose label is never part of a path. For example, top > A > B with
                    // B selected gives "A\B". A right-click selects the node first, so this is the
                    // node that was clicked.
                    nCurrentNode = treeView_CPU.SelectedNode;
                    szDirPass = nCurrentNode.Text;
                    while (nCurrentNode.Parent != null)
                    {
                        // 親のディレクトリ、ファイル文字列を設定
                        nCurrentNode = nCurrentNode.Parent;

                        // 親がプロジェクトフォルダの場合は、NULLが返るので、ループを離脱する。                                                                                                                                         
                        if (nCurrentNode.Parent == null)
                            break;
                        // 親のディレクトリ、ファイル文字列を連結する
                        szDirPass = nCurrentNode.Text + "\\" + szDirPass;
                    }
                    // The delete is only started here. A success result means the operation began,
                    // and the loop below waits for it to finish.
                    nErrorCode = m_cReadWriteCtrl.FolderOperation(m_DriveNo, szDirPass, "", (int)FOLDEROPERATIONTYPE.FOLDER_DELETE);
                    if ((int)FUNCTION_RETURN.RETURN_OK == nErrorCode)
                    {
                        UInt32 dwPersent = 0;
                        progressBar_DeleteFolder.Visible = true;
                        progressBar_DeleteFolder.Value = (int)dwPersent;
                        // Polls the controller for a percentage until it reaches 100. The loop
                        // runs on the UI thread, which is why the bar is repainted with Refresh
                        // each pass.
                        while (100 > dwPersent)
                        {
                            //処理の進捗状況を取得する
                            nErrorCode = m_cReadWriteCtrl.GetProgressForFolderDelete(out dwPersent);
                            //プログレスバーの進捗状況を更新
                            progressBar_DeleteFolder.Value = (int)dwPersent;
                            if (nErrorCode != (int)FUNCTION_RETURN.RETURN_OK)
                            {
                                // If a progress query fails, the error is shown and the delete is
                                // cancelled on the device. The method then returns without
                                // touching the tree.
                                m_cReadWriteCtrl.ShowNaviErrorMessage(nErrorCode, this.Handle);
                                m_cReadWriteCtrl.DeleteDirectoryCancel(m_DriveNo);
                                return;
                            }
                            else
                            {
                                progressBar_DeleteFolder.Refresh();
                            }
                        }
                        progressBar_DeleteFolder.Visible = false; 
                        // The tree node is removed only after the progress reaches 100.
                        treeView_CPU.SelectedNode.Nodes.Clear();
                        treeView_CPU.Nodes.Remove(treeView_CPU.SelectedNode);
                        PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.PLCDATAOPERATION_CPUTOOL_DELETEFOLDER_COMPLETE, (IWin32Window)null);
                        progressBar_DeleteFolder.Value = 0;
                    }
                    else
                    {
                        m_cReadWriteCtrl.ShowNaviErrorMessage(nErrorCode, this.Handle);
                    }                    
                }
            }
        }	// deleteLabel_Click
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ディレクトリ名変更処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        void renameLabel_Click(object sender, EventArgs e)
        {
            using (StringTable rm = StringTable.CreateStringTable(this))
            {
                // Uses the same name-entry dialog as create, with a different caption. An empty or
                // missing name leaves everything unchanged.
                using (DirectoryName dlg = new DirectoryName(rm.GetString((GXW3StringID)2000149)))
                {
                    //ディレクトリ名変更ダイアログの表示
                    dlg.ShowDialog();
                    string szCreateDirectoryName = dlg.szCreateDirectoryName;
                    if (!string.IsNullOrEmpty(szCreateDirectoryName))
                    {
                        uint                                nErrorCode = (uint)FUNCTION_RETURN.RETURN_OK;
                        string                              szNowDirPass = "";
                        string                              szNewDirPass = szCreateDirectoryName;
                        TreeNode                            nCurrentNode;                        

                        nCurrentNode = treeView_CPU.SelectedNode;
                        szNowDirPass = nCurrentNode.Text;
                        // Builds the old and new paths in step, putting the same ancestors in
                        // front of each, so the folder keeps its parent and only its last part
                        // changes. For example, renaming B under top > A to C gives "A\B" and
                        // "A\C".
                        while (nCurrentNode.Parent != null)
                        {
                            // 親のディレクトリ、ファイル文字列を設定
                            nCurrentNode = nCurrentNode.Parent;

                            // 親がプロジェクトフォルダの場合は、NULLが返るので、ループを離脱する。
                            if (nCurrentNode.Parent == null)
                                break;
                            // 親のディレクトリ、ファイル文字列を連結する
                            szNowDirPass = nCurrentNode.Text + @"\" + szNowDirPass;
                            szNewDirPass = nCurrentNode.Text + @"\" + szNewDirPass;
                        }
                        nErrorCode = m_cReadWriteCtrl.FolderOperation(m_DriveNo, szNowDirPass, szNewDirPass, (int)FOLDEROPERATIONTYPE.FOLDER_RENAME);
                        if ((int)FUNCTION_RETURN.RETURN_OK == nErrorCode)
                        {
                            // The node is renamed only after the device reports success.
                            treeView_CPU.SelectedNode.Text = dlg.szCreateDirectoryName;
                            // Switching Sorted off and on again re-sorts the siblings, so the
                            // renamed node moves to its alphabetical place.
                            treeView_CPU.Sorted = false;                            
                            treeView_CPU.Sorted = true;
                        }
                        else
                        {
                            m_cReadWriteCtrl.ShowNaviErrorMessage(nErrorCode, this.Handle);
                        }               
                    }
                }
            }
        }	// renameLabel_Click
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ツリービュー変更前処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void treeView_CPU_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            using (StringTable rm = StringTable.CreateStringTable(this))
            {
                // Runs before every selection change, including the one made by right-clicking.
                // The children of the node about to be selected are loaded here each time, and
                // names already present are skipped.
                TreeNode nCurrentNode = e.Node;
                bool bProject = false;

                // A node with no parent is the top node.
                if(null == nCurrentNode.Parent)
                {
                    bProject = true;                    
                }

                // 選択したツリーのディレクトリ名を取得する
                string szFilePath = nCurrentNode.Text;

                // OK is enabled on every selection. Nothing in this class ever disables it.
                button_OK.Enabled = true;
                // Both checks must hold for the top-node case: the label must match and the node
                // must have no parent. A lower folder that happens to share the label is handled
                // as an ordinary folder.
                if (szFilePath == rm.GetString((GXW3StringID)2000500))
                {                                       
                    if(true == bProject)
                    {                        
                        // An empty path lists the drive's top level. The top node cannot be
                        // deleted or renamed, so those two menu items are turned off.
                        CreateTreeData("", e.Node);
                        
                        ShortcutMenu.Items[(int)CreateDirectory.TREE_MENU_INDEX_DELETE].Enabled = false;
                        ShortcutMenu.Items[(int)CreateDirectory.TREE_MENU_INDEX_NAMECHANGE].Enabled = false;
                        return;
                    }
                }

                // Any other node can be deleted or renamed. The path is built the same way as in
                // the other handlers.
                ShortcutMenu.Items[(int)CreateDirectory.TREE_MENU_INDEX_DELETE].Enabled = true;
                ShortcutMenu.Items[(int)CreateDirectory.TREE_MENU_INDEX_NAMECHANGE].Enabled = true;

                // 選択したツリーの親ルートのディレクトリ名を取得するために繰り返し
                while (nCurrentNode.Parent != null)
                {
                    // 親のディレクトリ名を設定
                    nCurrentNode = nCurrentNode.Parent;

                    // 親がプロジェクトフォルダの場合は、NULLが返るので、ループを離脱する。
                    if (nCurrentNode.Parent == null)
                        break;

                    // 親のディレクトリ名を連結する
                    szFilePath = nCurrentNode.Text + @"\" + szFilePath;
                }
                // The result is not checked here, so a failed listing just leaves the node's
                // children as they were.
                CreateTreeData(szFilePath, e.Node);
            }
        }	// treeView_CPU_BeforeSelect
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// 新規ディレクトリ作成時処理
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void button_CreateDirectory_Click(object sender, EventArgs e)
        {
            using (StringTable rm = StringTable.CreateStringTable(this))
            {
                // Nothing happens if the dialog returns an empty or missing name.
                using (DirectoryName dlg = new DirectoryName(rm.GetString((GXW3StringID)2000143)))
                {
                    //新規ディレクトリ作成ダイアログを表示
                    dlg.ShowDialog();

                    if (!string.IsNullOrEmpty(dlg.szCreateDirectoryName))
                    {
                        string szCreateDirectoryName = rm.GetString((GXW3StringID)2000500);
                        // Rejects a name equal to the top node's label, because that label is what
                        // marks the top node elsewhere.
                        if (szCreateDirectoryName == dlg.szCreateDirectoryName)
                        {
                            PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.PLCDATAOPERATION_CPUTOOL_CREATECPU_ERROR, (IWin32Window)null);
                            return;
                        }
                        uint        nErrorCode = (uint)FUNCTION_RETURN.RETURN_OK;
                        bool        bProject = false;
                        string      szDirPass = "";
                        TreeNode    nCurrentNode;

                        nCurrentNode = treeView_CPU.SelectedNode;
                        
                        // Under the top node the path is just the new name. Otherwise it is the
                        // selected folder, then the new name, with the ancestors above the top
                        // node put in front.
                        if(null == nCurrentNode.Parent)
                        {
                            szDirPass = dlg.szCreateDirectoryName;
                            bProject = true;                            
                        }
                        else
                        {
                            szDirPass = nCurrentNode.Text + "\\" + dlg.szCreateDirectoryName;
                            // 選択したツリーの親ルートのディレクトリ名を取得するために繰り返し
                            while (nCurrentNode.Parent != null)
                            {
                                // 親のディレクトリ名を設定
                                nCurrentNode = nCurrentNode.Parent;

                                // 親がプロジェクトフォルダの場合は、NULLが返るので、ループを離脱する。
                                if (nCurrentNode.Parent == null)
                                    break;

                                // 親のディレクトリ名を連結する
                                szDirPass = nCurrentNode.Text + @"\" + szDirPass;
                            }
                        }  
                        // The same path is sent to the controller as the folder to create.
                        nErrorCode = m_cReadWriteCtrl.FolderOperation(m_DriveNo, szDirPass, "", (int)FOLDEROPERATIONTYPE.FOLDER_CREATE);
                        if ((int)FUNCTION_RETURN.RETURN_OK == nErrorCode)
                        {
                            // Cuts the new name and its separator off the end to get the parent
                            // folder's path, so the listing can be refreshed. For example, "A\N"
                            // minus N's 1 character and 1 separator gives "A". Under the top node
                            // the parent path is the empty string.
                            if (true == bProject)
                                szDirPass = "";
                            else
                                szDirPass = szDirPass.Substring(0, szDirPass.Length - dlg.szCreateDirectoryName.Length - 1);
                            // Reloads the parent folder's listing instead of adding a node
                            // directly, so the tree shows the device's own entry for the new
                            // folder.
                            nErrorCode = CreateTreeData(szDirPass, treeView_CPU.SelectedNode);
                            if ((int)FUNCTION_RETURN.RETURN_OK != nErrorCode)
                            {
                                m_cReadWriteCtrl.ShowNaviErrorMessage(nErrorCode, this.Handle);
                                return;
                            }
                            treeView_CPU.SelectedNode.ExpandAll();
                        }
                        else if ((int)FUNCTION_RETURN.RETURN_ERR_FOLDER_NAME_ALREADY_USE == nErrorCode)
                        {
                            PLCDataOperationMessage.Instance.ShowMessage(GXW3StringID.PLCDATAOPERATION_CPUTOOL_CPUNAME_FAILED, (IWin32Window)null);
                        }
                        else
                        {
                            m_cReadWriteCtrl.ShowNaviErrorMessage(nErrorCode, this.Handle);
                        }
                    }
                }
            }	// using
        }	// button_CreateDirectory_Click
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// OK ボタン（「OK」ボタン）がクリックされたときに呼び出されます。
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            using (StringTable rm = StringTable.CreateStringTable( this ))
            {
                // 選択項目パスを格納する
                string szDirPass = "";
                // Uses the same upward walk as the other handlers. Because the button's
                // DialogResult is OK, the form closes after this handler returns, and SelectedPath
                // is already set by then.
                TreeNode nCurrentNode = treeView_CPU.SelectedNode;

                szDirPass = nCurrentNode.Text;
                // For the top node the loop is skipped, so SelectedPath becomes the top node's
                // label instead of an empty path.
                if (null != nCurrentNode.Parent)
                {
                    while (nCurrentNode.Parent != null)
                    {
                        nCurrentNode = nCurrentNode.Parent;

                        // 親がプロジェクトフォルダの場合は、NULLが返るので、ループを離脱する。
                        if (nCurrentNode.Parent == null)
                            break;

                        szDirPass = nCurrentNode.Text + "\\" + szDirPass;
                    }
                }
                this.SelectedPath = szDirPass;
            }	// using
        }	// button_OK_Click
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ツリーデータ作成
        /// </summary>
        /// <param name="szFilePass">ファイルパス</param>
        /// <param name="Target">追加先ノード</param>
        private UInt32 CreateTreeData(string szFilePass, TreeNode Target)
        {
            UInt32 dwRet = (uint)FUNCTION_RETURN.RETURN_OK;
            // Gets the folder's entries at szFilePass from the controller into a fresh list. The
            // last two arguments are passed as given and not otherwise used here.
            ReadUserDataFileTreeViewData cUserDataFileList = new ReadUserDataFileTreeViewData();
            cUserDataFileList.FileList = new List<ReadUserDataFileData>();

            // ユーザーデータファイル一覧取得処理を呼ぶ
            dwRet = m_cReadWriteCtrl.GetUserDataFileList(m_DriveNo, szFilePass, ref cUserDataFileList, true, false);
            // If the listing fails, nothing is added, and the controller's code is returned to the
            // caller.
            if ((int)FUNCTION_RETURN.RETURN_OK == dwRet)
            {
                for (int i = 0; i < cUserDataFileList.FileList.Count; i++)
                {
                    // The flag stays true only when no existing child has the same text. So this
                    // merges names into the node and never removes or duplicates one, even when a
                    // folder is selected many times.
                    bool bNodeExist = true;
                    for (int j = 0; j < Target.Nodes.Count; j++)
                    {
                        if (Target.Nodes[j].Text == cUserDataFileList.FileList[i].szFileName)
                        {
                            bNodeExist = false;
                        }
                    }
                    if (bNodeExist == true)
                    {
                        Target.Nodes.Add(cUserDataFileList.FileList[i].szFileName);
                        // The icon and shortcut menu are set on the parent node, and only when at
                        // least one child is added.
                        Target.ImageIndex = (int)FileComboImageIndex.DRIVE_FOLDER;
                        Target.ContextMenuStrip = ShortcutMenu;
                    }
                }
            }
            return dwRet;
        }	// CreateTreeData
        //-----------------------------------------------------------------------------------------
        /// <summary>
        /// ノードクリックイベント
        /// </summary>
        /// <param name="sender">イベントソース</param>
        /// <param name="e">イベント引数</param>
        private void treeView_CPU_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right-clicking moves the selection to the clicked node. This raises BeforeSelect,
            // which loads that node's children and sets the menu state before the context menu
            // acts on it.
            if (e.Button == MouseButtons.Right)
            {
                // 右クリックされた場合
                treeView_CPU.SelectedNode = e.Node;
            }
        }	// treeView_CPU_NodeMouseClick
    }	// CreateCPUDirectory
}	// Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed
