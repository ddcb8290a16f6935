/*
 * A modal unit picker: the constructor sets localized captions and the application font, and the
 * caller then passes an OperationController to Initialize, which fills the list with its ListItem
 * entries and preselects the first. Pressing OK copies the selected item's UnitNo into
 * SelectUnitNo and returns DialogResult.OK. Cancel and Escape return DialogResult.Cancel through
 * button_Cancel. SelectUnitNo keeps its prior value, 0 by default, unless OK completes with an
 * item selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    /// <summary>
    /// 選択ダイアログ
    /// </summary>
    public class SelectDlg : Form
    {
        /// <summary>
        /// Unit No.
        /// </summary>
        private UInt32 m_dwSelectUnitNo = 0x00;

        /// <summary>
        /// SelectUnitNoプロパティ
        /// </summary>
        public UInt32 SelectUnitNo
        {
            get { return m_dwSelectUnitNo; }
            set { m_dwSelectUnitNo = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SelectDlg()
        {
            // Must run first, because the label and button fields stay null until
            // InitializeComponent creates them.
            InitializeComponent();

            //フォームのタイトル
            this.Text = MessageManager.Instance.GetString(GXW3StringID.SAFTALRMCLR1011001);

            //タイトル
            label_SelectTitle.Text = MessageManager.Instance.GetString(GXW3StringID.SAFTALRMCLR1011002);

            //OKボタン
            button_OK.Text = MessageManager.Instance.GetString(GXW3StringID.SAFTALRMCLR1011003);

            //キャンセルボタン
            button_Cancel.Text = MessageManager.Instance.GetString(GXW3StringID.SAFTALRMCLR1011004);
            // Runs after the captions are set and all child controls exist, so the font change
            // covers the whole form.
            FontSizeAdjustment.ChangeFontInControl(this, MessageManager.Instance.GetAppFontName());
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="controller"></param>
        public void Initialize(OperationController controller)
        {
            // BeginUpdate stops redrawing while items are added, and the finally block still calls
            // EndUpdate if GetUnitInfoList throws.
            listBox_UnitList.BeginUpdate();
            try
            {
                //既存の項目を消去し
                listBox_UnitList.Items.Clear();

                //指定されたアイテムの一覧を取得し、リストボックスに追加する
                List<ListItem> unitList = controller.GetUnitInfoList();
                // ListItem objects are stored as they are, so button_OK_Click can cast
                // SelectedItem back to ListItem and read its UnitNo.
                foreach (ListItem item in unitList)
                {
                    listBox_UnitList.Items.Add(item);
                }

                //初期選択項目
                if (0 < unitList.Count)
                {
                    // Preselecting the first entry lets OK or Enter work without a click; an empty
                    // list leaves no selection.
                    listBox_UnitList.SelectedIndex = 0;
                }
            }
            finally
            {
                listBox_UnitList.EndUpdate();
            }
        }

        /// <summary>
        /// OKボタン押下時のクリックハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK returns without setting DialogResult, so the dialog stays
            // open until the user cancels.
            if (listBox_UnitList.SelectedItem == null)
            {
                return;
            }
            ListItem item = (ListItem)listBox_UnitList.SelectedItem;
            this.SelectUnitNo = item.UnitNo;
            // button_OK has no DialogResult of its own, so a modal dialog closes only here, after
            // SelectUnitNo has been stored.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// リソースの消去
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// フォーム初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.listBox_UnitList = new System.Windows.Forms.ListBox();
            this.button_OK = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.button_Cancel = new Mileria.GXW3.Standard.Managed.ButtonEx();
            this.label_SelectTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // listBox_UnitList
            // 
            this.listBox_UnitList.FormattingEnabled = true;
            this.listBox_UnitList.HorizontalScrollbar = true;
            this.listBox_UnitList.ItemHeight = 12;
            this.listBox_UnitList.Location = new System.Drawing.Point(12, 35);
            this.listBox_UnitList.Name = "listBox_UnitList";
            this.listBox_UnitList.Size = new System.Drawing.Size(389, 124);
            this.listBox_UnitList.TabIndex = 0;
            // 
            // button_OK
            // 
            this.button_OK.Location = new System.Drawing.Point(112, 171);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(90, 26);
            this.button_OK.TabIndex = 1;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(213, 171);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(90, 26);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_SelectTitle
            // 
            this.label_SelectTitle.Location = new System.Drawing.Point(15, 16);
            this.label_SelectTitle.Name = "label_SelectTitle";
            this.label_SelectTitle.Size = new System.Drawing.Size(383, 16);
            this.label_SelectTitle.TabIndex = 3;
            // 
            // UnitSelectDlg
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(414, 209);
            this.Controls.Add(this.label_SelectTitle);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.listBox_UnitList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UnitSelectDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// ユニット選択用リストボックス
        /// </summary>
        private System.Windows.Forms.ListBox listBox_UnitList;

        /// <summary>
        /// OKボタン
        /// </summary>
        private Mileria.GXW3.Standard.Managed.ButtonEx button_OK;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private Mileria.GXW3.Standard.Managed.ButtonEx button_Cancel;

        /// <summary>
        /// Select title
        /// </summary>
        private System.Windows.Forms.Label label_SelectTitle;

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components;
    }
}
