/*
 * Shows guidance items as a tree grouped under category header nodes and turns user actions on the
 * tree into two events. UpdateGuideItemList rebuilds the tree from a dictionary. It creates one
 * header per entry in GuidanceCommonDef.GuideItemCategoryDict, places each item at the root or
 * under its category, and drops headers left empty before sorting and expanding the tree.
 * Selecting a node raises GuideItemSelected. Double-clicking or pressing Enter raises OpenFlow,
 * flagged with whether the node differs from the one opened last. The owner then calls
 * OnOpendFlow, which moves the CurrentOpen icon and the remembered node m_openedFlowNode to the
 * opened item; Clear forgets that node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View
{
    /// <summary>
    /// ガイダンス項目のツリー表示群コントロール
    /// </summary>
    public partial class GuideItemListControl : UserControl
    {
        /// <summary>
        /// 開かれているフローノード
        /// </summary>
        private TreeNode m_openedFlowNode;

        /// <summary>
        /// ガイダンスアイテムツリーのイメージリスト
        /// </summary>
        private ImageList m_imageList;

        /// <summary>
        /// フォーカスを設定します
        /// </summary>
        /// <param name="hWnd">対象のウィンドウのハンドル</param>
        /// <returns>結果</returns>
        [System.Runtime.InteropServices.DllImport("USER32.dll", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        internal static extern IntPtr SetFocus(IntPtr hWnd);

        /// <summary>
        /// ガイダンス項目の選択イベント
        /// </summary>
        public event EventHandler<GuideItemSelectedEventArgs> GuideItemSelected;

        /// <summary>
        /// ガイダンスフローを開くイベント
        /// </summary>
        public event EventHandler<OpenFlowEventArgs> OpenFlow;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideItemListControl()
        {
            InitializeComponent();

            // イメージリストを作成する
            if (this.m_imageList == null)
            {
                var assembly = System.Reflection.Assembly.GetExecutingAssembly();
                this.m_imageList = new ImageList();

                // Images are keyed by IconType names so that nodes refer to them through ImageKey.
                // The 1x1 bitmap for None lets category headers show no visible icon while the
                // tree still has an ImageList.
                this.m_imageList.Images.Add(GuidanceCommonDef.IconType.None.ToString(), new Bitmap(1, 1));
                // The icons are read from resources embedded in this assembly. An unknown resource
                // name makes GetManifestResourceStream return null, and the Icon constructor then
                // fails, so the control cannot be constructed.
                this.m_imageList.Images.Add(GuidanceCommonDef.IconType.Disable.ToString(), new System.Drawing.Icon(assembly.GetManifestResourceStream("Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.DisableGuidanceFlow.ico")));
                this.m_imageList.Images.Add(GuidanceCommonDef.IconType.Enable.ToString(), new System.Drawing.Icon(assembly.GetManifestResourceStream("Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.EnableGuidanceFlow.ico")));
                this.m_imageList.Images.Add(GuidanceCommonDef.IconType.CurrentOpen.ToString(), new System.Drawing.Icon(assembly.GetManifestResourceStream("Mileria.GXW3.DockingWindow.Guidance.GuidanceControl._Image.CurrentOpenGuidanceFlow.ico")));
            }

            // These three handlers work together so that Enter opens a flow. PreviewKeyDown marks
            // Return as an input key, KeyDown acts on it, and KeyPress swallows the typed
            // characters.
            this.guideItemTreeView.PreviewKeyDown += new PreviewKeyDownEventHandler(this.GuideItemListControl_PreviewKeyDown);
            this.guideItemTreeView.KeyPress += new KeyPressEventHandler(this.GuideItemListControl_KeyPress);
            this.guideItemTreeView.KeyDown += new KeyEventHandler(this.GuideItemListControl_KeyDown);
            this.guideItemTreeView.ItemDrag += new ItemDragEventHandler(this.GuideItemListControl_ItemDrag);
            this.guideItemTreeView.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.GuideItemListControl_NodeMouseClick);
            this.guideItemTreeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.GuideItemListControl_NodeMouseDoubleClick);
            this.guideItemTreeView.AfterSelect += new TreeViewEventHandler(this.GuideItemTreeView_AfterSelect);
        }

        /// <summary>
        /// ガイダンスアイテムの一覧を取得したデータで更新する
        /// </summary>
        /// <param name="guideItemDataDict">ガイダンスアイテムデータ辞書</param>
        public void UpdateGuideItemList(Dictionary<ulong, IGuideItemData> guideItemDataDict)
        {
            // A null dictionary leaves the tree unchanged. An empty dictionary clears the tree,
            // and every category header is then removed as empty, so the tree ends up with no
            // nodes.
            if (guideItemDataDict == null)
            {
                return;
            }

            this.Clear();

            // The tree stays hidden and inside BeginUpdate for the whole rebuild. EndUpdate and
            // Show at the end of the method undo both.
            this.guideItemTreeView.Hide();
            this.guideItemTreeView.BeginUpdate();
            // The ImageList is assigned before any node is added, so the ImageKey values set on
            // the new nodes resolve against it.
            this.guideItemTreeView.ImageList = this.m_imageList;

            // 項目
            using (StringTable stInstance = StringTable.CreateStringTable(this))
            {
                foreach (KeyValuePair<ushort, GXW3StringID> categoryInfo in GuidanceCommonDef.GuideItemCategoryDict)
                {
                    // The category key as a string becomes the node Name, so items can find their
                    // parent through ContainsKey and the name indexer. The CategoryNodeTag marks
                    // the node as a header for the empty-header removal pass below.
                    TreeNode categoryNode = new TreeNode()
                    {
                        Name = categoryInfo.Key.ToString(),
                        Text = stInstance.GetString(categoryInfo.Value),
                        Tag = new CategoryNodeTag(categoryInfo.Key),
                        BackColor = Color.FromArgb(214, 232, 255),
                        ForeColor = Color.FromArgb(53, 73, 106),
                        NodeFont = new Font(SystemFonts.CaptionFont.FontFamily, 9, FontStyle.Bold),
                        ImageKey = GuidanceCommonDef.IconType.None.ToString(),
                        SelectedImageKey = GuidanceCommonDef.IconType.None.ToString(),
                    };

                    this.guideItemTreeView.Nodes.Add(categoryNode);
                }
            }

            int dataCount = 0;

            foreach (KeyValuePair<ulong, IGuideItemData> guideData in guideItemDataDict)
            {
                // Names are N1, N2 and so on, in the dictionary's enumeration order; for example,
                // the third item gets "N3". The name is also stored in the GuideNodeTag so
                // OnOpendFlow can find the node again.
                string nodeName = "N" + (++dataCount).ToString();

                TreeNode item = new TreeNode()
                {
                    Name = nodeName,
                    Text = guideData.Value.GuideItemTitle,
                    Tag = new GuideNodeTag(guideData.Value, nodeName),
                    NodeFont = new Font(SystemFonts.CaptionFont.FontFamily, 9, FontStyle.Regular),
                    ImageKey = GuidanceCommonDef.IconType.Enable.ToString(),
                    SelectedImageKey = GuidanceCommonDef.IconType.Enable.ToString(),
                };

                // A CategoryID of 0 puts the item at the root. An item whose CategoryID has no
                // matching header is not added at all; for example, ID 5 with no key 5 in the
                // category dictionary leaves that item out of the tree.
                if (guideData.Value.CategoryID == 0)
                {
                    this.guideItemTreeView.Nodes.Add(item);
                }
                else if (this.guideItemTreeView.Nodes.ContainsKey(guideData.Value.CategoryID.ToString()))
                {
                    this.guideItemTreeView.Nodes[guideData.Value.CategoryID.ToString()].Nodes.Add(item);
                }
            }

            // Empty headers are collected first and removed afterwards, because removing nodes
            // from the collection while enumerating it would make the foreach throw.
            List<TreeNode> removedNodeList = new List<TreeNode>();

            foreach (TreeNode Node in this.guideItemTreeView.Nodes)
            {
                // Only headers with no children are removed; root-level items are never removed
                // here.
                if (Node.Tag is CategoryNodeTag && 0 == Node.Nodes.Count)
                {
                    removedNodeList.Add(Node);
                }
            }

            foreach (TreeNode tn in removedNodeList)
            {
                tn.Remove();
            }

            // The order of root and child nodes is decided by the GuideNodeIDOrder comparer.
            this.guideItemTreeView.TreeViewNodeSorter = new GuideNodeIDOrder();
            this.guideItemTreeView.Sort();

            // Each row is the tree font's height plus 4 pixels.
            this.guideItemTreeView.ItemHeight = this.guideItemTreeView.Font.Height + 4;

            if (0 < this.guideItemTreeView.Nodes.Count)
            {
                // Selects the first child of the first root node. If the first root node is an
                // item with no children, FirstNode is null and nothing is selected. A selection
                // made here raises AfterSelect with action Unknown, which in turn raises
                // GuideItemSelected.
                this.guideItemTreeView.SelectedNode = this.guideItemTreeView.Nodes[0].FirstNode;
            }

            this.guideItemTreeView.EndUpdate();

            // ExpandAll runs after EndUpdate, so every remaining category is shown open.
            this.guideItemTreeView.ExpandAll();

            this.guideItemTreeView.Show();
        }

        /// <summary>
        /// ガイダンスアイテムの一覧の表示を全てクリアする
        /// </summary>
        public void Clear()
        {
            // ちらつきを防ぐためにレンダリングを止める
            this.guideItemTreeView.Hide();
            // Clearing the nodes also removes the remembered opened node from the tree, so the
            // reference is dropped as well.
            this.guideItemTreeView.Nodes.Clear();
            this.m_openedFlowNode = null;

            // 不要なインスタンスを解放する
            GC.Collect();

            // 窓を再度表示する
            this.guideItemTreeView.Show();
        }

        /// <summary>
        /// 指定したノードに対してアイコンを設定する
        /// </summary>
        /// <param name="node">設定対象のノード</param>
        /// <param name="iconType">設定するアイコン</param>
        /// <returns>処理結果</returns>
        private bool UpdateNodeIcon(TreeNode node, GuidanceCommonDef.IconType iconType)
        {
            // The node is null before any flow has been opened or when a lookup in OnOpendFlow
            // finds nothing. The false result is not read by the callers shown.
            if (node == null)
            {
                return false;
            }

            // Both keys are set, so the icon stays the same whether or not the node is selected.
            node.ImageKey = iconType.ToString();
            node.SelectedImageKey = iconType.ToString();
            return true;
        }

        /// <summary>
        /// Focusをセットします
        /// </summary>
        public void OnSetFocus()
        {
            // Focus returns false when the tree cannot take focus through WinForms. In that case
            // the Win32 SetFocus is called directly on the tree's handle, and its return value is
            // ignored.
            if (!this.guideItemTreeView.Focus())
            {
                // マルチプロセス対応のため、ガイダンス表示ウィンドウの再設定対応
                SetFocus(this.guideItemTreeView.Handle);
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリー画面プレビュー通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">PreviewKeyDownイベント引数情報</param>
        private void GuideItemListControl_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking Return as an input key keeps it from being handled as a dialog key, so
            // KeyDown below receives it.
            if (Keys.Return == e.KeyCode)
            {
                e.IsInputKey = true;
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリー画面プレスキー通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyPressイベント引数情報</param>
        private void GuideItemListControl_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every character is marked handled, which keeps the tree from acting on typed
            // characters.
            e.Handled = true;
        }

        /// <summary>
        /// ガイダンスアイテムツリーキープレス通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">KeyEventイベント引数情報</param>
        private void GuideItemListControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the selected node whatever kind it is, category headers included. What
            // happens next depends on the OpenFlow handler and the node's tag.
            if (Keys.Return == e.KeyCode)
            {
                if (this.guideItemTreeView.SelectedNode == null)
                {
                    return;
                }
                else
                {
                    this.OpenFlowNotify(this.guideItemTreeView.SelectedNode);
                }
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリービューマウスクリック通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">TreeNodeMouseClickEventArgsイベント引数情報</param>
        private void GuideItemListControl_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // A right click also moves the selection to the clicked node. That selection raises
            // AfterSelect with ByMouse and therefore GuideItemSelected.
            if (MouseButtons.Right == e.Button)
            {
                this.guideItemTreeView.SelectedNode = e.Node;
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリービューダブルクリック通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">TreeNodeMouseClickEventArgsイベント引数情報</param>
        private void GuideItemListControl_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left double-click opens a flow; double-clicks with other buttons are ignored.
            if (MouseButtons.Left == e.Button)
            {
                // ガイダンスフローを開ける
                this.OpenFlowNotify(e.Node);
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリービューマウスドラッグ通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">ItemDragイベント引数情報</param>
        private void GuideItemListControl_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The type check is exact, so a sender derived from TreeView would not have its
            // selection moved to the dragged node.
            if (typeof(TreeView) == sender.GetType())
            {
                ((TreeView)sender).SelectedNode = (TreeNode)e.Item;
            }
        }

        /// <summary>
        /// ガイダンスアイテムツリービューノード選択通知
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">TreeViewイベント引数情報</param>
        private void GuideItemTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // With no subscriber nothing is raised. Otherwise NodeTag is null for any node whose
            // Tag is not an IGuideNodeTag.
            if (this.GuideItemSelected == null)
            {
                return;
            }

            GuideItemSelectedEventArgs selectedEvenArgs = new GuideItemSelectedEventArgs()
            {
                NodeTag = e.Node.Tag as IGuideNodeTag
            };

            // Unknown is included so that selections made in code, such as the initial selection
            // in UpdateGuideItemList, also raise the event. Any other action value is ignored.
            switch (e.Action)
            {
                case TreeViewAction.ByKeyboard:
                case TreeViewAction.ByMouse:
                case TreeViewAction.Unknown:
                    this.GuideItemSelected(this, selectedEvenArgs);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// ガイダンスフロー表示処理を呼び出します
        /// </summary>
        /// <param name="node">開くツリーノード情報</param>
        private void OpenFlowNotify(TreeNode node)
        {
            if (this.OpenFlow == null)
            {
                return;
            }

            OpenFlowEventArgs openflowEventArgs = new OpenFlowEventArgs()
            {
                NodeTag = node.Tag as IGuideNodeTag,
                RequiredUpdateFlow = false
            };

            // RequiredUpdateFlow is true when no flow has been opened or the node differs from the
            // remembered one; opening the same node again sends false. The remembered node is
            // updated only by OnOpendFlow, so if the owner never calls it, every open reports
            // true.
            if ((this.m_openedFlowNode == null) || (this.m_openedFlowNode != node))
            {
                openflowEventArgs.RequiredUpdateFlow = true;
            }

            this.OpenFlow(this, openflowEventArgs);
        }

        /// <summary>
        /// ガイダンスフローが開かれた時の処理を実装する
        /// </summary>
        /// <param name="itag">開かれたツリーノード情報</param>
        public void OnOpendFlow(IGuideNodeTag itag)
        {
            // Only GuideNodeTag values are handled. Any other tag, or null, returns early and
            // leaves the icons unchanged.
            GuideNodeTag nodeTag = itag as GuideNodeTag;
            if (null == nodeTag)
            {
                return;
            }

            // 以前アイコンを設定したアイテムからアイコンを解除する
            this.UpdateNodeIcon(this.m_openedFlowNode, GuidanceCommonDef.IconType.Enable);

            TreeNode openedNode = null;
            // The lookup mirrors how UpdateGuideItemList placed the item: it searches the root by
            // NodeName, or else the header named by CategoryID. A root item that is not found
            // yields null, and UpdateNodeIcon then skips it.
            if (0 == nodeTag.ItemData.CategoryID)
            {
                openedNode = this.guideItemTreeView.Nodes[nodeTag.NodeName];
            }
            else
            {
                // そうでない場合親ノードから探してツリー情報を取得する
                openedNode = this.guideItemTreeView.Nodes[nodeTag.ItemData.CategoryID.ToString()].Nodes[nodeTag.NodeName];
            }

            // The remembered node is used by OpenFlowNotify to set RequiredUpdateFlow, and by the
            // next call here to restore the Enable icon.
            this.m_openedFlowNode = openedNode;

            // アイコンを設定する
            this.UpdateNodeIcon(this.m_openedFlowNode, GuidanceCommonDef.IconType.CurrentOpen);
        }
    }
}
