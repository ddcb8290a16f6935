/*
 * Shows a modal dialog that lists the project's FB files under one root node in a check-box tree,
 * leaving out any name already in the caller's group label list, and returns the checked names the
 * user chose to add. The constructor builds the tree from the project entities with every entry
 * checked, and a user check on the root cascades to its children. On Add, the checked names are
 * measured against the caller's list, whose length acts as the capacity and whose empty strings
 * count as free slots. If they would overflow, a message reports by how many and the dialog stays
 * open. Otherwise the names go into AddGroupLabelList and the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Entity.Managed.Base;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class GroupLabelAddSelecterDialog : Form
    {
        /// <summary>
        /// Codes passed to DispError; only AddOver produces a message.
        /// </summary>
        public enum ErrorCode
        {
            Nothing = 0,
            AddOver
        };

        /// <summary>
        /// Positions in m_IconImageList, matching the three images the designer keys at 0, 1 and 2.
        /// </summary>
        private static class GroupLabelIconIndex
        {
            public const int Title = 0;
            public const int Normal = 1;
            public const int Safety = 2;
        }

        /// <summary>
        /// The caller's list itself, not a copy; its Count is treated as the maximum number of
        /// group labels, and empty strings mark unused slots.
        /// </summary>
        private List<string> m_GroupLabelList;
        /// <summary>
        /// Row the caller selected; GetAddOverCount treats this value minus one as a zero-based
        /// index into m_GroupLabelList.
        /// </summary>
        private int m_iSelectRow;
        /// <summary>
        /// Stays empty unless Add succeeds, so a cancelled dialog hands back no names.
        /// </summary>
        private List<string> m_AddGroupLabelList;
        private TreeNode m_rootNode;

        public GroupLabelAddSelecterDialog(List<String> GroupLabelList ,int iRow)
        {
            m_GroupLabelList = GroupLabelList;
            m_iSelectRow = iRow;
            m_AddGroupLabelList = new List<string>();
            InitializeComponent();
            this.InitializeControl();

            // パーツエディタのスキンによりパラメータ編集エリア内のフォントを変更します。
            StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        /// Returns the live list, which Btn_Add_Click fills in tree order.
        /// </summary>
        public List<String> AddGroupLabelList
        {
            get
            {
                return m_AddGroupLabelList;
            }
        }

        #region Private Method

        /// <summary>
        /// コントローラの初期化処理
        /// </summary>
        /// <returns>false:失敗 , true:成功</returns>
        private bool InitializeControl()
        {
            // 初期設定
            List<String> list;
            GetGroupLabelList(out list);

            this.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PE_GROUPLABELADD_TITLE);
            Btn_Add.Text = StringResource.Instance.GetString(GXW3StringID.IDS_PE_GROUPLABELADD_ADDBUTTON);
            Btn_Cancel.Text = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);
            bool bSafeProject = EntityAccessor.IsSafetyProjectMode();
            if (bSafeProject) {
                m_rootNode = new TreeNode(
                    StringResource.Instance.GetString(
                    GXW3StringID.IDS_PE_GROUPLABELADD_ROOTNODE),
                    GroupLabelIconIndex.Title,
                    GroupLabelIconIndex.Title);
            }
            else {
                // Without a safety project no icons are shown, so the designer's image list is
                // detached instead of leaving every node with icon 0.
                TreeView_GroupLabel.ImageList = null;
                m_rootNode = new TreeNode(
                    StringResource.Instance.GetString(
                    GXW3StringID.IDS_PE_GROUPLABELADD_ROOTNODE));
            }
            TreeView_GroupLabel.Nodes.Add(m_rootNode);
            foreach (string GroupLabelName in list) {
                //現在のグループラベルにあるものは表示させない
                if (null == m_GroupLabelList.Find(
                    delegate(string s)
                    {
                        return s.Equals(
                            GroupLabelName, StringComparison.OrdinalIgnoreCase);
                    }
                    )) {
                    TreeNode node = new TreeNode(GroupLabelName);
                    if (bSafeProject) {
                        int imageType = GroupLabelIconIndex.Normal;
                        // In a safety project each node gets the safety icon or the normal icon,
                        // chosen per name by the entity check.
                        if (EntityAccessor.IsSafetyProgramMode(GroupLabelName, true)) {
                            imageType = GroupLabelIconIndex.Safety;
                        }
                        node.ImageIndex = imageType;
                        node.SelectedImageIndex = imageType;
                    }
                    m_rootNode.Nodes.Add(node);
                }
            }

            m_rootNode.ExpandAll();
            // Everything starts checked; these programmatic changes raise AfterCheck with
            // TreeViewAction.Unknown, which the handler ignores.
            m_rootNode.Checked = true;
            foreach (TreeNode node in m_rootNode.Nodes) {
                node.Checked = true;
            }

            return true;
        }

        #endregion

        private void Btn_Add_Click(object sender, EventArgs e)
        {
            // 現在チェックが入っているボタン
            List<string> tmpNodeValueList = new List<string>(GetChkedNodeList());

            // グループラベル一覧に一番最後で入力されているIndex
            int iLastIndex = GetGroupLabelListLastIndex();

            int iAddOverCount = GetAddOverCount(iLastIndex, tmpNodeValueList.Count, this.m_iSelectRow);

            if (0 < iAddOverCount)
            {
                DispError(ErrorCode.AddOver, iAddOverCount);
                // Leaving DialogResult unset keeps the modal dialog open, so the user can uncheck
                // entries and try again.
                return;
            }

            foreach (string nodeValue in tmpNodeValueList)
            {
                AddGroupLabelList.Add(nodeValue);
            }

            // Setting DialogResult on a modal form closes it and hands this result to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void TreeView_GroupLabel_AfterCheck(
            object sender, TreeViewEventArgs e)
        {
            // Skipping Unknown also stops the child updates below from re-entering this handler,
            // so a user check on the root cascades exactly one level down.
            if (TreeViewAction.Unknown == e.Action) return;

            TreeNode node = e.Node;
            foreach (TreeNode newNode in node.Nodes) {
                newNode.Checked = node.Checked;
            }
        }

        /// <summary>
        /// GroupLabel追加がLengthのとどまるか
        /// </summary>
        /// <remarks>
        /// 0 以下の数値が返却された場合はグループラベルの最大数に収まる
        /// 0より大きい場合は、返却された数値より多い行数が選択されているため、最大数を超える
        ///</remarks>
        private int GetAddOverCount(int iLastIndex, int nodeValueListCnt, int iSelectRow)
        {
            // Worked numbers with a 10-slot list whose last filled index is 4 and 3 checked
            // labels: at row 3 the new labels follow the last filled one, 3 + 4 + 1 = 8, giving
            // -2; at row 8 the gap is kept, 3 + 8 - 1 = 10, giving 0, which still fits because
            // only values above 0 are errors.
            int iReturn = 0;

            // Covers an all-empty list (-1). Adding
            // starts at the selected row, so the needed length is count + row - 1, e.g. 3 labels
            // at row 6 need 8.
            if (iLastIndex < 0)
            {
                // かたっばしから入力されていた場合
                iReturn = nodeValueListCnt + iSelectRow - 1;
            }
            else if (iSelectRow - 1 <= iLastIndex)
            {
                // 選択行のが以前についた最後のIndex以前だった場合
                iReturn = nodeValueListCnt + iLastIndex + 1 ;
            }
            else
            {
                // 隙間が開いて入力されていた場合
                iReturn = nodeValueListCnt + iSelectRow - 1;
            }

            // Subtracting the capacity turns the needed length into the number of labels that
            // would not fit.
            return  iReturn - m_GroupLabelList.Count;
        }

        /// <summary>
        /// GroupLabelListを一番後ろから走査して一番最後に入力された
        /// GroupLabelが入力されているインデックスを返します。
        /// </summary>
        /// <returns>見つからなかった場合は0未満が返却されます</returns>
        private int GetGroupLabelListLastIndex()
        {
            int iListMaxIndex = 0;
            iListMaxIndex = m_GroupLabelList.Count - 1;

            // Walks backward to the last non-empty entry; an empty list, or one holding only empty
            // strings, ends the loop at -1.
            for (; 0 <= iListMaxIndex; iListMaxIndex--)
            {
                if (false == m_GroupLabelList[iListMaxIndex].Equals(""))
                {
                    break;
                }
            }

            return iListMaxIndex;
        }

        /// <summary>
        /// チェック入っているTreeNodeのValueのリストを返します。
        /// </summary>
        private List<String> GetChkedNodeList()
        {
            List<String> retList = new List<string>();
            // Only the root's direct children are collected, so the root's own check state never
            // adds a name.
            foreach (TreeNode node in m_rootNode.Nodes)
            {
                if (node.Checked)
                {
                    retList.Add(node.Text);
                }
            }

            return retList;
        }

        private void GetGroupLabelList(out List<String> stGroupLabelList)
        {
            stGroupLabelList = new List<String>();

            // The using block disposes the provider once the names have been copied out.
            EntityProvider entity = new EntityProvider();
            using (entity)
            {
                IElement root = (IElement)entity.FindRoot("Project");
                // Names come from the FbFile children of the first FbFunFolder found under the
                // Project root.
                IElement groupFolder = root.FindFirstDescendant(
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFunFolder);

                // 実体はFBファイル
                foreach (IElement element in groupFolder.FindChildren(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbFile))
                {
                    stGroupLabelList.Add(element.Name);
                }
            }
        }

        private void DispError(ErrorCode code, int value = 0)
        {
            // Any other code falls through and shows nothing.
            if (code == ErrorCode.AddOver)
            {
                string caption = string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PE_GROUPLABELADD_TITLE));
                // The overflow count fills the placeholder in the localized message, with the
                // dialog title as caption.
                MessageBox.Show(
                    string.Format(StringResource.Instance.GetString(GXW3StringID.IDS_PE_GROUPLABELADD_OVERMES), value),
                    caption,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
        }
    }

    public class GroupLabelColor
    {
        /// <summary>
        /// Exposes light gray as a static read-only color for other code to reference.
        /// </summary>
        public static readonly Color BackColor_ReadOnly =
            Color.LightGray;
    }
}
