/*
 * Lets the user pick several months, days of the month or weekdays from a multi-select list, and
 * stores the picks as a bitmask in which bit n stands for list item n. DialogType, one of the
 * DateControl setting constants, must be set before the form is shown. The Load handler reads it
 * to choose the title and items, then preselects items from the bits of EditValue. Clicking OK
 * folds the selection back into EditValue and, through the button's DialogResult, closes the
 * dialog; Cancel leaves EditValue unchanged. GetBitPosString and GetStringBitPos translate between
 * a position and its display text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
    /// <summary>
    /// 日時設定ダイアログ
    /// </summary>
    public partial class DateSettingDialog : Form
    {
        #region メンバ変数

        /// <summary>
        /// 曜日マップ
        /// </summary>
        private Dictionary<uint, string> m_WeekInfoMap = null;

        #region 種別定数

        /// <summary>
        /// 月
        /// </summary>
        public static uint Def_Monday = 1;

        /// <summary>
        /// 火
        /// </summary>
        public static uint Def_Tuesday = 2;

        /// <summary>
        /// 水
        /// </summary>
        public static uint Def_Wednesday = 3;

        /// <summary>
        /// 木
        /// </summary>
        public static uint Def_Thursday = 4;

        /// <summary>
        /// 金
        /// </summary>
        public static uint Def_Friday = 5;

        /// <summary>
        /// 土
        /// </summary>
        public static uint Def_Saturday = 6;

        /// <summary>
        /// 日
        /// </summary>
        public static uint Def_Sunday = 7;

        #endregion
        #endregion

        /// <summary>
        /// ダイアログ種別
        /// </summary>
        public ushort DialogType { get; set; }

        /// <summary>
        /// 編集値
        /// </summary>
        public uint EditValue { get; set; }

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DateSettingDialog()
        {
            InitializeComponent();

            // The Cancel caption comes from the string resources, since the designer leaves it
            // empty.
            this.ButtonCancel.Text = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_BTN_CANCEL);

            // Weekday names are keyed by Def_Monday through Def_Sunday (1 to 7). The Load handler
            // lists them in that key order, so list index 0 is Monday.
            this.m_WeekInfoMap = new Dictionary<uint, string>();
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Monday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_MONDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Tuesday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_TUESDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Wednesday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_WEDNESDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Thursday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_THURSDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Friday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_FRIDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Saturday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_SATURDAY));
            this.m_WeekInfoMap.Add(DateSettingDialog.Def_Sunday, StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_SUNDAY));

            // Runs last so the font change reaches every control created by InitializeComponent.
            StringResource.Instance.ChangeFontInControl(this);
        }

        /// <summary>
        /// ビート位置から文字列を取得する
        /// </summary>
        /// <param name="dwBitPos">ビット位置</param>
        /// <returns>表示用文字列</returns>
        public string GetBitPosString(uint dwBitPos)
        {
            string str = "";

            // Monthly and daily positions are shown as their number. Weekday positions look up the
            // name in m_WeekInfoMap, where any value outside 1 to 7 throws KeyNotFoundException.
            // Any other DialogType gives an empty string.
            switch (this.DialogType)
            {
                case DateControl.DateSettingMonthly:
                case DateControl.DateSettingDaily:
                    str = dwBitPos.ToString();
                    break;
                case DateControl.DateSettingWeek:
                    str = this.m_WeekInfoMap[dwBitPos];
                    break;
            }

            return str;
        }

        /// <summary>
        /// 文字列からビットポジションを取得する
        /// </summary>
        /// <param name="szString">文字列</param>
        /// <returns>ビットポジション</returns>
        public uint GetStringBitPos(string szString)
        {
            uint dwBitPos = 0;

            switch (this.DialogType)
            {
                case DateControl.DateSettingMonthly:
                case DateControl.DateSettingDaily:
                    // A string that does not parse leaves dwBitPos at 0, since TryParse sets its
                    // out value to 0 on failure.
                    UInt32.TryParse(szString, out dwBitPos);
                    break;
                case DateControl.DateSettingWeek:
                    // Matches the bare weekday name from the map, not the list text, which has the
                    // weekday suffix appended. When nothing matches the result stays 0.
                    foreach (uint dwBit in this.m_WeekInfoMap.Keys)
                    {
                        if (szString == this.m_WeekInfoMap[dwBit])
                        {
                            dwBitPos = dwBit;
                            break;
                        }
                    }
                    break;
            }

            return dwBitPos;
        }

        #endregion

        #region イベント
        #region DateSettingDialog

        /// <summary>
        /// 日時設定ダイアログ ロードイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DateSettingDialog_Load(object sender, EventArgs e)
        {
            // The items are rebuilt from scratch for the current DialogType.
            this.ListBoxDate.Items.Clear();

            string szDateName = "";

            switch (this.DialogType)
            {
                case DateControl.DateSettingMonthly:
                    //タイトル
                    this.Text = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_MONTH_TITLE);

                    szDateName = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_MONTH);
                    // Each item reads as the number followed by the unit text, so the list index
                    // is the value minus 1.
                    for (ushort i = 1; i <= 12; i++)
                    {
                        this.ListBoxDate.Items.Add(i.ToString() + szDateName);
                    }
                    break;
                case DateControl.DateSettingDaily:
                    //タイトル
                    this.Text = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_DAY_TITLE);

                    szDateName = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_DAY);
                    for (ushort i = 1; i <= 31; i++)
                    {
                        this.ListBoxDate.Items.Add(i.ToString() + szDateName);
                    }
                    break;
                case DateControl.DateSettingWeek:
                    //タイトル
                    this.Text = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_WEEK_TITLE);

                    szDateName = StringResource.Instance.GetString(GXW3StringID.StringID_DLG_PARAMETER_SETTING_YOUBI);
                    for (uint i = DateSettingDialog.Def_Monday; i <= DateSettingDialog.Def_Sunday; i++)
                    {
                        this.ListBoxDate.Items.Add(this.m_WeekInfoMap[i] + szDateName);
                    }
                    break;
            }

            //データロード
            this.LoadData(this.EditValue);
        }


        #endregion

        #region ButtonOK

        /// <summary>
        /// OKボタン クリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // Only OK writes EditValue back; the button's DialogResult.OK then closes the form.
            this.EditValue = this.SaveData();
        }

        #endregion
        #endregion

        #region メソッド
        #region 汎用メソッド

        /// <summary>
        /// データロード
        /// </summary>
        /// <param name="dwData">編集値</param>
        private void LoadData(uint dwData)
        {
            // iMax matches the number of items the Load handler adds for the same DialogType. An
            // unknown type leaves it at 0, and nothing is selected.
            int iMax = 0;
            uint dwBitPos;

            switch (this.DialogType)
            {
                case DateControl.DateSettingMonthly:
                    iMax = 12;
                    break;
                case DateControl.DateSettingDaily:
                    iMax = 31;
                    break;
                case DateControl.DateSettingWeek:
                    iMax = 7;
                    break;
            }

            // Bit i selects list item i, so the items must already exist; this is why LoadData is
            // called at the end of the Load handler. Example: in monthly mode, dwData 5 (binary
            // 101) selects indices 0 and 2, which are months 1 and 3. Bits at or above iMax are
            // ignored.
            dwBitPos = 0x01;
            for (int i = 0; i < iMax; i++)
            {
                if ((dwData & dwBitPos) != 0)
                {
                    this.ListBoxDate.SelectedIndices.Add(i);
                }

                dwBitPos = dwBitPos << 1;
            }
        }

        /// <summary>
        /// データセーブ
        /// </summary>
        /// <returns>編集値</returns>
        private uint SaveData()
        {
            // With no selection the result stays 0.
            uint dwData = 0;

            if (0 < this.ListBoxDate.SelectedIndices.Count)
            {
                foreach (int selectdIndex in this.ListBoxDate.SelectedIndices)
                {
                    uint dwBitPos = 0x01;

                    // Shifting selectdIndex times gives 1 << selectdIndex. Indices 0 and 2 give 1
                    // | 4 = 5, the same value LoadData turns back into that selection. The largest
                    // index, 30 in the daily list, still fits in a uint.
                    for (int i = 0; i < selectdIndex; i++)
                    {
                        dwBitPos = dwBitPos << 1;
                    }

                    //データ生成
                    dwData |= dwBitPos;
                }
            }

            return dwData;
        }


        #endregion
        #endregion
    }
}
