/*
 * Lets the user assign item numbers to one shared group or remove them from it, using an
 * unregistered list and a registered list. The caller sets InOutData and SharedGroupNo before the
 * dialog loads, because Load fills both list boxes from that data. Add, Del and AllDel change
 * dwGroupNo in the working list and then rebuild both list boxes. The caller reads the changed
 * list back from InOutData. A Src entry and the element after it are treated as a pair: they
 * change together, and Dst entries are never listed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Parameter.Common;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public partial class SharedGroupRegistDialog : Form
    {
        public List<ST_SHAREDGROUP_DATA> InOutData
        {
            get
            {
                // Returns the working list itself, not a copy.
                return m_SharedGroupData;
            }
            set
            {
                // Copies into a new list, so the caller's list object is not changed by edits made
                // in the dialog.
                m_SharedGroupData = new List<ST_SHAREDGROUP_DATA>(value);
            }
        }

        public UInt32 SharedGroupNo
        {
            set 
            {
                m_dwSharedGroupNo = value;
                // The resource string is used as a format pattern, with the group number as its
                // argument.
                this.Text = string.Format(StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000064), m_dwSharedGroupNo);
            }
        }

        public SharedGroupRegistDialog()
        {
            InitializeComponent();

            // コントロールテキスト設定
            LabelNoneReg.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000065);
            LabelRegist.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000066);
            ButtonAdd.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000067);
            ButtonDel.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000068);
            ButtonAllDel.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000069);
            LabelDescription.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000070);
            ButtonOK.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000071);
            ButtonCancel.Text = StringResource.Instance.GetString(Resource.StringTable.Managed.GXW3StringID.GXW3_CD_000019);

            StringResource.Instance.ChangeFontInControl(this);
        }

        private void SharedGroupRegistDialog_Load(object sender, EventArgs e)
        {
            UpdateGroupNoListBoxs();
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            if (ListBoxNoneReg.SelectedItems.Count == 0)
            {
                return;
            }
            // Each item is a 1-based number added by UpdateGroupNoListBoxs, so iLoop - 1 is the
            // list index. The list boxes are rebuilt only after the loop, so SelectedItems stays
            // unchanged while it is being read.
            foreach (int iLoop in ListBoxNoneReg.SelectedItems)
            {
                ST_SHAREDGROUP_DATA stShrData = new ST_SHAREDGROUP_DATA();
                stShrData = m_SharedGroupData[iLoop - 1];
                stShrData.dwGroupNo = m_dwSharedGroupNo;
                m_SharedGroupData[iLoop - 1] = stShrData;

                // ペアリング中の場合、両端の項目番号を登録する
                if (PairingStatus.Src == stShrData.ePairingStatus)
                {
                    // For a Src entry at item 3 (index 2), its partner at index 3 gets the same
                    // group number.
                    stShrData = m_SharedGroupData[iLoop];
                    stShrData.dwGroupNo = m_dwSharedGroupNo;
                    m_SharedGroupData[iLoop] = stShrData;
                }
            }
            UpdateGroupNoListBoxs();
        }

        private void ButtonDel_Click(object sender, EventArgs e)
        {
            if (ListBoxRegist.SelectedItems.Count == 0)
            {
                return;
            }
            foreach (int iLoop in ListBoxRegist.SelectedItems)
            {
                ST_SHAREDGROUP_DATA stShrData = new ST_SHAREDGROUP_DATA();
                stShrData = m_SharedGroupData[iLoop - 1];
                // A group number of 0 marks an entry as unregistered.
                stShrData.dwGroupNo = 0;
                m_SharedGroupData[iLoop - 1] = stShrData;

                // ペアリング中の場合、両端の項目番号を解除する
                if (PairingStatus.Src == stShrData.ePairingStatus)
                {
                    stShrData = m_SharedGroupData[iLoop];
                    stShrData.dwGroupNo = 0;
                    m_SharedGroupData[iLoop] = stShrData;
                }
            }
            UpdateGroupNoListBoxs();
        }

        private void ButtonAllDel_Click(object sender, EventArgs e)
        {
            // Scans the whole data list rather than the list box, so Dst partners in this group
            // are cleared too.
            for (int iLoop = 0; iLoop < m_SharedGroupData.Count; iLoop++) 
            {
                //削除対象の項目
                if (m_dwSharedGroupNo == m_SharedGroupData[iLoop].dwGroupNo)
                {
                    ST_SHAREDGROUP_DATA stShrData = new ST_SHAREDGROUP_DATA();
                    stShrData = m_SharedGroupData[iLoop];
                    stShrData.dwGroupNo = 0;
                    // 共有グループNo 0 クリア
                    m_SharedGroupData[iLoop] = stShrData;
                }
            }
            UpdateGroupNoListBoxs();
        }

        private void UpdateGroupNoListBoxs()
        {
            ListBoxNoneReg.Items.Clear();
            ListBoxRegist.Items.Clear();

            // Counts from 1 so that the numbers shown match the 1-based items the click handlers
            // subtract 1 from.
            for (int iLoop = 1; iLoop <= m_SharedGroupData.Count; iLoop++) 
            {
                // ペアリング先でない項目番号を、登録状態に応じて追加
                if ((PairingStatus.Dst != m_SharedGroupData[iLoop - 1].ePairingStatus))
                {
                    // Entries that belong to some other group pass neither test, so they appear in
                    // neither list.
                    if (m_SharedGroupData[iLoop - 1].dwGroupNo == 0)
                    {
                        ListBoxNoneReg.Items.Add(iLoop);
                    }

                    if (m_dwSharedGroupNo == m_SharedGroupData[iLoop - 1].dwGroupNo)
                    {
                        ListBoxRegist.Items.Add(iLoop);
                    }
                }
            }

        }

        /// <summary>
        /// The working copy of the entries, indexed from 0.
        /// </summary>
        private List<ST_SHAREDGROUP_DATA> m_SharedGroupData;

        /// <summary>
        /// The group being edited. Entries whose dwGroupNo equals this value are shown as
        /// registered.
        /// </summary>
        private UInt32 m_dwSharedGroupNo;
    }
}
