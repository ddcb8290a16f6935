/*
 * A Windows Forms dialog that edits one TargetRef string (a long key and its string value) through
 * a grid edit control. The caller passes a map to SetDialogInfo, which keeps the first entry's key
 * and string. The caller can also pass channel data through SetChannelInfo, then show the dialog
 * with DoModal or DoModeless. On Load, the dialog creates its string table, turns on address
 * activation when the project's motion settings carry that flag, and fills the grid with the
 * stored string. OK validates the grid and rebuilds the string, and GetDialogInfo writes it back
 * under the original key, so SetDialogInfo has to run before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Dialog.Share.Managed.ShareDialog;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.PVD;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;


namespace Mileria.GXW3.Dialog.Parameter.Managed.TargetRefDialog
{
    /// <summary>
    /// TargetRef設定ダイアログ
    /// </summary>
    public class TargetRefDialog : Form, IParameterDlgBase, ITargetRefDialog
    {

        #region メンバ変数

        /// <summary>
        /// ダイアログブリッジ
        /// </summary>
        private ParameterDialogBridge m_ParameterDialogBridge;

        /// <summary>
        /// グリッド編集コントロール
        /// </summary>
        private GridEditControl gridEditControl;

        /// <summary>
        /// グリッド表示領域パネル
        /// </summary>
        private Panel panelFlexGridErea;

        /// <summary>
        /// 下部パネル
        /// </summary>
        private Panel panelBottom;

        /// <summary>
        /// OKボタン
        /// </summary>
        protected Button OK;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        protected Button Cancel;

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary>
        /// TargetRefのキー
        /// </summary>
        private long m_lTargetRefKay = 0L;

        /// <summary>
        /// TargetRef文字列
        /// </summary>
        private string m_szTargetRef = "";

        /// <summary>
        /// コンポーネント
        /// </summary>
        private IContainer components = null;

        #endregion


        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TargetRefDialog()
        {
            // Creates the child controls and hooks up the Load handler, so gridEditControl can be
            // used (for example by SetChannelInfo) as soon as the constructor returns.
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TargetRefDialog()
        {
            // Passing false means the finalizer never disposes the components container.
            Dispose(false);
        }

        #endregion

        #region Formイベント関数

        #region Dispose(bool disposing)


        /// <summary>
        /// インスタンスを破棄する
        /// </summary>
        /// 
        /// <param name="disposing">
        /// true の場合はマネージリソースとアンマネージリソースを解放する
        /// false の場合はアンマネージリソースのみを解放する
        /// </param>
        /// 
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base Form disposal also releases the child controls added to Controls.
            base.Dispose(disposing);
        }

        #endregion


        #region OnForm_Load(Object sender, EventArgs e)

        /// <summary>
        /// Load時の処理
        /// </summary>
        /// 
        /// <param name="sender">
        /// 呼出し元ID
        /// </param>
        /// 
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void OnForm_Load(Object sender, EventArgs e)
        {

            // 文字列テーブル作成
            m_stringTable = StringTable.CreateStringTable<TargetRefDialog>(this);

            // 内部アドレス有効設定の取得
            using (EntityProvider provider = new EntityProvider())
            {
                // ルート取得
                IRoot root = provider.FindRoot("Project");

                // Looks up the first descendant of the project root that has the motion setting
                // configuration type, then casts it to that interface.
                IElement elem = root.FindFirstDescendant(ProjectInfo.Project.Types.MotionSettingConfigData);
                ProjectInfo.Project.IMotionSettingConfigData motionSettingConfigData = elem as ProjectInfo.Project.IMotionSettingConfigData;

                // This is a bit mask test, so it passes whenever the ActivateIntarnalAddress bit
                // is set, even if other PrivateMode bits are set too; ActivateAddress is only ever
                // switched on here, never off.
                if ((motionSettingConfigData.PrivateMode & ProjectInfo.Project.PrivateMode.ActivateIntarnalAddress) == ProjectInfo.Project.PrivateMode.ActivateIntarnalAddress)
                {
                    gridEditControl.ActivateAddress = true;
                }

            }

            // Must come after the string table is created, because BuildCtrl uses m_stringTable
            // and the string stored by SetDialogInfo.
            BuildCtrl();

        }

        #endregion

        #region OK_Click(object sender, EventArgs e)


        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// 
        /// <param name="sender">
        /// 呼出し元ID
        /// </param>
        /// 
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void OK_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited so that CheckData and CreateTargetRefString see
            // the latest input.
            gridEditControl.FlexGrid.FinishEditing();

            if( !gridEditControl.CheckData() )
            {
                // When validation fails, DialogResult is left unset, so the dialog stays open and
                // focus goes back to the grid.
                gridEditControl.Focus();
                return;
            }

            // Rebuilds m_szTargetRef from the grid's contents; setting DialogResult afterwards
            // closes a modal dialog.
            gridEditControl.CreateTargetRefString(ref m_szTargetRef);
            DialogResult = DialogResult.OK;
        }

        #endregion

        #region Cancel_Click(object sender, EventArgs e)


        /// <summary>
        /// Cancelボタンクリックイベント
        /// </summary>
        /// 
        /// <param name="sender">
        /// 呼出し元ID
        /// </param>
        /// 
        /// <param name="e">
        /// イベント引数
        /// </param>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // m_szTargetRef keeps the value from SetDialogInfo, so a GetDialogInfo call after
            // Cancel returns the original string unchanged.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #endregion

        #region 非公開関数

        /// <summary>
        /// 表示文字列を入れる
        /// </summary>
        private void _setStaticText()
        {
            // Captions come from the string table, which exists only once OnForm_Load has run.
            Text = m_stringTable.GetString(GXW3StringID.IDS_TARGETREF_DLG_TITLE);//TargetRefダイアログ
            OK.Text = m_stringTable.GetString(GXW3StringID.IDS_TARGETREF_DLG_OK);	//OK
            Cancel.Text = m_stringTable.GetString(GXW3StringID.IDS_TARGETREF_DLG_CANCEL);	//Cancel

        }

        /// <summary>
        /// コントロールを構築する
        /// </summary>
        private void BuildCtrl()
        {
            // The grid gets the string table for its labels and the current TargetRef string to
            // fill its rows.
            gridEditControl.InitializeControl(m_stringTable, m_szTargetRef);
            _setStaticText();
        }

        #endregion


        #region 公開関数

        #region Close()

        /// <summary>
        /// ダイアログを閉じます
        /// </summary>
        /// 
        /// <returns>
        /// True   常に
        /// </returns>
        /// 
        public new bool Close()
        {
            // Any exception from closing the form is swallowed, so callers always get true.
            try
            {
                base.Close();
            }
            catch
            {
                ;
            }

            return true;
        }

        #endregion


        #region DoModal()

        /// <summary>
        /// ダイアログを表示します
        /// </summary>
        /// 
        /// <returns>
        /// ダイアログ終了コード
        /// </returns>
        /// 
        public DialogResult DoModal()
        {
            // Starts as Cancel; Abort is returned only when ShowDialog throws, which lets callers
            // tell a failure apart from a user cancel.
            DialogResult iResult = DialogResult.Cancel;

            try
            {
                iResult = ShowDialog();
            }
            catch
            {
                iResult = DialogResult.Abort;
            }

            return iResult;
        }

        #endregion

        #region DoModeless(IntPtr Parent)

        /// <summary>
        /// フォームを表示する
        /// </summary>
        /// 
        /// <param name="Parent">
        /// 親となるフォームのハンドら
        /// </param>
        /// 
        /// <returns>
        /// true           常に
        /// </returns>
        /// 
        public bool DoModeless(IntPtr Parent)
        {
            // Shows the form without an owner and returns straight away; the user's result is not
            // reported through this call.
            Show();

            return true;
        }

        #endregion

        #region SetDialogInfo(int, int, Dictionary<long, string>, ulong, ref ParameterDialogBridge)

        /// <summary>
        /// ダイアログに情報を設定する
        /// </summary>
        /// 
        /// <param name="iRowNo">
        /// 行番号
        /// </param>
        /// 
        /// <param name="iColNo">
        /// 列番号
        /// </param>
        /// 
        /// <param name="mapDlgInfo">
        /// パラメータマップ
        /// </param>
        /// 
        /// <param name="ulElementId">
        /// ElementID
        /// </param>
        /// 
        /// <param name="BridgeClass">
        /// バリデーションブリッジ
        /// </param>
        /// 
        /// <returns>
        /// true      パラメータマップに要素数が1以上の値が入っている  
        /// false      上記以外
        /// </returns>
        /// 
        public bool SetDialogInfo( int iRowNo, int iColNo, Dictionary<long, string> mapDlgInfo,
                                   ulong ulElementId, ref ParameterDialogBridge BridgeClass)
        {

            // A null or empty map returns false and leaves the previously stored key and string as
            // they were.
            if (null == mapDlgInfo)
            {
                return false;
            }

            if (!(0 < mapDlgInfo.Count))
            {
                return false;
            }

            // Only the first entry, in the dictionary's enumeration order, is kept; for example
            // {5: "abc", 7: "x"} stores key 5 and "abc". The row, column, element ID and bridge
            // arguments are not stored.
            m_lTargetRefKay = mapDlgInfo.ElementAt(0).Key;
            m_szTargetRef = mapDlgInfo.ElementAt(0).Value;

            return true;
        }

        #endregion

        #region GetDialogInfo(ref Dictionary<long, string>)


        /// <summary>
        /// ダイアログから情報を取得する
        /// </summary>
        /// 
        /// <param name="mapDlgInfo">
        /// パラメータマップ
        /// </param>
        /// 
        /// <returns>
        /// true      パラメータマップがnullではない 
        /// false      上記以外
        /// </returns>
        /// 
        public bool GetDialogInfo(ref Dictionary<long, string> mapDlgInfo)
        {
            if (null == mapDlgInfo)
            {
                return false;
            }

            // The indexer adds the entry or overwrites it under the stored key; if SetDialogInfo
            // never succeeded, the key is 0 and the string is empty.
            mapDlgInfo[m_lTargetRefKay] = m_szTargetRef;

            return true;
        }

        #endregion

        #region SetChannelInfo(uint, uint, uint)

        /// <summary>
        /// 軸情報を設定する
        /// </summary>
        /// 
        /// <param name="uiIpAddress">
        /// IPアドレス
        /// </param>
        /// 
        /// <param name="uiMultiDropNo">
        /// マルチドロップ番号
        /// </param>
        /// 
        /// <param name="uiAxisType">
        /// 軸種別
        /// </param>
        public void SetChannelInfo(uint uiIpAddress, uint uiMultiDropNo, uint uiAxisType)
        {
            // Forwards the channel data straight to the grid; this works before the dialog is
            // shown because the grid is created in the constructor.
            gridEditControl.SetChannelInfo(uiIpAddress, uiMultiDropNo, uiAxisType);
        }

        #endregion

        #endregion

        #region InitializeComponent()

        /// <summary>
        /// コントロールを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            panelFlexGridErea = new Panel();
            panelBottom = new Panel();
            gridEditControl = new GridEditControl();
            OK = new Button();
            Cancel = new Button();
            panelFlexGridErea.SuspendLayout();
            Load += new EventHandler(OnForm_Load);
            SuspendLayout();
            ShowInTaskbar = false;
            // 
            // gridEditControl
            // 
            gridEditControl.AutoSize = true;
            gridEditControl.Dock = DockStyle.Fill;
            gridEditControl.Location = new Point(2, 0);
            gridEditControl.Name = "gridEditControl";
            gridEditControl.Size = new Size(457, 64);
            gridEditControl.TabIndex = 0;
            // 
            // OK
            // 
            OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            OK.Location = new Point(300, 90);
            OK.Name = "OK";
            OK.Size = new Size(81, 25);
            OK.TabIndex = 0;
            OK.UseVisualStyleBackColor = true;
            OK.Click += new EventHandler(OK_Click);
            // 
            // Cancel
            // 
            Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Cancel.DialogResult = DialogResult.Cancel;
            Cancel.Location = new Point(390, 90);
            Cancel.Name = "Cancel";
            Cancel.Size = new Size(81, 25);
            Cancel.TabIndex = 1;
            Cancel.UseVisualStyleBackColor = true;
            Cancel.Click += new EventHandler(Cancel_Click);
            // 
            // panelFlexGridErea
            // 
            panelFlexGridErea.Controls.Add(gridEditControl);
            panelFlexGridErea.Dock = DockStyle.Fill;
            panelFlexGridErea.Location = new Point(0, 0);
            panelFlexGridErea.Name = "panelFlexGridErea";
            panelFlexGridErea.Size = new Size(470, 85);
            panelFlexGridErea.TabIndex = 0;
            // 
            // panelBottom
            // 
            panelBottom.Dock = DockStyle.Bottom;
            panelBottom.Location = new Point(0, 86);
            panelBottom.Name = "panelBottom";
            panelBottom.Size = new Size(470, 35);
            panelBottom.TabIndex = 2;
            // 
            // TargetRefDialog
            // 
            ClientSize = new Size(480, 120);
            Name = "TargetRefDialog";
            Controls.Add(panelFlexGridErea);
            Controls.Add(OK);
            Controls.Add(Cancel);
            Controls.Add(panelBottom);
            panelFlexGridErea.ResumeLayout(false);
            MaximizeBox = false;
            MinimizeBox = false;
            ResumeLayout(false);
            PerformLayout();
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = Cancel;
            MinimumSize = Size;
        }

        #endregion
    }
}
