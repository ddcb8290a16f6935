/*
 * Shows a unit's dot-matrix LED state as a grid of 7 rows by 20 columns of 8x8 PictureBoxes, built
 * by InitializeComponent, and keeps it current by polling the diagnostics model on a timer.
 * Callers construct the dialog and then must call Initialize, which stores the model and unit,
 * sets the title and status label from the model's monitor state, blanks every dot, and starts the
 * timer if monitoring is on. Each tick stops the timer, asks the model for a list of named LED
 * entries, parses the hex string for each row, and redraws the row bit by bit. A successful tick
 * restarts the timer, and a failed one switches the dialog to the stopped state. The start/stop
 * button flips the shared m_bMonitorStatus flag together with the timer, and WndProc turns a
 * session-end query into a deferred warning box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.Unitdiagnostics.Managed
{
    /// <summary>
    /// クラス名 ：LEDDotDialog
    /// 
    /// クラス概要：ユニット診断ドット表示LED状態ダイアログ クラスです。
    /// 
    /// 補足事項 ：なし
    /// </summary>
    public partial class LEDDotDialog : Form
    {
        /// <summary>
        /// MaskLSBnn selects bit nn-1 counted from the least significant bit, so MaskLSB01 is 0x1
        /// and MaskLSB20 is 1 &lt;&lt; 19, 0x80000. The draw methods test only these 20 bits, and
        /// any higher bit in a parsed value has no dot and is ignored.
        /// </summary>
        private const uint MaskLSB01 = 1 << (01 - 1);
        private const uint MaskLSB02 = 1 << (02 - 1);
        private const uint MaskLSB03 = 1 << (03 - 1);
        private const uint MaskLSB04 = 1 << (04 - 1);
        private const uint MaskLSB05 = 1 << (05 - 1);
        private const uint MaskLSB06 = 1 << (06 - 1);
        private const uint MaskLSB07 = 1 << (07 - 1);
        private const uint MaskLSB08 = 1 << (08 - 1);
        private const uint MaskLSB09 = 1 << (09 - 1);
        private const uint MaskLSB10 = 1 << (10 - 1);
        private const uint MaskLSB11 = 1 << (11 - 1);
        private const uint MaskLSB12 = 1 << (12 - 1);
        private const uint MaskLSB13 = 1 << (13 - 1);
        private const uint MaskLSB14 = 1 << (14 - 1);
        private const uint MaskLSB15 = 1 << (15 - 1);
        private const uint MaskLSB16 = 1 << (16 - 1);
        private const uint MaskLSB17 = 1 << (17 - 1);
        private const uint MaskLSB18 = 1 << (18 - 1);
        private const uint MaskLSB19 = 1 << (19 - 1);
        /// <summary>
        /// MaskLSB20 is the top bit of the 20 and is drawn in the leftmost column (LEDxx column
        /// 01), while MaskLSB01 is drawn in the rightmost column (column 20).
        /// </summary>
        private const uint MaskLSB20 = 1 << (20 - 1);

        /// <summary>
        /// Set only by Initialize and used by the status query, every tick and the start branch of
        /// the button, so Initialize must run before the timer or button can be used.
        /// </summary>
        private UnitdiagnosticsModel m_cUnitdiagnosticsModel;
        /// <summary>
        /// Kept for the tick handler, which passes it to UpdateDisplayData together with the unit
        /// number.
        /// </summary>
        private string m_szUnitName;
        /// <summary>
        /// Passed on every tick and cast to int for the model's LED query.
        /// </summary>
        private long m_lUnitNo;
        /// <summary>
        /// モニタステータスプロパティ
        /// </summary>
        public bool m_bMonitorStatus { get; private set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LEDDotDialog()
        {
            // Creates the 140 dot boxes, label, button and timer, and wires Tick, Click and
            // FormClosing. Display and monitoring state stay unset until Initialize is called.
            InitializeComponent();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LEDDotDialog()
        {
            //終了時にダイアログのタイマーが止まっていない場合を考慮して停止状態にする
            MonitorInterval.Stop();
        }

        /// <summary>
        /// 明示的に初期化する処理
        /// </summary>
        /// <param name="CUnitdiagnosticsModel">Model部品の参照</param>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="lUnitNo">ユニット番号</param>
        /// <param name="iCpuNo">CPU番号</param>
        /// <returns></returns>
        public bool Initialize(UnitdiagnosticsModel CUnitdiagnosticsModel, string szUnitName, long lUnitNo, int iCpuNo)
        {
            //引数を保持
            m_cUnitdiagnosticsModel = CUnitdiagnosticsModel;
            // Both values are reused on every timer tick, so they stay fixed for the life of the
            // dialog.
            m_szUnitName = szUnitName;
            m_lUnitNo = lUnitNo;

            // A fixed single border keeps the user from resizing the dialog, whose dot layout uses
            // absolute pixel positions.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;

            //ダイアログのタイトルに番号を表示したいので、書式を取得する。
            string szTitleName = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_LED_TITLE);

            //ダイアログのタイトルを変更する。
            this.Text = string.Format(szTitleName, iCpuNo);

            //モニタ状態表示(モニタ中 “緑に変更”：モニタ停止中 “既定色に変更”）
            label_MonitorStatus.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_STATUS_MONITORING);
            // The monitoring look (green label, stop caption) is applied first as the default, and
            // the branch below overwrites it when the model reports that monitoring is off.
            label_MonitorStatus.BackColor = Color.LawnGreen;
            // The button caption names the action the next click will take, so while monitoring it
            // offers stop.
            this.MonitorOperationBtn.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_MONITOR_STOP);
            // Starts as false, so if the model leaves the ref value unchanged, the dialog opens in
            // the stopped state.
            bool bMonitorStatus = false;
            //モニタ状態を取得する
            m_cUnitdiagnosticsModel.GetMonitorStatus(ref bMonitorStatus);
            // Stopped case: the label switches to the stopped text on the system control colour,
            // and the button offers start.
            if (false == bMonitorStatus)
            {
                //モニタ状態表示
                label_MonitorStatus.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_STATUS_STOPPED);
                // SystemColors.Control gives the label the default dialog background instead of
                // green.
                label_MonitorStatus.BackColor = SystemColors.Control;
                // The caption now offers to start monitoring, which the button handler decides
                // from m_bMonitorStatus.
                this.MonitorOperationBtn.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_MONITOR_START);
            }
            // This flag is the one the button handler reads to choose between stopping and
            // starting, so it must match the label and caption set just above.
            this.m_bMonitorStatus = bMonitorStatus;

            //イメージ表示：全消しを設定する。
            LEDDrawLine01(0);
            // Passing 0 to all seven rows gives every dot the OFF image, so the grid is fully dark
            // until the first successful tick.
            LEDDrawLine02(0);
            // Row 3 of 7, blanked like the others.
            LEDDrawLine03(0);
            // Row 4 of 7.
            LEDDrawLine04(0);
            // Row 5 of 7.
            LEDDrawLine05(0);
            // Row 6 of 7.
            LEDDrawLine06(0);
            // Row 7 of 7, the bottom row of the grid.
            LEDDrawLine07(0);

            //共通ダイアログのフォント調整
            UnitdiagnosticsMessage.Instance.SetFont(this);

            //モニタタイマー停止中かつモニタ中の場合
            if ((false == this.MonitorInterval.Enabled) && (true == this.m_bMonitorStatus))
            {
                //モニタタイマーを始める
                this.MonitorInterval.Start();
                // The timer starts only when it is idle and monitoring is on. It is not started on
                // the stopped path, so a stopped dialog does no polling until the button is
                // pressed.
                this.m_bMonitorStatus = true;
            }
            // Returns true on every path; failures from the model or string lookups surface as
            // exceptions rather than as a false result.
            return true;
        }

        /// <summary>
        /// ドットマトリックスLEDの表示データを更新する
        /// </summary>
        /// <param name="szUnitName">ユニット名称</param>
        /// <param name="lUnitNo">ユニット番号</param>
        /// <returns></returns>
        private bool UpdateDisplayData(string szUnitName, long lUnitNo)
        {
            // Stays true unless the model's LED query reports failure, in which case no row is
            // redrawn and the previous dots remain.
            bool bResult = true;

            //ユニット情報を所得する
            List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList = new List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO>();
            //画面更新判定
            if (this.m_cUnitdiagnosticsModel.GetSystemDataAreaLEDInf((int)lUnitNo, ref stUnitInfoList))
            {
                //LED情報を表示する
                LEDDrawLine01(GetLEDData("DotMatrixLED1", stUnitInfoList));
                // Rows are looked up by the names DotMatrixLED1 to DotMatrixLED7, top to bottom. A
                // name missing from the list parses as 0 and turns that row fully off.
                LEDDrawLine02(GetLEDData("DotMatrixLED2", stUnitInfoList));
                // DotMatrixLED3 drives the third row.
                LEDDrawLine03(GetLEDData("DotMatrixLED3", stUnitInfoList));
                // DotMatrixLED4 drives the fourth row.
                LEDDrawLine04(GetLEDData("DotMatrixLED4", stUnitInfoList));
                // DotMatrixLED5 drives the fifth row.
                LEDDrawLine05(GetLEDData("DotMatrixLED5", stUnitInfoList));
                // DotMatrixLED6 drives the sixth row.
                LEDDrawLine06(GetLEDData("DotMatrixLED6", stUnitInfoList));
                // DotMatrixLED7 drives the bottom row.
                LEDDrawLine07(GetLEDData("DotMatrixLED7", stUnitInfoList));
            }
            else
            {
                //画面更新異常
                bResult = false;
            }

            // A false result makes the tick handler switch monitoring off instead of restarting
            // the timer.
            return bResult;
        }

        /// <summary>
        /// LED情報を取得
        /// </summary>
        /// <param name="szLineStr">取得対象のライン名</param>
        /// <param name="stUnitInfoList">ユニット情報</param>
        /// <returns>LED情報</returns>
        private uint GetLEDData(string szLineStr, List<UnitdiagnosticsProfileDataAnalysis.ST_UNITINFO> stUnitInfoList)
        {
            // Holds 0 if parsing fails; TryParse also writes 0 to its out value on failure.
            uint ui32LEDData = 0;

            // Remains empty when no entry matches the row name, and an empty string fails to
            // parse, giving 0.
            string strData = "";
            // Linear search in list order; the first entry whose name matches wins, and later
            // duplicates are never read.
            foreach (var stUnitInfo in stUnitInfoList)
            {
                // String == compares ordinally and is case-sensitive, so "dotmatrixled1" would not
                // match row 1.
                if (szLineStr == stUnitInfo.szName)
                {
                    //該当ラインのLED情報文字列を取得
                    strData = stUnitInfo.szDevice;
                    // Stops at the first match, so only one entry per row is used.
                    break;
                }
            }
            //LED情報(16進文字列から数値型に変換)
            uint.TryParse(strData, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.CurrentCulture, out ui32LEDData);

            // The device string is read as bare hex digits with no "0x" prefix and no surrounding
            // spaces. For example, "80001" gives 0x80001, which lights the leftmost and rightmost
            // dots, and a value above FFFFFFFF fails and yields 0.
            return ui32LEDData;
        }

        /// <summary>
        /// LEDLine01の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine01(uint ui32Data)
        {
            // Each dot shows ON when its bit is set, with bits running from MaskLSB20 at LED01
            // down to MaskLSB01 at LED20. For 0xF0000 the four leftmost dots light. Every call
            // builds a new 8x8 bitmap for each dot and replaces the box's current Image.
            this.LED01_01.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_01.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_01.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_01.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_01.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_01.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_01.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_01.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_01.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_01.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_01.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_01.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_01.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_01.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_01.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_01.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_01.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_01.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_01.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            // The least significant bit ends up in the rightmost dot of the top row.
            this.LED20_01.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine02の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine02(uint ui32Data)
        {
            // Same bit-to-column mapping as row 1, applied to the second row's boxes. For 0x00001
            // only LED20_02 lights.
            this.LED01_02.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_02.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_02.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_02.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_02.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_02.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_02.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_02.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_02.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_02.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_02.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_02.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_02.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_02.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_02.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_02.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_02.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_02.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_02.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_02.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine03の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine03(uint ui32Data)
        {
            // Third row, same mapping. For 0x55555 every other dot lights, starting with LED02_03,
            // since MaskLSB20 is clear and MaskLSB19 is set.
            this.LED01_03.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_03.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_03.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_03.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_03.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_03.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_03.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_03.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_03.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_03.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_03.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_03.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_03.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_03.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_03.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_03.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_03.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_03.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_03.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_03.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine04の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine04(uint ui32Data)
        {
            // Fourth row, same mapping. A value of 0xFFFFF lights all 20 dots, and bits above bit
            // 19 change nothing.
            this.LED01_04.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_04.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_04.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_04.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_04.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_04.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_04.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_04.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_04.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_04.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_04.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_04.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_04.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_04.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_04.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_04.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_04.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_04.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_04.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_04.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine05の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine05(uint ui32Data)
        {
            // Fifth row, same mapping from the top masked bit at the left to bit 0 at the right.
            this.LED01_05.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_05.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_05.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_05.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_05.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_05.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_05.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_05.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_05.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_05.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_05.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_05.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_05.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_05.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_05.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_05.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_05.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_05.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_05.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_05.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine06の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine06(uint ui32Data)
        {
            // Sixth row, same mapping. The 0 used by Initialize turns every dot OFF.
            this.LED01_06.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_06.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_06.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_06.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_06.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_06.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_06.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_06.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_06.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_06.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_06.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_06.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_06.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_06.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_06.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_06.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_06.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_06.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_06.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_06.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// LEDLine07の描画
        /// </summary>
        /// <param name="ui32Data"></param>
        private void LEDDrawLine07(uint ui32Data)
        {
            // Bottom row, same mapping. Its boxes sit 48 pixels below the top row, 6 rows at the
            // 8-pixel spacing.
            this.LED01_07.Image = ((ui32Data & (MaskLSB20)) == (MaskLSB20)) ? CreateONImage() : CreateOFFImage();
            this.LED02_07.Image = ((ui32Data & (MaskLSB19)) == (MaskLSB19)) ? CreateONImage() : CreateOFFImage();
            this.LED03_07.Image = ((ui32Data & (MaskLSB18)) == (MaskLSB18)) ? CreateONImage() : CreateOFFImage();
            this.LED04_07.Image = ((ui32Data & (MaskLSB17)) == (MaskLSB17)) ? CreateONImage() : CreateOFFImage();
            this.LED05_07.Image = ((ui32Data & (MaskLSB16)) == (MaskLSB16)) ? CreateONImage() : CreateOFFImage();
            this.LED06_07.Image = ((ui32Data & (MaskLSB15)) == (MaskLSB15)) ? CreateONImage() : CreateOFFImage();
            this.LED07_07.Image = ((ui32Data & (MaskLSB14)) == (MaskLSB14)) ? CreateONImage() : CreateOFFImage();
            this.LED08_07.Image = ((ui32Data & (MaskLSB13)) == (MaskLSB13)) ? CreateONImage() : CreateOFFImage();
            this.LED09_07.Image = ((ui32Data & (MaskLSB12)) == (MaskLSB12)) ? CreateONImage() : CreateOFFImage();
            this.LED10_07.Image = ((ui32Data & (MaskLSB11)) == (MaskLSB11)) ? CreateONImage() : CreateOFFImage();
            this.LED11_07.Image = ((ui32Data & (MaskLSB10)) == (MaskLSB10)) ? CreateONImage() : CreateOFFImage();
            this.LED12_07.Image = ((ui32Data & (MaskLSB09)) == (MaskLSB09)) ? CreateONImage() : CreateOFFImage();
            this.LED13_07.Image = ((ui32Data & (MaskLSB08)) == (MaskLSB08)) ? CreateONImage() : CreateOFFImage();
            this.LED14_07.Image = ((ui32Data & (MaskLSB07)) == (MaskLSB07)) ? CreateONImage() : CreateOFFImage();
            this.LED15_07.Image = ((ui32Data & (MaskLSB06)) == (MaskLSB06)) ? CreateONImage() : CreateOFFImage();
            this.LED16_07.Image = ((ui32Data & (MaskLSB05)) == (MaskLSB05)) ? CreateONImage() : CreateOFFImage();
            this.LED17_07.Image = ((ui32Data & (MaskLSB04)) == (MaskLSB04)) ? CreateONImage() : CreateOFFImage();
            this.LED18_07.Image = ((ui32Data & (MaskLSB03)) == (MaskLSB03)) ? CreateONImage() : CreateOFFImage();
            this.LED19_07.Image = ((ui32Data & (MaskLSB02)) == (MaskLSB02)) ? CreateONImage() : CreateOFFImage();
            this.LED20_07.Image = ((ui32Data & (MaskLSB01)) == (MaskLSB01)) ? CreateONImage() : CreateOFFImage();
        }

        /// <summary>
        /// OFFイメージをオブジェクト生成する
        /// </summary>
        /// <returns></returns>
        private Bitmap CreateOFFImage()
        {
            // The 8x8 size matches the PictureBox size, so the image fills the dot exactly.
            Bitmap bitmap = new Bitmap(8, 8);
            // A drawing surface over the new bitmap; it is disposed before returning, and the
            // bitmap itself goes to the caller.
            Graphics g = Graphics.FromImage(bitmap);
            //黒
            g.FillRectangle(Brushes.Black, 0, 0, 8, 8);
            // Only the Graphics is disposed; the bitmap stays alive as the PictureBox image.
            g.Dispose();
            // Plain black, the same colour as the box background, so an OFF dot blends into the
            // dark grid.
            return bitmap;
        }

        /// <summary>
        /// ONイメージをオブジェクト生成する
        /// </summary>
        /// <returns></returns>
        private Bitmap CreateONImage()
        {
            // Same 8x8 size as the OFF image, so both can be swapped in the same box.
            Bitmap bitmap = new Bitmap(8, 8);
            // The black fill first and the OrangeRed 6x6 square at (1,1) second leave a 1-pixel
            // black border, so two lit neighbours, 8 pixels apart, keep a 2-pixel dark gap.
            Graphics g = Graphics.FromImage(bitmap);
            //黒
            g.FillRectangle(Brushes.Black, 0, 0, 8, 8);
            //オレンジ
            g.FillRectangle(Brushes.OrangeRed, 1, 1, 6, 6);
            // The Graphics is released once both fills are done.
            g.Dispose();
            // Caller assigns the bitmap to a dot box.
            return bitmap;
        }

        /// <summary>
        /// ダイアログ位置の調整
        /// </summary>
        /// <param name="main">親画面</param>
        public void SetDialogPosition(Form main)
        {
            //呼出元の矩形を取得する
            Rectangle oRectWindow = main.Bounds;

            // 親の作業領域の幅と高さを得る(タスクバーを除いた領域になる）
            int nWorkingAreaHeight = Screen.GetWorkingArea(main).Height;
            // Working area of the screen holding the parent, excluding the taskbar; only its width
            // and height are used below, for the fallback.
            int nWorkingAreaWidth = Screen.GetWorkingArea(main).Width;

            //表示位置を手動に設定
            this.StartPosition = FormStartPosition.Manual;
            //起動位置を呼出元の中央とする
            this.Left = (oRectWindow.Left) + (((oRectWindow.Width) - this.Width) / 2);
            // Centres over the parent. For a parent at Left 100 and Width 800 and a dialog 340
            // wide, Left is 100 + (800 - 340) / 2 = 330.
            this.Top = (oRectWindow.Top) + (((oRectWindow.Height) - this.Height) / 2);

            //マージンを含めたスクリーンの領域を取得する
            Rectangle rect = this.GetTotalBound();

            // スクリーンからはみ出ないか確認する
            if (((this.Left < rect.Left) ||
                 (rect.Width < (this.Left + this.Width))) ||
                ((this.Top < rect.Top) ||
                 (rect.Height < (this.Top + this.Height))))
            {
                //作業領域の中央に設定する
                this.Left = (nWorkingAreaWidth / 2) - (this.Width / 2);
                // The fallback uses only the working area's size, so the result is measured from
                // the coordinate origin. A 1920x1040 area and a 340x120 dialog give Left 790 and
                // Top 460.
                this.Top = (nWorkingAreaHeight / 2) - (this.Height / 2);
            }
        }

        /// <summary>
        /// 接続モニタ中の全マージンを含めた画面範囲を取得します。
        /// </summary>
        /// <returns>マージンを含めた画面範囲</returns>
        public Rectangle GetTotalBound()
        {
            // width1 and height1 track the smallest left and top edges, and width2 and height2 the
            // largest right and bottom edges. All start at 0, so the origin always falls inside
            // the result.
            int width1 = 0;
            int width2 = 0;
            int height1 = 0;
            int height2 = 0;

            //現在のマージンを含めたディスプレイ座標を取得
            int left = 0;
            // Reassigned for each screen in the loop below.
            int top = 0;
            int right = 0;
            int bottom = 0;

            //接続中のモニタ毎に座標範囲を取得する
            foreach (Screen screen in Screen.AllScreens)
            {
                //現在のディスプレイ座標を取得
                left = screen.Bounds.X;
                // right and bottom are exclusive edges, so a 1920-wide screen at X 0 gives right
                // 1920.
                top = screen.Bounds.Y;
                right = screen.Bounds.X + screen.Bounds.Width;
                bottom = screen.Bounds.Y + screen.Bounds.Height;

                // Keeps the running minimum and maximum edges over all connected screens.
                if (left < width1) width1 = left;
                if (top < height1) height1 = top;
                if (width2 < right) width2 = right;
                if (height2 < bottom) height2 = bottom;
            }
            // Only when the smallest left edge is 0 does this subtraction run, and it then leaves
            // width2 unchanged. Screens at (0,0) and (1920,0), each 1920x1080, give (0, 0, 3840,
            // 1080). With one at (-1920,0), width2 stays the right edge 1920.
            if (0 <= width1) width2 = width2 - width1;
            // The same rule applies vertically, so Height holds the bottom edge coordinate.
            // SetDialogPosition compares it against the dialog's bottom edge.
            if (0 <= height1) height2 = height2 - height1;

            //画面の有効領域(モニタ接続中の）を矩形に設定する。
            Rectangle rect = new Rectangle(width1, height1, width2, height2);

            // The caller uses Width and Height as the right and bottom limits in its off-screen
            // test.
            return rect;
        }

        /// <summary>
        /// MonitorIntervalのタイマが起動したら、呼ばれてる処理
        /// </summary>
        /// <param name="sender">送信先</param>
        /// <param name="e">イベント</param>
        private void MonitorInterval_Tick(object sender, EventArgs e)
        {
            //更新処理中はタイマーを停止しておく
            MonitorInterval.Stop();

            //表示データの更新
            if (true == UpdateDisplayData(m_szUnitName, m_lUnitNo))
            {
                // The timer is stopped above, so after a successful update it is restarted here
                // and the next tick waits a full interval after drawing finishes. No Interval is
                // set in InitializeComponent, so the Timer default of 100 ms applies. A failed
                // update instead goes to the button handler, which takes its stop branch, because
                // the timer runs only while m_bMonitorStatus is true.
                if (false == MonitorInterval.Enabled)
                {
                    // Restarting only here means a slow model call can never overlap the next
                    // tick.
                    MonitorInterval.Start();
                }
            }
            else
            {
                //画面更新失敗→モニタストップ
                MonitorOperationBtn_Click(sender, e);
            }
        }

        /// <summary>
        /// モニタ開始・停止ボタン押下イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorOperationBtn_Click(object sender, EventArgs e)
        {
            // The whole toggle is guarded. If a string lookup or the filter reset throws, the
            // message is shown, and any steps already done, such as a started timer, stay in
            // effect.
            try
            {
                //モニタ中：モニタ停止ボタン押下
                if (true == this.m_bMonitorStatus)
                {
                    // Stop branch: label, caption and flag are switched to stopped before the
                    // timer halts.
                    label_MonitorStatus.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_STATUS_STOPPED);
                    label_MonitorStatus.BackColor = SystemColors.Control;
                    this.MonitorOperationBtn.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_MONITOR_START);
                    // Cleared together with the label change, so a later click takes the start
                    // branch.
                    this.m_bMonitorStatus = false;

                    //モニタタイマー停止する
                    this.MonitorInterval.Stop();
                }
                else
                {
                    // Start branch: label turns green, and the button now offers stop.
                    label_MonitorStatus.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_STATUS_MONITORING);
                    label_MonitorStatus.BackColor = Color.LawnGreen;
                    this.MonitorOperationBtn.Text = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UT_MONITOR_STOP);
                    // Set before the timer starts so that a failed tick will take the stop branch.
                    // Tick runs on the UI thread after the interval, so the filter reset below
                    // always happens before the first poll.
                    this.m_bMonitorStatus = true;

                    //モニタタイマー開始する
                    this.MonitorInterval.Start();

                    //メッセージエラーフィルタ解除
                    m_cUnitdiagnosticsModel.ResetMMErrorFilter();
                }
            }
            catch (System.Exception Ex)
            {
                // Exceptions from either branch end here, reported through the shared message
                // helper rather than thrown to the event loop.
                UnitdiagnosticsMessage.Instance.ShowMessage(Ex);
                // Leaves the handler without reverting any state already changed.
                return;
            }
        }
        
        /// <summary>
        /// ダイアログを閉じる．
        /// </summary>
        private void CloseBtn_Click(object sender, FormClosingEventArgs e)
        {
            // Stops polling as the form closes so no tick runs against a closing dialog. Closing
            // is not cancelled, because e.Cancel is left unchanged.
            MonitorInterval.Stop();
        }

        #region WndProc処理(ログオフ対応)

        /// <summary>
        /// Win32 PostMessage queues a message to the window and returns at once without waiting for
        /// it to be handled.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, Int32 lParam);

        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m">Message／WN_QUERYENDSESSION,／WM_LOGOFF</param>
        protected override void WndProc(ref Message m)
        {
            // Only the two session messages are handled here, and everything else takes the base
            // path.
            switch (m.Msg)
            {
                //ログオフ
                case NativeMethods.WM_QUERYENDSESSION:
                    // 自身にログオフメッセージ投函
                    PostMessage(Handle, NativeMethods.WM_LOGOFF, IntPtr.Zero, 0);
                    //メッセージ処理済み
                    m.Result = (IntPtr)0;

                    // A 0 result to WM_QUERYENDSESSION tells Windows this window asks that the
                    // session not end, and base is not called. The warning is posted rather than
                    // shown here, so the query returns first.
                    break;

                //ログオフメッセージ投函
                case NativeMethods.WM_LOGOFF:
                    // メッセージボックス表示
                    string szMessage = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_WIN_LOGOFF);
                    // The warning box is modal and blocks this window's message loop until the
                    // user presses OK.
                    string szTitle = UnitdiagnosticsMessage.Instance.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);
                    MessageBox.Show(szMessage, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The custom message is consumed here and not passed to base.
                    break;

                //上記以外のメッセージ受信時
                default:
                    // Painting, input, closing and all other messages keep the Form's default
                    // processing.
                    base.WndProc(ref m);
                    // No further handling is done here.
                    break;
            }
        }

        #endregion

    }
}
