/*
 * Shows a confirmation dialog for changing the monitor write mode. The constructor runs the
 * designer setup, stores the dialog parameter, fills texts and default check states, then asks the
 * service provider whether a simulation is running and, if not, whether the converter reports
 * access-level users; either case clears and locks the verify box. bDoVerify exposes the verify
 * box, and ApplyOption copies the save-during-run box into the common options reached through
 * DialogParam. Setting IsRunningWritable or IsMelsapL after construction overrides the enable and
 * visibility states set during initialization.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// モニタ書込モードの変更を確認するダイアログ
    /// </summary>
    internal partial class MonitorWriteModeChangeConfirmForm : Form
    {
        /// <summary>
        /// Created as a field initializer, so it exists before the constructor body calls
        /// InitializeView and the font adjustment that both use it.
        /// </summary>
        private StringTable mResourceManager = Singleton<ResourceControllerFactory>.Instance.Create();

        private bool _isRunningWritable;
        private bool _isMelsapL;
        private bool _isSimulation;

        /// <summary>
        /// 稼働中書込みの有効無効
        /// </summary>
        internal bool IsRunningWritable
        {
            get { return _isRunningWritable; }
            set 
            {
                _isRunningWritable = value;
                // Disabling the box keeps its Checked value, so ApplyOption still writes whatever
                // the box last held (true by default).
                mFlashDuringRunCheckBox.Enabled = _isRunningWritable;
            }
        }

        internal bool IsMelsapL
        {
            get { return _isMelsapL; }
            set 
            {
                _isMelsapL = value;
                // InitializeEnableState hides this label, so it only shows once a caller sets this
                // to true.
                mMelsapLAttentionLabel.Visible = _isMelsapL;
            }
        }

        internal bool IsSimulation
        {
            get { return _isSimulation; }
            // Plain storage; changing it after construction does not re-enable or re-check the
            // verify box.
            set { _isSimulation = value; }
        }

        /// <summary>
        /// ダイアログパラメタ
        /// </summary>
        internal DialogParamBase DialogParam { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MonitorWriteModeChangeConfirmForm(DialogParamBase param)
        {
            // コントロールの初期化
            InitializeComponent();

            // Stored without a null check; ApplyOption dereferences it through PlatformAdapter, so
            // it must carry a usable adapter by then.
            DialogParam = param;

            // ビュー固有の初期化
            InitializeView();

            // ダイアログ上のコントロールのフォント変更
            FontSizeAdjustment.ChangeFontInControl(this, mResourceManager.GetFontName());
        }

        #region 初期化

        /// <summary>
        /// ビュー固有の初期化 
        /// </summary>
        private void InitializeView()
        {
            // 各種コントロールの初期化
            InitializeEnableState();        // 有効無効状態の初期化
            // The panel has no image of its own; the information icon is redrawn on every paint,
            // scaled to the panel's 32x32 client area.
            mIconPanel.Paint += new PaintEventHandler((sender, args) => { args.Graphics.DrawIcon(SystemIcons.Information, mIconPanel.ClientRectangle); });      // アイコンの初期化

            // テキスト文字列の初期化
            InitializeTextResource();

            // チェックボタンの状態を設定する
            InitializeCheckBoxState();

            // These defaults mean a missing service counts as neither simulation nor access-level
            // users, leaving verify enabled and checked.
            bool isSimulation = false;
            bool isAccessLevelUsers = false;
            var serviceProvider = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController onlineOperationController;
            serviceProvider.ProvideService<Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation.ISimulationController>(out onlineOperationController);
            if( onlineOperationController != null ){
                int mode = 0;
                // The mode output is not used; only the simulation flag is kept.
                onlineOperationController.IsSimulation(out isSimulation, out mode);
                IsSimulation = isSimulation;
            }
            // The converter is only consulted when no simulation is running.
            if (!IsSimulation)
            {
                Mileria.GXW3.Controller.Converter.Managed.ICodeConvertController convertController;
                serviceProvider.ProvideService<Mileria.GXW3.Controller.Converter.Managed.ICodeConvertController>(out convertController);
                if (convertController != null)
                {
                    isAccessLevelUsers = convertController.IsAccessLevelUsers();
                }
            }
            // For example, simulation true skips the converter and still reaches this branch;
            // simulation false with IsAccessLevelUsers true also does, so verify ends unchecked
            // and locked.
            if (IsSimulation || isAccessLevelUsers)
            {
                mDoVerifyCheckBox.Checked = false;
                mDoVerifyCheckBox.Enabled = false;
            }
            // OKボタンにフォーカスを持たせる。
            mOKButton.Focus();
        }


        /// <summary>
        /// テキスト文字列の初期化 
        /// </summary>
        private void InitializeTextResource()
        {
            Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_MONI_CHANGE_DIALOG_TITLE );             // "書込モードの変更"

            mOKButton.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_COMMON_WORD_OK );                 // "OK"

            mSummaryLabel.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_MONI_CHANGE_DIALOG_SUMMARY );        // "モニタ書込時にプログラムを保存するかどうかを設定します。"
            mFlashDuringRunCheckBox.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_WRITING_DURING_RUN );       // "プログラム保存 (稼動中メモリ保存)"
            mRunningWriteTailLabel.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_MONI_CHANGE_DIALOG_RUNNINGTAIL );    // "モニタ書込後にCPUを停止させずにプログラム保存を行います。"
            mDoVerifyCheckBox.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_MONI_CHANGE_DIALOG_VERIFY );     // "書込時照合"
            mMelsapLAttentionLabel.Text = mResourceManager.GetString( GXW3StringID.ST3_LBL_MONI_CHANGE_DIALOG_MELSAPL );    // "MELSEC-Lでは書き込み時にコード変換することがあります。"
        }

        /// <summary>
        /// 有効無効状態の初期化
        /// </summary>
        private void InitializeEnableState()
        {
            // Starting state before callers apply IsRunningWritable or IsMelsapL.
            mMelsapLAttentionLabel.Visible = false;

            mFlashDuringRunCheckBox.Enabled = true;
            mDoVerifyCheckBox.Enabled = true;
        }

        /// <summary>
        /// チェックボックスの状態を初期化
        /// </summary>
        private void InitializeCheckBoxState()
        {
            mFlashDuringRunCheckBox.Checked = true;
            mDoVerifyCheckBox.Checked = true;
        }

        #endregion

        /// <summary>
        /// OKボタン押下時の処理として、変更を確定させるために上位にに伝えるべき情報を伝える
        /// </summary>
        internal void ApplyOption()
        {
            // 稼働中メモリの書込設定
            DialogParam.PlatformAdapter.CommonOptionAccessor.WritingByConverting = mFlashDuringRunCheckBox.Checked;   
        }

        /// <summary>
        /// Empty; closing comes from the button's DialogResult of OK set in the designer.
        /// </summary>
        private void mOKButton_Click(object sender, EventArgs e)
        {
        }

        private void MonitorWriteModeChangeConfirmForm_KeyDown(object sender, KeyEventArgs e)
        {
            // With no control box, Escape is the only cancel path; KeyPreview lets the form see
            // the key before the focused control.
            if (Keys.Escape == e.KeyCode) DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Reads the box live, so it is false whenever the simulation or access-level branch
        /// cleared it.
        /// </summary>
        internal bool bDoVerify
        {
            get { return mDoVerifyCheckBox.Checked; }
        }
    }
}
