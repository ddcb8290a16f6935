/*
 * Runs the positioning test dialog for one selected unit: it builds a monitor grid through
 * PMTestData, polls it on timers and turns button presses into test commands for the chosen axis.
 * Initialize must succeed before the form is shown, because it creates m_TestData and starts
 * monitoring, and the Load handler and every command handler dereference m_TestData. Load fills
 * the combos, picks defaults and starts two UI-thread timers: a 10 ms one that refreshes the grid
 * and the button states, and a 100 ms one that refreshes the system area. The function combo shows
 * one of four panels, and the start-kind radio buttons choose which inputs StartPositioning reads.
 * Numeric input is parsed from text, checked against the range for the axis unit, written back to
 * its box in normalized form, and only then sent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    /// <summary>
    /// PLCパラメータモニタ機能のダイアログ（種類R）
    /// </summary>
    public partial class PositioningTestDlg : PositioningMonitorTestDlg
    {
        #region 列挙
        /// <summary>
        /// スタートの種類
        /// </summary>
        private enum START_KIND
        {
            /// <summary>
            /// 位置決めデータNo.
            /// </summary>
            Positioning,
            /// <summary>
            /// ブロックNo.
            /// </summary>
            Block,
            /// <summary>
            /// 複数軸同時
            /// </summary>
            Multiple,
        };
        #endregion

        /// <summary>
        /// モニタ間隔時間（入力値） ms
        /// </summary>
        private const int MonitorIntervalTime = 10;
        /// <summary>
        /// システムエリア更新間隔時間（入力値） ms
        /// </summary>
        private const int SysAreaUpdateIntervalTime = 100;

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary>
        /// モニタタイマ
        /// </summary>
        private Timer m_MonitorTimer = null;

        /// <summary>
        /// システムエリアタイマ
        /// </summary>
        private Timer m_SystemAreaUpdateTimer = null;

        /// <summary>
        /// テスト用データ
        /// </summary>
        private PMTestData m_TestData = null;

        /// <summary>
        /// スタートの種類
        /// </summary>
        private START_KIND m_StartKind = START_KIND.Positioning;

        /// <summary>
        /// キーボードON判定
        /// </summary>
        private bool m_keyOnFlg = false;

        /// <summary>
        /// エラーコード行位置
        /// </summary>
        private int m_errorRow = 0;

        /// <summary>
        /// ワーニングコード行位置
        /// </summary>
        private int m_warningRow = 0;

        /// <summary>
        /// M-Code行位置
        /// </summary>
        private int m_mCodeRow = 0;

        /// <summary>
        /// 軸単位の型
        /// </summary>
        private PMTestData.PR1_TYPE m_AxisPr1Type = PMTestData.PR1_TYPE.MM;

        /// <summary>
        /// 正転／逆転
        /// </summary>
        private bool m_fwdRev = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PositioningTestDlg()
        {
            // The string table is created first because the font name and culture checks below,
            // and every label text, read from it.
            m_stringTable = StringTable.CreateStringTable<PositioningTestDlg>(this);
            // The font is changed before InitializeComponent so that controls created there, which
            // have no font of their own, inherit the adjusted form font.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
            
            // 韓国／台湾の考慮処理
            if ("ko-KR" == m_stringTable.GetCulture()
                   || "zh-TW" == m_stringTable.GetCulture())
            {
                // For the Korean and Traditional Chinese cultures the form font is rebuilt at 8
                // points, keeping the current name, style and GDI settings.
                System.Drawing.Font cFont;
                int cFontSize;
                cFontSize = 8;
                cFont = new System.Drawing.Font(this.Font.Name, cFontSize, this.Font.Style, System.Drawing.GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                this.Font = cFont;
            }

            // Controls exist only from here on; any code that touches a control must run after
            // this call.
            InitializeComponent();
            // Applies the text rendering setting to every control just created.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);
        }

        /// <summary>
        /// PLCパラメータモニタ種類RDのダイアログを初期化します。
        /// </summary>
        /// <returns>true:成功しました。false:失敗しました。</returns>
        public override bool Initialize()
        {
            // 基底初期化
            if (false == base.Initialize())
            {
                // Stops at once if the base setup fails, so no test data object or monitoring is
                // created.
                return false;
            }

            // If the user backs out of unit selection, Initialize returns false so the caller can
            // treat the dialog as not set up and keep the previous dialog open.
            if (!ShowUnitSelectDlg(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Name)))
            {
                // 戻る場合、初期化失敗の処理。前のダイアログが閉じない状態があるから。
                return false;
            }

            // The axis count is read once here to size the test data; Load calls GetUnitAxisCount
            // again when it builds the axis combo.
            ushort unitaxiscount = GetUnitAxisCount();

            // PLCパラメータモニタ種類（GUIテスト用）クラス
            m_TestData = new PMTestData(m_UnitName);

            // モニタ軸数設定
            m_TestData.SetAxisCount(unitaxiscount);
            // ユニット情報設定
            m_TestData.SetUnitInfo(m_StartIO, m_ProperCode);

            // エラーコード行位置
            m_errorRow = m_TestData.GetErrorWarningRowPosition(CLASS_TYPE.ERRCODE);
            // ワーニングコード行位置
            m_warningRow = m_TestData.GetErrorWarningRowPosition(CLASS_TYPE.WARNINGCODE);
            // M-Code行位置
            m_mCodeRow = m_TestData.GetMCodePosition();

            // Shows the unit name and its start I/O text in the two read-only boxes at the top of
            // the form.
            txt_TargetUnit.Text = m_UnitName;
            // The grid frame is built here; the row positions cached just above must match the
            // rows this call creates, because the timer and click handlers index the grid with
            // them.
            txt_Address.Text = m_StartIOString;

            // C1FlexGridの枠作成
            m_TestData.CreateMonitorArea(ref monitorFlexGrid);

            // モニタ開始
            return StartMonitor();
        }

        /// <summary>
        /// 解放＆削除処理
        /// </summary>
        public void Dispose()
        {
            // The null check makes a second call skip the release, since m_TestData is cleared
            // after its connection is released.
            if (null != m_TestData)
            {
                // モニタ解除
                m_TestData.DisposeDzClient();
                // Clearing the reference also makes the FormClosing handler return early if it
                // runs after this.
                m_TestData = null;
            }
            // Calls the parameterless base Dispose after the test data connection has been
            // released.
            base.Dispose();
        }

        /// <summary>
        /// Formロードハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void positionMonitorTest_Load(object sender, EventArgs e)
        {
            // MaskLessWiring対象外画面とMaskLession対象画面の画面出力処理

            InitView();

            // 対象軸のデータを作る
            cmb_Axis.Items.Clear();
            // The axis combo gets one entry per axis, each made of a string table prefix and the
            // 1-based axis number; with two axes the entries end in 1 and 2.
            if (1 <= GetUnitAxisCount())
            {
                for (int i = 1; i <= GetUnitAxisCount(); i++ )
                {
                    // GetTargetAxis later uses the zero-based index of these entries as the axis
                    // number, so the first entry is axis 0.
                    cmb_Axis.Items.Add(m_stringTable.GetString((GXW3StringID)1) + i.ToString());
                }
            }

            // Only the simultaneous-start boxes for axes that exist stay visible: with one axis
            // boxes 2 to 4 are hidden, with two axes boxes 3 and 4; any other count keeps all
            // four.
            if (1 == GetUnitAxisCount())
            {
                // 1軸機能の時
                txt_Axis1.Enabled = true;
                lbl_1Axis.Enabled = true;

                // Hidden boxes are still parsed in StartPositioning, so they keep the "0" that
                // setInitValue writes and pass its range check.
                txt_Axis2.Visible = false;
                txt_Axis3.Visible = false;
                txt_Axis4.Visible = false;
                lbl_2Axis.Visible = false;
                lbl_3Axis.Visible = false;
                lbl_4Axis.Visible = false;

            }
            else if (2 == GetUnitAxisCount())
            {
                // 2軸機能の時
                txt_Axis1.Enabled = true;
                lbl_1Axis.Enabled = true;
                txt_Axis2.Enabled = true;
                lbl_2Axis.Enabled = true;

                txt_Axis3.Visible = false;
                txt_Axis4.Visible = false;
                lbl_3Axis.Visible = false;
                lbl_4Axis.Visible = false;
            }
            else
            {
                //4軸機能の時
                txt_Axis1.Enabled = true;
                lbl_1Axis.Enabled = true;
                txt_Axis2.Enabled = true;
                lbl_2Axis.Enabled = true;
                txt_Axis3.Enabled = true;
                lbl_3Axis.Enabled = true;
                txt_Axis4.Enabled = true;
                lbl_4Axis.Enabled = true;
            }

            // デフォルト値を入れておく。
            cmb_Axis.SelectedIndex = 0;
            // These index settings raise SelectedIndexChanged: the axis combo runs
            // SelectAxisAction, which fills the simultaneous-start boxes, and the function combo
            // shows the positioning panel. InitView must already have added the combo items, or
            // index 0 would be out of range.
            cmb_Guidance.SelectedIndex = 0;
            cmb_StepMode.SelectedIndex = 0;
            cmb_Homing.SelectedIndex = 0;

            // Command buttons start enabled; the function combo handler then disables Start and
            // Skip for every function but positioning.
            btn_StartUp.Enabled = true;
            btn_Skip.Enabled = true;
            btn_Stop.Enabled = true;
            btn_Setting.Enabled = true;
            btn_AxisStop.Enabled = true;
            btn_AxisRestart.Enabled = true;
            btn_PositioningEnd.Enabled = true;

            // The error and M-code buttons start disabled; the monitor timer enables them only
            // while the grid shows an error, a warning or an M-code ON for the target axis.
            btn_ErrWar_Confirmation.Enabled = false;
            btn_ErrWar_Reset.Enabled = false;
            btn_OFF_Request.Enabled = false;
            btn_Close.Enabled = true;

            // メンテナンスモードの時はマスクレスを解除しとく
            if (m_TestData.GetTestOffLine())
            {
                // マスクレスでの配線モード無効
                SetMaskLessWiringMode(false);
            }
            else
            {
                // マスクレスでの配線モード有り
                SetMaskLessWiringMode(true);
            }

            // モニタタイマ初期化
            m_MonitorTimer = new System.Windows.Forms.Timer();
            // The interval is the 10 ms goal; each tick stops the timer until its work is done, so
            // the real period is that work plus the interval.
            m_MonitorTimer.Interval = MonitorIntervalTime;
            // Enabling before the Tick handler is attached is harmless here because a Windows
            // Forms timer ticks on the UI thread, which is busy running this handler.
            m_MonitorTimer.Enabled = true;
            m_MonitorTimer.Tick += new EventHandler(OnTimerForMonitorData);

            // システムエリアタイマ初期化
            m_SystemAreaUpdateTimer = new System.Windows.Forms.Timer();
            // The system area timer runs on its own 100 ms interval, independent of the monitor
            // timer.
            m_SystemAreaUpdateTimer.Interval = SysAreaUpdateIntervalTime;
            m_SystemAreaUpdateTimer.Enabled = true;
            m_SystemAreaUpdateTimer.Tick += new EventHandler(OnTimerForUpdateSystemArea);
        }

        /// <summary>
        /// Formの終了時ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">FormClosingイベント</param>
        private void positionMonitorTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The monitor timer is paused first so no grid refresh runs while test mode is being
            // switched off.
            m_MonitorTimer.Enabled = false;

            // Without test data there is nothing to switch off, and the close goes ahead with both
            // timers as they are.
            if (null == m_TestData)
            {
                // 正常には起きないと思いますが。
                return;
            }

            // If leaving test mode fails the close is cancelled and grid polling resumes, so the
            // dialog stays usable and still in test mode.
            if (false == m_TestData.TestModeOff())
            {
                e.Cancel = true;
                // Re-enabling restarts the 10 ms polling that was paused at the start of this
                // handler.
                m_MonitorTimer.Enabled = true;

                return;
            }

            // モニタ解除
            m_TestData.StopMonitor();

            // システムエリアタイマ
            m_SystemAreaUpdateTimer.Enabled = false;
        }

        /// <summary>
        /// テストモニタを開始します。
        /// </summary>
        /// <returns>true:成功しました。false:失敗しました。</returns>
        private bool StartMonitor()
        {
            // モニタ間隔時間（入力値） ms
            ushort intervaltime = MonitorIntervalTime;
            // 子局監視開始リトライ回数
            ushort retrycount = 3;

            // マスクレスワイアリングを使うか
            DialogResult MessageBoxResult = ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_MaskLessWiring, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            // Any answer other than Yes runs the test offline with 3 retries; Yes runs it with
            // masked-less wiring and 2 retries. Load reads the offline flag to decide whether the
            // external command and homing controls are enabled.
            if (DialogResult.Yes != MessageBoxResult)
            {
                // The offline flag set here is read again by Load and by the MPG handler, which
                // keep the homing controls disabled while it is true.
                m_TestData.SetTestOffLine(true);

                intervaltime = MonitorIntervalTime;
                retrycount = 3;
            }
            else
            {
                m_TestData.SetTestOffLine(false);

                intervaltime = MonitorIntervalTime;
                // The interval is the same in both branches; only the retry count passed to
                // StartMonitor differs.
                retrycount = 2;
            }

            // モニタ開始
            if (false == m_TestData.StartMonitor(intervaltime, retrycount))
            {
                // A failed start makes Initialize return false.
                return false;
            }

            return true;
        }

        /// <summary>
        ///  マスクレスワイアリングによるUC制御の有効無効
        /// </summary>
        /// <param name="mask">mask</param>
        private void SetMaskLessWiringMode(bool mask)
        {
            // 外部指令有効Flag
            ExternalCommandEnable.Enabled = mask;
            // 速度－位置切換要求有効Flag
            Speed_PositionSwitchingAllow.Enabled = mask;
            // 位置－速度切換要求有効Flag
            Position_SpeedSwitchingAllow.Enabled = mask;
            ////// ExternalCommandSettingボタン //////////
            btn_Setting.Enabled = mask;
            // ゼロ点復帰方法
            cmb_Homing.Enabled = mask;
            //// Homingボタン
            btn_Homing.Enabled = mask;
        }
        /// <summary>
        /// モニタ値取得タイマ処理 種類R専用
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>10msecを目標にモニタ値取得処理を行う</remarks>
        private void OnTimerForMonitorData(object sender, EventArgs e)
        {
            // The timer is stopped on entry so a slow read cannot overlap the next tick; it
            // restarts only on the success path at the end.
            m_MonitorTimer.Stop();

            // The grid is refreshed in place; on failure monitoring is released and the timer
            // stays off, so polling ends for the rest of the dialog's life.
            if (false == m_TestData.GetMonitoringData(ref monitorFlexGrid))
            {
                // エラー発生

                // モニタ解除
                m_MonitorTimer.Enabled = false;
                m_TestData.StopMonitor();

                return;
            }

            // All later checks in this tick use the axis selected in the combo, so the button
            // states follow whichever axis is chosen.
            ushort axis = GetTargetAxis();

            // エラー・ワーニングで確認・リセット可否を変える
            if ("0" != GetErrorCode(axis) || "0" != GetWarningCode(axis))
            {
                // A code counts as present when its cell text is anything but "0"; GetErrorCode
                // and GetWarningCode return "0" for empty cells too.
                btn_ErrWar_Confirmation.Enabled = true;
                btn_ErrWar_Reset.Enabled = true;
            }
            else
            {
                btn_ErrWar_Confirmation.Enabled = false;
                btn_ErrWar_Reset.Enabled = false;
            }

            // M-Code OFF要求ボタン
            if (m_TestData.GetMCodeONFlg(axis, m_mCodeRow, monitorFlexGrid))
            {
                // The M-code button is enabled only while the test data reports the M-code ON flag
                // for this axis at the cached M-code row.
                btn_OFF_Request.Enabled = true;
            }
            else
            {
                btn_OFF_Request.Enabled = false;
            }

            // 軸の単位が前回と違うならラベルを変える
            if (m_AxisPr1Type != m_TestData.GetConvertType(axis))
            {
                // The unit labels are rewritten only when the axis unit type changes, so an
                // unchanged unit costs no string lookups on each 10 ms tick. The first value, MM,
                // matches the texts InitView sets.
                m_AxisPr1Type = m_TestData.GetConvertType(axis);
                // Each case sets the same four labels; a unit type not listed leaves the old texts
                // but still updates m_AxisPr1Type.
                switch (m_AxisPr1Type)
                {
                    case PMTestData.PR1_TYPE.MM:
                        lbl_mmmin.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mm_min);
                        lbl_Micrometer.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Micrometer);
                        lbl_mmminFromZero.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mm_minFromZero);
                        lbl_mm.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mmFromZero);
                        break;
                    case PMTestData.PR1_TYPE.INCH:
                        lbl_mmmin.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_inch_min);
                        lbl_Micrometer.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_ThousandthInch);
                        lbl_mmminFromZero.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_inch_minFromZero);
                        lbl_mm.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_inchFromZero);
                        break;
                    case PMTestData.PR1_TYPE.DEGREE:
                        lbl_mmmin.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_degree_min);
                        lbl_Micrometer.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_ThousandthDegree);
                        lbl_mmminFromZero.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_degree_minFromZero);
                        lbl_mm.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_degreeFromZero);
                        break;
                    case PMTestData.PR1_TYPE.PULSE:
                        lbl_mmmin.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_pulse_s);
                        lbl_Micrometer.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_pulse);
                        lbl_mmminFromZero.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_pulse_sFromZero);
                        lbl_mm.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_pulseFromZero);
                        break;
                }
            }

            // If the start-monitor status reports failure the method returns before Start, so
            // polling stops without releasing the monitor.
            if (false == m_TestData.GetCabStartMonitorStatus())
            {
                // エラー発生
                return;
            }

            // Restarting only here keeps exactly one pending tick after each completed refresh.
            m_MonitorTimer.Start();
        }

        /// <summary>
        /// システムエリア更新タイマ処理 種類R専用
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        /// <remarks>100msec間隔でシステムエリアを更新する。</remarks>
        private void OnTimerForUpdateSystemArea(object sender, EventArgs e)
        {
            // Stopped on entry for the same reason as the monitor timer: one update at a time.
            m_SystemAreaUpdateTimer.Stop();

            // A failed system area update ends both polling loops and the dialog: monitoring is
            // stopped, the user is told, and the form is disposed.
            if (false == m_TestData.UpdateSystemArea())
            {
                // エラー発生
                m_MonitorTimer.Enabled = false;
                // The monitor timer is disabled before stopping the monitor so no grid read runs
                // against a stopped monitor.
                m_TestData.StopMonitor();

                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_ErrOccurred);
                // Dispose releases the test data connection and clears m_TestData before the form
                // itself is disposed.
                Dispose();

                return;
            }

            // Reached only on success, so the system area timer keeps its 100 ms cycle only while
            // updates succeed.
            m_SystemAreaUpdateTimer.Start();
        }

        /// <summary>
        /// コントロールにテキストを設定する(ユニット指定画面用)
        /// </summary>
        private void InitView()
        {
            // テキストの設定
            Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Name);
            // Every caption comes from the string table, so all visible texts follow the culture
            // chosen in the constructor.
            btn_StartUp.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Start);
            btn_Skip.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Skip);
            btn_Stop.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_SelectStop);
            btn_AxisStop.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_AllAxisStop);
            btn_AxisRestart.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_ReStart);
            btn_PositioningEnd.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_PositioningEnd);
            btn_ErrWar_Confirmation.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_ErrorConfirmation);
            btn_ErrWar_Reset.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_ErrorReset);
            btn_OFF_Request.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_MCodeOFF);
            lbl_TargetAxis.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_TargetAxis);
            lbl_FunctionSelect.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_FunctionSelect);
            radio_pos.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Radiobutton_Positioning);
            radio_Block.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Radiobutton_Block);
            radio_Sync.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Radiobutton_Multiple);
            lbl_PositioningData.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_StartDataNo);
            StepStart.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Checkbox_StepRun);
            lbl_StepMode.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_StepMode);
            btn_Setting.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Setting);
            lbl_Block.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Block);
            lbl_Point.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Point);
            lbl_1Axis.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_1Axis);
            lbl_2Axis.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_2Axis);
            lbl_3Axis.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_3Axis);
            lbl_4Axis.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_4Axis);
            lbl_JOGSpeed.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_JOGSpeed);
            lbl_InchingAmount.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_InchingAmount);
            MPGEnableFlag.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_MPGEnableFlag);
            lbl_MPGInputMagnification.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_MPGInputMagnification);
            lbl_HomingMethod.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_HomingMethod);
            btn_Homing.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Homing);
            lbl_SpeedChangeValue.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_SpeedChangeValue);
            btn_SpeedChange.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_SpeedChange);
            lbl_SpeedOverride.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_SpeedOverride);
            lbl_Percent.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Percent);
            btn_SpeedOverride.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_SpeedOverride);
            ChangeTime.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Checkbox_ChangeTime);
            lbl_AccelerationTime.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_AccelerationTime);
            lbl_DecelerationTime.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_DecelerationTime);
            lbl_CurrentValueChange.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_CurrentValueChange);
            btn_CurrentValueChange.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_CurrentValueChange);
            ExternalCommandEnable.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Checkbox_ExternalCommand);
            Speed_PositionSwitchingAllow.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Checkbox_Speed_Position);
            Position_SpeedSwitchingAllow.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Checkbox_Position_Speed);
            // The top-left cell of the grid gets the monitor heading.
            monitorFlexGrid[0, 0] = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Grid_Monitor);
            lbl_TargetUnit.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_TargetUnit);
            lbl_Address.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_TopAddress);

            // コンボボックス
            cmb_Guidance.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_Positioning));
            // The function items are added in the order positioning, homing, speed change, other;
            // the panel switch and StartButton_Click rely on these indices 0 to 3.
            cmb_Guidance.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_Homing));
            cmb_Guidance.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_SpeedChange));
            cmb_Guidance.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_Other));

            // Index 0 of the homing combo maps to Opr and index 1 to Hi_Opr in HomingButton_Click.
            cmb_Homing.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_OPR));
            cmb_Homing.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_Hi_OPR));

            // The step mode index is passed unchanged to the start calls as iStepMode.
            cmb_StepMode.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_NextStep));
            cmb_StepMode.Items.Add(m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_BlockEnd));

            // グループボックス
            StartKind.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_StartKind);
            // The rest are group box and section captions; the unit labels set further down are
            // the MM texts and are replaced by the monitor timer when the axis unit differs.
            lbl_Title_ParameterMonitor.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_TitlePMTest);
            lbl_Test.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_TestItem);
            lbl_StartData.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_StartData);
            lbl_StartDataNo.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_StartDataSub);
            Step.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_Step);
            ExternalCommand.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_ExternalCommand);
            JOGBehavior.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_JOGBehavior);
            MPG.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_MPG);
            ZeroReturn.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_ZeroReturn);
            SpeedChange.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_ComboItem_SpeedChange);
            OverRide.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_OverRide);
            TimeChange.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Groupbox_TimeChange);
            btn_NormalRotation.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_NormalRotation);
            btn_Reversal.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Reversal);
            btn_Continue.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Continue);
            // These four unit labels start with the MM texts, which matches the MM start value of
            // m_AxisPr1Type.
            lbl_mmmin.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mm_min);
            lbl_Micrometer.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Micrometer);
            lbl_Double.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Double);
            lbl_mmminFromZero.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mm_minFromZero);
            btn_Close.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Button_Close);
            lbl_Caution.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_Caution);
            lbl_msAcceleration.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_msAcceleration);
            lbl_msDeceleration.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_msDeceleration);
            lbl_mm.Text = m_stringTable.GetString((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Label_mmFromZero);

            // 設定画面の初期化
            InitPositioningControlView();
            // Each sub-view gets its default values; the positioning one runs first and clears
            // StepStart, which raises StepRunCheckBox_Changed and disables the step mode combo.
            InitJOGHomingView();
            InitSpeedChangeView();
            InitOtherControlView();
        }

        /// <summary>
        /// 位置決め制御画面の初期値
        /// </summary>
        private void InitPositioningControlView()
        {
            // Start data 1, block 0 and point 1 are the lowest values StartPositioning accepts for
            // each start kind.
            txt_Positioning.Text = "1";

            txt_Block.Text = "0";
            txt_Point.Text = "1";

            //起動データラジオボタン初期値
            StepStart.Checked = false;
            // The designer leaves StepStart checked, so clearing it here raises the change
            // handler; the two lines after repeat that handler's disabling.
            btn_Continue.Enabled = false;
            lbl_StepMode.Enabled = false;

            // All three external command flags start cleared, overriding the checked state set by
            // the designer.
            ExternalCommandEnable.Checked = false;
            Speed_PositionSwitchingAllow.Checked = false;
            Position_SpeedSwitchingAllow.Checked = false;

            //ステップモード初期値
            cmb_StepMode.Enabled = false;
        }
        /// <summary>
        /// ジョグ・ホーミング制御画面の初期値
        /// </summary>
        private void InitJOGHomingView()
        {
            // The JOG defaults are speed 1, inching 0 and magnification 1, all within the ranges
            // checked for every unit type.
            txt_JOGSpeed.Text = "1";
            txt_InchingAmount.Text = "0";
            txt_InputMagnification.Text = "1";
        }
        /// <summary>
        /// 速度変更制御画面の初期値
        /// </summary>
        private void InitSpeedChangeView()
        {
            // Override 100 and zero acceleration and deceleration times pass StartSpeedChg's
            // checks without editing.
            txt_SpeedChangeValue.Text = "0";
            txt_SpeedOverride.Text = "100";
            txt_AccelerationTime.Text = "0";
            // The time boxes stay disabled until ChangeTime is checked, but StartSpeedChg still
            // validates and sends their values.
            txt_AccelerationTime.Enabled = false;
            txt_DecelerationTime.Text = "0";
            txt_DecelerationTime.Enabled = false;
            ChangeTime.Checked = false;
        }
        /// <summary>
        /// その他制御画面の初期値
        /// </summary>
        private void InitOtherControlView()
        {
            // This overload only resets the current value box; the overload of the same name with
            // sender and event arguments switches the panels.
            txt_CurrentValueChange.Text = "0";
        }

        /// <summary>
        /// 案内を選択したら対応する場所を表示する
        /// </summary>
        private void InitOtherControlView(object sender, System.EventArgs e)
        {
            // All four panels share one location and size, so every one is hidden first and then
            // exactly one is shown.
            Pnl_Positioning.Visible = false;
            Pnl_Homing.Visible = false;
            Pnl_SpeedChange.Visible = false;
            Pnl_Other.Visible = false;

            // The cases follow the item order set in InitView: 0 positioning, 1 homing, 2 speed
            // change, 3 other.
            switch (cmb_Guidance.SelectedIndex)
            {
                // Only positioning enables Start and Skip, because StartButton_Click acts only for
                // index 0.
                case 0:
                    Pnl_Positioning.Visible = true;
                    btn_StartUp.Enabled = true;
                    btn_Skip.Enabled = true;
                    break;
                case 1:
                    Pnl_Homing.Visible = true;
                    btn_StartUp.Enabled = false;
                    btn_Skip.Enabled = false;
                    break;
                case 2:
                    Pnl_SpeedChange.Visible = true;
                    btn_StartUp.Enabled = false;
                    btn_Skip.Enabled = false;
                    break;
                case 3:
                    Pnl_Other.Visible = true;
                    btn_StartUp.Enabled = false;
                    btn_Skip.Enabled = false;
                    break;
                // With no selection, index -1, every panel stays hidden and the button states are
                // left as they were.
                default:
                    return;
            }
        }

        /// <summary>
        /// 正転ボタン(キーダウン)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void NormalRotationButton_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the space key drives JOG from the keyboard; other keys are ignored.
            if(Keys.Space == e.KeyCode)
            {
                // Holding space repeats KeyDown; m_keyOnFlg lets only the first press start JOG
                // until KeyUp clears the flag.
                if (!m_keyOnFlg)
                {
                    // The direction is set before StartJOG because StartJOGHoming reads m_fwdRev
                    // when it sends the command.
                    m_fwdRev = true;
                    StartJOG();
                    m_keyOnFlg = true;
                }
            }
        }
        /// <summary>
        /// 正転ボタン(キーアップ)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void NormalRotationButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
            {
                // Releasing space stops JOG on the selected axis and re-arms the start for the
                // next press.
                StopJOG();
                m_keyOnFlg = false;
            }
        }
        /// <summary>
        /// 逆転ボタン(キーダウン)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void ReversalRotationButton_KeyDown(object sender, KeyEventArgs e)
        {
            // The reverse button follows the same space-key rule as the forward one and shares the
            // same m_keyOnFlg.
            if (Keys.Space == e.KeyCode)
            {
                if (!m_keyOnFlg)
                {
                    m_fwdRev = false;
                    StartJOG();
                    m_keyOnFlg = true;
                }
            }
        }
        /// <summary>
        /// 逆転ボタン(キーアップ)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">KeyEventArgs</param>
        private void ReversalRotationButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
            {
                // The flag is shared, so releasing space on either button re-arms both.
                StopJOG();
                m_keyOnFlg = false;
            }
        }

        /// <summary>
        /// 起動ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void StartButton_Click(object sender, EventArgs e)
        {
            // Only the positioning function starts anything; for the other functions Start is
            // disabled and this handler returns.
            ushort axis = GetTargetAxis();
            int guidanceIndex = cmb_Guidance.SelectedIndex;

            // The guidance index is read again at click time, so a change of function since the
            // last panel switch is taken into account.
            switch (guidanceIndex)
            {
                case 0:
                    // 起動ボックス
                    StartPositioning(axis);

                    break;
                // Any other function is ignored.
                default:
                    return;
            }

        }

        /// <summary>
        /// 起動を行います
        /// </summary>
        /// <param name="axis">axis</param>
        private void StartPositioning(ushort axis)
        {
            //起動データを取り込んで書き込み
            bool RunStep = StepStart.Checked;
            // The step flag and mode are read once and used for whichever start kind is chosen;
            // with StepStart cleared the mode index is still passed.
            int iStepMode = cmb_StepMode.SelectedIndex;
            // targetAxis is used only to pick which simultaneous-start box must be at least 1.
            ushort targetAxis = GetTargetAxis();

            // m_StartKind is set by the three radio handlers and decides which text boxes are
            // read.
            switch (m_StartKind)
            {
                case START_KIND.Positioning:
                    {
                        bool outFlag;
                        // Parsing goes through int and is then cast to UInt16, so text such as
                        // "-1" becomes 65535 and is rejected by the upper bound of 600.
                        UInt16 uiStartData = (UInt16)ConvertNumFromText(txt_Positioning.Text, out outFlag);
                        // Positioning data numbers from 1 to 600 are accepted; anything else shows
                        // the invalid-value message, focuses the box and sends nothing.
                        if (!outFlag ||
                            uiStartData < 1 ||
                            uiStartData > 600)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Positioning.Focus();
                            return;
                        }
                        // The accepted number is written back, so input such as "007" is shown as
                        // "7".
                        txt_Positioning.Text = uiStartData.ToString();

                        // 起動
                        m_TestData.OnStartPositioning(axis, uiStartData, RunStep, iStepMode);
                    }
                    break;
                case START_KIND.Block:
                    {
                        bool outFlag;
                        // Block numbers from 0 to 4 are accepted; the < 0 test never holds for an
                        // unsigned value, so negative text is rejected only by its wrapped value
                        // exceeding 4.
                        UInt16 uiBlockNumber = (UInt16)ConvertNumFromText(txt_Block.Text, out outFlag);
                        if (!outFlag ||
                            uiBlockNumber < 0 ||
                            uiBlockNumber > 4)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Block.Focus();
                            return;
                        }
                        // The point is checked only after the block passes, and must lie in 1 to
                        // 50; a failure focuses the point box.
                        UInt16 uiStartPoint = (UInt16)ConvertNumFromText(txt_Point.Text, out outFlag);
                        if (!outFlag ||
                            uiStartPoint < 1 ||
                            uiStartPoint > 50)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Point.Focus();
                            return;
                        }
                        // Both values are written back in normalized form only after both checks
                        // pass.
                        txt_Block.Text = uiBlockNumber.ToString();
                        txt_Point.Text = uiStartPoint.ToString();

                        // 起動
                        m_TestData.OnStartBlock(axis, uiBlockNumber, uiStartPoint, RunStep, iStepMode);
                    }
                    break;
                case START_KIND.Multiple:
                    {
                        // The list always gets four entries in axis order 1 to 4, whatever the
                        // unit's axis count.
                        List<UInt16> uiStartDatalist = new List<UInt16>();

                        bool outFlag;
                        // Each axis box allows 0 to 600, but the box of the target axis must be at
                        // least 1. With axis 2 selected (index 1), txt_Axis2 needs 1 to 600 while
                        // the others may be 0.
                        UInt16 uiStartData = (UInt16)ConvertNumFromText(txt_Axis1.Text, out outFlag);
                        // overAxisFlag holds the lower bound for the box being checked: 1 for the
                        // target axis, 0 otherwise.
                        UInt16 overAxisFlag = 0;
                        // Target index 0 matches txt_Axis1, index 1 txt_Axis2, and so on.
                        if (0 == targetAxis)
                        {
                            overAxisFlag = 1;
                        }
                        else
                        {
                            overAxisFlag = 0;
                        }

                        // The boxes are checked in order and the first failure focuses that box,
                        // so later boxes are not checked.
                        if (!outFlag ||
                            uiStartData < overAxisFlag ||
                            uiStartData > 600)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Axis1.Focus();
                            return;
                        }
                        uiStartDatalist.Add(uiStartData);
                        // The second box repeats the pattern with target index 1.
                        UInt16 uiStartData2 = (UInt16)ConvertNumFromText(txt_Axis2.Text, out outFlag);
                        if (1 == targetAxis)
                        {
                            overAxisFlag = 1;
                        }
                        else
                        {
                            overAxisFlag = 0;
                        }
                        if (!outFlag ||
                            uiStartData2 < overAxisFlag ||
                            uiStartData2 > 600)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Axis2.Focus();
                            return;
                        }
                        uiStartDatalist.Add(uiStartData2);
                        UInt16 uiStartData3 = (UInt16)ConvertNumFromText(txt_Axis3.Text, out outFlag);
                        if (2 == targetAxis)
                        {
                            overAxisFlag = 1;
                        }
                        else
                        {
                            overAxisFlag = 0;
                        }
                        if (!outFlag ||
                            uiStartData3 < overAxisFlag ||
                            uiStartData3 > 600)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Axis3.Focus();
                            return;
                        }
                        uiStartDatalist.Add(uiStartData3);
                        UInt16 uiStartData4 = (UInt16)ConvertNumFromText(txt_Axis4.Text, out outFlag);
                        if (3 == targetAxis)
                        {
                            overAxisFlag = 1;
                        }
                        else
                        {
                            overAxisFlag = 0;
                        }
                        if (!outFlag ||
                            uiStartData4 < overAxisFlag ||
                            uiStartData4 > 600)
                        {
                            ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                            txt_Axis4.Focus();
                            return;
                        }
                        // The fourth value is added only after all four boxes have passed.
                        uiStartDatalist.Add(uiStartData4);

                        // All four boxes are written back only after every check has passed.
                        txt_Axis1.Text = uiStartData.ToString();
                        txt_Axis2.Text = uiStartData2.ToString();
                        txt_Axis3.Text = uiStartData3.ToString();
                        txt_Axis4.Text = uiStartData4.ToString();

                        // axis and targetAxis both come from GetTargetAxis at click time, so they
                        // hold the same index.
                        m_TestData.OnStartMultiple(axis, uiStartDatalist, RunStep, iStepMode);
                    }
                    break;
                default:
                    return;
            }
        }

        // Homing(JOG)
        private void StartJOGHoming(ushort axis)
        {
            // These starting bounds equal the MM case; the switch replaces them for each known
            // unit type.
            Double jogspeedForLowest = 0.01;		// PLCパラメータ設定値(下限値 正回転 単位[mm/min])
            Double jogspeedForLimit = 2e+07;			// PLCパラメータ設定値(上限値 正回転 単位[mm/min])基本値
            Double inchingAmountValueForLowest = 0;				// PLCパラメータ設定値(下限値 微動量     単位[mm])
            Double inchingAmountValueForLimit = 6553.5;				// PLCパラメータ設定値(上限値 微動量     単位[mm])
            Boolean jogspeedflg;
            // Both inputs are parsed before the unit switch; the success flags are tested only
            // after the switch, so a conversion is computed even for bad input but never sent.
            Double JOGSpeed = Convert.ToDouble(ConvertNumFromText_double(txt_JOGSpeed.Text, out jogspeedflg));
            UInt64 jogspeed = 0;

            Boolean inchingflg;
            Double InchingAmount = Convert.ToDouble(ConvertNumFromText_double(txt_InchingAmount.Text, out inchingflg));
            UInt16 inchingamount = 0;

            // Each unit type sets its speed and inching bounds and the scale to the integer units
            // that are sent.
            switch (m_AxisPr1Type)
            {
                case PMTestData.PR1_TYPE.MM:
                    jogspeedForLowest = 0.01;		// PLCパラメータ設定値(下限値 正回転 単位[mm/min])
                    jogspeedForLimit = 2e+07;			// PLCパラメータ設定値(上限値 正回転 単位[mm/min])基本値
                    inchingAmountValueForLowest = 0;				// PLCパラメータ設定値(下限値 微動量     単位[mm])
                    inchingAmountValueForLimit = 6553.5;                // PLCパラメータ設定値(上限値 微動量     単位[mm])
                    // MM speed is scaled by 100 and inching by 10, with the fraction cut off: 12.5
                    // mm/min gives 1250 and 1.5 gives 15.
                    jogspeed = (UInt64)(JOGSpeed * 100);
                    // The inching cast to UInt16 holds the MM limit: 6553.5 times 10 is 65535.
                    inchingamount = (UInt16)(InchingAmount * 10);

                    break;
                case PMTestData.PR1_TYPE.INCH:
                    jogspeedForLowest = 0.001;		// PLCパラメータ設定値(下限値 正回転)
                    jogspeedForLimit = 2e+06;			// PLCパラメータ設定値(上限値 正回転)基本値
                    inchingAmountValueForLowest = 0;				// PLCパラメータ設定値(下限値 微動量)
                    inchingAmountValueForLimit = 0.65535;	// PLCパラメータ設定値(上限値 微動量)

                    // INCH and DEGREE speeds are scaled by 1000 and inching by 100000: 0.5 gives
                    // 500 and 0.25 gives 25000, and the limit 0.65535 maps to 65535.
                    jogspeed = (UInt64)(JOGSpeed * 1000);
                    inchingamount = (UInt16)(InchingAmount * 100000);
                    break;
                case PMTestData.PR1_TYPE.DEGREE:
                    jogspeedForLowest = 0.001;		// PLCパラメータ設定値(下限値 正回転)
                    jogspeedForLimit = 3e+06;			// PLCパラメータ設定値(上限値 正回転)基本値
                    inchingAmountValueForLowest = 0;				// PLCパラメータ設定値(下限値 微動量)
                    inchingAmountValueForLimit = 0.65535;	// PLCパラメータ設定値(上限値 微動量)

                    jogspeed = (UInt64)(JOGSpeed * 1000);
                    inchingamount = (UInt16)(InchingAmount * 100000);
                    break;
                case PMTestData.PR1_TYPE.PULSE:
                    jogspeedForLowest = 1;		// PLCパラメータ設定値(下限値 正回転)
                    jogspeedForLimit = 1e+06;			// PLCパラメータ設定値(上限値 正回転)基本値
                    inchingAmountValueForLowest = 0;				// PLCパラメータ設定値(下限値 微動量)
                    inchingAmountValueForLimit = 65535;	// PLCパラメータ設定値(上限値 微動量)

                    // PULSE values are sent as whole numbers with the fraction cut off, so a speed
                    // of 2.7 is sent as 2.
                    jogspeed = (UInt64)(JOGSpeed);
                    inchingamount = (UInt16)(InchingAmount);
                    break;
            }

            // Inching is checked before speed, so with both out of range the inching box gets
            // focus; a failure means no JOG command is sent.
            if (!inchingflg ||
                InchingAmount < inchingAmountValueForLowest ||
                InchingAmount > inchingAmountValueForLimit)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_InchingAmount.Focus();
                return;
            }

            // The speed must lie within the unit's bounds; for MM that is 0.01 to 2e+07.
            if (!jogspeedflg ||
                JOGSpeed < jogspeedForLowest ||
                JOGSpeed > jogspeedForLimit)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_JOGSpeed.Focus();
                return;
            }

            // The parsed doubles are written back in the form double.ToString gives, replacing the
            // typed text.
            txt_JOGSpeed.Text = JOGSpeed.ToString();
            txt_InchingAmount.Text = InchingAmount.ToString();
            // The direction comes from m_fwdRev, set by the button handler just before this call.
            m_TestData.OnStartJOG(axis, m_fwdRev, inchingamount, jogspeed);
        }

        /// <summary>
        /// 時定数を割りましょうboxの押下処理
        /// 時定数boxの活性”のみ”制御
        /// </summary>
        private void ChangeTime_Click(object sender, System.EventArgs e)
        {
            // Only the enabled state of the two time boxes follows the check box; their values are
            // validated and sent by the speed handlers either way.
            if (ChangeTime.Checked)
            {
                txt_AccelerationTime.Enabled = true;
                txt_DecelerationTime.Enabled = true;
            }
            else
            {
                txt_AccelerationTime.Enabled = false;
                txt_DecelerationTime.Enabled = false;
            }
        }

        /// <summary>
        /// 速度変更を起動する
        /// </summary>
        /// <returns>true:成功しました。false:失敗しました。</returns>
        private bool StartSpeedChg(ushort axis , ref ulong SpeedChangeValueUl)
        {
            // The starting bounds equal the MM case; every known unit has a lower bound of 0 and
            // its own upper bound.
            double SpeedChangeValueFromZeroforlimit = 2e+07;				// 上限 mm/min
            double SpeedChangeValueFromZeroforlow = 0;		        // 下限 mm/min
            Boolean SpeedChangeValueFrem;
            // The value is parsed before the switch and checked after it; SpeedChangeValueUl is
            // set even for bad input, but the caller sends nothing when false is returned.
            Double SpeedChangeValue = Convert.ToDouble(ConvertNumFromText_double(txt_SpeedChangeValue.Text , out SpeedChangeValueFrem));
            // The ref output is cleared first, so a unit type not in the switch returns 0 as the
            // converted value.
            SpeedChangeValueUl = 0;

            switch (m_AxisPr1Type)
            {
                case PMTestData.PR1_TYPE.MM:
                    SpeedChangeValueFromZeroforlimit = 2e+07;
                    SpeedChangeValueFromZeroforlow = 0;		        // 下限 mm/min
                    // MM is scaled by 100, INCH and DEGREE by 1000, and PULSE sent as is, fraction
                    // cut off: 150.5 mm/min gives 15050.
                    SpeedChangeValueUl = (UInt64)(SpeedChangeValue * 100);
                    break;
                case PMTestData.PR1_TYPE.INCH:
                    SpeedChangeValueFromZeroforlimit = 2e+06;
                    SpeedChangeValueFromZeroforlow = 0;		        // 下限
                    SpeedChangeValueUl = (UInt64)(SpeedChangeValue * 1000);
                    break;
                case PMTestData.PR1_TYPE.DEGREE:
                    SpeedChangeValueFromZeroforlimit = 3e+06;
                    SpeedChangeValueFromZeroforlow = 0;		        // 下限
                    SpeedChangeValueUl = (UInt64)(SpeedChangeValue * 1000);
                    break;
                case PMTestData.PR1_TYPE.PULSE:
                    SpeedChangeValueFromZeroforlimit = 1e+06;
                    SpeedChangeValueFromZeroforlow = 0;		        // 下限
                    SpeedChangeValueUl = (UInt64)(SpeedChangeValue);
                    break;
            }

            // The speed change value, override and both times are checked in this order, and the
            // first failure focuses its box and returns false; the override button also needs a
            // valid speed change value.
            if (!SpeedChangeValueFrem ||
                SpeedChangeValue < SpeedChangeValueFromZeroforlow ||
                SpeedChangeValue > SpeedChangeValueFromZeroforlimit)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_SpeedChangeValue.Focus();
                return false;
            }
            Boolean SpeedOverRideflag;
            // The override must lie in 0 to 300; negative text wraps through the UInt16 cast and
            // is rejected by the upper bound.
            UInt16 SpeedOverRide = (UInt16)ConvertNumFromText(txt_SpeedOverride.Text, out SpeedOverRideflag);
            // The < 0 test on an unsigned value never holds; negative input is caught only by the
            // wrapped value exceeding 300.
            if (!SpeedOverRideflag ||
                SpeedOverRide < 0 ||
                SpeedOverRide > 300)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_SpeedOverride.Focus();
                return false;
            }

            Boolean AccelerationTimeflag;
            // Acceleration and deceleration times must each lie in 0 to 8388608 and are kept as
            // Int32 here.
            Int32 AccelerationTime = ConvertNumFromText(txt_AccelerationTime.Text, out AccelerationTimeflag);
            if (!AccelerationTimeflag ||
                AccelerationTime < 0 ||
                AccelerationTime > 8388608)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_AccelerationTime.Focus();
                return false;
            }

            Boolean DecelerationTimeflg;
            Int32 DecelerationTime = ConvertNumFromText(txt_DecelerationTime.Text, out DecelerationTimeflg);

            if (!DecelerationTimeflg ||
                DecelerationTime < 0 ||
                DecelerationTime > 8388608)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_DecelerationTime.Focus();
                return false;
            }
            // All four boxes are written back in normalized form only after every check has
            // passed.
            txt_SpeedChangeValue.Text = SpeedChangeValue.ToString();
            txt_SpeedOverride.Text = SpeedOverRide.ToString();
            txt_AccelerationTime.Text = AccelerationTime.ToString();
            txt_DecelerationTime.Text = DecelerationTime.ToString();

            // true tells the calling button handler that it may read the time boxes again and send
            // the command.
            return true;
        }

        /// <summary>
        /// その他を起動する
        /// </summary>
        /// <returns>true:成功しました。false:失敗しました。</returns>
        private bool StartOtherControll(ushort axis , ref Int64 CurrentValueChangeL)
        {
            Boolean CurrentValueChangeflag;
            // The value is parsed before the unit switch; the ref output is set in the switch even
            // when the later check fails.
            double CurrentValueChange = ConvertNumFromText_double(txt_CurrentValueChange.Text, out CurrentValueChangeflag);

            // CurrentValueChangelimit holds the lower bound and CurrentValueChangelow the upper
            // one.
            double CurrentValueChangelimit = -2.147483648E+08;				// PLCパラメータ設定値(下限値 現在値変更)
            double CurrentValueChangelow = 2.147483647E+08;				// PLCパラメータ設定値(上限値 現在値変更)
            // A unit type not in the switch keeps the MM bounds and leaves CurrentValueChangeL as
            // the caller passed it.
            switch (m_AxisPr1Type)
            {
                case PMTestData.PR1_TYPE.MM:
                    CurrentValueChangelimit = -2.147483648E+08;				// PLCパラメータ設定値(下限値 現在値変更)
                    CurrentValueChangelow = 2.147483647E+08;				// PLCパラメータ設定値(上限値 現在値変更)
                    // MM is scaled by 10 with the fraction cut off: 100.5 gives 1005.
                    CurrentValueChangeL = (Int64)(CurrentValueChange * 10);
                    break;
                case PMTestData.PR1_TYPE.INCH:
                    CurrentValueChangelimit = -2.147483648E+04;				// PLCパラメータ設定値(下限値 現在値変更)
                    CurrentValueChangelow = 2.147483647E+04;				// PLCパラメータ設定値(上限値 現在値変更)
                    // INCH is scaled by 100000: 0.12345 gives 12345.
                    CurrentValueChangeL = (Int64)(CurrentValueChange * 100000);
                    break;
                case PMTestData.PR1_TYPE.DEGREE:
                    CurrentValueChangelimit = 0;				// PLCパラメータ設定値(下限値 現在値変更)
                    CurrentValueChangelow = 359.99999;          // PLCパラメータ設定値(上限値 現在値変更)
                    // DEGREE accepts only 0 to 359.99999, which maps to at most 35999999.
                    CurrentValueChangeL = (Int64)(CurrentValueChange * 100000);
                    break;
                case PMTestData.PR1_TYPE.PULSE:
                    CurrentValueChangelimit = -2.147483648E+09;				// PLCパラメータ設定値(下限値 現在値変更)
                    CurrentValueChangelow = 2.147483647E+09;				// PLCパラメータ設定値(上限値 現在値変更)
                    CurrentValueChangeL = (Int64)(CurrentValueChange);
                    break;
            }
            // An unparsable or out-of-range value shows the message, focuses the box and returns
            // false, so nothing is sent.
            if (!CurrentValueChangeflag ||
                CurrentValueChange < CurrentValueChangelimit ||
                CurrentValueChange > CurrentValueChangelow)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                txt_CurrentValueChange.Focus();
                return false;
            }

            // Only a valid value is written back, in double.ToString form.
            txt_CurrentValueChange.Text = CurrentValueChange.ToString();

            return true;
        }

        /// <summary>
        /// スキップボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SkipButton_Click(object sender, EventArgs e)
        {
            // Skip, select stop, restart, positioning end and M-code OFF act on the axis selected
            // at click time; all-axis stop ignores the selection.
            ushort axis = GetTargetAxis();

            m_TestData.OnSkip(axis);
        }
        /// <summary>
        /// 選択停止ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SelectStopButton_Click(object sender, EventArgs e)
        {
            ushort axis = GetTargetAxis();

            // Stops only the selected axis.
            m_TestData.OnStopAxis(axis);
        }

        /// <summary>
        /// 全停止ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void AllStopButton_Click(object sender, EventArgs e)
        {
            // Stops every axis at once.
            m_TestData.OnStopAllAxis();
        }

        /// <summary>
        /// 再起動ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ReStartButton_Click(object sender, EventArgs e)
        {
            ushort axis = GetTargetAxis();

            // Restarts the selected axis.
            m_TestData.OnReStart(axis);
        }
        /// <summary>
        /// 位置決め終了ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void PositioningEndButton_Click(object sender, EventArgs e)
        {
            ushort axis = GetTargetAxis();

            // Ends positioning on the selected axis.
            m_TestData.OnPositioningEnd(axis);
        }
        /// <summary>
        /// エラー詳細表示ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ShowErrWrnDetailButton_Click(object sender, EventArgs e)
        {
            // The detail dialog is filled with both the error and the warning of the selected
            // axis; a code of "0" is still passed when only one of them is present.
            PMUnitErrWrnDetailDlg pmUnitErrWrnDetailDlg = new PMUnitErrWrnDetailDlg();

            // エラーがある場合
            string ErrorCode = GetErrorCode(GetTargetAxis());
            // The same code is looked up twice, once for the description text and once for the
            // solution text.
            string registerErrorCountSubjectString = m_TestData.GetErrWrnString(ErrorCode, ERROR_INFO_ID.ID_DESCRIPTION);       // 原因・処置欄を出力(定数削除)
            string TargetErrorCountSubjectSolutionString = m_TestData.GetErrWrnString(ErrorCode, ERROR_INFO_ID.ID_SOLUTION);     // エラー対象欄を出力(定数削除)

            // The axis is shown 1-based: index 0 is shown as "1".
            pmUnitErrWrnDetailDlg.SetShowErrorDetail(ErrorCode, registerErrorCountSubjectString, TargetErrorCountSubjectSolutionString, (GetTargetAxis() + 1).ToString());

            // ワーニングがある場合
            string WarningCode = GetWarningCode(GetTargetAxis());
            // The warning is looked up the same way as the error.
            string WarningCountSubjectString = m_TestData.GetErrWrnString(WarningCode, ERROR_INFO_ID.ID_DESCRIPTION);          // 原因・処置欄を出力(定数削除)
            string TargetWarningCountSubjectSolutionString = m_TestData.GetErrWrnString(WarningCode, ERROR_INFO_ID.ID_SOLUTION);// エラー対象欄を出力(定数削除)

            pmUnitErrWrnDetailDlg.SetShowWarningDetail(WarningCode, WarningCountSubjectString, TargetWarningCountSubjectSolutionString, (GetTargetAxis() + 1).ToString());

            // Shown modally, so the monitor timer pauses its ticks until the detail dialog closes.
            pmUnitErrWrnDetailDlg.ShowDialog();
        }
        /// <summary>
        /// エラー・ワーニングをリセットします
        /// </summary>
        private void ResetErrWrnButton_Click(object sender, EventArgs e)
        {
            // The reset is sent only after the user confirms with Yes.
            DialogResult MessageBoxResult = ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_ErrWarReset, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
            if (DialogResult.Yes != MessageBoxResult)
            {
                return;
            }
            // Only the selected axis is reset.
            ushort axis = GetTargetAxis();

            m_TestData.OnErrorReset(axis);
        }
        /// <summary>
        /// M-Code OFF要求ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void MCodeOFFReqButton_Click(object sender, EventArgs e)
        {
            // The button is enabled only while the monitor timer sees the M-code ON flag for this
            // axis.
            ushort axis = GetTargetAxis();

            m_TestData.OnMCodeOFFRequest(axis);
        }

        /// <summary>
        /// 終了ボタンハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may cancel the close if test mode cannot be switched
            // off.
            Close();
        }

        /// <summary>
        ///  C1FlexGridのMouseDoubleClickハンドラ（エラーコード欄用）
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void MonitorFlexGrid_Click(object sender, MouseEventArgs e)
        {
            // 現在マウスポインタがあるセルを調べる
            C1.Win.C1FlexGrid.HitTestInfo hti = monitorFlexGrid.HitTest(e.X, e.Y);
            // HitTest gives -1 for positions outside any row or column, which the next check
            // rejects.
            int row = hti.Row;
            int col = hti.Column;

            // Row 0 is the header row and column 0 is hidden, so only cells from row 1 and column
            // 1 on are handled.
            if (1 > row || 1 > col)
            {
                // 行列がなかったらリターン
                return;
            }

            // Only double-clicks on the error row or the warning row open the detail dialog.
            if (m_errorRow != row &&
                m_warningRow != row)
            {
                return;
            }
            // Column 0 was already rejected above, so this return is never reached.
            if (0 == col)
            {
                return;
            }

            // エラー・ワーニングを取得する
            if (null == monitorFlexGrid[row, col])
            {
                // なし
                return;
            }
            // Both codes are read from the clicked column whichever of the two rows was clicked,
            // so the dialog always shows the pair for that column.
            string ErrorCode = monitorFlexGrid[m_errorRow, col].ToString();
            string WarningCode = monitorFlexGrid[m_warningRow, col].ToString();

            // Nothing opens when both codes are empty or "0".
            if ((0 == ErrorCode.Length || "0" == ErrorCode)
            && (0 == WarningCode.Length || "0" == WarningCode))
            {
                return;
            }

            // Unlike the button handler, the clicked column number is used directly as the axis
            // text in the dialog.
            PMUnitErrWrnDetailDlg pmUnitErrWrnDetailDlg = new PMUnitErrWrnDetailDlg();

            // エラーがある場合
            string registerErrorCountSubjectString = m_TestData.GetErrWrnString(ErrorCode, ERROR_INFO_ID.ID_DESCRIPTION);       // 原因・処置欄を出力(定数削除)
            string TargetErrorCountSubjectSolutionString = m_TestData.GetErrWrnString(ErrorCode, ERROR_INFO_ID.ID_SOLUTION);     // エラー対象欄を出力(定数削除)

            // For column 2 the dialog shows axis "2", matching the axis + 1 mapping used by
            // GetErrorCode.
            pmUnitErrWrnDetailDlg.SetShowErrorDetail(ErrorCode, registerErrorCountSubjectString, TargetErrorCountSubjectSolutionString, col.ToString());

            // ワーニングがある場合
            string WarningCountSubjectString = m_TestData.GetErrWrnString(WarningCode, ERROR_INFO_ID.ID_DESCRIPTION);          // 原因・処置欄を出力(定数削除)
            string TargetWarningCountSubjectSolutionString = m_TestData.GetErrWrnString(WarningCode, ERROR_INFO_ID.ID_SOLUTION);// エラー対象欄を出力(定数削除)

            pmUnitErrWrnDetailDlg.SetShowWarningDetail(WarningCode, WarningCountSubjectString, TargetWarningCountSubjectSolutionString, col.ToString());

            pmUnitErrWrnDetailDlg.ShowDialog();
        }

        /// <summary>
        /// スタート種類(位置決め)押下ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void radio_pos_CheckedChanged(object sender, EventArgs e)
        {
            // Both the cleared and the newly set radio button raise CheckedChanged; each call
            // hides the other two panels, and only the checked button shows its own panel and
            // records m_StartKind.
            Pnl_RadioSync.Visible = false;
            Pnl_RadioBlock.Visible = false;

            // When this button is being cleared nothing more happens; the handler of the newly
            // checked button shows its panel.
            if (radio_pos.Checked)
            {
                Pnl_RadioPos.Visible = true;
                m_StartKind = START_KIND.Positioning;
            }
        }

        /// <summary>
        /// スタート種類(ブロック)押下ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void radio_Block_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern for the block start: the other two panels are hidden, and the block
            // panel is shown only when checked.
            Pnl_RadioSync.Visible = false;
            Pnl_RadioPos.Visible = false;

            if (radio_Block.Checked)
            {
                Pnl_RadioBlock.Visible = true;
                m_StartKind = START_KIND.Block;
            }
        }

        /// <summary>
        /// スタート種類(同時)押下ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void radio_Sync_CheckedChanged(object sender, EventArgs e)
        {
            // The axis boxes are reset whenever this button is set or cleared, so values typed for
            // a simultaneous start are lost on any change to or from it.
            setInitValue(GetTargetAxis());
            Pnl_RadioBlock.Visible = false;
            Pnl_RadioPos.Visible = false;

            if (radio_Sync.Checked)
            {
                Pnl_RadioSync.Visible = true;
                m_StartKind = START_KIND.Multiple;
            }
        }

        /// <summary>
        /// 対象軸の軸を押した時に、それぞれ対応する軸からデータを入力する処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SelectAxisAction(object sender, System.EventArgs e)
        {
            // Changing the target axis resets the simultaneous-start boxes, so the new target axis
            // has a valid default of 1.
            int axisbase = GetTargetAxis();

            setInitValue(axisbase);
        }

        /// <summary>
        /// 対象軸の軸を押した時に、軸デフォルト値を入力する処理
        /// </summary>
        private void setInitValue(int axis)
        {
            // The values follow the selected index of the axis combo: with index 1 the boxes
            // become 0, 1, 0, 0, which passes StartPositioning's rule that only the target axis
            // needs at least 1.
            if (GetTargetAxis() == 0)
            {
                txt_Axis1.Text = "1";
            }
            else
            {
                txt_Axis1.Text = "0";
            }
            if (GetTargetAxis() == 1)
            {
                txt_Axis2.Text = "1";
            }
            else
            {
                txt_Axis2.Text = "0";
            }

            if (GetTargetAxis() == 2)
            {
                txt_Axis3.Text = "1";
            }
            else
            {
                txt_Axis3.Text = "0";
            }

            if (GetTargetAxis() == 3)
            {
                txt_Axis4.Text = "1";
            }
            else
            {
                txt_Axis4.Text = "0";
            }

        }

        /// <summary>
        /// 起動データの押下処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void StepRunCheckBox_Changed(object sender, EventArgs e)
        {
            // Clearing step run disables the continue button, the step mode label and combo, and
            // empties the combo's text.
            if (!StepStart.Checked)
            {
                btn_Continue.Enabled = false;
                lbl_StepMode.Enabled = false;
                // The step mode index is still passed to the start calls even when its text has
                // been emptied here.
                cmb_StepMode.Text = "";
                cmb_StepMode.Enabled = false;
            }
            else
            {
                btn_Continue.Enabled = true;
                lbl_StepMode.Enabled = true;
                cmb_StepMode.Enabled = true;
            }

        }

        /// <summary>
        /// 継続ボタン
        /// </summary>
        private void ContinuationButton_Click(object sender, System.EventArgs e)
        {
            // Sends the step continue command for the selected axis.
            ushort axis = GetTargetAxis();
            m_TestData.OnStepPosiStart(axis);
        }

        /// <summary>
        /// 外部信号設定ボタン
        /// </summary>
        private void ExternalCommnadSettingButton_Click(object sender, System.EventArgs e)
        {
            // Each check box is sent as 1 when checked and 0 when clear, through Convert.ToUInt16
            // of a bool.
            ushort axis = GetTargetAxis();
            // 外部指令
            /// 外部指令有効Flag
            m_TestData.OnExtOrder(axis, Convert.ToUInt16(ExternalCommandEnable.Checked), Convert.ToUInt16(Speed_PositionSwitchingAllow.Checked), Convert.ToUInt16(Position_SpeedSwitchingAllow.Checked));
        }

        /// <summary>
        /// MPG使用有効チェックボックスを離したとき
        /// </summary>
        private void RequestMPGCheckBox_CheckedChenged(object sender, EventArgs e)
        {
            // Runs both when the box is checked and when it is cleared.
            ushort axis = GetTargetAxis();
            Boolean outFlag;
            // The magnification is parsed on every call; text such as "-1" wraps through the
            // UInt64 cast and is rejected by the 10000 upper bound.
            UInt64 MPG = (UInt64)ConvertNumFromText(txt_InputMagnification.Text, out outFlag);

            // An invalid magnification blocks only enabling; when the box is being cleared, the
            // parsed value, 0 for unparsable text, is still sent with IsRequest 0.
            if (!outFlag ||
                MPG < 1 ||
                MPG > 10000)
            {
                // The box is cleared after the message, which raises this handler again; that
                // nested call takes the clear path and sends IsRequest 0 before this call returns.
                if (MPGEnableFlag.Checked)
                {
                    ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_Valid);
                    // Because of the nested call, an invalid enable still ends with a disable
                    // request being sent.
                    MPGEnableFlag.Checked = false;
                    return;
                }
            }
            // ＭＰＧ使用要求
            UInt16 IsRequest = 0;
            // While MPG is enabled, JOG inputs, both rotation buttons, the magnification and the
            // homing controls are disabled, so the value sent cannot be edited until MPG is
            // cleared.
            if (MPGEnableFlag.Checked)
            {
                IsRequest = 1;
                txt_JOGSpeed.Enabled = false;
                txt_InchingAmount.Enabled = false;
                btn_NormalRotation.Enabled = false;
                btn_Reversal.Enabled = false;
                //入力倍率
                txt_InputMagnification.Enabled = false;
                //ゼロ点復帰方法
                cmb_Homing.Enabled = false;
                //Homing
                btn_Homing.Enabled = false;

                // The accepted magnification is written back in normalized form.
                txt_InputMagnification.Text = MPG.ToString();
            }
            else
            {
                IsRequest = 0;
                txt_JOGSpeed.Enabled = true;
                txt_InchingAmount.Enabled = true;
                btn_NormalRotation.Enabled = true;
                btn_Reversal.Enabled = true;
                //入力倍率
                txt_InputMagnification.Enabled = true;
                //ゼロ点復帰方法
                cmb_Homing.Enabled = true;
                //Homing
                btn_Homing.Enabled = true;

                // When running offline the homing controls stay disabled after MPG is cleared, as
                // SetMaskLessWiringMode(false) left them.
                if (m_TestData.GetTestOffLine())
                {
                    // ゼロ点復帰方法
                    cmb_Homing.Enabled = false;
                    //Homing
                    btn_Homing.Enabled = false;
                }
            }

            // The request goes out on every path that reaches here, for both enabling and
            // clearing.
            m_TestData.OnRequestMPG(axis, MPG, IsRequest);
        }

        /// <summary>
        /// MPG入力値変更ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">keyevent</param>
        private void txt_InputMagnification_LostFocus(object sender, System.EventArgs e)
        {
            // Handles loss of focus on the magnification box by running the same path as the check
            // box.
            RequestMPGCheckBox_CheckedChenged(sender, e);
        }

        /// <summary>
        /// Handles clicks on the axis and function combos; it warns while MPG is enabled but does
        /// not block the click.
        /// </summary>
        private void checkDropDown(object sender, System.EventArgs e)
        {
            // Only the warning message is shown; the selection can still change.
            if (MPGEnableFlag.Checked)
            {
                ShowMessage((GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_UNITTOOL_PM_Question_MPGError);
            }
        }

        /// <summary>
        /// 正回転ボタン(マウスダウン)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void NormalRotationButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Mouse presses have no m_keyOnFlg guard; each press sends one JOG start and each
            // release one stop.
            m_fwdRev = true;
            StartJOG();
        }
        /// <summary>
        /// 正転ボタン(マウスアップ)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void NormalRotationButton_MouseUp(object sender, MouseEventArgs e)
        {
            // The release stops JOG on the axis selected at that moment.
            StopJOG();
        }

        /// <summary>
        /// 逆回転ボタン(マウスダウン)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void ReversalRotationButton_MouseDown(object sender, MouseEventArgs e)
        {
            // Reverse direction is set before StartJOG reads m_fwdRev.
            m_fwdRev = false;
            StartJOG();
        }

        /// <summary>
        /// 逆回転ボタン(マウスアップ)ハンドラ
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void ReversalRotationButton_MouseUp(object sender, MouseEventArgs e)
        {
            StopJOG();
        }

        /// <summary>
        /// JOGを開始します
        /// </summary>
        private void StartJOG()
        {
            // The axis is read at press time, and StartJOGHoming validates and sends the JOG
            // command for it.
            ushort axis = GetTargetAxis();

            StartJOGHoming(axis);
        }

        /// <summary>
        /// JOGを終了します
        /// </summary>
        private void StopJOG()
        {
            // The stop is sent for the axis selected at release time.
            ushort axis = GetTargetAxis();

            m_TestData.OnStopJOG(axis);
        }

        /// <summary>
        /// HOMINGボタン押下ハンドラです
        /// </summary>
        private void HomingButton_Click(object sender, System.EventArgs e)
        {
            // Index 0 selects Opr; any other index, including -1 for no selection, selects Hi_Opr.
            PMTestData.START_TYPE StartType = PMTestData.START_TYPE.Opr;
            int HomingGuidance = cmb_Homing.SelectedIndex;
            if (HomingGuidance == 0)
            {
                StartType = PMTestData.START_TYPE.Opr;
            }
            else
            {
                StartType = PMTestData.START_TYPE.Hi_Opr;
            }

            // The homing start is sent for the selected axis.
            ushort axis = GetTargetAxis();
            m_TestData.OnStartOpr(axis, StartType);
        }

        /// <summary>
        /// 速度変更ボタン押下ハンドラ
        /// </summary>
        private void SpeedChangeButton_Click(object sender, EventArgs e)
        {
            // outFlag is ignored below because StartSpeedChg has already validated the time boxes.
            ushort axis = GetTargetAxis();

            Boolean outFlag;

            //速度変更へ送る値を変数に格納_
            //速度変更値
            UInt64 SpeedChangeValueUl = 0;
            // StartSpeedChg checks all four speed boxes and returns the scaled speed change value;
            // a false result means a message was shown and nothing is sent.
            if (!StartSpeedChg(axis, ref SpeedChangeValueUl))
            {
                return;
            }
            // The times are parsed again from the normalized text that StartSpeedChg wrote back.
            UInt64 SpeedChangeValueUl2 = SpeedChangeValueUl;
            //加速時定数
            UInt64 AccelerationTimeUi = Convert.ToUInt64(ConvertNumFromText(txt_AccelerationTime.Text, out outFlag));
            //減速時定数
            UInt64 DecelerationTimeUi = Convert.ToUInt64(ConvertNumFromText(txt_DecelerationTime.Text, out outFlag));
            //時定数変更要求
            UInt16 ChangeTimeBool = 0;
            // The change-time request is sent as 1 when ChangeTime is checked, 0 otherwise.
            if (ChangeTime.Checked)
            {
                ChangeTimeBool = 1;
            }

            // The speed change value, both times and the change-time request go out together for
            // the selected axis.
            m_TestData.OnSpeedChg(axis, SpeedChangeValueUl2, AccelerationTimeUi, DecelerationTimeUi, ChangeTimeBool);
        }

        /// <summary>
        /// 速度オーバーライドボタン押下ハンドラ
        /// </summary>
        private void SpeedOverRideButton_Click(object sender, EventArgs e)
        {
            // The override shares StartSpeedChg's checks, so the speed change value must also be
            // valid even though it is not sent here.
            ushort axis = GetTargetAxis();

            Boolean outFlag;

            //速度変更へ送る値を変数に格納_
            UInt64 SpeedChangeValueUl = 0;
            // The scaled speed value returned here is not part of the override command.
            if (!StartSpeedChg(axis, ref SpeedChangeValueUl))
            {
                return;
            }
            //速度オーバーライド
            UInt16 SpeedOverRideUi = Convert.ToUInt16(ConvertNumFromText(txt_SpeedOverride.Text, out outFlag));
            //加速時定数
            UInt16 AccelerationTimeUi = (UInt16)ConvertNumFromText(txt_AccelerationTime.Text, out outFlag);
            //減速時定数
            UInt16 DecelerationTimeUi = (UInt16)ConvertNumFromText(txt_DecelerationTime.Text, out outFlag);
            //時定数変更要求
            UInt16 ChangeTimeBool = 0;
            // The change-time flag is encoded the same way as in SpeedChangeButton_Click.
            if (ChangeTime.Checked)
            {
                ChangeTimeBool = 1;
            }

            // The override command carries the percentage from 0 to 300 and both times cast to
            // UInt16.
            m_TestData.OnOverWrite(axis, SpeedOverRideUi, AccelerationTimeUi, DecelerationTimeUi, ChangeTimeBool);
        }

        /// <summary>
        /// 現在値変更ボタン押下ハンドラ
        /// </summary>
        private void CurrentValueChangeButton_Click(object sender, EventArgs e)
        {
            // The output starts at 0; StartOtherControll replaces it with the scaled value for the
            // axis unit.
            Int64 CurrentValueChangeL = 0;
            ushort axis = GetTargetAxis();
            // A false result means a message was shown and no current value command is sent.
            if (!StartOtherControll(axis , ref CurrentValueChangeL))
            {
                return;
            }

            // Sends the scaled current value, for example 1005 for 100.5 mm, to the selected axis.
            m_TestData.OnPosiChg(axis, CurrentValueChangeL);
        }

        /// <summary>
        /// 対象軸を取ります
        /// </summary>
        private ushort GetTargetAxis()
        {
            // 対象軸
            ushort targetaxis = (UInt16)(cmb_Axis.SelectedIndex);

            // The zero-based combo index is the axis number used by every command: the first axis
            // is 0.
            return targetaxis;
        }

        /// <summary>
        /// 対象案内を取ります
        /// </summary>
        private ushort GetTargetGuidance()
        {
            // 対象軸
            ushort targetGuidance = (UInt16)(cmb_Guidance.SelectedIndex);

            // Returns the function combo index as the same unsigned type.
            return targetGuidance;
        }

        /// <summary>
        /// 文字列から数値に変換します
        /// </summary>
        /// <param name="resultValue">サクセスフルはこれ</param>
        private int ConvertNumFromText(string text, out bool resultValue)
        {
            // Returns 0 when parsing fails, and the caller must check resultValue before using it.
            int targetValue = 0;
            // int.TryParse uses the current culture and accepts an optional sign but no decimal
            // point, so "1.5" fails.
            resultValue = int.TryParse(text, out targetValue);
            return targetValue;
        }

        /// <summary>
        /// 文字列から数値(小数点付き)に変換します
        /// </summary>
        /// <param name="resultValue">サクセスフルはこれ</param>
        private double ConvertNumFromText_double(string text, out bool resultValue)
        {
            // Returns 0 when parsing fails; callers test resultValue before range checks.
            double targetValue = 0;
            // Decimal points, exponents, a sign and thousands separators are accepted, using the
            // separators defined by NumberFormat.DefaultInfo rather than the current culture.
            resultValue = double.TryParse(text
                , NumberStyles.Float | NumberStyles.AllowThousands
                , NumberFormat.DefaultInfo
                , out targetValue);
            return targetValue;
        }

        /// <summary>
        /// 軸に対応するエラーコードを取得
        /// </summary>
        /// <param name="axis">軸</param>
        /// <returns>エラーコード</returns>
        private string GetErrorCode(int axis)
        {
            // Returns "0" when the cell is empty or already "0", so callers need only compare
            // against "0".
            string errorCode = "0";
            // The grid column is axis + 1: target axis 0 reads column 1 of the error row.
            if (null != monitorFlexGrid[m_errorRow, axis + 1] && "0" != monitorFlexGrid[m_errorRow, axis + 1].ToString())
            {
                errorCode = monitorFlexGrid[m_errorRow, axis + 1].ToString();
            }
            return errorCode;
        }

        /// <summary>
        /// 軸に対応するワーニングコードを取得
        /// </summary>
        /// <param name="axis">軸</param>
        /// <returns>ワーニングコード</returns>
        private string GetWarningCode(int axis)
        {
            // Follows GetErrorCode, reading the warning row at column axis + 1.
            string warningCode = "0";
            if (null != monitorFlexGrid[m_warningRow, axis + 1] && "0" != monitorFlexGrid[m_warningRow, axis + 1].ToString())
            {
                warningCode = monitorFlexGrid[m_warningRow, axis + 1].ToString();
            }
            return warningCode;
        }

        /// <summary>
        /// メッセージボックスを表示します。
        /// </summary>
        /// <param name="msgID">msgID</param>
        /// <param name="button">MessageBoxButtons(既定値OK)</param>
        /// <param name="icon">MessageBoxIcon(既定値はAsterisk)</param>
        /// <returns>DialogResult</returns>
        private DialogResult ShowMessage(GXW3StringID msgID, MessageBoxButtons button = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
        {
            // The message and the title both come from the string table, so they follow the
            // dialog's culture.
            string displayString = m_stringTable.GetString(msgID);
            // The wait cursor is set before MessageBox.Show and reset after it returns.
            Cursor.Current = Cursors.WaitCursor;
            // The default arguments give an OK box with the Asterisk icon; callers that need a
            // choice pass YesNo and test the result for Yes.
            DialogResult DlgResult = MessageBox.Show(displayString, m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), button, icon);
            Cursor.Current = Cursors.Default;
            return DlgResult;
        }
    }
}
