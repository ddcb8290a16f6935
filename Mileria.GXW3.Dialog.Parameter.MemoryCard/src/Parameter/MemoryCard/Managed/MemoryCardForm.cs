/*
 * Hosts the memory card editor in a modal WinForms dialog with OK and Cancel buttons. The
 * constructor builds the editor through the virtual factory and puts it in the panel; Initialize
 * must then be called with the data element ID to pass it to the editor and set the localized
 * title and captions. OK closes only if the editor accepts the input, while any other close of a
 * modified editor asks the user to confirm first.
 */
using System;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Parameter;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;


namespace Mileria.GXW3.Dialog.Parameter.MemoryCard.Managed
{
    #region MemoryCardForm

    /// <summary>
    /// MemoryCard Form クラス
    /// </summary>
    public class MemoryCardForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created by the factory in the constructor; disposed and cleared in Dispose.
        /// </summary>
        private MemoryCardEditor m_MemoryCardEditor;
        private ulong m_llMemoryCardID;
        protected EventTransfer m_EventTransferInstance;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Panel panelMemoryCard;
                      
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryCardForm(EventTransfer EventTransferInstance)
        {
            m_EventTransferInstance = EventTransferInstance;

            // Starts as Cancel, so any close other than a successful OK reports Cancel and gets
            // the unsaved-changes check.
            this.DialogResult = DialogResult.Cancel;
            InitializeComponent();

            // The virtual factory runs inside the base constructor, before a subclass constructor
            // body, so overrides may use only state set above, such as m_EventTransferInstance.
            m_MemoryCardEditor = _CreateInstance_MemoryCardEditor();
            this.panelMemoryCard.Controls.Add(m_MemoryCardEditor);
        }
        #endregion

        protected MemoryCardEditor MemoryCardEditor
        {
            get { return m_MemoryCardEditor; }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="llDataElementID">参照DataElementID</param>
        public bool Initialize(ulong llDataElementID)
        {
            bool bResult = false;

            m_llMemoryCardID = llDataElementID;
            m_MemoryCardEditor.Initialize(llDataElementID);

            this.Text = StringResource.Instance.GetString(StringID.IDS_PARAM_COMMON_TITLE_MEMORYCARD);
            this.buttonOK.Text = StringResource.Instance.GetString(StringID.IDS_PARAM_COMMON_CAP_OK);
            this.buttonCancel.Text = StringResource.Instance.GetString(StringID.IDS_PARAM_COMMON_CAP_CANCEL);

            return bResult;
        }


        #region _CreateInstance_MemoryCardEditorメソッド
        /// <summary>
        /// MemoryCardEditorインスタンス生成メソッド
        /// </summary>
        protected virtual MemoryCardEditor _CreateInstance_MemoryCardEditor()
        {
            return new MemoryCardEditor(m_EventTransferInstance);
        }
        #endregion



        #region ボタンイベント
        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // When the editor rejects the input the dialog stays open with its result unchanged.
            if (!m_MemoryCardEditor.OnOKButton())
            {
                return;
            }
            // Setting OK before Close makes FormClosing skip the modified-data prompt.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


        #region FormClosingイベント
        private void MemoryCardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Prompts only when the close is not an OK close and the editor reports changes; No is
            // the default button, so Enter keeps the dialog open.
            if (DialogResult.OK != this.DialogResult &&
                m_MemoryCardEditor.IsModified())
            {
                string strTitle = StringResource.Instance.GetString(StringID.IDS_PARAM_COMMON_APP_NAME);
                DialogResult ans = MessageBox.Show(
                    StringResource.Instance.GetString(StringID.IDS_PARAM_COMMON_MSG_EDITTING_WARNING),
                    strTitle, 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Exclamation, 
                    MessageBoxDefaultButton.Button2);
                if (DialogResult.No == ans)
                {
                    // Cancelling the close keeps the form and the editor's changes in place.
                    e.Cancel = true;
                    return;
                }
            }
        }
        #endregion


        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The editor also sits in panelMemoryCard; it is disposed explicitly and the field
                // cleared afterwards.
                m_MemoryCardEditor.Dispose();
                m_MemoryCardEditor = null;
            }

            base.Dispose(disposing);
        }
        #endregion



        #region InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemoryCardForm));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.panelMemoryCard = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // panelMemoryCard
            // 
            resources.ApplyResources(this.panelMemoryCard, "panelMemoryCard");
            this.panelMemoryCard.Name = "panelMemoryCard";
            // 
            // MemoryCardForm
            // 
            this.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.panelMemoryCard);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MemoryCardForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MemoryCardForm_FormClosing);
            this.ResumeLayout(false);

        }
        #endregion
    }
    #endregion
}
