/*
 * Shows a modal dialog for choosing one of twelve judgement codes for a single channel or for all
 * channels, and hands the chosen code back to the caller. The caller constructs the dialog, calls
 * Initialize with the channel, the table selector and two codes, and then shows it; the Load
 * handler OnInitDialog reads those fields to fill the read-only boxes and the drop-down list. OnOK
 * asks for confirmation and turns the selected list index back into a code, and GetWriteInputRange
 * returns it afterwards. Three places share one fixed order of codes: the list items,
 * ChangeRangeBuffToCmbCurSel and the switch in OnOK, so they must be changed together.
 */
using System;
using System.Drawing;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Windows.Forms;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.Sensor2TypeL
{
    public partial class IntelliSensor2InputRangeDlg : Form
    {
        /// <summary>
        /// Constant aliases for true and false; FALSE is what OnOK passes to ASSERT.
        /// </summary>
        const Boolean TRUE = true;
        const Boolean FALSE = false;

        /// <summary>
        /// Channel index; 0 to 7 select channel texts 1 to 8, and any other value selects the
        /// all-channels text.
        /// </summary>
        private int m_nCH;
        /// <summary>
        /// Caption for the confirmation box, taken from the application-name string in the
        /// constructor.
        /// </summary>
        private String m_MessageTitle;
        /// <summary>
        /// Table selector: exactly 1 picks the C4 string set, and every other value picks the
        /// SIMPLE set.
        /// </summary>
        private ushort m_wCFVal;
        /// <summary>
        /// Code whose text fills the read-only input range box.
        /// </summary>
        private ushort m_wRange;
        /// <summary>
        /// Code used only to choose which list item starts selected.
        /// </summary>
        private ushort m_wAfterRange;

        /// <summary>
        /// Code chosen in OnOK; stays 0 from the constructor unless the user confirms and a listed
        /// index is selected.
        /// </summary>
        private ushort m_BuffWriteVal;

        /// <summary>
        /// Localised strings, fonts and culture; created in the constructor before anything calls
        /// LoadString.
        /// </summary>
        private StringTable m_stringTable;


        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="nCH"></param>
        /// <param name="wCFVal"></param>
        /// <param name="wRange"></param>
        /// <param name="wAfterRange"></param>
        public void Initialize(int nCH, ushort wCFVal, ushort wRange, ushort wAfterRange)
        {
            // Only stores values; they are read when the Load event runs OnInitDialog, so this
            // must be called before the dialog is shown or the constructor defaults apply (channel
            // 1, selector 0, both codes 0).
            m_nCH = nCH;
            m_wCFVal = wCFVal;
            m_wRange = wRange;
            m_wAfterRange = wAfterRange;
        }

        #region -------------- OnInitDialog --------------

        /// <summary>
        /// OnInitDialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnInitDialog(object sender, EventArgs e)
        {
            // Channel text: m_nCH 0 gives the CH1 string and 7 gives CH8, while 8 or -1 falls to
            // the default and shows the all-channels string.
            String BuffStr1 = _T("");
            switch (m_nCH)
            {
                case 0:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH1);
                    break;
                case 1:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH2);
                    break;
                case 2:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH3);
                    break;
                case 3:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH4);
                    break;
                case 4:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH5);
                    break;
                case 5:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH6);
                    break;
                case 6:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH7);
                    break;
                case 7:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_CH8);
                    break;
                default:
                    BuffStr1 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_ALLCH);
                    break;
            }
            this.m_selectChannelTextBox.SetWindowText(BuffStr1);

            String BuffStr2 = _T("");
            // Current code as text; codes with no string fall back to a decimal number.
            BuffStr2 = ChangeRangeBuffToSDisp(m_wCFVal, m_wRange);

            this.m_inputRangeTextBox.SetWindowText(BuffStr2);

            String BuffStr3 = _T("");
            String BuffStr4 = _T("");
            String BuffStr5 = _T("");
            String BuffStr6 = _T("");
            String BuffStr7 = _T("");
            String BuffStr8 = _T("");
            String BuffStr9 = _T("");
            String BuffStr10 = _T("");
            String BuffStr11 = _T("");
            String BuffStr12 = _T("");
            String BuffStr13 = _T("");
            String BuffStr14 = _T("");

            // Clearing first keeps the list at exactly twelve items even if the Load handler runs
            // again.
            m_selectInputRangeComboBox.Items.Clear();

            // Same test as in ChangeRangeBuffToSDisp, so the list uses the same string set as the
            // input range box above it.
            if (1 == m_wCFVal)
            {
                BuffStr3 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_FALSE);
                BuffStr4 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_SMP_INVALID);
                BuffStr5 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_ANGLE_INC);
                BuffStr6 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_DISTANCE_INC);
                BuffStr7 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED1);
                BuffStr8 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED2);
                BuffStr9 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED3);
                BuffStr10 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_OVER_RANGE);
                BuffStr11 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_SMP_ERROR);
                BuffStr12 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_LD_ERROR);
                BuffStr13 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RANGE_CHANGE_ERR);
                BuffStr14 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RANGE_CHANGE_OK);
            }
            else
            {
                BuffStr3 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_FALSE);
                BuffStr4 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_SMP_INVALID);
                BuffStr5 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_ANGLE_INC);
                BuffStr6 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_DISTANCE_INC);
                BuffStr7 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED1);
                BuffStr8 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED2);
                BuffStr9 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED3);
                BuffStr10 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_OVER_RANGE);
                BuffStr11 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_SMP_ERROR);
                BuffStr12 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_LD_ERROR);
                BuffStr13 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RANGE_CHANGE_ERR);
                BuffStr14 = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RANGE_CHANGE_OK);
            }

            // Item order here is the index order that ChangeRangeBuffToCmbCurSel returns and that
            // OnOK maps back to codes: index 0 is code 0x00, 1 to 6 are 0x40 to 0x45, 7 to 9 are
            // 0x47 to 0x49, 10 is 0x4C and 11 is 0x4D.
            this.m_selectInputRangeComboBox.AddString(BuffStr3);
            this.m_selectInputRangeComboBox.AddString(BuffStr4);
            this.m_selectInputRangeComboBox.AddString(BuffStr5);
            this.m_selectInputRangeComboBox.AddString(BuffStr6);
            this.m_selectInputRangeComboBox.AddString(BuffStr7);
            this.m_selectInputRangeComboBox.AddString(BuffStr8);
            this.m_selectInputRangeComboBox.AddString(BuffStr9);
            this.m_selectInputRangeComboBox.AddString(BuffStr10);
            this.m_selectInputRangeComboBox.AddString(BuffStr11);
            this.m_selectInputRangeComboBox.AddString(BuffStr12);
            this.m_selectInputRangeComboBox.AddString(BuffStr13);
            this.m_selectInputRangeComboBox.AddString(BuffStr14);

            int curSel = 0;
            // Example: m_wAfterRange 0x47 gives index 7, which selects the over-range item added
            // as BuffStr10; an unlisted code such as 0x46 gives index 0.
            curSel = ChangeRangeBuffToCmbCurSel(m_wAfterRange);

            this.m_selectInputRangeComboBox.SetCurSel(curSel);

            this.m_selectInputRangeComboBox.SetFocus();

        }

        #endregion

        #region -------------- ChangeRangeBuffToSDisp --------------

        /// <summary>
        /// ChangeRangeBuffToSDisp
        /// </summary>
        /// <param name="wCFVal"></param>
        /// <param name="wRange"></param>
        /// <returns></returns>
        public String ChangeRangeBuffToSDisp(ushort wCFVal, ushort wRange)
        {
            // Looks up the display text for one code: wCFVal chooses the string set and wRange
            // chooses the entry inside it.
            String StrBuff = _T("");

            // Only the value 1 selects the C4 strings; 0, 2 or any other value uses the SIMPLE
            // branch below.
            if (1 == wCFVal)
            {
                switch (wRange)
                {
                    case 0x00:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_FALSE);
                        break;

                    case 0x40:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_SMP_INVALID);
                        break;

                    case 0x41:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_ANGLE_INC);
                        break;

                    case 0x42:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_DISTANCE_INC);
                        break;

                    case 0x43:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED1);
                        break;

                    case 0x44:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED2);
                        break;

                    case 0x45:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RESERVED3);
                        break;

                    case 0x47:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_OVER_RANGE);
                        break;

                    case 0x48:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_SMP_ERROR);
                        break;

                    case 0x49:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_LD_ERROR);
                        break;

                    case 0x4C:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RANGE_CHANGE_ERR);
                        break;

                    case 0x4D:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_C4_JUDGE_RANGE_CHANGE_OK);
                        break;

                    default:
                        // Codes outside the twelve known ones, such as 0x46, 0x4A or 0x4B, are
                        // shown as their decimal value, so 0x46 becomes "70".
                        StrBuff = String.Format(NumberFormat.DefaultInfo, "{0}", wRange);
                        break;
                }
            }
            else
            {
                switch (wRange)
                {
                    case 0x00:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_FALSE);
                        break;

                    case 0x40:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_SMP_INVALID);
                        break;

                    case 0x41:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_ANGLE_INC);
                        break;

                    case 0x42:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_DISTANCE_INC);
                        break;

                    case 0x43:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED1);
                        break;

                    case 0x44:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED2);
                        break;

                    case 0x45:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RESERVED3);
                        break;

                    case 0x47:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_OVER_RANGE);
                        break;

                    case 0x48:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_SMP_ERROR);
                        break;

                    case 0x49:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_LD_ERROR);
                        break;

                    case 0x4C:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RANGE_CHANGE_ERR);
                        break;

                    case 0x4D:
                        StrBuff = LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SIMPLE_JUDGE_RANGE_CHANGE_OK);
                        break;

                    default:
                        // Same decimal fallback as the C4 branch, so an unknown code reads the
                        // same under either string set.
                        StrBuff = String.Format(NumberFormat.DefaultInfo, "{0}", wRange);
                        break;
                }

            }
            return StrBuff;
        }

        #endregion

        #region -------------- ChangeRangeBuffToCmbCurSel --------------

        /// <summary>
        /// ChangeRangeBuffToCmbCurSel
        /// </summary>
        /// <param name="wRange"></param>
        /// <returns></returns>
        public int ChangeRangeBuffToCmbCurSel(ushort wRange)
        {
            // Turns a code into its list position; it is the inverse of the switch in OnOK for the
            // twelve listed codes.
            int nRange = 0;
            switch (wRange)
            {
                case 0x00:
                    nRange = 0;
                    break;

                case 0x40:
                    nRange = 1;
                    break;

                case 0x41:
                    nRange = 2;
                    break;

                case 0x42:
                    nRange = 3;
                    break;

                case 0x43:
                    nRange = 4;
                    break;

                case 0x44:
                    nRange = 5;
                    break;

                case 0x45:
                    nRange = 6;
                    break;

                case 0x47:
                    nRange = 7;
                    break;

                case 0x48:
                    nRange = 8;
                    break;

                case 0x49:
                    nRange = 9;
                    break;

                case 0x4C:
                    nRange = 10;
                    break;

                case 0x4D:
                    nRange = 11;
                    break;

                default:
                    // Unknown codes select the first item, the same item as code 0x00, so the two
                    // cannot be told apart from the selection alone.
                    nRange = 0;
                    break;
            }

            return nRange;
        }

        #endregion

        #region -------------- OnOK --------------

        /// <summary>
        /// OnOK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOK(object sender, EventArgs e)
        {
            int wbuttonid = 0;
            // Asks the user to confirm with the localised setting-check text and the application
            // name as caption.
            wbuttonid = ExtensionMethods.AfxMessageBox(LoadString(GXW3StringID.IDS_SENSOR2TYPEL_SETTING_CHK), m_MessageTitle, 0x00000013);
            // Any reply other than 6 returns at once, leaving the dialog open and m_BuffWriteVal
            // as it was.
            if (wbuttonid != 6)
            {
                return;
            }

            int curSel = 0;
            // Index into the twelve items added by OnInitDialog; it selects which code is stored
            // below.
            curSel = this.m_selectInputRangeComboBox.GetCurSel();


            // Inverse of ChangeRangeBuffToCmbCurSel: index 7 stores 0x47 and index 10 stores 0x4c,
            // skipping the codes that have no list item.
            switch (curSel)
            {
                case 0:
                    m_BuffWriteVal = 0x00;
                    break;

                case 1:
                    m_BuffWriteVal = 0x40;
                    break;

                case 2:
                    m_BuffWriteVal = 0x41;
                    break;

                case 3:
                    m_BuffWriteVal = 0x42;
                    break;

                case 4:
                    m_BuffWriteVal = 0x43;
                    break;

                case 5:
                    m_BuffWriteVal = 0x44;
                    break;

                case 6:
                    m_BuffWriteVal = 0x45;
                    break;

                case 7:
                    m_BuffWriteVal = 0x47;
                    break;

                case 8:
                    m_BuffWriteVal = 0x48;
                    break;

                case 9:
                    m_BuffWriteVal = 0x49;
                    break;

                case 10:
                    m_BuffWriteVal = 0x4c;
                    break;

                case 11:
                    m_BuffWriteVal = 0x4d;
                    break;

                default:
                   // ASSERT has an empty body, so an index outside 0 to 11 still reaches the OK
                   // result with m_BuffWriteVal unchanged.
                   ASSERT(FALSE);
                    break;
            }

            // Setting OK before Close is what lets the caller tell a confirmed choice from the
            // Cancel button, whose DialogResult is Cancel.
            this.DialogResult = DialogResult.OK;

            this.Close();
        }


        #endregion

        #region -------------- GetWriteInputRange --------------

        /// <summary>
        /// GetWriteInputRange
        /// </summary>
        /// <returns></returns>
        public ushort GetWriteInputRange()
        {
            // Meaningful only after the dialog closed with OK; otherwise it is 0 or whatever an
            // earlier confirmation stored.
            return m_BuffWriteVal;
        }

        #endregion

        /// <summary>
        /// Sets defaults and the font before InitializeComponent, then fills control texts after
        /// it, because the controls exist only once InitializeComponent has run.
        /// </summary>
        public IntelliSensor2InputRangeDlg()
        {
            // Default channel index 1, which OnInitDialog shows as the CH2 text if Initialize is
            // never called.
            m_nCH = 1;
            m_MessageTitle = "";
            m_BuffWriteVal = 0;

            // The string table must be created first, since the caption, the font name and the
            // culture check below all read from it.
            this.m_stringTable = StringTable.CreateStringTable<IntelliSensor2InputRangeDlg>(this);
            m_MessageTitle = this.m_stringTable.GetString(
              (Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            string faceName = m_stringTable.GetFontName();
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, faceName);

            // For the ko-KR and zh-TW cultures the form font is set to 8 point; controls created
            // afterwards that keep the default font take it from the form.
            if (m_stringTable.GetCulture() == "ko-KR" || m_stringTable.GetCulture() == "zh-TW")
            {
                int pt = 8;
                this.Font = new System.Drawing.Font(this.Font.Name, pt, this.Font.Style, System.Drawing.GraphicsUnit.Point,
                                                    this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // Builds the controls; Text values written before this line would have no controls to
            // land on.
            InitializeComponent();

            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // Every visible caption comes from the string table, so the designer file sets no Text
            // values.
            this.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_DLG_TITLE);

            this.m_selectChannelLabel.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_CH);
            this.m_inputRangeLabel.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_INPUTRANGE);
            this.m_selectInputRangeLabel.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_SELECT_INPUTRANGE);

            this.m_guidanceInfolabel1.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_INFO);
            this.m_guidanceInfolabel2.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_INFO2);

            this.m_okButton.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_OK);
            this.m_canselButton.Text = this.m_stringTable.GetString(GXW3StringID.IDS_SENSOR2TYPEL_CANCEL);
        }

        /// <summary>
        /// Returns its argument unchanged; it only wraps the string literals used as initial
        /// values.
        /// </summary>
        private string _T(string s)
        {
            return s;
        }

        /// <summary>
        /// Does nothing, so a failed check is neither reported nor stops execution.
        /// </summary>
        private void ASSERT(bool b)
        {
        }

        /// <summary>
        /// Every string lookup in the class goes through m_stringTable, which the constructor sets
        /// before InitializeComponent and before any event can call this.
        /// </summary>
        private string LoadString(GXW3StringID id)
        {
            return m_stringTable.GetString(id);
        }

    }
}
