/*
 * Shows a modal form where the user picks a range of programs from a list, by its two end
 * programs, and a destination, which is either the front position or one of the programs.
 * Initialize must return true before the form is shown, because the Load handler fills the combo
 * boxes from the list that Initialize stores. After an OK result the caller reads the three index
 * properties. The destination combo has one extra leading item, so its indices are one higher than
 * the list indices used by the two source combos.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.Dialog.Project.Managed.ProgramExecuteOrderDlg.Impl
{
    /// <summary>
    /// 移動先指定ダイアログクラス
    /// </summary>
    public partial class SpecifyDestinationDlg : Form
    {
        #region フィールド

        /// <summary>
        /// 型Vectorの実行プログラムPOUリスト
        /// <remarks>移動対象プログラムまでが有効な検索対象</remarks>
        /// </summary>
        private List<ICompilableData> m_prgPouList;

        /// <summary>
        /// 移動対象プログラム
        /// </summary>
        private int m_selectedIndex;

        /// <summary>
        /// Application-name string used as the caption of the information message box shown when a
        /// move is rejected.
        /// </summary>
        private String m_messageBoxTitle = string.Empty;

        /// <summary>
        /// Text shown when the chosen destination lies inside the selected source range.
        /// </summary>
        private String m_moveInformationMessage = string.Empty;

        /// <summary>
        /// Label of the first destination item, which stands for the front position rather than a
        /// program.
        /// </summary>
        private String m_comboboxItemFrontPosition = string.Empty;

        /// <summary>
        /// 前移動指定プログラムIndex
        /// </summary>
        public int MoveFromFrontIndex { get; private set; }
        
        /// <summary>
        /// 後移動指定プログラムIndex
        /// </summary>
        public int MoveFromEndIndex { get; private set; }
        
        /// <summary>
        /// 移動先プログラムIndex
        /// </summary>
        public int MoveToIndex { get; private set; }

        /// <summary>
        /// Created in the Load handler before the combos are filled, because setting SelectedIndex
        /// raises the change handlers that use these tooltips.
        /// </summary>
        private ToolTip m_toolTipCmbMoveFromFront;
        private ToolTip m_toolTipCmbMoveFromEnd;
        private ToolTip m_toolTipCmbMoveTo;

        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SpecifyDestinationDlg()
        {
            // All three indices read 0 until Initialize replaces them.
            InitializeComponent();

            MoveFromFrontIndex = 0;

            MoveFromEndIndex = 0;

            MoveToIndex = 0;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="st">文字列テーブル</param>
        /// <param name="prgPouList">型Vectorの実行プログラムPOUリスト</param>
        /// <param name="selectIndex">現在設定されている情報</param>
        public bool Initialize( StringTable st, List<ICompilableData> prgPouList, int selectIndex )
        {
            // Nothing is set up on null input, and the caller gets false. The list reference stays
            // null, so the form must not be shown in that case.
            if ((null == st) || (null == prgPouList))
            {
                return false;
            }

            #region 文字列テーブル設定

            // フォント変更
            FontSizeAdjustment.ChangeFontInControl(this, st.GetFontName());

            // ダイアログタイトル
            this.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3100);

            // 入替ボタン
            buttonMove.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3101);

            // キャンセルボタン
            buttonCancel.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3102);

            // 移動元プログラム
            labelMoveFrom.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3110);

            // 移動元プログラム 前
            labelMoveFromFront.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3111);

            // 移動元プログラム 後
            labelMoveFromEnd.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3112);

            // 移動先プログラム
            labelMoveTo.Text = st.GetString(GXW3StringID.IDS_COMMONSTRING3113);

            // メッセージ
            m_moveInformationMessage = st.GetString(GXW3StringID.IDS_DIALOGMESSAGE1001);


            // A second string table, bound to this form, supplies the shared strings. It is
            // disposed here, while the st table passed in belongs to the caller and is left open.
            using (StringTable stCommon = StringTable.CreateStringTable<SpecifyDestinationDlg>( this ))
            {
                // メッセージボックスタイトル
                m_messageBoxTitle = stCommon.GetString( (GXW3StringID)StringID.IDS_COMMON_APPNAME );

                // This text becomes destination combo item 0.
                m_comboboxItemFrontPosition = stCommon.GetString(GXW3StringID.IDS_COMMONSTRING3120);
            }

            #endregion

            // 初期値設定
            MoveFromFrontIndex  = selectIndex;
            // All three start at selectIndex, so on Cancel the caller gets this value back in each
            // property. Only a successful Move overwrites them, with MoveToIndex then given as a
            // destination-combo index.
            MoveFromEndIndex    = selectIndex;
            MoveToIndex         = selectIndex;

            // The list is kept by reference, and Load reads it later to build the items.
            m_prgPouList = prgPouList;

            m_selectedIndex = selectIndex;

            return true;
        }

        /// <summary>
        /// Fills the three combo boxes: the programs in order, and before them in the destination
        /// box the front position; the source boxes start at the given program, the destination at
        /// the front. With no program the boxes are disabled.
        /// </summary>
        private void LocalSetComboBoxItems()
        {
            cmbMoveFromFront.Items.Clear();
            cmbMoveFromEnd.Items.Clear();
            cmbMoveTo.Items.Clear();
            // Adding the front item first shifts every program by one in the destination combo:
            // item k there is program k-1.
            cmbMoveTo.Items.Add(m_comboboxItemFrontPosition);
            foreach (ICompilableData prgPou in m_prgPouList)
            {
                // A null entry still gets an empty-named item, so item positions keep matching
                // list indices.
                string name = (null == prgPou) ? string.Empty : prgPou.Name;
                cmbMoveFromFront.Items.Add(name);
                cmbMoveFromEnd.Items.Add(name);
                cmbMoveTo.Items.Add(name);
            }
            // With an empty list the combos and the Move button are disabled, so Move can never
            // run without a selection.
            LocalSetEnableControls(0 < m_prgPouList.Count);
            if (0 == m_prgPouList.Count)
            {
                return;
            }
            // An out-of-range selectIndex falls back to the first program. For example, -1 or 5
            // with a 5-item list both give 0.
            int index = ((0 <= m_selectedIndex) && (m_selectedIndex < m_prgPouList.Count)) ? m_selectedIndex : 0;
            cmbMoveFromFront.SelectedIndex = index;
            cmbMoveFromEnd.SelectedIndex = index;
            // The destination defaults to the front position, which buttonMove_Click always
            // accepts.
            cmbMoveTo.SelectedIndex = 0;
        }

        /// <summary>
        /// ユーザエレメント選択コンボボックス設定
        /// </summary>
        /// <param name="isEnable">活性</param>
        private void LocalSetEnableControls( bool isEnable )
        {
            cmbMoveFromFront.Enabled = isEnable;               
            cmbMoveFromEnd.Enabled = isEnable;
            cmbMoveTo.Enabled   = isEnable;
            buttonMove.Enabled  = isEnable;
        }

        #endregion

        #region イベント処理

        /// <summary>
        /// ロード時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SpecifyDestinationDlg_Load( object sender, EventArgs e )
        {
            try
            {
                m_toolTipCmbMoveFromFront = new ToolTip();
                m_toolTipCmbMoveFromEnd = new ToolTip();
                m_toolTipCmbMoveTo = new ToolTip();

                // 初期化
                LocalSetComboBoxItems();
            }
            catch (OutOfMemoryException)
            {
                // Running out of memory while building tooltips or items is reported as the
                // application's own system exception.
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// 移動(ボタン押下)
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void buttonMove_Click(object sender, EventArgs e)
        {
            try
            {
                int m = 0;
                int p = 0;

                // m becomes the lower and p the higher of the two source indices, whichever combo
                // holds which. When both are equal, either branch gives the same values.
                if (this.cmbMoveFromFront.SelectedIndex < this.cmbMoveFromEnd.SelectedIndex)
                {
                    m = this.cmbMoveFromFront.SelectedIndex;
                    p = this.cmbMoveFromEnd.SelectedIndex;
                }
                else
                {
                    p = this.cmbMoveFromFront.SelectedIndex;
                    m = this.cmbMoveFromEnd.SelectedIndex;
                }


                // The destination is accepted if it is the front item or if its program index
                // (combo index minus 1) lies outside m..p. Example with 5 programs, source 1 and
                // 3: destination item 3 (program 2) is inside the range and brings up the message,
                // while item 5 (program 4) is accepted.
                if ( ( this.cmbMoveTo.SelectedIndex == 0 )
                    || ( m > this.cmbMoveTo.SelectedIndex - 1) 
                    || ( p < this.cmbMoveTo.SelectedIndex - 1 ) )
                {
                    MoveFromFrontIndex = m;
                    MoveFromEndIndex = p;
                    // The destination combo index is stored as is, still offset by one from list
                    // indices.
                    MoveToIndex = this.cmbMoveTo.SelectedIndex;
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    MessageBox.Show( this.m_moveInformationMessage, this.m_messageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information );
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // An out-of-range index during the move is rethrown as the application's system
                // exception.
                throw new Gxw3SystemException();
            }
        }

        /// <summary>
        /// 移動元指定プログラム 前 コンボボックス内容変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void cmbMoveFromFront_SelectedIndexChanged( object sender, EventArgs e )
        {
            // 選択プログラム
            m_toolTipCmbMoveFromFront.SetToolTip( this.cmbMoveFromFront, this.cmbMoveFromFront.Text );
        }

        /// <summary>
        /// 移動元指定プログラム 後 コンボボックス内容変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void cmbMoveFromEnd_SelectedIndexChanged( object sender, EventArgs e )
        {
            // 選択プログラム
            m_toolTipCmbMoveFromEnd.SetToolTip( this.cmbMoveFromEnd, this.cmbMoveFromEnd.Text );
        }

        /// <summary>
        /// 移動後プログラムコンボボックス内容変更
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        private void cmbMoveTo_SelectedIndexChanged( object sender, EventArgs e )
        {
            // 選択プログラム
            m_toolTipCmbMoveTo.SetToolTip( this.cmbMoveTo, this.cmbMoveTo.Text );
        }

        #endregion


    }
}
