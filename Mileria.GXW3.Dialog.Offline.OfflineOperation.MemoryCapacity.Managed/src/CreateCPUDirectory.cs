/*
 * Shows the folders of one CPU drive as a tree and lets the user create, delete and rename them
 * through MemoryCapacityCommonCtrl, returning the chosen folder path in SelectedPath when OK is
 * pressed. Initialize must run before the form is shown: it stores the drive number and
 * controller, builds the right-click menu, and seeds the tree with a root node titled with the
 * localized CPU text plus a "$MELPRJ$" child. Children are loaded when a node is about to be
 * selected, by CreateTreeData, which adds only names not already present. Every handler builds a
 * device path by walking parent nodes up to the node whose text equals the CPU string, joining
 * names with "\\" and leaving the root's text out.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Offline.OfflineOperation.MemoryCapacity.Managed
{
    public partial class CreateCPUDirectory : Form
    {
        /// <summary>
        /// Drive number passed unchanged to every controller call in this form.
        /// </summary>
        private Int32                   m_DriveNo;                      // 指定ドライブNo
        /// <summary>
        /// Set in Initialize and used by every event handler and CreateTreeData, so Initialize must
        /// run before the user can interact with the form.
        /// </summary>
        private MemoryCapacityCommonCtrl m_cReadWriteCtrl;              // データ読み出しクラス
        /// <summary>
        /// Built in CreateShortcut with items in the order create, delete, rename; BeforeSelect
        /// enables and disables them by index 1 and 2.
        /// </summary>
        private ContextMenuStrip        ShortcutMenu;                   // ショートカットメニュー
        /// <summary>
        /// Assigned only in button_OK_Click, so it keeps its default null if the dialog is
        /// cancelled.
        /// </summary>
        public  String                  SelectedPath;                   // 移動先のフォルダ名

        public CreateCPUDirectory()
        {
            this.InitializeComponent();
        }

        #region PublicMethod
        /// <summary>
        /// Resets the tree, localizes captions and builds the root node; call it again to reuse the
        /// form for another drive.
        /// </summary>
        public bool Initialize( Int32 nDriveNo, String szFilePass, MemoryCapacityCommonCtrl cReadWriteCtrl )
        {
            // ツリーのクリア
            treeView_CPU.Nodes.Clear();
            
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            {
                // ダイアログの文言を設定
                button_OK.Text                  = cStrTbl.GetString( GXW3StringID.Standard_2000037 ); // ＯＫ
                button_Cancel.Text              = cStrTbl.GetString( GXW3StringID.Standard_2000038 ); // キャンセル
                button_CreateDirectory.Text     = cStrTbl.GetString( GXW3StringID.MemoryCap_2000141 ); // ディレクトリ作成
                this.Text                       = cStrTbl.GetString( GXW3StringID.MemoryCap_2000142 ); // ディレクトリ作成設定

                this.m_DriveNo                 = nDriveNo;
                this.m_cReadWriteCtrl          = cReadWriteCtrl;

                // 右クリックショートカットメニュー作成
                CreateShortcut();

                // The root is recognized everywhere only by comparing node text with this same
                // string-table entry.
                treeView_CPU.Nodes.Add( cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) ); // ＣＰＵ

                // アイコンをセット
                treeView_CPU.ImageIndex = 0;

                // Added without asking the device; when the root is later listed, CreateTreeData
                // skips a listed entry with this same name instead of duplicating it.
                treeView_CPU.Nodes[0].Nodes.Add( "$MELPRJ$" );
                // アイコンをセット
                treeView_CPU.Nodes[0].ImageIndex    = 0;

                // 作成したショートカットメニューを登録
                treeView_CPU.ContextMenuStrip       = ShortcutMenu;

                // フォントを切替
                this.m_cReadWriteCtrl.ChangeFontInControl( this );
            
            }
            // Returns true on every path through this method.
            return true;
        }
        #endregion PublicMethod

        #region PrivateMethod
        /// <summary>
        /// ショートカットメニューの作成
        /// </summary>
        private void CreateShortcut()
        {
            StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this);

            // ショートカットメニューの作成
            ShortcutMenu = new ContextMenuStrip();

            // メニューの作成
            ToolStripMenuItem createLabel       = new ToolStripMenuItem();
            ToolStripMenuItem deleteLabel       = new ToolStripMenuItem();
            ToolStripMenuItem renameLabel       = new ToolStripMenuItem();

            // 表示文字を設定
            createLabel.Text                    = cStrTbl.GetString( GXW3StringID.MemoryCap_2000144 ); // ディレクトリ作成
            deleteLabel.Text                    = cStrTbl.GetString( GXW3StringID.MemoryCap_2000145 ); // ディレクトリ削除
            renameLabel.Text                    = cStrTbl.GetString( GXW3StringID.MemoryCap_2000148 ); // ディレクトリ名変更

            // クリックイベントを登録
            createLabel.Click                   += new EventHandler( this.createLabel_Click );
            deleteLabel.Click                   += new EventHandler( this.deleteLabel_Click );
            renameLabel.Click                   += new EventHandler( this.renameLabel_Click );

            // メニューに作成した要素を登録
            ShortcutMenu.Items.AddRange( new ToolStripMenuItem[] { createLabel,deleteLabel,renameLabel } );
        }
        #endregion PrivateMethod

        #region クリックイベント
        /// <summary>
        /// ディレクトリ作成
        /// </summary>
        /// <param name="sender">ショートカットメニュー</param>
        /// <param name="e"></param>
        private void createLabel_Click( object sender, EventArgs e )
        {
            // Runs the same create logic as the button, acting on the currently selected node.
            button_CreateDirectory_Click( sender, e );
        }

        /// <summary>
        /// ディレクトリ削除
        /// </summary>
        /// <param name="sender">ショートカットメニュー</param>
        /// <param name="e"></param>
        private void deleteLabel_Click( object sender, EventArgs e )
        {
            uint        lRet;
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            {
                // Only an explicit Yes continues; No leaves the device and the tree untouched.
                if( DialogResult.Yes == MemoryCapacityMessage.Instance.ShowSelectDialog( GXW3StringID.MemoryCap_3000032, //本当に削除してよろしいですか？
                                                                    MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button1 ) )
                {
                    lRet = (uint)MessageID.JMS_SUCCESS;
                    String  szPath = "";

                    // 選択ノードの親をたどり、パスを作成する
                    TreeNode    selNode = treeView_CPU.SelectedNode;
                    // Example: deleting "B" under "A" under the root gives "B", then "A\\B", and
                    // the loop stops because A's parent is the root. The delete item is disabled
                    // when the root is selected, so the selected node has a parent here.
                    szPath              = selNode.Text;
                    while( selNode.Parent.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                    {
                        szPath = selNode.Parent.Text + "\\" + szPath;
                        selNode = selNode.Parent;
                    }

                    // データ削除
                    lRet = m_cReadWriteCtrl.FolderOperation( m_DriveNo, szPath, "", 1 );

                    if( lRet == (uint)MessageID.JMS_SUCCESS )
                    {
                        uint ulProgress = 0;
                        progressBar_DeleteFolder.Visible = false;
                        progressBar_DeleteFolder.Value = (int)ulProgress;
                        // Deletion runs on the device; this loop polls progress until it reports
                        // 100. The bar keeps its default range of 0 to 100, matching the exit
                        // value.
                        while( 100 > ulProgress )
                        {
                            lRet = this.m_cReadWriteCtrl.GetProgressForFolderDelete( out ulProgress );

                            // プログレスバーを更新
                            progressBar_DeleteFolder.Value = (int)ulProgress;
                            // Any polling failure shows the error, asks the controller to cancel
                            // the deletion on this drive and returns without touching the tree.
                            if (lRet != (uint)MessageID.JMS_SUCCESS)
                            {
                                this.m_cReadWriteCtrl.ShowNaviErrorMessage(lRet, this.Handle);
                                this.m_cReadWriteCtrl.DeleteDirectoryCancel(m_DriveNo);
                                return;
                            }
                            // The loop runs on the UI thread without processing messages, so the
                            // bar is repainted explicitly each pass.
                            progressBar_DeleteFolder.Refresh();
                        }

                        // 配下に持っているノードを削除してから、ツリーの表示情報を削除する
                        progressBar_DeleteFolder.Visible = false;
                        // The node is removed from the tree only after the device reports
                        // completion.
                        treeView_CPU.SelectedNode.Nodes.Clear();
                        treeView_CPU.Nodes.Remove( treeView_CPU.SelectedNode );
                        MemoryCapacityMessage.Instance.ShowMessage(GXW3StringID.MemoryCap_3000011, null);
                        // Reset so the next deletion starts from zero.
                        progressBar_DeleteFolder.Value = 0;
                    }
                    else
                    {
                        // Reached when the delete request itself failed; nothing was polled and
                        // the tree is unchanged.
                        this.m_cReadWriteCtrl.ShowNaviErrorMessage( lRet, this.Handle );
                    }
                }
            }
        }

        /// <summary>
        /// ディレクトリ名変更
        /// </summary>
        /// <param name="sender">ショートカットメニュー</param>
        /// <param name="e"></param>
        private void renameLabel_Click( object sender, EventArgs e )
        {
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            using( DirectoryName dlg = new DirectoryName( cStrTbl.GetString( GXW3StringID.MemoryCap_2000149 ) ) ) // ディレクトリ名変更設定
            {
                // The dialog result is not read; an empty or null name at the next check is what
                // counts as cancel.
                dlg.ShowDialog();

                String  szCreateDirectory = dlg.szCreateDirectoryName;

                if (!string.IsNullOrEmpty(szCreateDirectory))
                {
                    uint lRet = (uint)MessageID.JMS_SUCCESS;
                    String szPath = "";

                    // 選択ノードの親をたどり、パスを作成する
                    TreeNode selNode = treeView_CPU.SelectedNode;
                    // Builds the old and new full paths in step. Example: renaming "B" under "A"
                    // to "C" gives szPath "A\\B" and szCreateDirectory "A\\C".
                    szPath = selNode.Text;
                    while( selNode.Parent.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                    {
                        szPath = selNode.Parent.Text + "\\" + szPath;
                        szCreateDirectory = selNode.Parent.Text + "\\" + szCreateDirectory;
                        selNode = selNode.Parent;
                    }

                    // フォルダの変更
                    lRet = m_cReadWriteCtrl.FolderOperation( m_DriveNo, szPath, szCreateDirectory, 2 );

                    if (lRet == (uint)MessageID.JMS_SUCCESS)
                    {
                        // リネームし、ツリーのノード名を変更
                        treeView_CPU.SelectedNode.Text = dlg.szCreateDirectoryName;
                    }
                    else
                    {
                        this.m_cReadWriteCtrl.ShowNaviErrorMessage( lRet, this.Handle );
                    }
                }
            }
        }
        #endregion

        #region 画面部品イベント
        /// <summary>
        /// 右クリックの実装のため
        /// </summary>
        /// <param name="sender">TreeView</param>
        /// <param name="e"></param>
        private void treeView_CPU_BeforeSelect( object sender, TreeViewCancelEventArgs e )
        {
            // Runs before any selection change, including the one made by a right click, so a
            // node's children are listed each time it becomes selected.
            uint        result = (uint)MessageID.JMS_SUCCESS;
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            {
                TreeView tree = ( TreeView )sender;
                TreeNode    node = e.Node;
                String szName = node.Text;
                // OK is enabled for every node, including the root.
                this.button_OK.Enabled = true;
                if( szName == cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                {
                    // CPUの場合

                    result = CreateTreeData( "", e.Node );
                    if( result != (uint)MessageID.JMS_SUCCESS )
                    {
                        m_cReadWriteCtrl.ShowNaviErrorMessage( result, this.Handle );
                        // On failure the menu items keep whatever state the previous selection
                        // left them in.
                        return;
                    }
                    // CPUのテキストの場合は変更出来ないようにする
                    ShortcutMenu.Items[1].Enabled = false;
                    // Delete and rename stay unavailable while the root is selected, which keeps
                    // those handlers' parent walks from starting at the root.
                    ShortcutMenu.Items[2].Enabled = false;
                }
                else
                {
                    // ノードをディレクトリ階層でたどる
                    ShortcutMenu.Items[1].Enabled = true;
                    ShortcutMenu.Items[2].Enabled = true;
                    // Builds the full path of e.Node; the walk moves the local node variable while
                    // e.Node stays the node being selected.
                    while( node.Parent.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                    {
                        szName = node.Parent.Text + "\\" + szName;
                        node = node.Parent;
                    }

                    // Errors are reported but the selection is not cancelled, so the node is
                    // selected even if its listing failed.
                    result = CreateTreeData( szName, e.Node );
                    if( result != (uint)MessageID.JMS_SUCCESS )
                    {
                        m_cReadWriteCtrl.ShowNaviErrorMessage( result, this.Handle );
                    }
                }
            }
        }

        /// <summary>
        /// 「ディレクトリ作成」を押した場合の処理
        /// </summary>
        /// <param name="sender">ボタンコンポーネント</param>
        /// <param name="e"></param>
        private void button_CreateDirectory_Click( object sender, EventArgs e )
        {
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            using( DirectoryName dlg = new DirectoryName( cStrTbl.GetString( GXW3StringID.MemoryCap_2000143 ) ) ) // ディレクトリ作成
            {
                dlg.ShowDialog();

                // An empty or null name is treated as cancel.
                if( String.IsNullOrEmpty(dlg.szCreateDirectoryName) == false )
                {

                    // [OK]をクリックした場合の処理
                    uint    result = (uint)MessageID.JMS_SUCCESS;
                    Boolean CPUFlag = false;
                    String  szPath = "";

                    TreeNode    selNode = treeView_CPU.SelectedNode;
                    // 選択状態がＣＰＵの場合は、そのままセット
                    if( selNode.Text == cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                    {
                        //CPU
                        szPath = dlg.szCreateDirectoryName;
                        CPUFlag = true;
                    }
                    else
                    {
                        // Example: creating "N" under "B", which sits under "A", gives "B\\N", and
                        // the walk then makes it "A\\B\\N".
                        szPath = selNode.Text + "\\" + dlg.szCreateDirectoryName;

                        // ノードをディレクトリ階層でたどる
                        while( selNode.Parent.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                        {
                            szPath = selNode.Parent.Text + "\\" + szPath;
                            selNode = selNode.Parent;
                        }
                    }

                    // ユーザデータフォルダを作成する
                    result = m_cReadWriteCtrl.FolderOperation( m_DriveNo, szPath, "", 0 );

                    if( result == (uint)MessageID.JMS_SUCCESS )
                    {
                        if( CPUFlag == true )
                        {
                            // CPU直下の場合は、空白
                            szPath = "";
                        }
                        else
                        {
                            // 作成したフォルダを含めた文字列で開いた場合、新規作成したフォルダも追加する
                            szPath = szPath.Substring( 0, szPath.Length - dlg.szCreateDirectoryName.Length - 1 );
                        }
                        // Re-lists the selected node; existing children are skipped, so in effect
                        // only the new folder is added.
                        result = CreateTreeData( szPath, treeView_CPU.SelectedNode );
                        if( result != (uint)MessageID.JMS_SUCCESS )
                        {
                            m_cReadWriteCtrl.ShowNaviErrorMessage( result, this.Handle );
                            return;
                        }

                        // ツリーを開く
                        treeView_CPU.SelectedNode.ExpandAll();

                        if( result != (uint)MessageID.JMS_SUCCESS )
                        {
                            m_cReadWriteCtrl.ShowNaviErrorMessage( result, this.Handle );
                            return;
                        }
                    }
                    else
                    {
                        m_cReadWriteCtrl.ShowNaviErrorMessage( result, this.Handle );
                    }
                }
            }
        }

        /// <summary>
        /// [OK]がクリックされた場合
        /// "\"の最後までたどり、SelectedPathに入れて終了する
        /// </summary>
        /// <param name="sender">Oｋボタン</param>
        /// <param name="e"></param>
        private void button_OK_Click( object sender, EventArgs e )
        {
            // button_OK has DialogResult.OK set in the designer, so the form closes after this
            // handler returns.
            using( StringTable cStrTbl = StringTable.CreateStringTable<CreateCPUDirectory>(this) )
            {
                String  szPath = "";

                // 選択ノードの親をたどり、パスを作成する
                TreeNode    selNode = treeView_CPU.SelectedNode;
                // When the root is selected, SelectedPath becomes the root's own text rather than
                // an empty path.
                szPath = selNode.Text;
                if( selNode.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                {
                    while( selNode.Parent.Text != cStrTbl.GetString( GXW3StringID.FileTransfer_2000500 ) )
                    {
                        szPath = selNode.Parent.Text + "\\" + szPath;
                        selNode = selNode.Parent;
                    }
                }

                // Example: "B" under "A" under the root gives "A\\B", with no leading separator
                // and no drive part.
                SelectedPath = szPath;
            }
        }

        /// <summary>
        /// ツリーデータを作成する
        /// </summary>
        /// <param name="szFilePass">ファイルパス</param>
        /// <param name="Target">対象ノード</param>
        /// <returns>処理結果</returns>
        private uint CreateTreeData( String szFilePass, TreeNode Target )
        {
            // Lists the folder at szFilePass on this drive and adds each listed name as a child of
            // Target unless a child with the same text already exists.
            uint    result = (uint)MessageID.JMS_SUCCESS;

            // ファイルリストを取得する
            ReadUserDataFileTreeViewData    TempFileList = new ReadUserDataFileTreeViewData();
            TempFileList.FileList = new List<ReadUserDataFileData>();

            // On a non-success result nothing is added and the code is returned for the caller to
            // report.
            result = m_cReadWriteCtrl.GetUserDataFileList( m_DriveNo, szFilePass, ref TempFileList, true );

            if( result == (uint)MessageID.JMS_SUCCESS )
            {

                // Each listed name is compared with every existing child, so repeated selections
                // of a node never duplicate its children.
                for( int ctr = 0; ctr < TempFileList.FileList.Count; ctr++ )
                {
                    Boolean isFoundFlag = true;
                    // 既に登録されているデータは再登録しない
                    for( int i = 0; i < Target.Nodes.Count; i++ )
                    {
                        if (Target.Nodes[i].Text == TempFileList.FileList[ctr].szFileName)
                        {
                            isFoundFlag = false;
                        }
                    }
                    if (isFoundFlag == true)
                    {
                        Target.Nodes.Add(TempFileList.FileList[ctr].szFileName);
                        // アイコンをセット
                        Target.ImageIndex = 0;

                        // Puts the shortcut menu on the parent node whenever at least one new
                        // child is added to it.
                        Target.ContextMenuStrip = ShortcutMenu;
                    }
                }
            }

            // Returns the controller's result; success with an empty listing adds nothing.
            return result;
        }

        /// <summary>
        /// TreeNodeにおいて右クリックされた位置でノードを選択する。
        /// </summary>
        /// <param name="sender">TreeView</param>
        /// <param name="e"></param>
        private void treeView_CPU_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Selecting the right-clicked node makes the context-menu handlers act on it;
            // assigning SelectedNode also raises BeforeSelect, which loads its children and sets
            // the delete and rename items first.
            if (e.Button == MouseButtons.Right)
            {
                treeView_CPU.SelectedNode = e.Node;
            }
        }
        #endregion 画面部品イベント

    }
}
