/*
 * Drives offset and gain adjustment for a module with up to 16 channels, through the
 * OffsetGainCabHandler held in m_handler. The constructor builds and localizes the controls.
 * Initialize then checks or shifts the module mode, decides whether per-channel range selection is
 * supported and loads the range combo boxes. The Load handler starts error watch, clears a
 * leftover error code and disables the channel rows the unit lacks. The offset and gain buttons
 * turn the ticked checkboxes into a channel bit mask, send it, check the unit error code and mark
 * the status boxes. Closing goes through CancelBaseForAD, which may write the range mask and
 * register the values, then closes the connection, reads the switch data and may shift the module
 * back to standard mode, with m_commErr, m_modeErr, the setting flag, m_formLoading and
 * m_bOGSetRangeEnableFlg shared across these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;

using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{

    /// <summary>
    /// AD(Type-R含むINSIO) ﾀｲﾌﾟ ｵﾌｾｯﾄｹﾞｲﾝ ﾀﾞｲｱﾛｸﾞｸﾗｽ
    /// </summary>
    public class OffsetGainADDlg : OffsetGainDlg
    {
        // AD(Type-R含むINSIO)に対応
        private bool m_bOGSetRangeEnableFlg = false;
        /// <summary>
        /// Holds one entry per channel, index = channel - 1. DecideWriteCh fills it just before the
        /// close-time range write, and it goes to SetOGSetRangeSelect together with the mask.
        /// </summary>
        private BitArray m_bOGSetFlgArray = new BitArray(16);

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// m_closeButton is also the form's CancelButton and carries DialogResult.Cancel. Esc and a
        /// click both end in FormClosing, where OnCancel decides whether the dialog really closes.
        /// </summary>
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_headlineLabel;
        private System.Windows.Forms.Label m_unitNameLabel;
        /// <summary>
        /// m_unitNameTextBox and m_errCodeTextBox are handed to the base class through
        /// m_mfcUnitName and m_mfcErrCode in the constructor, so base-class code writes their text.
        /// </summary>
        private System.Windows.Forms.TextBox m_unitNameTextBox;
        private System.Windows.Forms.Label m_errCodeLabel;
        private System.Windows.Forms.TextBox m_errCodeTextBox;
        private System.Windows.Forms.Button m_errDetailsButton;
        private System.Windows.Forms.Button m_errClearButton;
        /// <summary>
        /// m_description changes after construction: Initialize either replaces it with the long
        /// description or appends IDS_01006_OFFSET_R20 to the constructor text.
        /// </summary>
        private System.Windows.Forms.Label m_description;
        private System.Windows.Forms.Label m_chSelectLabel;
        private System.Windows.Forms.Label m_offsetStateLabel;
        private System.Windows.Forms.Label m_gainStateLabel;
        /// <summary>
        /// The channel checkboxes are also found by name, m_offsetChNCheckBox with N from 1 to 16,
        /// in GetChSelectInfo, SetStatusDisp and SetCHControl. Renaming one makes those lookups
        /// return null and the casts fail at use.
        /// </summary>
        private System.Windows.Forms.CheckBox m_offsetCh1CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh2CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh3CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh4CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh5CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh6CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh7CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh8CheckBox;
        /// <summary>
        /// The per-channel status boxes are read-only displays, but their text is state.
        /// SetStatusDisp writes them after a successful set, and DecideWriteCh reads them back at
        /// close to pick the channels for the range write.
        /// </summary>
        private System.Windows.Forms.TextBox m_offsetCh1TextBox;
        private System.Windows.Forms.TextBox m_gainCh1TextBox;
        private System.Windows.Forms.TextBox m_gainCh2TextBox;
        private System.Windows.Forms.TextBox m_gainCh3TextBox;
        private System.Windows.Forms.TextBox m_gainCh4TextBox;
        private System.Windows.Forms.TextBox m_gainCh5TextBox;
        private System.Windows.Forms.TextBox m_gainCh6TextBox;
        private System.Windows.Forms.TextBox m_gainCh7TextBox;
        private System.Windows.Forms.TextBox m_gainCh8TextBox;
        private System.Windows.Forms.TextBox m_offsetCh2TextBox;
        private System.Windows.Forms.TextBox m_offsetCh3TextBox;
        private System.Windows.Forms.TextBox m_offsetCh4TextBox;
        private System.Windows.Forms.TextBox m_offsetCh5TextBox;
        private System.Windows.Forms.TextBox m_offsetCh6TextBox;
        private System.Windows.Forms.TextBox m_offsetCh7TextBox;
        private System.Windows.Forms.TextBox m_offsetCh8TextBox;
        private System.Windows.Forms.Button m_offsetButton;
        private System.Windows.Forms.Button m_gainButton;
        private System.Windows.Forms.GroupBox m_groupBox;
        private System.Windows.Forms.Label m_avSelectLabel;

        // Type-R以降
        private System.Windows.Forms.ComboBox m_offsetCh8ComboBox;
        /// <summary>
        /// The designer code does not disable the range combo boxes. They become disabled only when
        /// Initialize runs SettingCombobox or one of its fixed-index loops, and
        /// selectChMaskComboBox depends on that disabled start.
        /// </summary>
        private System.Windows.Forms.ComboBox m_offsetCh7ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh6ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh5ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh4ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh3ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh2ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh1ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh16ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh15ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh14ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh13ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh12ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh11ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh10ComboBox;
        private System.Windows.Forms.ComboBox m_offsetCh9ComboBox;
        private System.Windows.Forms.TextBox m_offsetCh16TextBox;
        private System.Windows.Forms.TextBox m_offsetCh15TextBox;
        private System.Windows.Forms.TextBox m_offsetCh14TextBox;
        private System.Windows.Forms.TextBox m_offsetCh13TextBox;
        private System.Windows.Forms.TextBox m_offsetCh12TextBox;
        private System.Windows.Forms.TextBox m_offsetCh11TextBox;
        private System.Windows.Forms.TextBox m_offsetCh10TextBox;
        private System.Windows.Forms.TextBox m_offsetCh9TextBox;
        private System.Windows.Forms.TextBox m_gainCh16TextBox;
        private System.Windows.Forms.TextBox m_gainCh15TextBox;
        private System.Windows.Forms.TextBox m_gainCh14TextBox;
        private System.Windows.Forms.TextBox m_gainCh13TextBox;
        private System.Windows.Forms.TextBox m_gainCh12TextBox;
        private System.Windows.Forms.TextBox m_gainCh11TextBox;
        private System.Windows.Forms.TextBox m_gainCh10TextBox;
        private System.Windows.Forms.TextBox m_gainCh9TextBox;
        private System.Windows.Forms.CheckBox m_offsetCh16CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh15CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh14CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh13CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh12CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh11CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh10CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh9CheckBox;

        /// <summary>
        /// Initializes a new instance of the OffsetGainADDlg class.
        /// </summary>	
        /// <remarks>
        /// ｺﾝｽﾄﾗｸﾀ
        /// </remarks>
        public OffsetGainADDlg()
        {
            // The string table has to exist first. It supplies the font name and culture used just
            // below, and the label and message texts.
            m_stringTable = StringTable.CreateStringTable <OffsetGainADDlg >(this);
            // The font is set on the form before InitializeComponent. The designer code sets no
            // font on any child control, so the controls take the form's font, including the 8 pt
            // change below.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this , m_stringTable.GetFontName());
            // For ko-KR and zh-TW the form font drops to 8 pt, keeping name, style and charset.
            // AutoScaleMode is None, so control positions and sizes stay as designed.
            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int adFontSize = 8;
                this.Font = new Font(this.Font.Name, adFontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }
            // Every control field is null until this call, so the localization and ReadOnly
            // settings below must stay after it. It also wires Load to OffsetGainADDlg_Load and
            // FormClosing to OnCancel.
            InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // ﾀｲﾏｰ ﾊｯｾｲ
            m_timer = new System.Windows.Forms.Timer();
            // No interval is set here and the timer is not started here. Each tick goes to
            // OnTimer, which hands it to TimerBase.
            this.m_timer.Tick += new System.EventHandler(this.OnTimer);

            // These base-class fields receive references to this form's controls. The controls
            // exist only after InitializeComponent above, so moving these lines earlier would
            // store null.
            m_mfcUnitName = m_unitNameTextBox;          // ﾕﾆｯﾄ名表示ｺﾝﾄﾛｰﾙ

            m_mfcErrCode = m_errCodeTextBox;            // ｴﾗｰ表示ｺﾝﾄﾛｰﾙ
            m_mfcUnitErrDetails = m_errDetailsButton;   // ｴﾗｰ詳細ﾎﾞﾀﾝ
            m_mfcErrClear = m_errClearButton;           // ｴﾗｰｸﾘｱﾎﾞﾀﾝ

            m_mfcClose = m_closeButton;                 // ﾀﾞｲｱﾛｸﾞを閉じるボタン
            // The unit name and error code boxes show values written by code, not user input.
            m_unitNameTextBox.ReadOnly = true;
            m_errCodeTextBox.ReadOnly = true;
            // Read-only keeps the status text under code control. DecideWriteCh picks the channels
            // for the range write from this text, so user typing would otherwise change which
            // channels are written.
            m_offsetCh1TextBox.ReadOnly = true;
            m_offsetCh2TextBox.ReadOnly = true;
            m_offsetCh3TextBox.ReadOnly = true;
            m_offsetCh4TextBox.ReadOnly = true;
            m_offsetCh5TextBox.ReadOnly = true;
            m_offsetCh6TextBox.ReadOnly = true;
            m_offsetCh7TextBox.ReadOnly = true;
            m_offsetCh8TextBox.ReadOnly = true;
            m_gainCh1TextBox.ReadOnly = true;
            m_gainCh2TextBox.ReadOnly = true;
            m_gainCh3TextBox.ReadOnly = true;
            m_gainCh4TextBox.ReadOnly = true;
            m_gainCh5TextBox.ReadOnly = true;
            m_gainCh6TextBox.ReadOnly = true;
            m_gainCh7TextBox.ReadOnly = true;
            m_gainCh8TextBox.ReadOnly = true;

            // 国際化対応
            this.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_TITLE);
            m_headlineLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_HEADLINE_LABEL);
            m_unitNameLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_UNIT_NAME_LABEL);
            m_errCodeLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_ERR_CODE_LABEL);
            m_errDetailsButton.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_ERR_DETAILS_BUTTON);
            m_errClearButton.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_ERR_CLEAR_BUTTON);
            // The group box title reuses IDS_01006_OFFSET_TITLE, the same string as the window
            // title.
            m_groupBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_TITLE);
            m_chSelectLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH_SELECT_LABEL);
            m_offsetStateLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_OFFSET_STATE_LABEL);
            m_gainStateLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_GAIN_STATE_LABEL);
            m_offsetCh1CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH1);
            m_offsetCh2CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH2);
            m_offsetCh3CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH3);
            m_offsetCh4CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH4);
            m_offsetCh5CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH5);
            m_offsetCh6CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH6);
            m_offsetCh7CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH7);
            m_offsetCh8CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH8);
            m_offsetButton.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_OFFSET_BUTTON);
            m_gainButton.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_GAIN_BUTTON);
            // Initialize may later replace this text or append to it, depending on whether the
            // unit supports range selection.
            m_description.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_DESCRIPTION);
            m_closeButton.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CLOSE_BUTTON);
            
            // Channels 9 to 16 get the same read-only status boxes as channels 1 to 8, for the
            // same reason.
            m_offsetCh9TextBox.ReadOnly = true;
            m_offsetCh10TextBox.ReadOnly = true;
            m_offsetCh11TextBox.ReadOnly = true;
            m_offsetCh12TextBox.ReadOnly = true;
            m_offsetCh13TextBox.ReadOnly = true;
            m_offsetCh14TextBox.ReadOnly = true;
            m_offsetCh15TextBox.ReadOnly = true;
            m_offsetCh16TextBox.ReadOnly = true;
            m_gainCh9TextBox.ReadOnly = true;
            m_gainCh10TextBox.ReadOnly = true;
            m_gainCh11TextBox.ReadOnly = true;
            m_gainCh12TextBox.ReadOnly = true;
            m_gainCh13TextBox.ReadOnly = true;
            m_gainCh14TextBox.ReadOnly = true;
            m_gainCh15TextBox.ReadOnly = true;
            m_gainCh16TextBox.ReadOnly = true;
            // 国際化対応
            m_offsetCh9CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH9);
            m_offsetCh10CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH10);
            m_offsetCh11CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH11);
            m_offsetCh12CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH12);
            m_offsetCh13CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH13);
            m_offsetCh14CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH14);
            m_offsetCh15CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH15);
            m_offsetCh16CheckBox.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CH16);
            m_avSelectLabel.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_AV_SELECT_LABEL);
            
            // Type-R以降
            for (int nIndex = 0; nIndex < 16; nIndex++)
            {
                // The item order fixes the meaning of SelectedIndex everywhere. Index 0 is the
                // IDS_01006_OFFSET_AV entry and index 1 the IDS_01006_OFFSET_DI_DIFF entry.
                // SettingCombobox and GetDlgSettingValue map these indexes to clear and set mask
                // bits, so reordering or inserting items changes what is written to the module.
                // The lookup by Name needs every m_offsetChNComboBox, N = 1 to 16, to be a direct
                // child of m_groupBox.
                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                // Both items must be added before Initialize sets SelectedIndex to 0 or 1. Setting
                // SelectedIndex 1 on a box with fewer than two items throws
                // ArgumentOutOfRangeException.
                cbControl.Items.Add(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_AV));
                cbControl.Items.Add(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_DI_DIFF));
            }
        }

        /// <summary>
        /// 初期化処理(継承仮想関数)
        /// </summary>
        /// <remarks>
        ///  ｺﾝｽﾄﾗｸﾀではｲﾆｼｬﾗｲｽﾞﾌｧｸｼｮﾝｺｰﾙは出来ない為、
        ///  ｵﾌﾞｼﾞｪｸﾄ作成後(Basedlg::CreateObject)に呼び出される仮想ﾌｧｸｼｮﾝ。
        /// ｲﾝﾀｰﾌｪｰｽの初期化処理。個別に初期化の必要な処理が有る場合は、オーバーライドして下さい。
        /// </remarks>
        public bool Initialize()
        {
            // Stays true unless a step in selectUnitCheck fails. When selectUnitCheck returns
            // false, true means the unit lacks range selection and false means the check could not
            // be made.
            bool bErrChk = true;

            // A false base step ends Initialize before the mode is read. The combo boxes then keep
            // no selection, index -1, and OnInitDialog is not called.
            if (!base.Initialize(0))
            {
                return false;
            }

            // ｼﾌﾄﾓｰﾄﾞ確認
            if (!this.shiftMode())
            {
                // The mode check must pass before anything else is read. The unit must already be
                // out of standard mode, or the user must agree to shift it.
                return false;
            }

            // 選択ﾕﾆｯﾄﾁｪｯｸ
            if (selectUnitCheck(ref m_handler, ref bErrChk))
            {
                // Receives the range mask read from the module. Only the default branch below
                // fills and uses it.
                uint dOGSetRangeValue = 0;

                // Codes 0x6001/0x6006 get every box locked at index 0 and codes 0x6002/0x6007 at
                // index 1, whatever the range support. Every other supported code reads its
                // current setting from the module.
                switch (m_unitCode)
                {
                    // Both fixed-index cases clear m_bOGSetRangeEnableFlg. Ticking a checkbox then
                    // leaves its box disabled, and no range write is made at close.
                    case 0x6001:
                    case 0x6006:
                        m_bOGSetRangeEnableFlg = false;
                        for (int nIndex = 0; nIndex < 16; nIndex++)
                        {
                            ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                            cbControl.Enabled = false;
                            cbControl.SelectedIndex = 0;    // AVと合わせる
                        }
                        break;
                    case 0x6002:
                    case 0x6007:
                        m_bOGSetRangeEnableFlg = false;
                        for (int nIndex = 0; nIndex < 16; nIndex++)
                        {
                            ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                            cbControl.Enabled = false;
                            cbControl.SelectedIndex = 1;    // ﾃﾞｨｰﾌﾟを合わせる
                        }
                        break;
                    default:
                        m_description.Text = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_DESCRIPTION_LONG);
                        // Only this path enables range selection. That flag gates the checkbox
                        // handlers and the range write at close.
                        this.m_bOGSetRangeEnableFlg = true;
                        // disableになっているコンボボックスを選択状態にします
                        bErrChk = m_handler.GetOGSetRangeSelect(ref dOGSetRangeValue);
                        // By the time this failure returns, the description text and the enable
                        // flag have already been changed. Initialize returns false without calling
                        // OnInitDialog.
                        if (!bErrChk)
                        {
                            MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_FAILURE), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        // The mask read from the module selects each box's index. SettingCombobox
                        // also leaves the boxes disabled until their checkboxes are ticked.
                        this.SettingCombobox(dOGSetRangeValue);
                        break;
                }
            }
            else
            {
                if (bErrChk)
                {
                    // Offset/Gain 範囲指定 機能未対応ﾕﾆｯﾄ
                    this.m_bOGSetRangeEnableFlg = false;
                    // Same locking as above for the fixed codes. The default case appends
                    // IDS_01006_OFFSET_R20 to the description instead of replacing it with the
                    // long text.
                    switch (m_unitCode)
                    {
                        case 0x6001:
                        case 0x6006:
                            for (int nIndex = 0; nIndex < 16; nIndex++)
                            {
                                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                                cbControl.Enabled = false;
                                cbControl.SelectedIndex = 0;    // AVと合わせる
                            }
                            break;
                        case 0x6002:
                        case 0x6007:
                            for (int nIndex = 0; nIndex < 16; nIndex++)
                            {
                                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                                cbControl.Enabled = false;
                                cbControl.SelectedIndex = 1;    // ﾃﾞｨｰﾌﾟを合わせる
                            }
                            break;
                        default:
                            // Unsupported codes outside the fixed pairs show index 0 in all 16
                            // boxes, locked, so the user sees the setting but cannot change it.
                            for (int nIndex = 0; nIndex < 16; nIndex++)
                            {
                                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                                cbControl.Enabled = false;
                                cbControl.SelectedIndex = 0;    // AVに合わせる
                            }
                            // The += keeps the constructor's description and adds the R20 text
                            // after it.
                            m_description.Text += m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_R20);
                            break;
                    }
                }
                else
                {
                    // Range support could not be determined: report it and fail, so OnInitDialog
                    // is never reached.
                    MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_FAILURE), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
            }
            
            // Reached only when the mode check and the unit check have both passed.
            OnInitDialog();
            // A true result means the mode check, the unit check and the combo box setup have all
            // finished.
            return true;
        }
        /// <summary>
        /// ﾀﾞｲｱﾛｸﾞの終了処理を行います。（MFCのﾒｯｾｰｼﾞﾏｯﾌﾟ関数【 PostNcDestroy()】相当）
        /// </summary>
        /// <remarks>
        /// ﾀﾞｲｱﾛｸﾞ破棄
        /// </remarks>
        public void Dispose()
        {
            // m_handler is cleared so a second call does not dispose the client again.
            if (m_handler != null)
            {
                m_handler.DisposeDzClient();
                m_handler = null;
            }

            // base.Dispose runs whether or not m_handler was already null.
            base.Dispose();
        }

        /// <summary>
        /// ｵﾌｾｯﾄ値ｾｯﾄﾎﾞﾀﾝ押下
        /// </summary>
        /// <remarks></remarks>
        private void OnSetOffset()
        {
            // Refuses while an error is flagged, then stops error watch for the whole command. It
            // requires a channel, asks for confirmation (default No), sends, and reads the unit
            // error code. Every exit after StopErrorWatch restarts it, except the
            // communication-failure exits, which leave monitoring stopped and disable the buttons.
            Cursor.Current = Cursors.WaitCursor;

            // ｴﾗｰ発生中
            if (GetErrFlg())
            {
                // This refusal happens before StopErrorWatch, so monitoring keeps running and no
                // command is sent.
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.Default;
                return;
            }

            //ｴﾗｰ監視を停止する
            this.StopErrorWatch();
            System.UInt16 wChSelectInfo = 0;

            // ﾁｪｯｸﾎﾞｯｸｽで選択したﾁｬﾝﾈﾙよりﾋﾞｯﾄﾏｽｸ情報を求める
            wChSelectInfo = GetChSelectInfo();
            // A zero mask means no checkbox is ticked.
            if (wChSelectInfo == 0)
            {
                // With no channel ticked nothing is sent, and the status boxes and the setting
                // flag stay as they were.
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SELECT_CHANNEL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            //書き込み確認ﾀﾞｲｱﾛｸﾞ表示
            DialogResult nResult = MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_OFFSET), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            // The confirmation defaults to No. Any answer other than Yes sends nothing and
            // restarts error watch.
            if (DialogResult.Yes != nResult)
            {
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            // ﾁｬﾝﾈﾙｵﾌｾｯﾄ値ｾｯﾄ ｺﾏﾝﾄﾞ 送信
            OffsetGainCabHandler.OFFSETGAIN_RESULT nOffRet = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Mask bit n is channel n+1, as built by GetChSelectInfo.
            nOffRet = m_handler.SetOffset((uint)wChSelectInfo);

            //ｴﾗｰｺﾏﾝﾄﾞ応答なし
            if (nOffRet == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
            {
                // m_commErr makes the next close show the communication message and skip
                // registration, the connection close and the mode shift.
                m_commErr = true;
                this.KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            // A timeout leaves the status boxes and the setting flag unchanged, so the offset does
            // not count as written for the close-time prompt.
            if (nOffRet == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
            {
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_TIMEOUT), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            // ﾕﾆｯﾄｴﾗｰﾁｪｯｸ
            System.UInt16 wErrCodeTmp = 0;
            // The unit error code is read after the command to learn whether the module accepted
            // it.
            nOffRet = m_handler.GetErrorCode(ref wErrCodeTmp);
            // Here a timeout is also treated as a communication failure, unlike the timeout from
            // the send above, which only shows a message.
            if (nOffRet != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                m_commErr = true;
                this.KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            // Status text and SetSettingFlg(true) happen only on a zero error code. That flag is
            // what CancelBaseForAD tests before offering registration.
            if (wErrCodeTmp != 0)
            {
                // ｴﾗｰあり
                this.ChangeErrorControls(wErrCodeTmp, true);
                // On a unit error the status boxes keep their previous text, so DecideWriteCh does
                // not count this attempt.
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // ｴﾗｰなし
                // ﾕﾆｯﾄ状態表示 ｺﾝﾄﾛｰﾙ関連
                this.ChangeErrorControls(wErrCodeTmp, false);
                // Marks the offset column for the ticked channels and leaves the gain column as it
                // was.
                SetStatusDisp("m_offsetCh");
                // 書き込み成功にたてる
                SetSettingFlg(true);
            }
            this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// ｹﾞｲﾝ値ｾｯﾄﾎﾞﾀﾝ押下
        /// </summary>
        /// <remarks></remarks>
        private void OnSetGain()
        {
            // Same sequence as OnSetOffset, sending SetGain and marking the gain status boxes.
            Cursor.Current = Cursors.WaitCursor;

            // ｴﾗｰ発生中
            if (GetErrFlg())
            {
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                Cursor.Current = Cursors.Default;
                return;
            }

            //ｴﾗｰ監視を停止する
            this.StopErrorWatch();
            System.UInt16 wChSelectInfo = 0;

            // ﾁｪｯｸﾎﾞｯｸｽで選択したﾁｬﾝﾈﾙよりﾋﾞｯﾄﾏｽｸ情報を求める
            wChSelectInfo = GetChSelectInfo();
            // Example: no box ticked gives mask 0, so the select-channel message appears and
            // SetGain is not called.
            if (wChSelectInfo == 0)
            {
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SELECT_CHANNEL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            //書き込み確認ﾀﾞｲｱﾛｸﾞ表示
            DialogResult nResult = MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_GAIN), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (DialogResult.Yes != nResult)
            {
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            // ﾁｬﾝﾈﾙｹﾞｲﾝ値ｾｯﾄ ｺﾏﾝﾄﾞ 送信
            OffsetGainCabHandler.OFFSETGAIN_RESULT nOffRet = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Same mask layout as SetOffset: bit n stands for channel n+1.
            nOffRet = m_handler.SetGain((uint)wChSelectInfo);

            //ｴﾗｰｺﾏﾝﾄﾞ応答なし
            if (nOffRet == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
            {
                m_commErr = true;
                this.KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            // The gain timeout uses the TIMEOUT2 text, not the TIMEOUT text used by the offset
            // path.
            if (nOffRet == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
            {
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_TIMEOUT2), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                Cursor.Current = Cursors.Default;
                return;
            }

            // ﾕﾆｯﾄｴﾗｰﾁｪｯｸ
            System.UInt16 wErrCodeTmp = 0;
            nOffRet = m_handler.GetErrorCode(ref wErrCodeTmp);
            if (nOffRet != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                m_commErr = true;
                this.KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            if (wErrCodeTmp != 0)
            {
                // ｴﾗｰあり
                this.ChangeErrorControls(wErrCodeTmp, true);
                MessageBox.Show(m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // ｴﾗｰなし
                // ﾕﾆｯﾄ状態表示 ｺﾝﾄﾛｰﾙ関連
                this.ChangeErrorControls(wErrCodeTmp, false);
                // Only the gain column is marked. DecideWriteCh counts a channel when either of
                // its columns has text, so a gain-only channel is still written at close.
                SetStatusDisp("m_gainCh");
                // 書き込み成功にたてる
                SetSettingFlg(true);
            }
            this.StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
            Cursor.Current = Cursors.Default;
            return;
        }

        /// <summary>
        /// 有効ﾁｪｯｸﾎﾞｯｸｽ状態変化
        /// </summary>
        /// <remarks></remarks>
        private void SetCHControl(int nChGroup)
        {
            // nChGroup is the unit's channel count; controls for channels nChGroup+1 to 16 are
            // disabled. Example: 4 disables channels 5 to 16, 12 rows. 16 disables nothing, and 0
            // or anything above 16 is ignored.
            if (0 >= nChGroup || 16 < nChGroup)
            {
                return;
            }

            int nCnt = 0;
            // Example: 8 gives nCnt 8, so the loop runs for channels 9 to 16.
            nCnt = 16 - nChGroup;

            // The checkbox is disabled with the rest of its row, so the user cannot tick it. That
            // keeps the channel out of GetChSelectInfo's mask and keeps its combo box from being
            // toggled.
            for (int nIndex = 0; nIndex < nCnt; nIndex++)
            {
                ((CheckBox)m_groupBox.Controls["m_offsetCh" + (nChGroup + 1 + nIndex).ToString() + "CheckBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_offsetCh" + (nChGroup + 1 + nIndex).ToString() + "TextBox"]).Enabled = false;
                ((TextBox)m_groupBox.Controls["m_gainCh" + (nChGroup + 1 + nIndex).ToString() + "TextBox"]).Enabled = false;
                ((ComboBox)m_groupBox.Controls["m_offsetCh" + (nChGroup + 1 + nIndex).ToString() + "ComboBox"]).Enabled = false;
            }
        }

        /// <summary>
        ///ﾀｲﾏｰﾒｯｾｰｼﾞﾊﾝﾄﾞﾗ
        /// </summary>
        /// <remarks></remarks>
        private void OnTimer(object sender, EventArgs e)
        {
            // m_handler is passed by ref, so TimerBase can replace or clear the field itself.
            TimerBase(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD);
        }

        /// <summary>
        /// IDC_BTN_SET_OFFSET ﾎﾞﾀﾝ&&IDC_BTN_SET_GAIN ﾎﾞﾀﾝ を無効にする
        /// </summary>
        /// <remarks></remarks>
        public override void KillButtonEnable()
        {
            // The channel checkboxes and combo boxes are left as they are. Only these four buttons
            // are disabled.
            this.m_offsetButton.Enabled = false;
            this.m_gainButton.Enabled = false;
            this.m_errClearButton.Enabled = false;
            this.m_errDetailsButton.Enabled = false;
            // Focus moves to Close, the only button this leaves enabled.
            this.m_closeButton.Focus();
        }

        /// <summary>
        /// ｴﾗｰｸﾘｱﾎﾞﾀﾝ ﾊﾝﾄﾞﾗｰ
        /// </summary>
        /// <remarks></remarks>
        private void OnErrorClear()
        {
            // A failed clear is handled like a communication failure: the set and error buttons
            // are disabled.
            if (!ClearError(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_AD))
            {
                KillButtonEnable();
            }
        }

        /// <summary>
        /// ﾀﾞｲｱﾛｸﾞｷｬﾝｾﾙ用ﾊﾝﾄﾞﾗｰ(FormClosingｲﾍﾞﾝﾄ用)
        /// </summary>
        /// <remarks></remarks>
        private void OnCancel(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // m_formLoading is true only during Load, so a close issued from Load skips
            // registration and the mode shift.
            if (!m_formLoading)
            {
                // e is passed through so CancelBaseForAD can set e.Cancel and keep the dialog
                // open.
                CancelBaseForAD(ref m_handler, 0, INTELLIOFFSETGAIN_TIMER_VAL_AD, e);
            }
        }

        /// <summary>
        /// ﾁｪｯｸﾎﾞｯｸｽで選択したﾁｬﾝﾈﾙよりﾋﾞｯﾄﾏｽｸ情報を求める
        /// </summary>
        /// <returns>ﾁｪｯｸﾎﾞｯｸｽで選択したﾁｬﾝﾈﾙよりﾋﾞｯﾄﾏｽｸ情報</returns>
        /// <remarks>
        /// ﾁｪｯｸﾎﾞｯｸｽで選択したﾁｬﾝﾈﾙよりﾋﾞｯﾄﾏｽｸ情報を求める
        /// </remarks>
        private System.UInt16 GetChSelectInfo()
        {
            // Channel i sets bit i-1. Example: channels 1 and 4 checked gives 0x0009.
            System.UInt16 wBitMask = 0;
            // CheckBox1からCheckBox16 まで
            //  ﾁｪｯｸされていたらﾋﾞｯﾄﾏｽｸ情報追加
            for (int i = 1; i <= 16; ++i)
            {
                // Disabled checkboxes are read too. Because SetCHControl disables them, they stay
                // unticked through the UI and add nothing.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    // The shift is done in int and then cast. With i at most 16 the largest value
                    // is 1 << 15 = 0x8000, which fits a UInt16.
                    wBitMask |= (System.UInt16)(1 << (i - 1));
                }
            }

            // Example: channels 2, 3 and 16 ticked give 0x0002 | 0x0004 | 0x8000 = 0x8006.
            return wBitMask;
        }

        /// <summary>
        /// 選択ﾁｬﾝﾈﾙの設定状態表示
        /// </summary>
        /// <remarks></remarks>
        private void SetStatusDisp(string controlID)
        {
            // One localized setting text is fetched once and written to each marked status box.
            string sStatusStr = "";
            // 設定値表示ﾃｷｽﾄﾎﾞｯｸｽﾃｷｽﾄに入力
            sStatusStr = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_STATUS_SETTING);
            // CheckBox1からCheckBox16 まで
            //ﾁｪｯｸされていたら表示文字設定
            for (int i = 1; i <= 16; ++i)
            {
                // controlID is the name prefix, "m_offsetCh" or "m_gainCh". Only checked channels
                // are marked, and these marks later choose the channels in DecideWriteCh.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + i.ToString() + "CheckBox"]).Checked)
                {
                    ((TextBox)m_groupBox.Controls[controlID + i.ToString() + "TextBox"]).Text = sStatusStr;
                }
            }

            return;
        }
        #region Clickイベント
        /// <summary>
        /// offsetボタン用
        /// </summary>
        /// <remarks></remarks>
        private void OffsetButton_Click(System.Object sender, System.EventArgs e)
        {
            OnSetOffset();
        }

        /// <summary>
        /// gainボタン用
        /// </summary>
        /// <remarks></remarks>
        private void GainButton_Click(object sender, EventArgs e)
        {
            OnSetGain();
        }

        /// <summary>
        /// エラー詳細ボタン用
        /// </summary>
        /// <remarks></remarks>
        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            OnUnitErrorDetails();
        }

        /// <summary>
        /// 直前のエラーコードクリアボタン用
        /// </summary>
        /// <remarks></remarks>
        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            // OnErrorClear is shared with the Load handler, which uses it to clear a leftover
            // error code.
            OnErrorClear();
        }

        /// <summary>
        /// 閉じるボタン用
        /// </summary>
        /// <remarks></remarks>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so OnCancel and CancelBaseForAD decide whether the dialog
            // really closes. Esc reaches this handler too, through CancelButton.
            this.Close();
        }
        #endregion

        /// <summary>
        /// ﾀﾞｲｱﾛｸﾞLoadｲﾍﾞﾝﾄ用
        /// </summary>
        /// <remarks></remarks>
        private void OffsetGainADDlg_Load(System.Object sender, System.EventArgs e)
        {
            // 処理結果
            OffsetGainCabHandler.OFFSETGAIN_RESULT nRet = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // Loadフラグをたてる(ロード時のイベントを無視するため)
            m_formLoading = true;

            // ｴﾗｰ監視開始
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            //前回のｴﾗｰｺｰﾄﾞの取得
            System.UInt16 wErrCodeTmp = 0;
            // Error watch is already running at this read. If the read fails, the dialog closes
            // while m_formLoading is still true, so OnCancel skips the close-time handling.
            nRet = m_handler.GetErrorCode(ref wErrCodeTmp);
            if (nRet != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                this.Close();
                return;
            }

            // ｴﾗｰが発生していれば、ｴﾗｰｸﾘｱ
            if (wErrCodeTmp != 0)
            {
                // A code left from earlier is cleared before the dialog is used.
                OnErrorClear();
            }

            // ﾕﾆｯﾄ名設定表示
            SetUnitName();

            //有効ﾁｪｯｸﾎﾞｯｸｽ状態変化
            switch (m_unitCode)
            {
                // Codes not listed here keep all 16 channel rows enabled.
                case 0x6011:	// ﾁｬﾝﾈﾙ数3
                    // Example: code 0x6011 disables rows 4 to 16, leaving three channels usable.
                    SetCHControl(3);
                    break;
                case 0x6000:	// ﾁｬﾝﾈﾙ数4
                case 0x6005:
                case 0x600D:
                    SetCHControl(4);
                    break;
                case 0x6001:	// ﾁｬﾝﾈﾙ数8
                case 0x6002:
                case 0x6003:
                case 0x6006:
                case 0x6007:
                case 0x6008:
                    // Codes 0x6001, 0x6002, 0x6006 and 0x6007, which Initialize locks to a fixed
                    // index, also lose rows 9 to 16 here.
                    SetCHControl(8);
                    break;
            }

            // ﾀﾞｲｱﾛｸﾞﾛｰﾄﾞ完了
            m_formLoading = false;

            return;
        }

        //---<<Type-R>>--------------------

        /// <summary>
        /// ｼﾌﾄﾓｰﾄﾞを確認します。
        /// </summary>
        /// <returns>成功時：true</returns>
        private bool shiftMode()
        {
            // Returns true without asking when the unit is neither in standard nor unknown mode.
            // From standard mode it checks the operation mode where required, asks the user
            // (default No) and shifts to offset/gain mode. A failed mode read or a non-timeout
            // shift failure returns false with no message.
            OffsetGainCabHandler.OFFSETGAIN_RESULT enResult = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Starts as UNKNOWN, so a successful read that leaves it unset is handled like an
            // unknown mode.
            OffsetGainCabHandler.OFFSETGAIN_MODE enMode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;

            // ﾓｰﾄﾞ取得
            enResult = m_handler.GetMode(ref enMode);
            if (enResult != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                return false;
            }

            // An unknown mode shows its own message, and Initialize returns false before the unit
            // check.
            if (enMode == OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN)
            {
                // 不明なモード
                MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_UNKNOWNMODE), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;

            }

            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == enMode) // 通常ﾓｰﾄﾞ
            {
                bool bContinue = false;
                // Stays empty for codes that need no operation-mode check and is filled per unit
                // code below.
                List<OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE> operationModeList = new List<OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE>();

                // ﾕﾆｯﾄによって動作ﾓｰﾄﾞをﾁｪｯｸする。
                switch (m_unitCode)
                {
                    // Only these two codes restrict the operation mode; each list holds the modes
                    // that let the shift go ahead.
                    case 0x600D:
                        // 動作ﾓｰﾄﾞﾁｪｯｸ
                        operationModeList.Add(OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE);
                        operationModeList.Add(OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_STANDARD_L);
                        operationModeList.Add(OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_STANDARD_M);
                        // Example: code 0x600D with operation mode STANDARD_M passes. A mode
                        // outside the three listed shows the R60ADT61 message, and the shift is
                        // not attempted.
                        bContinue = operationModeCheck(operationModeList, GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_UNKNOWN_MOD_R60ADT61);
                        break;
                    case 0x6011:
                        operationModeList.Add(OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE);
                        // Code 0x6011 accepts just the one operation mode listed here.
                        bContinue = operationModeCheck(operationModeList, GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_UNKNOWN_MOD_R60DAV4);
                        break;
                    default:
                        // 動作ﾓｰﾄﾞﾁｪｯｸ不要ﾕﾆｯﾄ
                        bContinue = true;
                        break;
                }

                // A failed read returns here with no message. A mode outside the list has already
                // shown its message inside operationModeCheck.
                if (!bContinue)
                {
                    // 動作ﾓｰﾄﾞﾁｪｯｸ
                    return false;
                }

                // 注意表示
                DialogResult dlgResult = MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_CONFIRM), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
                // Declining leaves the module in standard mode, and Initialize returns false.
                if (DialogResult.Yes != dlgResult)
                {
                    return false;
                }

                // 通常ﾓｰﾄﾞからOffset/Gainﾓｰﾄﾞへｼﾌﾄ
                enResult = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 0);
                if (enResult != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                {
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == enResult)
                    {
                        //ﾀｲﾑｱｳﾄ
                        MessageBox.Show(m_stringTable.GetString(GXW3StringID.IDS_01006_OFFSET_SET_INITIALIZE_RESULT_FAILURE),
                                        m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);

                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Called from shiftMode with a per-unit list of accepted operation modes and the message
        /// to show when the module reports a mode outside that list.
        /// </summary>
        private bool operationModeCheck(List<OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE> operationModeList, GXW3StringID messageID)
        {
            // Returns false without a message for a null list or a failed read. It shows messageID
            // only when the read mode is not in the list.
            bool bJudge = false;
            OffsetGainCabHandler.OFFSETGAIN_RESULT enResult = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Starts as UNKNOWN. UNKNOWN is in neither list that shiftMode builds, so a mode left
            // at UNKNOWN fails the check.
            OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE enOperationMode = OffsetGainCabHandler.OFFSETGAIN_OPERATION_MODE.OFFSETGAIN_OPERATION_MODE_UNKNOWN;

            if (operationModeList == null)
            {
                return bJudge;
            }

            // 動作ﾓｰﾄﾞ
            enResult = m_handler.GetOperationModeMonitor(ref enOperationMode);
            if (enResult != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                return bJudge;
            }

            // ﾁｪｯｸﾘｽﾄ内に指定の設定値が含まれているかどうか
            if (operationModeList.Contains(enOperationMode))
            {
                bJudge = true;
            }
            else
            {
                // NG
                MessageBox.Show(m_stringTable.GetString(messageID), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return bJudge;
        }

        /// <summary>
        /// 選択ﾕﾆｯﾄがOffset/Gain範囲指定に対応しているかの判定
        /// </summary>
        /// <param name="offsetGainCabHandler">選択中ﾕﾆｯﾄ</param>
        /// <param name="bErrChk">取得エラー時： false ，ソノ外： true</param>
        /// <returns>対応ﾕﾆｯﾄ：true、それ以外：false</returns>
        /// <remarks></remarks>
        private bool selectUnitCheck(ref OffsetGainCabHandler offsetGainCabHandler, ref bool bErrChk)
        {
            // Returns true when the unit supports range selection. Codes 0x6003, 0x6004, 0x6008,
            // 0x600D and 0x6011 always do; any other code needs firmware version 2 or later.
            // bErrChk is set false only when the check itself could not be carried out.
            bool bRet = false;
            // Firmware version used by the default branch. It stays 0 for the listed codes, which
            // skip the query.
            UInt16 nVersion = 0;

            // 引数ﾁｪｯｸ
            if (offsetGainCabHandler == null)
            {
                bErrChk = false;
                return bRet;
            }

            switch (m_unitCode)
            {
                // These codes skip the firmware query and leave the connection open as it was.
                case 0x6003:
                case 0x6004:
                case 0x6008:
                case 0x600D:
                case 0x6011:
                    bRet = true;
                    break;
                // The driver connection is closed for the firmware query and reopened after it. A
                // failed query returns before Open, so the connection stays closed and Initialize
                // reports failure.
                default:
                    // 閉じる
                    if (!offsetGainCabHandler.Close())
                    {
                        bErrChk = false;
                        return bRet;
                    }

                    // FW版数情報取得
                    if (!m_handler.GetUnitFWVersion(m_handler.GetSlotNoIO(), ref nVersion))
                    {
                        bErrChk = false;
                        return bRet;
                    }

                    // FW対応判定(Ver.02以降対応)
                    if (nVersion >= 0x02)
                    {
                        // Example: version 0x01 leaves bRet false, so Initialize takes the
                        // unsupported branch. Version 0x02 or 0x03 gives true.
                        bRet = true;
                    }

                    // ﾕﾆｯﾄﾄﾞﾗｲﾊﾞ接続確立（I/Oﾕﾆｯﾄ）
                    if (!offsetGainCabHandler.Open())
                    {
                        bErrChk = false;
                        return bRet;
                    }
                    break;
            }

            // For the default branch this is reached only after the reopen has succeeded.
            return bRet;
        }

        /// <summary>
        /// Loads a range mask into the 16 combo boxes. Bit n selects index 1 for channel n+1, and a
        /// clear bit selects index 0. Example: 0x0005 puts channels 1 and 3 at index 1 and the rest
        /// at index 0. Only the low 16 bits are read. Every box is left disabled; a box is enabled
        /// only by toggling its channel checkbox.
        /// </summary>
        private void SettingCombobox(uint dOffsetGainValue)
        {
            // nBit walks through 1, 2, 4 up to 0x8000, one bit per channel from channel 1 to
            // channel 16.
            int nBit = 1;
            for (int nIndex = 0; nIndex < 16; nIndex++)
            {
                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (nIndex + 1).ToString() + "ComboBox"];
                // Disabling first means a box enabled earlier is disabled again before its index
                // is set, which restores the unchecked-and-disabled pairing.
                cbControl.Enabled = false;

                // Example: value 0x8001. For channel 16, nBit is 0x8000 and 0x8001 & 0x8000 equals
                // nBit, so it gets index 1. For channel 2, nBit is 2 and the AND gives 0, so it
                // gets index 0.
                if (nBit == (dOffsetGainValue & nBit))
                {
                    // ビットが立っている
                    cbControl.SelectedIndex = 1; // ﾃﾞｨｰﾌﾟに合わせてある
                }
                else
                {
                    // ビットが立っていない
                    cbControl.SelectedIndex = 0; // AVに合わせてある
                }

                // 初期値を左へ1bitずらして次の判定材料とする。
                nBit = nBit << 1;
            }
        }

        /// <summary>
        /// Packs the range combo boxes into a bit mask. It walks from channel 16 down to channel 1
        /// and shifts left after every channel except the last, so channel 1 ends in bit 0 and
        /// channel 16 in bit 15. This is the same layout SettingCombobox reads. Example: only
        /// channels 1 and 3 at index 1 gives 0b101 = 5. The incoming value is ORed in and shifted
        /// up 15 places along with the rest, so callers pass 0.
        /// </summary>
        private void GetDlgSettingValue(ref uint dOffsetGainValue)
        {
            // Example: channels 16 and 1 at index 1. Pass 0 sets bit 0 and shifts to 0x2. Passes 1
            // to 14 only shift, reaching 0x8000. Pass 15 ORs in 1 for 0x8001 and does not shift.
            for (int nIndex = 0; nIndex < 16; nIndex++)
            {

                // 16 - nIndex maps nIndex 0 to channel 16 and nIndex 15 to channel 1.
                ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + (16 - nIndex).ToString() + "ComboBox"];

                // An index of 0, or -1 when no item is selected, adds no bit.
                if (cbControl.SelectedIndex == 1)
                {
                    // ﾃﾞｨｰﾌﾟに合わせてある
                    dOffsetGainValue = (uint)dOffsetGainValue | 1;
                }
                else
                {
                    // AVに合わせてある
                    dOffsetGainValue = (uint)dOffsetGainValue | 0;
                }

                // Skipping the shift on the final pass keeps channel 1 in bit 0. Shifting on all
                // 16 passes would push every channel one bit too high.
                if (nIndex != (16 - 1))
                {
                    // 16ch目は1bitずらさない
                    dOffsetGainValue = (uint)dOffsetGainValue << 1;
                }
            }
        }

        /// <summary>
        /// 指定ﾁｬﾝﾈﾙのｺﾝﾎﾞﾎﾞｯｸｽの有効/無効を切り替える
        /// </summary>
        /// <param name="iCh"></param>
        /// <remarks></remarks>
        private void selectChMaskComboBox(int iCh)
        {
            // Flips the enabled state instead of copying the checkbox state. A combo box therefore
            // matches its checkbox only because both start unchecked and disabled (SettingCombobox
            // disables all 16). Enabling a box anywhere else would invert the pairing for that
            // channel.
            ComboBox cbControl = (ComboBox)m_groupBox.Controls["m_offsetCh" + iCh.ToString() + "ComboBox"];
            // Example: with range selection on, ticking channel 5 enables box 5, and unticking it
            // disables the box again.
            if (cbControl.Enabled)
            {
                cbControl.Enabled = false;
            }
            else
            {
                cbControl.Enabled = true;
            }
            return;
        }

        /// <summary>
        /// Offset/Gainﾀｲﾌﾟ終了ﾊﾝﾄﾞﾗ(FormClosingｲﾍﾞﾝﾄ用)
        /// </summary>
        /// <param name="offsetGainCabHandler">Offset/GainCabHandlerｵﾌﾞｼﾞｪｸﾄ</param>
        /// <param name="unitGroupType">ﾕﾆｯﾄｸﾞﾙｰﾌﾟ種別</param>
        /// <param name="interval">ﾀｲﾏｰ値</param>
        /// <param name="e">ｲﾍﾞﾝﾄﾊﾝﾄﾞﾗのｲﾍﾞﾝﾄﾃﾞｰﾀ</param>
        /// <remarks></remarks>
        public void CancelBaseForAD(ref OffsetGainCabHandler offsetGainCabHandler, long unitGroupType, uint interval, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs from FormClosing. Setting e.Cancel keeps the dialog open; returning without it
            // lets the dialog close. Paths that keep it open after a timeout or a unit error code
            // restart error watch. The communication-failure paths leave watch stopped and disable
            // the buttons. The module is shifted back to standard mode only when the switch read
            // yields "0", or any value but "F" on R60ADH4.
            string lpszMessage = "";
            OffsetGainCabHandler.OFFSETGAIN_RESULT enResult = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Receives the unit error code read after registration.
            System.UInt16 nErrCode = 0;

            if (offsetGainCabHandler == null)
            {
                // With no handler nothing runs and e.Cancel is left unset, so the dialog closes.
                return;
            }

            // ﾊｰﾄﾞｳｪｱエラー
            if (m_commErr)
            {
                // After a communication failure the dialog closes with only this message. Nothing
                // is registered, the connection is not closed, and no mode shift is sent. The
                // failure paths below set m_commErr, so the next close attempt after one of them
                // takes this branch.
                lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CANCEL_COMM_ERR);
                MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // ﾓｰﾄﾞｴﾗｰ
            if (m_modeErr)
            {
                // A mode error closes silently and skips the same steps.
                return;
            }

            // The setting flag is set by a successful offset or gain set. Without it no prompt
            // appears, and the close goes straight to the shutdown steps below.
            if (GetSettingFlg())
            {
                // 書込み
                //すでに値が書き込み済みであることを通知するメッセージをユニットごとに分けて表示
                if (INTELLIOFFSETGAIN_UNITCODE_R60ADH3FR == m_unitCode)
                {
                    // Unit code INTELLIOFFSETGAIN_UNITCODE_R60ADH3FR gets the NEW_WRITE wording.
                    // Other units get the WRITE wording.
                    lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_NEW_WRITE);
                }
                else
                {
                    lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_WRITE);
                }
                // The default button is Cancel, so Enter keeps the dialog open. Yes registers the
                // values. No closes without registering but still runs the switch check and the
                // mode shift below.
                DialogResult mr = MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button3);
                if (mr != DialogResult.Cancel)
                {
                    if (mr == DialogResult.Yes)
                    {
                        // ｴﾗｰを確認する
                        if (GetErrFlg())
                        {
                            // This check comes before StopErrorWatch, so refusing here leaves
                            // monitoring running.
                            lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL);
                            MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // e.Cancel keeps the dialog open with the error still shown and error
                            // watch still running.
                            e.Cancel = true;
                            return;
                        }

                        // ｴﾗｰ監視を停止する
                        this.StopErrorWatch();

                        // Offset/Gain範囲指定設定
                        if (m_bOGSetRangeEnableFlg)
                        {
                            // The range setting is written before RegisterOffsetGain. If this
                            // write fails, the close stops before anything is registered.
                            uint dOGSetRangeValue = 0;
                            // Offset/Gain範囲指定設定を取得して、ﾌﾗｸﾞｵﾝにする
                            DecideWriteCh();
                            // The packed mask carries each channel's combo box index.
                            // m_bOGSetFlgArray, filled by DecideWriteCh just above, marks the
                            // channels that have status text. Both go to SetOGSetRangeSelect
                            // together.
                            GetDlgSettingValue(ref dOGSetRangeValue);

                            // Offset/Gain範囲指定設定をﾕﾆｯﾄに書き込み
                            if (!m_handler.SetOGSetRangeSelect(dOGSetRangeValue, m_bOGSetFlgArray))
                            {
                                // OffsetGain範囲設定に書き込みに失敗
                                m_commErr = true;
                                this.KillButtonEnable();
                                e.Cancel = true;
                                return;
                            }
                        }

                        // OffsetｹﾞｲﾝをIntelliﾕﾆｯﾄﾒﾓﾘに登録
                        enResult = offsetGainCabHandler.RegisterOffsetGain();
                        // Any failure other than a timeout counts as a communication loss.
                        // m_commErr then lets the next close go through without retrying.
                        if (enResult == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
                        {
                            m_commErr = true;
                            this.KillButtonEnable();
                            e.Cancel = true;
                            return;
                        }
                        if (enResult == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
                        {
                            // A timeout keeps the setting flag as it was, so the next close
                            // attempt asks the registration question again.
                            lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_TIMEOUT1);
                            MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // A timeout keeps the dialog open for another attempt, with monitoring
                            // back on.
                            this.StartErrorWatch(interval);
                            e.Cancel = true;
                            return;
                        }

                        // ﾕﾆｯﾄｴﾗｰﾁｪｯｸ
                        enResult = offsetGainCabHandler.GetErrorCode(ref nErrCode);
                        if (enResult != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
                        {
                            m_commErr = true;
                            this.KillButtonEnable();
                            e.Cancel = true;
                            return;
                        }

                        // A nonzero unit error code after registration also keeps the dialog open
                        // and is shown in the error controls.
                        if (nErrCode != 0)
                        {
                            // ｴﾗｰあり
                            this.ChangeErrorControls(nErrCode, true);
                            // ダイアログ復元
                            lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_SET_KILL);
                            MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.StartErrorWatch(interval);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                else
                {
                    // Cancel keeps the dialog open; error watch was never stopped on this path.
                    e.Cancel = true;
                    return;
                }
            }

            // ｴﾗｰ監視を停止する
            this.StopErrorWatch();
            // ﾕﾆｯﾄﾄﾞﾗｲﾊﾞ接続を閉じる
            if (!offsetGainCabHandler.Close())
            {
                // If the connection cannot be closed, the dialog closes with the module left in
                // its current mode.
                return;
            }

            // PACｽｲｯﾁ確認
            string strPACSwitch = "0";
            // ｽﾛｯﾄ番号取得(I/O)
            if (!offsetGainCabHandler.GetSwitchInformationData(offsetGainCabHandler.GetSlotNoIO(), ref strPACSwitch))
            {
                //ｽｲｯﾁ設定取得ｴﾗｰ
                lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_CANT_SWITCH);
                // Without the switch data the mode shift is skipped and the dialog closes.
                MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // ﾕﾆｯﾄに書き込みを行っていない場合
            if ((GetSettingFlg() == false) && m_unitCode != INTELLIOFFSETGAIN_UNITCODE_R60ADH3FR)
            {
                // Warns that nothing was written. R60ADH3FR is excluded here, and its write prompt
                // above uses its own wording.
                lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_NOT_WRITE);
                // Shown only when no set succeeded. Answering No to the registration prompt does
                // not bring it up, because the flag is still true then.
                MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // For R60ADH4 every switch value except "F" is handled as "0", so that unit is shifted
            // back unless its switch reads "F".
            if ((INTELLIOFFSETGAIN_UNITCODE_R60ADH4 == m_unitCode) && ("F" != strPACSwitch))
            {
                // Example: on R60ADH4, switch data "1" is treated as "0" and the module is shifted
                // back, while "F" leaves it in its current mode.
                strPACSwitch = "0";
            }

            // The connection is reopened only here, since it was closed above to read the switch
            // data. For any other switch value the module is not shifted from here and the
            // connection stays closed.
            if ("0" == strPACSwitch)
            {
                // 設定完了時の処理
                if (!offsetGainCabHandler.Open())
                {
                    // If reopening fails, the dialog closes with the connection closed and no
                    // shift sent.
                    return;
                }
                
                // OnCancel passes 0 as unitGroupType.
                enResult = offsetGainCabHandler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD, (uint)unitGroupType);
                // A shift failure closes the dialog without a message.
                if (enResult == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE)
                {
                    return;
                }

                // A timeout only shows a message; the dialog still closes.
                if (enResult == OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT)
                {
                    lpszMessage = m_stringTable.GetString( GXW3StringID.IDS_01006_OFFSET_MESSAGE_TIMEOUT3);
                    MessageBox.Show(lpszMessage, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            return;
        }

        /// <summary>
        /// 書き込み対象ﾁｬﾝﾈﾙ決定処理(Type-R用)
        /// </summary>
        /// <remarks></remarks>
        private void DecideWriteCh()
        {
            // strOffset and strGain are the fixed baseline that each status box is compared with.
            // The loop does not change them.
            string strOffset = "";
            string strGain = "";

            TextBox ctlOffset = null;
            TextBox ctlGain = null;

            // A channel is marked for the range write when its offset or gain status box differs
            // from the strings above. That happens once SetStatusDisp has written to it after a
            // successful set. Index i is channel i+1, matching the bit layout of the range mask.
            for (int i = 0; i < 16; ++i)
            {
                //処理中に使うｵﾌﾞｼﾞｪｸﾄの取得
                ctlOffset = (TextBox)m_groupBox.Controls["m_offsetCh" + (i + 1).ToString() + "TextBox"];
                // A channel's offset and gain boxes are paired by the shared number in their
                // names.
                ctlGain = (TextBox)m_groupBox.Controls["m_gainCh" + (i + 1).ToString() + "TextBox"];

                //ｵﾌｾｯﾄ値とｹﾞｲﾝ値のどちらか一方でも値があれば書き込むﾁｬﾝﾈﾙとして追加する
                if ((strOffset != ctlOffset.Text) || (strGain != ctlGain.Text))
                {
                    // Example: offset set on channels 1 and 2 and gain on channel 2 gives true at
                    // indexes 0 and 1 and false elsewhere.
                    m_bOGSetFlgArray[i] = true;
                }
                else
                {
                    // Every index is written on each call, so flags from an earlier close attempt
                    // are overwritten.
                    m_bOGSetFlgArray[i] = false;
                }
            }

            return;
        }

        #region "CheckBox状態変更ｲﾍﾞﾝﾄ"

        private void m_offsetCh1CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The range box follows the checkbox only for units where Initialize enabled range
            // selection. Otherwise the boxes stay disabled at the value Initialize fixed.
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(1);
            }
        }

        /// <summary>
        /// Each handler passes its own channel number, so channel 2 toggles box 2.
        /// </summary>
        private void m_offsetCh2CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(2);
            }
        }

        private void m_offsetCh3CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(3);
            }
        }

        private void m_offsetCh4CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(4);
            }
        }

        private void m_offsetCh5CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(5);
            }
        }

        private void m_offsetCh6CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(6);
            }
        }

        private void m_offsetCh7CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(7);
            }
        }

        private void m_offsetCh8CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(8);
            }
        }

        /// <summary>
        /// Handlers for channels 9 to 16 follow the same pattern. On units where SetCHControl
        /// disabled these checkboxes, the user cannot tick them, so they do not fire from the UI.
        /// </summary>
        private void m_offsetCh9CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(9);
            }
        }

        private void m_offsetCh10CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(10);
            }
        }

        private void m_offsetCh11CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(11);
            }
        }

        private void m_offsetCh12CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(12);
            }
        }

        private void m_offsetCh13CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(13);
            }
        }

        private void m_offsetCh14CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(14);
            }
        }

        private void m_offsetCh15CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(15);
            }
        }

        /// <summary>
        /// Channel 16 is the highest channel. Its box maps to bit 15 of the range mask.
        /// </summary>
        private void m_offsetCh16CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_bOGSetRangeEnableFlg)
            {
                selectChMaskComboBox(16);
            }
        }
        #endregion

        #region PreviewKeyDownイベント
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking the arrows as input keys stops the form from using them to move focus away
            // from the close button.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }
        private void m_offsetCh1CheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Left and Up are taken, so Right and Down still move focus as usual.
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// The offset button holds Left and Up, so Right and Down still move focus as usual.
        /// </summary>
        private void m_offsetButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// The gain button holds Right and Down, the reverse of the offset button, so Left and Up
        /// still move focus.
        /// </summary>
        private void m_gainButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// The error details button holds Left and Up, so Right and Down still move focus.
        /// </summary>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    e.IsInputKey = true;
                    break;
            }
        }

        /// <summary>
        /// The error clear button holds Right and Down, so Left and Up still move focus.
        /// </summary>
        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                case Keys.Down:
                    e.IsInputKey = true;
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and the field has been assigned.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose(disposing) runs on both paths, whether or not components was disposed.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_description = new System.Windows.Forms.Label();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_avSelectLabel = new System.Windows.Forms.Label();
            this.m_offsetCh16ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh15ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh14ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh13ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh12ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh11ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh10ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh9ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh8ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh7ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh6ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh5ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh4ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh3ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh2ComboBox = new System.Windows.Forms.ComboBox();
            this.m_offsetCh1ComboBox = new System.Windows.Forms.ComboBox();
            this.m_gainButton = new System.Windows.Forms.Button();
            this.m_offsetButton = new System.Windows.Forms.Button();
            this.m_offsetCh16TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh15TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh14TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh13TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh12TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh11TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh10TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh9TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh16TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh15TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh14TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh13TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh12TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh11TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh10TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh9TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh16CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh15CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh14CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh13CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh12CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh11CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh10CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh9CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh8CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh7CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh6CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh5CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh4CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh3CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh2CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh1CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainStateLabel = new System.Windows.Forms.Label();
            this.m_offsetStateLabel = new System.Windows.Forms.Label();
            this.m_chSelectLabel = new System.Windows.Forms.Label();
            this.m_errClearButton = new System.Windows.Forms.Button();
            this.m_errDetailsButton = new System.Windows.Forms.Button();
            this.m_errCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errCodeLabel = new System.Windows.Forms.Label();
            this.m_unitNameTextBox = new System.Windows.Forms.TextBox();
            this.m_unitNameLabel = new System.Windows.Forms.Label();
            this.m_headlineLabel = new System.Windows.Forms.Label();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_description
            // 
            this.m_description.AutoSize = true;
            this.m_description.Location = new System.Drawing.Point(10, 487);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(0, 12);
            this.m_description.TabIndex = 0;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_avSelectLabel);
            this.m_groupBox.Controls.Add(this.m_offsetCh16ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh15ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh14ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh13ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh12ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh11ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh10ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh9ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh8ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2ComboBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1ComboBox);
            this.m_groupBox.Controls.Add(this.m_gainButton);
            this.m_groupBox.Controls.Add(this.m_offsetButton);
            this.m_groupBox.Controls.Add(this.m_offsetCh16TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh15TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh14TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh13TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh12TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh11TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh10TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh9TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh16TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh15TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh14TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh13TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh12TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh11TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh10TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh9TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh16CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh15CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh14CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh13CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh12CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh11CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh10CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh9CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh8CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainStateLabel);
            this.m_groupBox.Controls.Add(this.m_offsetStateLabel);
            this.m_groupBox.Controls.Add(this.m_chSelectLabel);
            this.m_groupBox.Location = new System.Drawing.Point(12, 87);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(568, 397);
            this.m_groupBox.TabIndex = 1;
            this.m_groupBox.TabStop = false;
            // 
            // m_avSelectLabel
            // 
            this.m_avSelectLabel.AutoSize = true;
            this.m_avSelectLabel.Location = new System.Drawing.Point(98, 18);
            this.m_avSelectLabel.Name = "m_avSelectLabel";
            this.m_avSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_avSelectLabel.TabIndex = 0;
            // 
            // m_offsetCh16ComboBox
            // 
            this.m_offsetCh16ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh16ComboBox.Location = new System.Drawing.Point(100, 363);
            this.m_offsetCh16ComboBox.Name = "m_offsetCh16ComboBox";
            this.m_offsetCh16ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh16ComboBox.TabIndex = 32;
            // 
            // m_offsetCh15ComboBox
            // 
            this.m_offsetCh15ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh15ComboBox.Location = new System.Drawing.Point(100, 342);
            this.m_offsetCh15ComboBox.Name = "m_offsetCh15ComboBox";
            this.m_offsetCh15ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh15ComboBox.TabIndex = 31;
            // 
            // m_offsetCh14ComboBox
            // 
            this.m_offsetCh14ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh14ComboBox.Location = new System.Drawing.Point(100, 321);
            this.m_offsetCh14ComboBox.Name = "m_offsetCh14ComboBox";
            this.m_offsetCh14ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh14ComboBox.TabIndex = 30;
            // 
            // m_offsetCh13ComboBox
            // 
            this.m_offsetCh13ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh13ComboBox.Location = new System.Drawing.Point(100, 300);
            this.m_offsetCh13ComboBox.Name = "m_offsetCh13ComboBox";
            this.m_offsetCh13ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh13ComboBox.TabIndex = 29;
            // 
            // m_offsetCh12ComboBox
            // 
            this.m_offsetCh12ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh12ComboBox.Location = new System.Drawing.Point(100, 279);
            this.m_offsetCh12ComboBox.Name = "m_offsetCh12ComboBox";
            this.m_offsetCh12ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh12ComboBox.TabIndex = 28;
            // 
            // m_offsetCh11ComboBox
            // 
            this.m_offsetCh11ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh11ComboBox.Location = new System.Drawing.Point(100, 258);
            this.m_offsetCh11ComboBox.Name = "m_offsetCh11ComboBox";
            this.m_offsetCh11ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh11ComboBox.TabIndex = 27;
            // 
            // m_offsetCh10ComboBox
            // 
            this.m_offsetCh10ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh10ComboBox.Location = new System.Drawing.Point(100, 237);
            this.m_offsetCh10ComboBox.Name = "m_offsetCh10ComboBox";
            this.m_offsetCh10ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh10ComboBox.TabIndex = 26;
            // 
            // m_offsetCh9ComboBox
            // 
            this.m_offsetCh9ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh9ComboBox.Location = new System.Drawing.Point(100, 216);
            this.m_offsetCh9ComboBox.Name = "m_offsetCh9ComboBox";
            this.m_offsetCh9ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh9ComboBox.TabIndex = 25;
            // 
            // m_offsetCh8ComboBox
            // 
            this.m_offsetCh8ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh8ComboBox.Location = new System.Drawing.Point(100, 195);
            this.m_offsetCh8ComboBox.Name = "m_offsetCh8ComboBox";
            this.m_offsetCh8ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh8ComboBox.TabIndex = 24;
            // 
            // m_offsetCh7ComboBox
            // 
            this.m_offsetCh7ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh7ComboBox.Location = new System.Drawing.Point(100, 174);
            this.m_offsetCh7ComboBox.Name = "m_offsetCh7ComboBox";
            this.m_offsetCh7ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh7ComboBox.TabIndex = 23;
            // 
            // m_offsetCh6ComboBox
            // 
            this.m_offsetCh6ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh6ComboBox.Location = new System.Drawing.Point(100, 153);
            this.m_offsetCh6ComboBox.Name = "m_offsetCh6ComboBox";
            this.m_offsetCh6ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh6ComboBox.TabIndex = 22;
            // 
            // m_offsetCh5ComboBox
            // 
            this.m_offsetCh5ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh5ComboBox.Location = new System.Drawing.Point(100, 132);
            this.m_offsetCh5ComboBox.Name = "m_offsetCh5ComboBox";
            this.m_offsetCh5ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh5ComboBox.TabIndex = 21;
            // 
            // m_offsetCh4ComboBox
            // 
            this.m_offsetCh4ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh4ComboBox.Location = new System.Drawing.Point(100, 111);
            this.m_offsetCh4ComboBox.Name = "m_offsetCh4ComboBox";
            this.m_offsetCh4ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh4ComboBox.TabIndex = 20;
            // 
            // m_offsetCh3ComboBox
            // 
            this.m_offsetCh3ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh3ComboBox.Location = new System.Drawing.Point(100, 90);
            this.m_offsetCh3ComboBox.Name = "m_offsetCh3ComboBox";
            this.m_offsetCh3ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh3ComboBox.TabIndex = 19;
            // 
            // m_offsetCh2ComboBox
            // 
            this.m_offsetCh2ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh2ComboBox.Location = new System.Drawing.Point(100, 69);
            this.m_offsetCh2ComboBox.Name = "m_offsetCh2ComboBox";
            this.m_offsetCh2ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh2ComboBox.TabIndex = 18;
            // 
            // m_offsetCh1ComboBox
            // 
            this.m_offsetCh1ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_offsetCh1ComboBox.Location = new System.Drawing.Point(100, 48);
            this.m_offsetCh1ComboBox.Name = "m_offsetCh1ComboBox";
            this.m_offsetCh1ComboBox.Size = new System.Drawing.Size(63, 20);
            this.m_offsetCh1ComboBox.TabIndex = 17;
            // 
            // m_gainButton
            // 
            this.m_gainButton.Location = new System.Drawing.Point(434, 71);
            this.m_gainButton.Name = "m_gainButton";
            this.m_gainButton.Size = new System.Drawing.Size(118, 23);
            this.m_gainButton.TabIndex = 34;
            this.m_gainButton.UseVisualStyleBackColor = true;
            this.m_gainButton.Click += new System.EventHandler(this.GainButton_Click);
            this.m_gainButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_gainButton_PreviewKeyDown);
            // 
            // m_offsetButton
            // 
            this.m_offsetButton.AllowDrop = true;
            this.m_offsetButton.Location = new System.Drawing.Point(434, 42);
            this.m_offsetButton.Name = "m_offsetButton";
            this.m_offsetButton.Size = new System.Drawing.Size(118, 23);
            this.m_offsetButton.TabIndex = 33;
            this.m_offsetButton.UseCompatibleTextRendering = true;
            this.m_offsetButton.UseVisualStyleBackColor = true;
            this.m_offsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
            this.m_offsetButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetButton_PreviewKeyDown);
            // 
            // m_offsetCh16TextBox
            // 
            this.m_offsetCh16TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh16TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh16TextBox.Location = new System.Drawing.Point(203, 364);
            this.m_offsetCh16TextBox.Name = "m_offsetCh16TextBox";
            this.m_offsetCh16TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh16TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh16TextBox.TabIndex = 0;
            this.m_offsetCh16TextBox.TabStop = false;
            this.m_offsetCh16TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh15TextBox
            // 
            this.m_offsetCh15TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh15TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh15TextBox.Location = new System.Drawing.Point(203, 343);
            this.m_offsetCh15TextBox.Name = "m_offsetCh15TextBox";
            this.m_offsetCh15TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh15TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh15TextBox.TabIndex = 0;
            this.m_offsetCh15TextBox.TabStop = false;
            this.m_offsetCh15TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh14TextBox
            // 
            this.m_offsetCh14TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh14TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh14TextBox.Location = new System.Drawing.Point(203, 322);
            this.m_offsetCh14TextBox.Name = "m_offsetCh14TextBox";
            this.m_offsetCh14TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh14TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh14TextBox.TabIndex = 0;
            this.m_offsetCh14TextBox.TabStop = false;
            this.m_offsetCh14TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh13TextBox
            // 
            this.m_offsetCh13TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh13TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh13TextBox.Location = new System.Drawing.Point(203, 301);
            this.m_offsetCh13TextBox.Name = "m_offsetCh13TextBox";
            this.m_offsetCh13TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh13TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh13TextBox.TabIndex = 0;
            this.m_offsetCh13TextBox.TabStop = false;
            this.m_offsetCh13TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh12TextBox
            // 
            this.m_offsetCh12TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh12TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh12TextBox.Location = new System.Drawing.Point(203, 280);
            this.m_offsetCh12TextBox.Name = "m_offsetCh12TextBox";
            this.m_offsetCh12TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh12TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh12TextBox.TabIndex = 0;
            this.m_offsetCh12TextBox.TabStop = false;
            this.m_offsetCh12TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh11TextBox
            // 
            this.m_offsetCh11TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh11TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh11TextBox.Location = new System.Drawing.Point(203, 259);
            this.m_offsetCh11TextBox.Name = "m_offsetCh11TextBox";
            this.m_offsetCh11TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh11TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh11TextBox.TabIndex = 0;
            this.m_offsetCh11TextBox.TabStop = false;
            this.m_offsetCh11TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh10TextBox
            // 
            this.m_offsetCh10TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh10TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh10TextBox.Location = new System.Drawing.Point(203, 238);
            this.m_offsetCh10TextBox.Name = "m_offsetCh10TextBox";
            this.m_offsetCh10TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh10TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh10TextBox.TabIndex = 0;
            this.m_offsetCh10TextBox.TabStop = false;
            this.m_offsetCh10TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh9TextBox
            // 
            this.m_offsetCh9TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh9TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh9TextBox.Location = new System.Drawing.Point(203, 217);
            this.m_offsetCh9TextBox.Name = "m_offsetCh9TextBox";
            this.m_offsetCh9TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh9TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh9TextBox.TabIndex = 0;
            this.m_offsetCh9TextBox.TabStop = false;
            this.m_offsetCh9TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh8TextBox
            // 
            this.m_offsetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh8TextBox.Location = new System.Drawing.Point(203, 196);
            this.m_offsetCh8TextBox.Name = "m_offsetCh8TextBox";
            this.m_offsetCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh8TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh8TextBox.TabIndex = 0;
            this.m_offsetCh8TextBox.TabStop = false;
            this.m_offsetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh7TextBox
            // 
            this.m_offsetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh7TextBox.Location = new System.Drawing.Point(203, 175);
            this.m_offsetCh7TextBox.Name = "m_offsetCh7TextBox";
            this.m_offsetCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh7TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh7TextBox.TabIndex = 0;
            this.m_offsetCh7TextBox.TabStop = false;
            this.m_offsetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh6TextBox
            // 
            this.m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh6TextBox.Location = new System.Drawing.Point(203, 154);
            this.m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
            this.m_offsetCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.TabIndex = 0;
            this.m_offsetCh6TextBox.TabStop = false;
            this.m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh5TextBox
            // 
            this.m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh5TextBox.Location = new System.Drawing.Point(203, 133);
            this.m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
            this.m_offsetCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.TabIndex = 0;
            this.m_offsetCh5TextBox.TabStop = false;
            this.m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh4TextBox
            // 
            this.m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh4TextBox.Location = new System.Drawing.Point(203, 112);
            this.m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
            this.m_offsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.TabIndex = 0;
            this.m_offsetCh4TextBox.TabStop = false;
            this.m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh3TextBox
            // 
            this.m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh3TextBox.Location = new System.Drawing.Point(203, 91);
            this.m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
            this.m_offsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.TabIndex = 0;
            this.m_offsetCh3TextBox.TabStop = false;
            this.m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh16TextBox
            // 
            this.m_gainCh16TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh16TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh16TextBox.Location = new System.Drawing.Point(323, 364);
            this.m_gainCh16TextBox.Name = "m_gainCh16TextBox";
            this.m_gainCh16TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh16TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh16TextBox.TabIndex = 0;
            this.m_gainCh16TextBox.TabStop = false;
            this.m_gainCh16TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh15TextBox
            // 
            this.m_gainCh15TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh15TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh15TextBox.Location = new System.Drawing.Point(323, 343);
            this.m_gainCh15TextBox.Name = "m_gainCh15TextBox";
            this.m_gainCh15TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh15TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh15TextBox.TabIndex = 0;
            this.m_gainCh15TextBox.TabStop = false;
            this.m_gainCh15TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh14TextBox
            // 
            this.m_gainCh14TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh14TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh14TextBox.Location = new System.Drawing.Point(323, 322);
            this.m_gainCh14TextBox.Name = "m_gainCh14TextBox";
            this.m_gainCh14TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh14TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh14TextBox.TabIndex = 0;
            this.m_gainCh14TextBox.TabStop = false;
            this.m_gainCh14TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh13TextBox
            // 
            this.m_gainCh13TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh13TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh13TextBox.Location = new System.Drawing.Point(323, 301);
            this.m_gainCh13TextBox.Name = "m_gainCh13TextBox";
            this.m_gainCh13TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh13TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh13TextBox.TabIndex = 0;
            this.m_gainCh13TextBox.TabStop = false;
            this.m_gainCh13TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh12TextBox
            // 
            this.m_gainCh12TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh12TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh12TextBox.Location = new System.Drawing.Point(323, 280);
            this.m_gainCh12TextBox.Name = "m_gainCh12TextBox";
            this.m_gainCh12TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh12TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh12TextBox.TabIndex = 0;
            this.m_gainCh12TextBox.TabStop = false;
            this.m_gainCh12TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh11TextBox
            // 
            this.m_gainCh11TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh11TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh11TextBox.Location = new System.Drawing.Point(323, 259);
            this.m_gainCh11TextBox.Name = "m_gainCh11TextBox";
            this.m_gainCh11TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh11TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh11TextBox.TabIndex = 0;
            this.m_gainCh11TextBox.TabStop = false;
            this.m_gainCh11TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh10TextBox
            // 
            this.m_gainCh10TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh10TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh10TextBox.Location = new System.Drawing.Point(323, 238);
            this.m_gainCh10TextBox.Name = "m_gainCh10TextBox";
            this.m_gainCh10TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh10TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh10TextBox.TabIndex = 0;
            this.m_gainCh10TextBox.TabStop = false;
            this.m_gainCh10TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh2TextBox
            // 
            this.m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh2TextBox.Location = new System.Drawing.Point(203, 70);
            this.m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
            this.m_offsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.TabIndex = 0;
            this.m_offsetCh2TextBox.TabStop = false;
            this.m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh9TextBox
            // 
            this.m_gainCh9TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh9TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh9TextBox.Location = new System.Drawing.Point(323, 217);
            this.m_gainCh9TextBox.Name = "m_gainCh9TextBox";
            this.m_gainCh9TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh9TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh9TextBox.TabIndex = 0;
            this.m_gainCh9TextBox.TabStop = false;
            this.m_gainCh9TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh8TextBox
            // 
            this.m_gainCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh8TextBox.Location = new System.Drawing.Point(323, 196);
            this.m_gainCh8TextBox.Name = "m_gainCh8TextBox";
            this.m_gainCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh8TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh8TextBox.TabIndex = 0;
            this.m_gainCh8TextBox.TabStop = false;
            this.m_gainCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh16CheckBox
            // 
            this.m_offsetCh16CheckBox.AutoSize = true;
            this.m_offsetCh16CheckBox.Location = new System.Drawing.Point(21, 365);
            this.m_offsetCh16CheckBox.Name = "m_offsetCh16CheckBox";
            this.m_offsetCh16CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh16CheckBox.TabIndex = 16;
            this.m_offsetCh16CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh16CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh16CheckBox_CheckedChanged);
            // 
            // m_gainCh7TextBox
            // 
            this.m_gainCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh7TextBox.Location = new System.Drawing.Point(323, 175);
            this.m_gainCh7TextBox.Name = "m_gainCh7TextBox";
            this.m_gainCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh7TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh7TextBox.TabIndex = 0;
            this.m_gainCh7TextBox.TabStop = false;
            this.m_gainCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh15CheckBox
            // 
            this.m_offsetCh15CheckBox.AutoSize = true;
            this.m_offsetCh15CheckBox.Location = new System.Drawing.Point(21, 344);
            this.m_offsetCh15CheckBox.Name = "m_offsetCh15CheckBox";
            this.m_offsetCh15CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh15CheckBox.TabIndex = 15;
            this.m_offsetCh15CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh15CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh15CheckBox_CheckedChanged);
            // 
            // m_gainCh6TextBox
            // 
            this.m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh6TextBox.Location = new System.Drawing.Point(323, 154);
            this.m_gainCh6TextBox.Name = "m_gainCh6TextBox";
            this.m_gainCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.TabIndex = 0;
            this.m_gainCh6TextBox.TabStop = false;
            this.m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh14CheckBox
            // 
            this.m_offsetCh14CheckBox.AutoSize = true;
            this.m_offsetCh14CheckBox.Location = new System.Drawing.Point(21, 323);
            this.m_offsetCh14CheckBox.Name = "m_offsetCh14CheckBox";
            this.m_offsetCh14CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh14CheckBox.TabIndex = 14;
            this.m_offsetCh14CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh14CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh14CheckBox_CheckedChanged);
            // 
            // m_gainCh5TextBox
            // 
            this.m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh5TextBox.Location = new System.Drawing.Point(323, 133);
            this.m_gainCh5TextBox.Name = "m_gainCh5TextBox";
            this.m_gainCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.TabIndex = 0;
            this.m_gainCh5TextBox.TabStop = false;
            this.m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh13CheckBox
            // 
            this.m_offsetCh13CheckBox.AutoSize = true;
            this.m_offsetCh13CheckBox.Location = new System.Drawing.Point(21, 302);
            this.m_offsetCh13CheckBox.Name = "m_offsetCh13CheckBox";
            this.m_offsetCh13CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh13CheckBox.TabIndex = 13;
            this.m_offsetCh13CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh13CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh13CheckBox_CheckedChanged);
            // 
            // m_gainCh4TextBox
            // 
            this.m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh4TextBox.Location = new System.Drawing.Point(323, 112);
            this.m_gainCh4TextBox.Name = "m_gainCh4TextBox";
            this.m_gainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.TabIndex = 0;
            this.m_gainCh4TextBox.TabStop = false;
            this.m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh12CheckBox
            // 
            this.m_offsetCh12CheckBox.AutoSize = true;
            this.m_offsetCh12CheckBox.Location = new System.Drawing.Point(21, 281);
            this.m_offsetCh12CheckBox.Name = "m_offsetCh12CheckBox";
            this.m_offsetCh12CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh12CheckBox.TabIndex = 12;
            this.m_offsetCh12CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh12CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh12CheckBox_CheckedChanged);
            // 
            // m_gainCh3TextBox
            // 
            this.m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh3TextBox.Location = new System.Drawing.Point(323, 91);
            this.m_gainCh3TextBox.Name = "m_gainCh3TextBox";
            this.m_gainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.TabIndex = 0;
            this.m_gainCh3TextBox.TabStop = false;
            this.m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh11CheckBox
            // 
            this.m_offsetCh11CheckBox.AutoSize = true;
            this.m_offsetCh11CheckBox.Location = new System.Drawing.Point(21, 260);
            this.m_offsetCh11CheckBox.Name = "m_offsetCh11CheckBox";
            this.m_offsetCh11CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh11CheckBox.TabIndex = 11;
            this.m_offsetCh11CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh11CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh11CheckBox_CheckedChanged);
            // 
            // m_gainCh2TextBox
            // 
            this.m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh2TextBox.Location = new System.Drawing.Point(323, 70);
            this.m_gainCh2TextBox.Name = "m_gainCh2TextBox";
            this.m_gainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.TabIndex = 0;
            this.m_gainCh2TextBox.TabStop = false;
            this.m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh10CheckBox
            // 
            this.m_offsetCh10CheckBox.AutoSize = true;
            this.m_offsetCh10CheckBox.Location = new System.Drawing.Point(21, 239);
            this.m_offsetCh10CheckBox.Name = "m_offsetCh10CheckBox";
            this.m_offsetCh10CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh10CheckBox.TabIndex = 10;
            this.m_offsetCh10CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh10CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh10CheckBox_CheckedChanged);
            // 
            // m_gainCh1TextBox
            // 
            this.m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh1TextBox.Location = new System.Drawing.Point(323, 49);
            this.m_gainCh1TextBox.Name = "m_gainCh1TextBox";
            this.m_gainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.TabIndex = 0;
            this.m_gainCh1TextBox.TabStop = false;
            this.m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh9CheckBox
            // 
            this.m_offsetCh9CheckBox.AutoSize = true;
            this.m_offsetCh9CheckBox.Location = new System.Drawing.Point(21, 218);
            this.m_offsetCh9CheckBox.Name = "m_offsetCh9CheckBox";
            this.m_offsetCh9CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh9CheckBox.TabIndex = 9;
            this.m_offsetCh9CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh9CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh9CheckBox_CheckedChanged);
            // 
            // m_offsetCh1TextBox
            // 
            this.m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh1TextBox.Location = new System.Drawing.Point(203, 49);
            this.m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
            this.m_offsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.MaximumSize = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.TabIndex = 0;
            this.m_offsetCh1TextBox.TabStop = false;
            this.m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh8CheckBox
            // 
            this.m_offsetCh8CheckBox.AutoSize = true;
            this.m_offsetCh8CheckBox.Location = new System.Drawing.Point(21, 197);
            this.m_offsetCh8CheckBox.Name = "m_offsetCh8CheckBox";
            this.m_offsetCh8CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh8CheckBox.TabIndex = 8;
            this.m_offsetCh8CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh8CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh8CheckBox_CheckedChanged);
            // 
            // m_offsetCh7CheckBox
            // 
            this.m_offsetCh7CheckBox.AutoSize = true;
            this.m_offsetCh7CheckBox.Location = new System.Drawing.Point(21, 176);
            this.m_offsetCh7CheckBox.Name = "m_offsetCh7CheckBox";
            this.m_offsetCh7CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh7CheckBox.TabIndex = 7;
            this.m_offsetCh7CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh7CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh7CheckBox_CheckedChanged);
            // 
            // m_offsetCh6CheckBox
            // 
            this.m_offsetCh6CheckBox.AutoSize = true;
            this.m_offsetCh6CheckBox.Location = new System.Drawing.Point(21, 155);
            this.m_offsetCh6CheckBox.Name = "m_offsetCh6CheckBox";
            this.m_offsetCh6CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh6CheckBox.TabIndex = 6;
            this.m_offsetCh6CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh6CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh6CheckBox_CheckedChanged);
            // 
            // m_offsetCh5CheckBox
            // 
            this.m_offsetCh5CheckBox.AutoSize = true;
            this.m_offsetCh5CheckBox.Location = new System.Drawing.Point(21, 134);
            this.m_offsetCh5CheckBox.Name = "m_offsetCh5CheckBox";
            this.m_offsetCh5CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh5CheckBox.TabIndex = 5;
            this.m_offsetCh5CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh5CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh5CheckBox_CheckedChanged);
            // 
            // m_offsetCh4CheckBox
            // 
            this.m_offsetCh4CheckBox.AutoSize = true;
            this.m_offsetCh4CheckBox.Location = new System.Drawing.Point(21, 112);
            this.m_offsetCh4CheckBox.Name = "m_offsetCh4CheckBox";
            this.m_offsetCh4CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh4CheckBox.TabIndex = 4;
            this.m_offsetCh4CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh4CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh4CheckBox_CheckedChanged);
            // 
            // m_offsetCh3CheckBox
            // 
            this.m_offsetCh3CheckBox.AutoSize = true;
            this.m_offsetCh3CheckBox.Location = new System.Drawing.Point(21, 92);
            this.m_offsetCh3CheckBox.Name = "m_offsetCh3CheckBox";
            this.m_offsetCh3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh3CheckBox.TabIndex = 3;
            this.m_offsetCh3CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh3CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh3CheckBox_CheckedChanged);
            // 
            // m_offsetCh2CheckBox
            // 
            this.m_offsetCh2CheckBox.AutoSize = true;
            this.m_offsetCh2CheckBox.Location = new System.Drawing.Point(21, 71);
            this.m_offsetCh2CheckBox.Name = "m_offsetCh2CheckBox";
            this.m_offsetCh2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh2CheckBox.TabIndex = 2;
            this.m_offsetCh2CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh2CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh2CheckBox_CheckedChanged);
            // 
            // m_offsetCh1CheckBox
            // 
            this.m_offsetCh1CheckBox.AutoSize = true;
            this.m_offsetCh1CheckBox.Location = new System.Drawing.Point(21, 51);
            this.m_offsetCh1CheckBox.Name = "m_offsetCh1CheckBox";
            this.m_offsetCh1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh1CheckBox.TabIndex = 1;
            this.m_offsetCh1CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh1CheckBox.CheckedChanged += new System.EventHandler(this.m_offsetCh1CheckBox_CheckedChanged);
            this.m_offsetCh1CheckBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetCh1CheckBox_PreviewKeyDown);
            // 
            // m_gainStateLabel
            // 
            this.m_gainStateLabel.AutoSize = true;
            this.m_gainStateLabel.Location = new System.Drawing.Point(321, 18);
            this.m_gainStateLabel.Name = "m_gainStateLabel";
            this.m_gainStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_gainStateLabel.TabIndex = 0;
            // 
            // m_offsetStateLabel
            // 
            this.m_offsetStateLabel.AutoSize = true;
            this.m_offsetStateLabel.Location = new System.Drawing.Point(201, 18);
            this.m_offsetStateLabel.Name = "m_offsetStateLabel";
            this.m_offsetStateLabel.Size = new System.Drawing.Size(0, 12);
            this.m_offsetStateLabel.TabIndex = 0;
            // 
            // m_chSelectLabel
            // 
            this.m_chSelectLabel.AutoSize = true;
            this.m_chSelectLabel.Location = new System.Drawing.Point(19, 18);
            this.m_chSelectLabel.Name = "m_chSelectLabel";
            this.m_chSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_chSelectLabel.TabIndex = 0;
            // 
            // m_errClearButton
            // 
            this.m_errClearButton.Enabled = false;
            this.m_errClearButton.Location = new System.Drawing.Point(401, 58);
            this.m_errClearButton.Name = "m_errClearButton";
            this.m_errClearButton.Size = new System.Drawing.Size(182, 23);
            this.m_errClearButton.TabIndex = 3;
            this.m_errClearButton.UseVisualStyleBackColor = true;
            this.m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
            this.m_errClearButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errClearButton_PreviewKeyDown);
            // 
            // m_errDetailsButton
            // 
            this.m_errDetailsButton.Enabled = false;
            this.m_errDetailsButton.Location = new System.Drawing.Point(486, 29);
            this.m_errDetailsButton.Name = "m_errDetailsButton";
            this.m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
            this.m_errDetailsButton.TabIndex = 2;
            this.m_errDetailsButton.UseVisualStyleBackColor = true;
            this.m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
            this.m_errDetailsButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errDetailsButton_PreviewKeyDown);
            // 
            // m_errCodeTextBox
            // 
            this.m_errCodeTextBox.Location = new System.Drawing.Point(401, 31);
            this.m_errCodeTextBox.Name = "m_errCodeTextBox";
            this.m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
            this.m_errCodeTextBox.TabIndex = 0;
            this.m_errCodeTextBox.TabStop = false;
            this.m_errCodeTextBox.Text = "---";
            this.m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errCodeLabel
            // 
            this.m_errCodeLabel.AutoSize = true;
            this.m_errCodeLabel.Location = new System.Drawing.Point(336, 34);
            this.m_errCodeLabel.Name = "m_errCodeLabel";
            this.m_errCodeLabel.Size = new System.Drawing.Size(0, 12);
            this.m_errCodeLabel.TabIndex = 0;
            // 
            // m_unitNameTextBox
            // 
            this.m_unitNameTextBox.Location = new System.Drawing.Point(120, 34);
            this.m_unitNameTextBox.Name = "m_unitNameTextBox";
            this.m_unitNameTextBox.Size = new System.Drawing.Size(194, 19);
            this.m_unitNameTextBox.TabIndex = 0;
            this.m_unitNameTextBox.TabStop = false;
            this.m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_unitNameLabel
            // 
            this.m_unitNameLabel.AutoSize = true;
            this.m_unitNameLabel.Location = new System.Drawing.Point(39, 37);
            this.m_unitNameLabel.Name = "m_unitNameLabel";
            this.m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
            this.m_unitNameLabel.TabIndex = 0;
            // 
            // m_headlineLabel
            // 
            this.m_headlineLabel.AutoSize = true;
            this.m_headlineLabel.Location = new System.Drawing.Point(13, 13);
            this.m_headlineLabel.Name = "m_headlineLabel";
            this.m_headlineLabel.Size = new System.Drawing.Size(0, 12);
            this.m_headlineLabel.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(486, 507);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(94, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
            // 
            // OffsetGainADDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(592, 542);
            this.Controls.Add(this.m_description);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_errClearButton);
            this.Controls.Add(this.m_errDetailsButton);
            this.Controls.Add(this.m_errCodeTextBox);
            this.Controls.Add(this.m_errCodeLabel);
            this.Controls.Add(this.m_unitNameTextBox);
            this.Controls.Add(this.m_unitNameLabel);
            this.Controls.Add(this.m_headlineLabel);
            this.Controls.Add(this.m_closeButton);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetGainADDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            this.Load += new System.EventHandler(this.OffsetGainADDlg_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        
        #endregion

    }

}
