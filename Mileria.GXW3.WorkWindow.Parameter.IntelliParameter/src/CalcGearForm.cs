/*
 * Shows a dialog with the movement amount per pulse, computed as movement ÷ pulses per rotation ×
 * unit magnification. SetParameter must be called before the form is shown, because the Load
 * handler reads its fields to build the title, the unit labels and the result. The constructor
 * sets localized texts first, then Load overwrites the labelMove text and the title using the axis
 * number and unit.
 */
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;
using System;
using System.Text;
using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;


namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameter
{
    public partial class CalcGearForm : Form
	{
        private StringTable     m_resourceManager;

        /// <summary>
        /// Formatted result of InitCalcGear, kept as a string so it matches the label text exactly.
        /// </summary>
        private string          m_calcGearResult;       // パルス換算値

        private string          m_dialogTitle;          // Dialog title
        private int             m_axisNo;               // Axis no
        /// <summary>
        /// Converted to double in the division, so a zero here does not throw: a nonzero movement
        /// gives Infinity and a zero movement gives NaN, which is then shown as is.
        /// </summary>
        private int             m_pulse = 0;            // 移動量換算用 / パルス / 割る数
        private double          m_movemt = 0.0;         // 移動量換算用 / 移動量 / 割られる数
        private int             m_magni = 0;            // 移動量換算用 / 単位倍率 / かける数

        private string          m_engUnit;              // Eng unit

        public CalcGearForm()
		{
			InitializeComponent();
            this.InitialString();
            // Created after InitialString, which uses StringResource.Instance instead, and before
            // the font call that needs this table's font name.
            m_resourceManager = StringTable.CreateStringTable(this);
            FontSizeAdjustment.ChangeFontInControl(this,m_resourceManager.GetFontName());
        }

        private void InitialString()
        {
            labelMove.Text = StringResource.Instance.GetString(GXW3StringID.GXW3PGR_STRID_19001);
            groupBoxCalcGear.Text = StringResource.Instance.GetString(GXW3StringID.GXW3PGR_STRID_19002);
            labelMagni.Text = StringResource.Instance.GetString(GXW3StringID.GXW3PGR_STRID_19003);
            labelPulse.Text = StringResource.Instance.GetString(GXW3StringID.GXW3PGR_STRID_19004);
            buttonClose.Text = StringResource.Instance.GetString(GXW3StringID.GXW3PGR_STRID_00003);
        }

        // eventhandler function

        private void CalcGearForm_Load(object sender, EventArgs e)
        {
            // initialize dialog text
            this.InitDialogText();

            // initialize CalcGear
            this.InitCalcGear();
        }

		private void InitDialogText()
		{
			// タイトル表示設定
            this.Text = m_resourceManager.GetString(GXW3StringID.GXW3PGR_STRID_19205) + m_axisNo.ToString() + m_resourceManager.GetString(GXW3StringID.GXW3PGR_STRID_19206);
			// A null dialog title adds nothing but the trailing space, since string concatenation
			// treats null as empty.
			this.Text = this.Text + " " + m_dialogTitle;		// When execute IntelliParameter from menu

			// 単位表示
			this.labelEngUnit.Text = "[" + m_engUnit + "]";
            // Replaces the text InitialString set, adding the engineering unit in brackets.
            this.labelMove.Text = m_resourceManager.GetString(GXW3StringID.GXW3PGR_STRID_19050) + "[" + m_engUnit + "]";
		}

        // MoveAmm計算
        private void InitCalcGear()
        {
            //
            // 移動量算出計算式
            // 機械系パラメータ[移動量]÷機構系パラメータ[1回転あたりのパルス数]×機械系パラメータ[単位倍率]
            //
            double val = (this.m_movemt / this.m_pulse) * this.m_magni;

            // Example: movement 10.0, pulses 4 and magnification 1000 give 10.0 / 4 × 1000 = 2500.
            this.m_calcGearResult = val.ToString(NumberFormat.DefaultInfo);

            // 表示
            this.labelCalcRearResult.Text = m_calcGearResult;

            return;
        }

		// Eventhandler functions

        private void buttonClose_Click(object sender, EventArgs e)
        {
			// CalcGearFormを閉じる
            this.Close();
		}

        /// <summary>
        /// パルス換算計算の計算式に使用するプロパティ値を設定する
        /// </summary>
        /// <param name="calcGearPulse">割る数</param>
        /// <param name="calcGearMovemt">割られる数</param>
        /// <param name="calcGearMagni">かける数</param>
		public void SetParameter(int calcGearPulse, double calcGearMovemt, int calcGearMagni, int axisNo, string dialogTitle, string engUnit)
        {
            // The division in InitCalcGear uses these three values.
            this.m_pulse = calcGearPulse;
            this.m_movemt = calcGearMovemt;
            this.m_magni = calcGearMagni;

            // ダイアログタイトル設定用
            this.m_axisNo = axisNo;
            this.m_dialogTitle = dialogTitle;

            // 単位
            this.m_engUnit = engUnit;		

			return;
		}
	}
}
