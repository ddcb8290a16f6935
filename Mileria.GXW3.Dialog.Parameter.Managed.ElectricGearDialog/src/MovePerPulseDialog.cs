/*
 * Shows a modal window with a controller-to-driver ratio: the denominator divided by the
 * numerator, plus a unit label from the caller. The constructor builds the controls and then sets
 * their captions from the string table. DoModal fills in the result and the unit through
 * Initialize and then calls ShowDialog. Any exception from either step is caught and ignored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Parameter.Managed.ElectricGearDialog
{
    /// <summary>
    /// ドライバ単位指令あたりの移動量表示ダイアログ 
    /// </summary>
    public partial class MovePerPulseDialog : Form
    {
        /// <summary>
        /// 文字列テーブルアクセサ
        /// </summary>
        private StringTable m_stringTable;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MovePerPulseDialog()
        {           
            ForeColor = Color.Black;

            //文字列テーブル参照
            m_stringTable = Singleton<ResourceControllerFactory>.Instance.Create();

            // The labels and the button only exist after InitializeComponent, so the caption
            // assignments below must come after it.
            InitializeComponent();
            
            Text = m_stringTable.GetString(GXW3StringID.S_ELECDLG_MOVECALC);
            LB_Fomula_MovePerPulse.Text = m_stringTable.GetString(GXW3StringID.S_ELECDLG_MOVECALC_MOVEPERPULSE);
            LB_DriverConvNume.Text = m_stringTable.GetString(GXW3StringID.S_ELECDLG_MOVECALC_NUME);
            LB_DriverConvDeno.Text = m_stringTable.GetString(GXW3StringID.S_ELECDLG_MOVECALC_DENO);
            BT_Close.Text = m_stringTable.GetString(GXW3StringID.S_ELECDLG_MOVECALC_CLOSE);
        }


        /// <summary>
        /// ドライバ単位指令あたりの移動量表示ダイアログ出力
        /// </summary>
        /// <param name="lDriverConvNume">ドライバ単位変換比分子 (ドライバ)</param>
        /// <param name="lDriverConvDeno">ドライバ単位変換比分母 (コントローラ)</param>
        /// <param name="strUnit">単位</param>
        public void DoModal(ulong lDriverConvNume, ulong lDriverConvDeno, ref string strUnit)
        {
            try
            {
                // The controls are filled before ShowDialog because ShowDialog blocks until the
                // window closes.
                Initialize(lDriverConvNume, lDriverConvDeno, ref strUnit);
         
                ShowDialog();
            }
            catch
            {
            }
        }


        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="lDriverConvNume">ドライバ単位変換比分子 (ドライバ)</param>
        /// <param name="lDriverConvDeno">ドライバ単位変換比分母 (コントローラ)</param>
        /// <param name="strUnit">単位文字列</param>
       
        private void Initialize(ulong lDriverConvNume, ulong lDriverConvDeno, ref string strUnit)
        {
            // The result stays 0 when the numerator is 0, so no division takes place.
            double answer = 0;

            // ドライバ単位指令あたりの移動量計算
            if (lDriverConvNume != 0)
            {
                // Both values are cast to double, so 1 / 3 gives 0.333… instead of the integer
                // result 0; a denominator of 1000 with a numerator of 4 gives 250.
                answer = (double)lDriverConvDeno / (double)lDriverConvNume;
            }

            // e-5以下の値なら指数表示にする
            if (answer > (double) 0.00001)
            {
                TB_Answer.Text = answer.ToString();
            }
            else
            {
                // Values at or below 0.00001, zero included, use 14-decimal exponent form:
                // 0.000005 becomes 5.00000000000000e-006.
                TB_Answer.Text = answer.ToString("e14");
            }

            // 単位
            LB_Unit.Text = strUnit;
        }

        
        /// <summary>
        ///ドライバ単位指令あたりの移動量ダイアログのクローズボタンが押されたときの処理
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">パラメータ</param>
        private void BT_Close_Click(object sender, EventArgs e)
        {
            // Closing the form ends the ShowDialog call in DoModal.
            this.Close();
        }
    }
}
