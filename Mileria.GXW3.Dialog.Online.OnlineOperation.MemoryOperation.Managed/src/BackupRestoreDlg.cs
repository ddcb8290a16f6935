/*
 * Shows a small modal-style dialog where the user picks either reading label memory out to files
 * (backup) or writing it back (restore), chooses a folder, and runs the chosen operation. After
 * construction, Initialize must be called with a MemoryOperationControl. It stores that object in
 * m_MemoryOperationCtl, which the Execute handler and the caption setup all use, and it replaces
 * the designer's default captions with strings fetched through it. Execute hands the folder text
 * and the form itself to BackupLabel or RestoreLabel on that control. The class also publishes
 * result codes, progress stages, a folder-path length limit and folder and file names, each name
 * starting with a backslash; the dialog's own handlers do not read them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.MemoryOperation.Managed
{
    /// <summary>
    /// LabelBackupRestoreDlg
    /// </summary>
    public class BackupRestoreDlg : Form
    {
        #region srting
        /// <summary>
        /// BackupRestoreResult
        /// </summary>
        public enum BackupRestoreResult : uint
        {
            /// <summary>
            /// 正常終了
            /// </summary>
            SUCCESS = 0,
            /// <summary>
            /// 異常終了
            /// </summary>
            FAIL,                            
            /// <summary>
            /// キャンセル
            /// </summary>                   
            CANCEL,                          
            /// <summary>
            /// メッセージなし
            /// </summary>                   
            ERR_NO_MESSAGE,                  
            /// <summary>
            /// ファイルパス空
            /// </summary>                   
            ERR_EMPTY_FILEPATH,              
            /// <summary>
            /// ファイルパス長過多
            /// </summary>                   
            ERR_LENGTHOVER_FILEPATH,         
            /// <summary>
            /// ファイルアクセス失敗
            /// </summary>                   
            ERR_FAIL_ACCESSFILE,             
            /// <summary>
            /// ファイルオープン失敗
            /// </summary>                   
            ERR_FAIL_OPENFILE,               
            /// <summary>
            /// ファイル保存失敗
            /// </summary>                   
            ERR_FAIL_SAVEFILE,         
            /// <summary>
            /// データ変換失敗
            /// </summary>                                         
            ERR_UNCONVERT_DATA,              
            /// <summary>
            /// データ保護NG
            /// </summary>                   
            ERR_PROTECTED_DATA,              
            /// <summary>
            /// CPU状態不正
            /// </summary>                   
            ERR_CPUSTATUS_NOTSTOP,           
            /// <summary>
            /// ラベル未存在
            /// </summary>                   
            ERR_NOTEXIST_TARGETLABEL,
            /// <summary>
            /// CRC不一致
            /// </summary>
            ERR_MISSMATCH_CRC,               
            /// <summary>
            /// CPU型不一致
            /// </summary>                   
            ERR_MISSMATCH_CPUTYPE,           
            /// <summary>
            /// メモリラベル不一致
            /// </summary>                   
            ERR_MISSMATCH_LABELDATA,         
            /// <summary>
            /// ラベル長過多
            /// </summary>                   
            ERR_LENGTHOVER_LABELNAME,        
            /// <summary>
            /// 不當データ
            /// </summary>                   
            ERR_ILLEGAL_FILEDATA,            
        }

        /// <summary>
        /// BackupProgress
        /// </summary>
        public enum BackupProgress
        {
            /// <summary>
            /// 準備中
            /// </summary>
            Prepareration = 1,

            /// <summary>
            /// プロジェクト解析
            /// </summary>
            AnalysisProject,

            /// <summary>
            /// 読み出しデータ作成
            /// </summary>
            CreateReadData,

            /// <summary>
            /// グローバルラベル読出し
            /// </summary>
            BackupGlobal,

            /// <summary>
            /// ローカルラベル読出し
            /// </summary>
            BackupLocal,

            /// <summary>
            /// ファイル作成
            /// </summary>
            CreateFile,

            /// <summary>
            /// 完了
            /// </summary>
            Complete,
        }

        /// <summary>
        /// RestoreProgress
        /// </summary>
        public enum RestoreProgress
        {
            /// <summary>
            /// 準備中
            /// </summary>
            Prepareration = 1,

            /// <summary>
            /// プロジェクト解析
            /// </summary>
            AnalysisProject,

            /// <summary>
            /// 書き込みデータ作成
            /// </summary>
            CreateWriteData,

            /// <summary>
            /// グローバルラベル書戻し
            /// </summary>
            RestoreGlobal,

            /// <summary>
            /// ローカルラベル書戻し
            /// </summary>
            RestoreLocal,

            /// <summary>
            /// 完了
            /// </summary>
            Complete,
        }

        /// <summary>
        /// MAXIMUM_FOLDERPATH_LENGTH
        /// </summary>
        public const uint MAXIMUM_FOLDERPATH_LENGTH = 200;

        /// <summary>
        /// フォルダー名
        /// </summary>
        public const string BACKUP_FOLDER_NAME = @"\BackupData";
        /// <summary>
        /// グローバルラベル格納
        /// </summary>
        public const string BACKUP_GXML_FOLDER_NAME = @"\GlobalLabelData_before";
        /// <summary>
        /// ローカルラベル格納
        /// </summary>
        public const string BACKUP_LXML_FOLDER_NAME = @"\LocalLabelData_before";
        /// <summary>
        /// その他データ格納
        /// </summary>
        public const string BACKUP_SXML_FOLDER_NAME = @"\AnotherData_before";

        /// <summary>
        /// グローバルラベル格納
        /// </summary>
        public const string RESTORE_GXML_FOLDER_NAME = @"\GlobalLabelData_after";
        /// <summary>
        /// ローカルラベル格納
        /// </summary>
        public const string RESTORE_LXML_FOLDER_NAME = @"\LocalLabelData_after";

        /// <summary>
        /// その他データ格納
        /// </summary>
        public const string RESTORE_SXML_FOLDER_NAME = @"\AnotherData_after";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string BACKUP_CSV_NAME = @"\LabelChg_before.csv";
        /// <summary>
        /// 復元ファイル名
        /// </summary>
        public const string RESTORE_CSV_NAME = @"\LabelChg_after.csv";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string BACKUP_DAT_NAME = @"\BeforeProjectData.dat";
        
        /// <summary>
        /// ファイル名
        /// </summary>
        public const string RESTORE_LOG_NAME = @"\Restore_of_LabelName.log";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string GV_XML_NAME = @"\GVLabelData.xml";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string SGV_XML_NAME = @"\Safety_GVLabelData.xml";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string CGV_XML_NAME = @"\Common_GVLabelData.xml";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string LGV_XML_NAME = @"\LGVLabelData.xml";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string LV_XML_NAME = @"\LVLabelData.xml";

        /// <summary>
        /// ファイル名
        /// </summary>
        public const string SLV_XML_NAME = @"\Safety_LVLabelData.xml";
        
        /// <summary>
        /// ファイル名
        /// </summary>
        public const string LLV_XML_NAME = @"\LLVLabelData.xml";

        /// <summary>
        /// LabelcsvIndex
        /// </summary>
        public enum LabelCsvIndex
        {
            /// <summary>
            /// LabelName
            /// </summary>
            LabelName = 0,
            /// <summary>
            /// DeviceName
            /// </summary>
            DeviceName,
            /// <summary>
            /// DataType
            /// </summary>
            DataType,
            /// <summary>
            /// BitSize
            /// </summary>
            BitSize,
            /// <summary>
            /// LabelClass
            /// </summary>
            LabelClass,
            /// <summary>
            /// Category
            /// </summary>
            Category,
            /// <summary>
            /// Max Count
            /// </summary>
            MaxCount,
        }

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public BackupRestoreDlg()
        {
            // Builds the controls and wires the Click handlers, but the dialog is not usable yet:
            // m_MemoryOperationCtl stays null until Initialize succeeds, and ExcBtn_Click
            // dereferences it directly.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initialize
        /// </summary>
        /// <param name="memoryOperationCtl">MemoryOperationControl</param>
        /// <returns>true: 正常に初期化完了　false:初期化失敗</returns>
        public bool Initialize(MemoryOperationControl memoryOperationCtl)
        {
            // nullチェック
            if (null == memoryOperationCtl)
            {
                // On null nothing is stored and no captions change, so the form keeps the designer
                // texts and a later Execute click would fail on the null field; the caller has to
                // check this result before showing the dialog.
                return false;
            }

            // m_MemoryOperationControl保存
            this.m_MemoryOperationCtl = memoryOperationCtl;

            #region ラベルメモリの読出し/書込み
            // タイトル
            this.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_CMN_BACKUP_RESTORE);
            // 操作メニュー（実行コマンド）
            this.m_OperationGroup.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_RUNCOMMAND);
            // Both radio buttons sit inside m_OperationGroup, so WinForms keeps them mutually
            // exclusive; ExcBtn_Click tests only m_BackupRadio, so restore runs whenever backup is
            // not checked.
            this.m_BackupRadio.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_READ);
            // Caption for the write-back choice; its checked state is never read directly, only
            // implied by m_BackupRadio being unchecked.
            this.m_RestoreRadio.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_WRITE);
            // ファイル格納先
            this.m_SavePathGroup.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_FILEPATH);
            // The Reference button is the only way to fill the path, because m_SavePathText is
            // created read-only with TabStop off.
            this.m_RefButton.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_REFERENCE);
            // 実行／閉じる
            this.m_ExcButton.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_LABEL_BACKUP_RESTORE_EXECUTION);
            // The Close button is also the form's CancelButton with DialogResult.Cancel, so
            // pressing Esc goes through the same button.
            this.m_CloseBtn.Text = this.m_MemoryOperationCtl.GetString(GXW3StringID.STRID_CMN_CLOSE);
            #endregion

            // フォント設定
            m_MemoryOperationCtl.SetFont(this);

            // 初期選択確定
            this.m_BackupRadio.Checked = true;
            
            // Backup is preselected, so pressing Execute without touching the radio buttons
            // performs a read from label memory.
            return true;
        }

        /// <summary>
        /// 実行ボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void ExcBtn_Click(object sender, EventArgs e)
        {
            // HandleをControlに設定
            this.m_MemoryOperationCtl.SetHWND(this.Handle);

            // 読出し
            if (this.m_BackupRadio.Checked)
            {
                 // The folder text is passed unchecked and may be empty if Reference was never
                 // used or always cancelled; the form is passed along with it. SetHWND runs first,
                 // and reading Handle creates the window handle if it does not exist yet.
                 this.m_MemoryOperationCtl.BackupLabel(this.m_SavePathText.Text, this);
            }
            // 書戻し
            else
            {
                // Reached whenever m_BackupRadio is unchecked, which with two grouped radio
                // buttons means m_RestoreRadio is checked; it takes the same folder text and form
                // as the backup call.
                this.m_MemoryOperationCtl.RestoreLabel(this.m_SavePathText.Text, this);
            }
        }

        /// <summary>
        /// 閉じるボタンのイベントハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event</param>
        private void CloseBtn_Click(object sender, EventArgs e)
        {
            // Close is wrapped so that an exception raised while closing is reported through the
            // MemoryOperationMessage singleton instead of escaping the click handler.
            try
            {
                // Windowsを閉じる
                this.Close();
            }
            catch (System.Exception ex)
            {
                // エラーメッセージを表示
                MemoryOperationMessage.Instance.ShowMessage(ex);
            }
        }

        /// <summary>
        /// 参照ボタンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">参照ボタン押下時_e</param>
        private void RefButton_Click(object sender, EventArgs e)
        {
            // Starts empty and is filled by ShowFolderBrowserDialog through ref, which also resets
            // it before showing the browser.
            string strSelectFolder = string.Empty;
            // The text box is overwritten only when a non-empty folder comes back, so cancelling
            // the browser keeps the previously chosen path. For example, a path chosen earlier
            // stays in place when the second browse is cancelled.
            if (this.ShowFolderBrowserDialog(ref strSelectFolder))
            {
                // TextにFilePath格納
                this.m_SavePathText.Text = strSelectFolder;
            }
        }

        /// <summary>
        /// ShowFolderBrowserDialog
        /// </summary>
        /// <param name="strSelectedFolder">strSelectedFolder</param>
        /// <returns>true 成功 / false 失敗</returns>
        private bool ShowFolderBrowserDialog(ref string strSelectedFolder)
        {
            // Reset first so that a cancelled browser leaves an empty string and the method
            // reports false rather than returning a stale value.
            strSelectedFolder = string.Empty;
            // The using block disposes the FolderBrowserDialog once the selection has been copied
            // out.
            using (FolderBrowserDialog fbdopendlg = new FolderBrowserDialog())
            {
                // ShowDialog is called without an owner; only an OK result copies the selection,
                // and any other result leaves the string empty.
                if (DialogResult.OK == fbdopendlg.ShowDialog())
                {
                    // SelectedPath can still be empty after OK, and the IsNullOrEmpty check below
                    // then turns that into a false result as well.
                    strSelectedFolder = fbdopendlg.SelectedPath;
                }
            }

            // Pathが設定されていないなら失敗
            return !string.IsNullOrEmpty(strSelectedFolder);
         }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only delegates to the base Form. It disposes the controls in the form's Controls
            // collection, including the nested group boxes' children; m_MemoryOperationCtl is not
            // disposed here.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ExcButton = new System.Windows.Forms.Button();
            this.m_CloseBtn = new System.Windows.Forms.Button();
            this.m_OperationGroup = new System.Windows.Forms.GroupBox();
            this.m_SavePathGroup = new System.Windows.Forms.GroupBox();
            this.m_BackupRadio = new System.Windows.Forms.RadioButton();
            this.m_RestoreRadio = new System.Windows.Forms.RadioButton();
            this.m_SavePathText = new System.Windows.Forms.TextBox();
            this.m_RefButton = new System.Windows.Forms.Button();
            this.m_OperationGroup.SuspendLayout();
            this.m_SavePathGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_OperationGroup
            // 
            this.m_OperationGroup.BackColor = System.Drawing.SystemColors.Control;
            this.m_OperationGroup.Controls.Add(this.m_RestoreRadio);
            this.m_OperationGroup.Controls.Add(this.m_BackupRadio);
            this.m_OperationGroup.Location = new System.Drawing.Point(12, 12);
            this.m_OperationGroup.Name = "m_OperationGroup";
            this.m_OperationGroup.Size = new System.Drawing.Size(434, 50);
            this.m_OperationGroup.TabIndex = 1;
            this.m_OperationGroup.TabStop = false;
            this.m_OperationGroup.Text = "操作";
            // 
            // m_SavePathGroup
            // 
            this.m_SavePathGroup.BackColor = System.Drawing.SystemColors.Control;
            this.m_SavePathGroup.Controls.Add(this.m_RefButton);
            this.m_SavePathGroup.Controls.Add(this.m_SavePathText);
            this.m_SavePathGroup.Location = new System.Drawing.Point(12, 68);
            this.m_SavePathGroup.Name = "m_SavePathGroup";
            this.m_SavePathGroup.Size = new System.Drawing.Size(434, 61);
            this.m_SavePathGroup.TabIndex = 2;
            this.m_SavePathGroup.TabStop = false;
            this.m_SavePathGroup.Text = "ファイル格納先";
            // 
            // m_BackupRadio
            // 
            this.m_BackupRadio.AutoSize = false;
            this.m_BackupRadio.Location = new System.Drawing.Point(18, 14);
            this.m_BackupRadio.Name = "m_BackupRadio";
            this.m_BackupRadio.Size = new System.Drawing.Size(190, 30);
            this.m_BackupRadio.TabIndex = 0;
            this.m_BackupRadio.TabStop = true;
            this.m_BackupRadio.Text = "ラベルメモリからの読出(&A)";
            this.m_BackupRadio.UseVisualStyleBackColor = true;
            // 
            // m_RestoreRadio
            // 
            this.m_RestoreRadio.AutoSize = false;
            this.m_RestoreRadio.Location = new System.Drawing.Point(212, 14);
            this.m_RestoreRadio.Name = "m_RestoreRadio";
            this.m_RestoreRadio.Size = new System.Drawing.Size(190, 30);
            this.m_RestoreRadio.TabIndex = 1;
            this.m_RestoreRadio.TabStop = true;
            this.m_RestoreRadio.Text = "ラベルメモリへの書込み(&W)";
            this.m_RestoreRadio.UseVisualStyleBackColor = true;
            // 
            // m_SavePathText
            // 
            this.m_SavePathText.Location = new System.Drawing.Point(8, 23);
            this.m_SavePathText.Name = "m_SavePathText";
            this.m_SavePathText.ReadOnly = true;
            this.m_SavePathText.Size = new System.Drawing.Size(310, 19);
            this.m_SavePathText.TabIndex = 0;
            this.m_SavePathText.TabStop = false;
            // 
            // m_RefButton
            // 
            this.m_RefButton.Location = new System.Drawing.Point(328, 19);
            this.m_RefButton.Name = "m_RefButton";
            this.m_RefButton.Size = new System.Drawing.Size(97, 26);
            this.m_RefButton.TabIndex = 1;
            this.m_RefButton.TabStop = true;
            this.m_RefButton.Text = "参照(&R)";
            this.m_RefButton.UseVisualStyleBackColor = true;
            this.m_RefButton.Click += new System.EventHandler(this.RefButton_Click);
            // 
            // m_ExcButton
            // 
            this.m_ExcButton.Location = new System.Drawing.Point(249, 136);
            this.m_ExcButton.Name = "m_ExcButton";
            this.m_ExcButton.Size = new System.Drawing.Size(98, 26);
            this.m_ExcButton.TabIndex = 3;
            this.m_ExcButton.TabStop = true;
            this.m_ExcButton.Text = "実行(&E)";
            this.m_ExcButton.UseVisualStyleBackColor = true;
            this.m_ExcButton.Click += new System.EventHandler(this.ExcBtn_Click);
            // 
            // m_CloseBtn
            // 
            this.m_CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_CloseBtn.Location = new System.Drawing.Point(362, 136);
            this.m_CloseBtn.Name = "m_CloseBtn";
            this.m_CloseBtn.Size = new System.Drawing.Size(75, 26);
            this.m_CloseBtn.TabIndex = 0;
            this.m_CloseBtn.TabStop = true;
            this.m_CloseBtn.Text = "閉じる";
            this.m_CloseBtn.UseVisualStyleBackColor = true;
            this.m_CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // BackupRestoreDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(455, 171);
            this.Controls.Add(this.m_CloseBtn);
            this.Controls.Add(this.m_ExcButton);
            this.Controls.Add(this.m_OperationGroup);
            this.Controls.Add(this.m_SavePathGroup);
            this.CancelButton = this.m_CloseBtn;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BackupRestoreDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ラベルメモリの読出し/書込み";
            this.m_OperationGroup.ResumeLayout(false);
            this.m_OperationGroup.PerformLayout();
            this.m_SavePathGroup.ResumeLayout(false);
            this.m_SavePathGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #region 参照ボタン
        /// <summary>
        /// 参照ボタン
        /// </summary>
        private Button m_RefButton;
        #endregion

        #region 閉じるボタン
        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private Button m_CloseBtn;
        #endregion

        #region MemoryOperationControl
        /// <summary>
        /// MemoryOperationControl格納
        /// </summary>
        private MemoryOperationControl m_MemoryOperationCtl;
        #endregion      
        #region 操作
        /// <summary>
        /// 操作
        /// </summary>
        private GroupBox m_OperationGroup;
        #endregion

        #region ラベルメモリからの読出し
        /// <summary>
        /// ラベルメモリからの読出し
        /// </summary>
        private RadioButton m_BackupRadio;
        #endregion
        #region ラベルメモリへの書込み
        /// <summary>
        /// ラベルメモリへの書込み
        /// </summary>
        private RadioButton m_RestoreRadio;
        #endregion

        #region ファイル格納先
        /// <summary>
        /// ファイル格納先
        /// </summary>
        private GroupBox m_SavePathGroup;
        #endregion

        #region 実行ボタン
        /// <summary>
        /// 実行ボタン
        /// </summary>
        private Button m_ExcButton;
        #endregion

        #region ファイルパスのTextBox
        /// <summary>
        /// ファイルパスのTextBox
        /// </summary>
        private TextBox m_SavePathText;
        #endregion
    }
}
