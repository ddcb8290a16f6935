/*
 * Modal WinForms dialog that lets the user enter a reduction ratio as either two tooth counts or
 * two diameters, and hands back a gear type and two whole numbers for the load and motor sides.
 * The caller sets values with SetInputValue, shows the dialog with DoModal and reads the result
 * with GetInputValue. While the dialog is open, the three fields m_shGearType, m_lInputValue_Load
 * and m_lInputValue_Motor are the shared state: every TextChanged and LostFocus handler reparses
 * its box into one of the two long fields. Diameters are held as integer hundredths, so 12.34 is
 * stored as 1234, and switching the combo converts the box text between the two forms. OK refuses
 * to close while either stored value is 0.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>
    /// 減速比の変更ダイアログ 
    /// </summary>
    public partial class ReduceRatioDialog : Form
	{

        /// <summary>
        /// 文字列テーブル
        /// </summary>
		StringTable m_stringTable;

        /// <summary>
        /// 機械種別
        /// </summary>
        private short m_shGearType;

        /// <summary>
        /// 減速比(負荷側)
        /// </summary>
        private long m_lInputValue_Load;

        /// <summary>
        /// 減速比(モータ側)
        /// </summary>
		private long m_lInputValue_Motor;

		/// <summary>
		/// Supplies the starting gear type and ratio values; _inputGearValue also compares against
		/// it to decide whether a stored value counts as not entered and should show as an empty
		/// box.
		/// </summary>
		DefaultValue m_DefaultValue = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public ReduceRatioDialog()
		{
            // The string table must exist before Initialize runs, because every caption and the OK
            // error message come from it.
            m_stringTable = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();
            m_DefaultValue = new DefaultValue();
			// Controls must be created here first, since Initialize writes captions, colours and
			// limits onto them.
			this.InitializeComponent();
			// Runs once per instance; DoModal later only selects the type and fills the boxes.
			this.Initialize();
		}

		#region Public Method

        /// <summary>
        /// モーダルダイアログ表示用
        /// </summary>
        /// <returns>ダイアログ</returns>
		public DialogResult DoModal()
		{
            // Returned unchanged when initialization or ShowDialog throws, because the catch below
            // swallows every exception.
            DialogResult result = DialogResult.Cancel;
            try
            {
                // Must run before ShowDialog so that the values passed to SetInputValue are shown
                // when the form appears.
                this.InitializeDynamicObject();
                // Blocks until the form closes; OK sets DialogResult.OK only after its zero check
                // passes, and Cancel sets DialogResult.Cancel.
                result = this.ShowDialog();
            }
            catch (System.Exception)
            {
            }

            return result;
		}

		#endregion

		#region Public Method

        /// <summary>
        /// 初期化
        /// </summary>
		private void Initialize()
		{            
            //内部変数
            m_shGearType = m_DefaultValue.GEARTYPE;
            // Starting values that stay in effect unless SetInputValue is called before DoModal.
            m_lInputValue_Load = m_DefaultValue.RRDLG_NM;
            m_lInputValue_Motor = m_DefaultValue.RRDLG_NL;

            //ダイアログタイトル
            this.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_TITLE);
            this.LB_RRDlg_Gear_Explain_Input.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_INPUT) ;

            // 機械種別
            CComboItem GearGear = new CComboItem(0, m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_GEAR));
            // Key 0 selects tooth-count input; GearType_Changed and EnumToBitmap_MachineType
            // branch on this key.
            this.CB_RRDlg_GearType.Items.Add(GearGear);            
            // Key 1 selects diameter input; any key other than 0 shows the diameter controls in
            // GearType_Changed.
            CComboItem GearDiam = new CComboItem(1, m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_DIAMETER));
            this.CB_RRDlg_GearType.Items.Add(GearDiam);

            // 歯数
            this.LB_RRDlg_Gear_fomula_NM.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_GEAR_FORMULA_NM);
            this.LB_RRDlg_Gear_fomula_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_fomula_NM.BackColor = System.Drawing.Color.Black;                
            this.LB_RRDlg_Gear_fomula_NL.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_GEAR_FORMULA_NL);
            this.LB_RRDlg_Gear_fomula_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_fomula_NL.BackColor = System.Drawing.Color.Black;

            this.LB_RRDlg_Gear_Name_NM.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_CD_GEAR_MRAD) ;
            this.LB_RRDlg_Gear_Name_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_Name_NM.BackColor = System.Drawing.Color.Black; 
            this.LB_RRDlg_Gear_Name_NL.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_CD_GEAR_LOAD);
            this.LB_RRDlg_Gear_Name_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Gear_Name_NL.BackColor = System.Drawing.Color.Black; 

            // Tooth counts run from 1 to 2147483647, which is int.MaxValue; the focus handlers
            // show the same range in the group box.
            this.TB_RRDlg_Gear_fomula_NM.dValMin = 1;
            this.TB_RRDlg_Gear_fomula_NL.dValMin = 1;
            this.TB_RRDlg_Gear_fomula_NM.dValMax = 2147483647;
            this.TB_RRDlg_Gear_fomula_NL.dValMax = 2147483647;
            // 10 matches the digit count of 2147483647, and 0 matches whole tooth counts.
            TB_RRDlg_Gear_fomula_NM.SetDigit(10, 0);
            TB_RRDlg_Gear_fomula_NL.SetDigit(10, 0);

            // 直径
            this.LB_RRDlg_Diameter_fomula_NM.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_DIAMETER_FORMULA_NM);
            this.LB_RRDlg_Diameter_fomula_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_fomula_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_fomula_NL.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_DIAMETER_FORMULA_NL);
            this.LB_RRDlg_Diameter_fomula_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_fomula_NL.BackColor = System.Drawing.Color.Black;

            this.LB_RRDlg_Diameter_Name_NM.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_CD_GEAR_MRAD);
            this.LB_RRDlg_Diameter_Name_NM.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Name_NM.BackColor = System.Drawing.Color.Black;
            this.LB_RRDlg_Diameter_Name_NL.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_CD_GEAR_LOAD);
            this.LB_RRDlg_Diameter_Name_NL.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Name_NL.BackColor = System.Drawing.Color.Black;

            this.LB_RRDlg_Diameter_Explain.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIAMETER_EXPLAIN);
            this.LB_RRDlg_Diameter_Explain.ForeColor = System.Drawing.Color.White;
            this.LB_RRDlg_Diameter_Explain.BackColor = System.Drawing.Color.Black;   
 
            // Diameter boxes accept a decimal point, unlike the tooth boxes, because the stored
            // integer is read as hundredths.
            this.TB_RRDlg_Diameter_fomula_NM.EnableDecimal(DecimalMode.Enable);
            this.TB_RRDlg_Diameter_fomula_NL.EnableDecimal(DecimalMode.Enable);
            // 0.01 is the smallest non-zero value of one hundredth, i.e. a stored integer of 1.
            this.TB_RRDlg_Diameter_fomula_NM.dValMin = 0.01;
            this.TB_RRDlg_Diameter_fomula_NL.dValMin = 0.01;
            // 21474836.47 is int.MaxValue divided by 100, so the largest diameter stores as
            // 2147483647, the same ceiling as the tooth count.
            this.TB_RRDlg_Diameter_fomula_NM.dValMax = 21474836.47;
            this.TB_RRDlg_Diameter_fomula_NL.dValMax = 21474836.47;
            // 8 integer digits plus 2 fraction digits matches 21474836.47.
            TB_RRDlg_Diameter_fomula_NM.SetDigit(8, 2);   
            TB_RRDlg_Diameter_fomula_NL.SetDigit(8, 2);
            // Enabled on both diameter boxes to match the fixed two-decimal display that
            // _insertDecimalPoint produces.
            TB_RRDlg_Diameter_fomula_NM.EnableZeroPadding(true);
            TB_RRDlg_Diameter_fomula_NL.EnableZeroPadding(true);
           
            this.GB_RRDlg_SettingRange.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_SETTING_RANGE);
            this.LB_RRDlg_Gear_SettingRange_To.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_SETTING_RANGE_TO);
            // The range is blank and the separator hidden until an input box gains focus; each
            // LostFocus handler returns it to this state.
            this.LB_RRDlg_Gear_SettingRange_To.Hide();
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "";
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "";

            this.LB_RRDlg_Gear_Explain_OK.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_OK_EXPLAIN);
            this.BT_RRDlg_OK.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_OK);
            this.BT_RRDlg_Cancel.Text = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_CANCEL);
			this.BT_RRDlg_Cancel.CausesValidation = false;//フォーカス移動例外とならない様、バリデーション出力を行わない設定に変更する
		}

        /// <summary>
        /// 画面に値を設定する
        /// </summary>
		private void InitializeDynamicObject()
		{
            // 機械種別
            CComboItem GearType = new CComboItem(m_shGearType, "");
            // Which item this selects depends on how CComboItem compares items, since the
            // temporary item carries only the key and an empty caption; IndexOf gives -1 when
            // nothing matches.
            this.CB_RRDlg_GearType.SelectedIndex = CB_RRDlg_GearType.Items.IndexOf(GearType);

            // Setting SelectedIndex above already raised SelectedIndexChanged, but that call
            // returns early because the selected key equals m_shGearType, so this forced call is
            // what shows the right panel and image; true also skips copying text between the
            // panels.
            GearType_Changed(true);

            // 歯数
            if(0 == m_shGearType)
            {
                // Tooth mode shows the stored integers as they are, e.g. 25 appears as "25".
                _inputGearValue(this.TB_RRDlg_Gear_fomula_NM, this.TB_RRDlg_Gear_fomula_NL);
            }
            // 直径
            else if(1 == m_shGearType)
            {
                // Diameter mode shows the stored integers as hundredths, e.g. 1234 appears as
                // "12.34".
                _inputGearValue(this.TB_RRDlg_Diameter_fomula_NM, this.TB_RRDlg_Diameter_fomula_NL, true); 
            }
            
		}

        /// <summary>
        /// 入力値設定
        /// </summary>
        /// <param name="shGearType">機械種別</param>
        /// <param name="lInputValue_Load">減速比(負荷側)</param>
        /// <param name="lInputValue_Motor">減速比(モータ側)</param>
        public void SetInputValue(short shGearType, long lInputValue_Load, long lInputValue_Motor)
		{
            // Must be called before DoModal to take effect; in diameter mode the two ratio values
            // are expected in hundredths.
            m_shGearType         = shGearType;
			m_lInputValue_Load   = lInputValue_Load;
			m_lInputValue_Motor  = lInputValue_Motor;
		}

        /// <summary>
        /// 入力値取得
        /// </summary>
        /// <param name="shGearType">電子ギア機械種別</param>
        /// <param name="lInputValue_Load">減速比(負荷側)</param>
        /// <param name="lInputValue_Motor">減速比(モータ側)</param>
		public void GetInputValue(ref short shGearType, ref long lInputValue_Load, ref long lInputValue_Motor)
		{
            // Returns whatever the text handlers last parsed, so after OK these are the values the
            // caller should use, with diameter values in hundredths.
            shGearType          = m_shGearType;
			lInputValue_Load    = m_lInputValue_Load ;
			lInputValue_Motor   = m_lInputValue_Motor;
		}

		#endregion

		#region ON_BT_RRDlg_OK_Click
        
        /// <summary>
        /// OKクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void ON_BT_RRDlg_OK_Click(object sender, EventArgs e)
		{
            // An empty or unparsable box leaves its field at 0, because long.TryParse writes 0 on
            // failure, so this check catches missing input on either side.
            if (0 == m_lInputValue_Load || 0 == m_lInputValue_Motor)
            {
                string strCaption = m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_MESSAGE_CAPTION);
                MessageBox.Show(m_stringTable.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.G3WID_REDUCTION_DIALOG_ERROR_INVALID_REDUCTION_RATIO).ToString(), strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Setting DialogResult on a modal form closes it and makes ShowDialog in DoModal
            // return OK.
            this.DialogResult = DialogResult.OK;
		}

        #endregion

        #region ON_BT_RRDlg_Cancel_Click

        /// <summary>
        /// Cancelクリック時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void ON_BT_RRDlg_Cancel_Click(object sender, EventArgs e)
		{
            // Closes the form; the stored fields keep whatever was typed, so callers should read
            // them only after OK.
            this.DialogResult = DialogResult.Cancel;
		}

        #endregion

        #region ON_CB_RRDlg_GearType_Changed

        /// <summary>
        /// 機械種別のコンボボックスの選択が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_CB_RRDlg_GearType_Changed(object sender, EventArgs e)
        {
            GearType_Changed(false);
        }

        /// <summary>
        /// 機械種別のコンボボックスの選択が変更された時の処理を行います。
        /// </summary>
        /// <param name="bInitial">初期表示時かどうか</param>
        private void GearType_Changed(bool bInitial = false)
        {
            // Assumes an item is selected; the cast reads the key set in Initialize.
            CComboItem GearType = (CComboItem)(this.CB_RRDlg_GearType.SelectedItem);

            // Reselecting the current type does nothing, so the box text is not converted a second
            // time.
            if(bInitial != true && m_shGearType == GearType.Key)
            {
                return;
            }

            // 機械種別の画像
            this.PB_RRDlg_GearType.Image = EnumToBitmap_MachineType(GearType.Key);

            // Key 0 shows the tooth-count controls; any other key falls to the diameter branch.
            if(GearType.Key == 0)
            {
                LB_RRDlg_Gear_fomula_NM.Show();
                LB_RRDlg_Gear_fomula_NL.Show();
                TB_RRDlg_Gear_fomula_NM.Show();
                TB_RRDlg_Gear_fomula_NL.Show();
                LB_RRDlg_Gear_Name_NM.Show();
                LB_RRDlg_Gear_Name_NL.Show();

                LB_RRDlg_Diameter_fomula_NM.Hide();
                LB_RRDlg_Diameter_fomula_NL.Hide();
                TB_RRDlg_Diameter_fomula_NM.Hide();
                TB_RRDlg_Diameter_fomula_NL.Hide();
                LB_RRDlg_Diameter_Name_NM.Hide();
                LB_RRDlg_Diameter_Name_NL.Hide();
                LB_RRDlg_Diameter_Explain.Hide();

                // 機械種別退避
                m_shGearType = 0;

                // On a user switch, the diameter text is turned back into whole numbers so the
                // ratio survives the change of mode.
                if(bInitial!= true)
                {
                    // 減速比を退避する
                    string szInputTextFormula_NM = "";
                    long lInputTextFormula_NM = 0;
                    // Trace: "0.25" becomes "025", which parses to 25, so the tooth box shows
                    // "25"; "12" with no point becomes "1200".
                    _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NM.Text, out szInputTextFormula_NM);
                    // When the diameter text does not parse, for example when it is empty, the
                    // tooth box keeps its previous text.
                    if (long.TryParse(szInputTextFormula_NM, out lInputTextFormula_NM))
                    {
                        TB_RRDlg_Gear_fomula_NM.Text = lInputTextFormula_NM.ToString();
                    }


                    string szInputTextFormula_NL = "";
                    long lInputTextFormula_NL = 0;
                    _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NL.Text, out szInputTextFormula_NL);
                    // Setting the tooth box text raises its TextChanged handler, which writes the
                    // parsed value into m_lInputValue_Load.
                    if (long.TryParse(szInputTextFormula_NL, out lInputTextFormula_NL))
                    {
                        TB_RRDlg_Gear_fomula_NL.Text = lInputTextFormula_NL.ToString(); 
                    }
                }
            }else{
                LB_RRDlg_Gear_fomula_NM.Hide();
                LB_RRDlg_Gear_fomula_NL.Hide();
                TB_RRDlg_Gear_fomula_NM.Hide();
                TB_RRDlg_Gear_fomula_NL.Hide();
                LB_RRDlg_Gear_Name_NM.Hide();
                LB_RRDlg_Gear_Name_NL.Hide();

                LB_RRDlg_Diameter_fomula_NM.Show();
                LB_RRDlg_Diameter_fomula_NL.Show();
                TB_RRDlg_Diameter_fomula_NM.Show();
                TB_RRDlg_Diameter_fomula_NL.Show();
                LB_RRDlg_Diameter_Name_NM.Show();
                LB_RRDlg_Diameter_Name_NL.Show();
                LB_RRDlg_Diameter_Explain.Show();

                // 機械種別退避
                m_shGearType = 1;

                // The reverse conversion reads tooth text as hundredths: "25" becomes "0.25" and
                // "1234" becomes "12.34".
                if(bInitial != true)
                {
                    // 減速比を退避する
                    string szInputTextFormula_NM = "";
                    // An empty tooth box stays empty, since _insertDecimalPoint returns empty
                    // input unchanged.
                    _insertDecimalPoint(TB_RRDlg_Gear_fomula_NM.Text, out szInputTextFormula_NM);
                    TB_RRDlg_Diameter_fomula_NM.Text = szInputTextFormula_NM;

                    string szInputTextFormula_NL = "";
                    _insertDecimalPoint(TB_RRDlg_Gear_fomula_NL.Text, out szInputTextFormula_NL);
                    TB_RRDlg_Diameter_fomula_NL.Text = szInputTextFormula_NL;
                }

            }
            
            // フォーカス移動
            this.CB_RRDlg_GearType.Focus();
        }
        #endregion

        #region ON_TB_RRDlg_Gear_fomula_NM
        /// <summary>
        /// 入力ボックス(モータ側)にフォーカスが移った時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_RRDlg_Gear_fomula_NM_GotFocus(object sender, EventArgs e)
        {
            // The gear range shown here matches the dValMin and dValMax set on the tooth boxes in
            // Initialize.
            this.LB_RRDlg_Gear_SettingRange_Min.Text = 1.ToString();
            // int.MaxValue prints as 2147483647, the same as the initial Max label text in the
            // layout.
            this.LB_RRDlg_Gear_SettingRange_Max.Text = int.MaxValue.ToString();

            this.LB_RRDlg_Gear_SettingRange_To.Show();
        }

        /// <summary>
        /// 入力ボックス(モータ側)からフォーカスが外れた時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Gear_fomula_NM_LostFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "";
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "";

            this.LB_RRDlg_Gear_SettingRange_To.Hide();

            // Reparses on leaving the box; on failure long.TryParse has already set
            // m_lInputValue_Motor to 0 and the text is cleared.
            if (!long.TryParse(TB_RRDlg_Gear_fomula_NM.Text, out m_lInputValue_Motor))
            {
                TB_RRDlg_Gear_fomula_NM.Text = "";
            }

        }
        #endregion

        #region ON_TB_RRDlg_Gear_fomula_NL

        /// <summary>
        /// 入力ボックス(負荷側)にフォーカスが移った時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_RRDlg_Gear_fomula_NL_GotFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = 1.ToString();
            this.LB_RRDlg_Gear_SettingRange_Max.Text = int.MaxValue.ToString();

            this.LB_RRDlg_Gear_SettingRange_To.Show();
        }

        /// <summary>
        /// 入力ボックス(負荷側)からフォーカスが外れた時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Gear_fomula_NL_LostFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "";
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "";

            this.LB_RRDlg_Gear_SettingRange_To.Hide();

            if (!long.TryParse(TB_RRDlg_Gear_fomula_NL.Text, out m_lInputValue_Load))
            {
                TB_RRDlg_Gear_fomula_NL.Text = "";
            }
        }
        
        #endregion

        #region ON_TB_RRDlg_Diameter_fomula_NM

        /// <summary>
        /// 直径入力ボックス(モータ側)にフォーカスが移った時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_RRDlg_Diameter_fomula_NM_GotFocus(object sender, EventArgs e)
        {
            // F2 always prints two decimals, e.g. "0.01"; the separator follows the current
            // culture.
            this.LB_RRDlg_Gear_SettingRange_Min.Text = 0.01.ToString("F2");
            // Prints "21474836.47", the diameter ceiling set in Initialize.
            this.LB_RRDlg_Gear_SettingRange_Max.Text = 21474836.47.ToString("F2");

            this.LB_RRDlg_Gear_SettingRange_To.Show();
        }

        /// <summary>
        /// 直径入力ボックス(モータ側)からフォーカスが外れた時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Diameter_fomula_NM_LostFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "";
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "";

            this.LB_RRDlg_Gear_SettingRange_To.Hide();

            string szInputValueText = "";
            // The displayed decimal is turned back into hundredths before parsing, e.g. "3.5"
            // becomes "350".
            _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NM.Text, out szInputValueText);
            
            // On failure m_lInputValue_Motor is 0 and the box is emptied, which OK then rejects.
            if (!long.TryParse(szInputValueText, out m_lInputValue_Motor))
            {
                TB_RRDlg_Diameter_fomula_NM.Text = "";
            }
        }

        #endregion

        #region ON_TB_RRDlg_Diameter_fomula_NL

        /// <summary>
        /// 直径入力ボックス(負荷側)にフォーカスが移った時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ON_TB_RRDlg_Diameter_fomula_NL_GotFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = 0.01.ToString("F2");
            this.LB_RRDlg_Gear_SettingRange_Max.Text = 21474836.47.ToString("F2");

            this.LB_RRDlg_Gear_SettingRange_To.Show();
        }

        /// <summary>
        /// 直径入力ボックス(負荷側)からフォーカスが外れた時の処理を行ます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Diameter_fomula_NL_LostFocus(object sender, EventArgs e)
        {
            this.LB_RRDlg_Gear_SettingRange_Min.Text = "";
            this.LB_RRDlg_Gear_SettingRange_Max.Text = "";

            this.LB_RRDlg_Gear_SettingRange_To.Hide();

            string szInputValueText = "";
            _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NL.Text, out szInputValueText);
            // Same as the motor side: "3.5" stores 350 in m_lInputValue_Load, and unparsable text
            // stores 0 and clears the box.
            if (!long.TryParse(szInputValueText, out m_lInputValue_Load))
            {
                TB_RRDlg_Diameter_fomula_NL.Text = "";
            }
        }

        #endregion

        #region EnumToBitmap_MachineType
        /// <summary>
        /// 機械種別の画像を返す
        /// </summary>
        /// <param name="shMachineTypeID">機械種別の値</param>
        /// <returns>機械種別の画像</returns>
        private System.Drawing.Bitmap EnumToBitmap_MachineType(short shMachineTypeID)
        {
            System.Drawing.Bitmap bmpMachineType;

            // Unknown keys fall back to the tooth-count image rather than leaving the picture
            // empty.
            switch (shMachineTypeID)
            {
                case 0:
                    bmpMachineType = Properties.Resources.GENSOKU_GEAR;
                    break;
                case 1:
                    bmpMachineType = Properties.Resources.GENSOKU_DIAM;
                    break;
                default:
                    bmpMachineType = Properties.Resources.GENSOKU_GEAR;
                    break;
            }

            return bmpMachineType;
        }

        
        #endregion


        /// <summary>
        /// 負荷側歯数 入力時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Gear_fomula_NL_TextChanged(object sender, EventArgs e)
        {
            // Runs on every edit and on each programmatic Text assignment, so m_lInputValue_Load
            // always follows this box while it is being changed.
            if (!long.TryParse(TB_RRDlg_Gear_fomula_NL.Text, out m_lInputValue_Load))
            {
                // Clearing raises TextChanged again; parsing "" then fails too, so the result is
                // an empty box with the field at 0.
                TB_RRDlg_Gear_fomula_NL.Text = "";
            }
        }

        /// <summary>
        /// モータ側歯数 入力時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Gear_fomula_NM_TextChanged(object sender, EventArgs e)
        {
            if (!long.TryParse(TB_RRDlg_Gear_fomula_NM.Text, out m_lInputValue_Motor))
            {
                TB_RRDlg_Gear_fomula_NM.Text = "";
            }
        }

        /// <summary>
        /// 負荷側直径 入力時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Diameter_fomula_NL_TextChanged(object sender, EventArgs e)
        {
            string szInputValueText = "";
            _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NL.Text, out szInputValueText);            
            // Partial entries still parse: "12." becomes "1200" and "12.3" becomes "1230".
            if (!long.TryParse(szInputValueText, out m_lInputValue_Load))
            {
                TB_RRDlg_Diameter_fomula_NL.Text = "";
            }
        }

        /// <summary>
        /// モータ側直径 入力時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ON_TB_RRDlg_Diameter_fomula_NM_TextChanged(object sender, EventArgs e)
        {
            string szInputValueText = "";
            _removeDecimalPoint(TB_RRDlg_Diameter_fomula_NM.Text, out szInputValueText);            
            // Writes the same field as the motor tooth box, so whichever motor-side box changed
            // last sets m_lInputValue_Motor.
            if (!long.TryParse(szInputValueText, out m_lInputValue_Motor))
            {
                TB_RRDlg_Diameter_fomula_NM.Text = "";
            }
        }

        /// <summary>
        /// 起動時の減速比の設定値・テキスト表示 
        /// </summary>
        /// <param name="TextBox_NM">減速比テキストボックスモータ側(歯数/直径)</param>
        /// <param name="TextBox_NL">減速比テキストボックス負荷側(歯数/直径)</param>
        /// <param name="bDiameter">直径として表示するかどうか</param>
        private void _inputGearValue(EGearTextBox TextBox_NM, EGearTextBox TextBox_NL, bool bDiameter = false)
        {
            // モータ側の値を表示
            if (m_DefaultValue.RRDLG_NM == m_lInputValue_Motor)
            {
                // A value equal to the default is shown as an empty box, as if nothing had been
                // entered yet.
                TextBox_NM.Text = "";
            }
            else
            {
                // Diameter boxes need the integer formatted as hundredths; tooth boxes show it as
                // it is.
                if (bDiameter == true)
                {   //小数点に変換し表示
                    string szInputValueNM = m_lInputValue_Motor.ToString();
                    string szOutputValueNM = "";
                    // Trace: 5 becomes "0.05", 35 becomes "0.35", and 1234 becomes "12.34".
                    _insertDecimalPoint(szInputValueNM, out szOutputValueNM);
                    TextBox_NM.Text = szOutputValueNM;
                }
                else
                {   // そのまま表示
                    TextBox_NM.Text = m_lInputValue_Motor.ToString();
                }
            }

            
            // 負荷側の値を表示
            if (m_DefaultValue.RRDLG_NL == m_lInputValue_Load)
            {
                TextBox_NL.Text = "";
            }
            else
            {
                if (bDiameter == true)
                {   //小数点に変換し表示
                    string szInputValueNL = m_lInputValue_Load.ToString();
                    string szOutputValueNL = "";
                    _insertDecimalPoint(szInputValueNL, out szOutputValueNL);
                    TextBox_NL.Text = szOutputValueNL;
                }
                else
                {   // そのまま表示
                    TextBox_NL.Text = m_lInputValue_Load.ToString();
                }             
            }
        }

        /// <summary>
        /// 小数点追加(2桁)を表示
        /// </summary>
        /// <param name="szInputValue">表示値</param>
        /// <param name="szOutputValue">変換した表示値</param>
        private void _insertDecimalPoint(string szInputValue, out string szOutputValue)
        {
            szOutputValue = "";

            // Null and empty input are returned unchanged, so an empty tooth box copies across as
            // an empty diameter box.
            if (string.IsNullOrEmpty(szInputValue))
            {   // 空の場合はそのまま返す
                szOutputValue = szInputValue;
                return;
            }

            int nLength = szInputValue.Length;

            // Pads with leading zeros so that one digit always lands in the hundredths place: "7"
            // becomes "0.07".
            if (1 == nLength)
            {   // 1桁の場合 003のように満たない桁を埋めて返す
                szOutputValue = "0.0" + szInputValue;
            }
            else if (2 == nLength)
            {   // 2桁場合 035のように満たない桁を埋めて返す
                szOutputValue = "0." + szInputValue;
            }
            else if (3 <= nLength)
            {   // 表示を満たす桁がある場合は、小数点をつけて返す
                // Puts the point before the last two digits: "12345" has length 5, so the point
                // goes at index 3, giving "123.45".
                szOutputValue = szInputValue.Insert(nLength - 2, ".");

            }
        }

        /// <summary>
        /// 小数点除去を行う
        /// </summary>
        /// <param name="szInputValue">表示値</param>
        /// <param name="szOutputValue">出力値</param>
        private void _removeDecimalPoint(string szInputValue, out string szOutputValue)
        {
            szOutputValue = "";	// 返り値の初期化
            // Empty input stays empty, which then fails long.TryParse in the callers and stores 0.
            if (string.IsNullOrEmpty(szInputValue))
            {   // 空の場合はそのまま返す
                szOutputValue = szInputValue;
                return;
            }

            int nLength = szInputValue.Length;
            // Only the position of the last point is used to count the fraction digits.
            int nDigit = szInputValue.LastIndexOf('.');

            // With no point the text is a whole number, so two zeros scale it to hundredths: "12"
            // becomes "1200".
            if(0 > nDigit)  // 小数点がないとき
            {
                szOutputValue = szInputValue + "00";
                return;
            }
            else
            {//小数点以下が2桁に満たない場合は0を足す
                // One fraction digit gets a trailing zero ("12.3" to "1230"); a trailing point
                // with no digits gets two ("12." to "1200").
                if (1 == nLength - nDigit - 1)
                {
                    szInputValue += "0";
                }
                else if(nLength - nDigit - 1 == 0)
                {
                    szInputValue += "00";
                }

            }
            // Removing the point leaves the integer count of hundredths, e.g. "12.34" becomes
            // "1234".
            szOutputValue = szInputValue.Replace(".", "");	// 引数を置換して返す
        }

        /// <summary>
        /// テキストボックスをクリアする
        /// </summary>
        private void _clearText()
        {
            // Each assignment raises that box's TextChanged handler, so clearing all four boxes
            // also leaves both ratio fields at 0.
            TB_RRDlg_Gear_fomula_NM.Text = "";
            TB_RRDlg_Diameter_fomula_NM.Text = "";
            TB_RRDlg_Gear_fomula_NL.Text = "";
            TB_RRDlg_Diameter_fomula_NL.Text = "";
        }

    }
}
