/*
 * Runs a settings panel where the user picks which cameras of up to four units are received. The
 * grid has four rows per unit, and each unit has a bar showing its used recording buffer against
 * its capacity. InitializePanelControl loads the texts, groups the buffer-area controls by unit
 * number and adds grid rows from the unit list of the shared recording setting. RefreshPanel then
 * fills the cell values and draws each unit's bar. A check-box edit is committed at once, asks for
 * confirmation when it would turn off a camera event trigger, is written to
 * CameraReceiveTargetSetting by row index, and redraws that unit's bar. Row index and unit/camera
 * numbers are tied by the fixed four-rows-per-unit layout, so the order rows are added in must
 * agree with each camera's RowNum.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Recording.BusinessLogicLayer.DefinitionData.CameraDefinitionData;
using Recording.BusinessLogicLayer.ModelData.Setting.MainPanel;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.View.Setting.MainPanel
{
    /// <summary>
    /// カメラ受信対象のメインパネルクラスです。
    /// </summary>
    internal partial class CameraReceiveTargetPanel : MainPanelBase
    {
        /// <summary>
        /// <para>カメラ受信対象のグリッドカラムインデックスです。</para>
        /// </summary>
        private enum GridColumn
        {
            /// <summary>
            /// ユニット
            /// </summary>
            Unit,

            /// <summary>
            /// カメラ番号
            /// </summary>
            CameraNo,

            /// <summary>
            /// 受信対象
            /// </summary>
            CameraReceiveTarget,

            /// <summary>
            /// IPアドレス
            /// </summary>
            IpAddress,

            /// <summary>
            /// 記録バッファ
            /// </summary>
            CameraBuffer,

            /// <summary>
            /// 解像度
            /// </summary>
            Resolution,

            /// <summary>
            /// フレームレート
            /// </summary>
            FrameRate,

            /// <summary>
            /// コーデック
            /// </summary>
            Codec,

            /// <summary>
            /// 画質
            /// </summary>
            Quality,

            /// <summary>
            /// カメラコメント
            /// </summary>
            CameraComment,
        }

        /// <summary>
        /// ユニット情報1行に表示される行数です。
        /// </summary>
        private const int UnitRowNum = 4;

        /// <summary>
        /// カメラ受信対象のメイン設定変更データのインスタンスを取得します。
        /// </summary>
        private CameraReceiveTargetSetting CameraReceiveTargetSetting
        {
            get
            {
                // Read through MainForm on every access instead of being cached, so it follows
                // whatever setting object MainForm holds at that moment.
                return MainForm.RecordingSetting.CameraReceiveTargetSetting;
            }
        }

        /// <summary>
        /// グリッドの境界線を消さない行番号のリストです。
        /// </summary>
        private readonly List<int> GridBorderLeaveRowList = new List<int>
        {
            -1,
            3,
            7,
            11,
            15
        };

        /// <summary>
        /// 記録バッファの設定領域コントロールのリストです。
        /// </summary>
        private readonly List<BufferAreaControl> BufferControlList = new List<BufferAreaControl>();

        /// <summary>
        /// コーデック名のDictionaryです。
        /// </summary>
        private readonly Dictionary<int, string> CodecNameDic = new Dictionary<int, string>
        {
            { 0, UIResources.UI_00210027 },
            { 1, UIResources.UI_00210028 },
        };

        /// <summary>
        /// 解像度名のDictionaryです。
        /// </summary>
        private readonly Dictionary<int, string> ResolutionNameDic = new Dictionary<int, string>
        {
            { 0, UIResources.UI_00210029 },
            { 1, UIResources.UI_00210030 },
            { 2, UIResources.UI_00210031 },
            { 3, UIResources.UI_00210032 },
            { 4, UIResources.UI_00210039 },
        };

        /// <summary>
        /// 画質名のDictionaryです。
        /// </summary>
        private readonly Dictionary<int, string> QualityNameDic = new Dictionary<int, string>
        {
            { 0, UIResources.UI_00210033 },
            { 1, UIResources.UI_00210034 },
            { 2, UIResources.UI_00210035 }
        };

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public CameraReceiveTargetPanel()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it walks the Controls collection, which is
            // only populated there.
            TextRenderCtrlHelper.ChgTextRender(Controls);
        }

        /// <summary>
        /// 記録バッファの設定領域コントロールのリストを初期化します。
        /// </summary>
        private void InitializeBufferAreaControls()
        {
            // BufferGroupBox.Controls holds only direct children, so the legend boxes and labels
            // inside UsageGuideGroupBox are never scanned; the title label and the legend group
            // box hold no unit digit and are never matched.
            var allControls = BufferGroupBox.Controls.OfType<Control>().ToList();
            for (var unitNo = 1; unitNo <= UnitRowNum; unitNo++)
            {
                // Controls are matched by the unit digit in their name, e.g. unitNo 2 picks
                // UnitNameLabel_2, UseBufferPictureBox_2, UseBufferLabel_2,
                // CameraRecordingBufferLabel_2, SlashLabel_2 and ByteLabel_2; this holds only
                // while no other child name contains that digit.
                var targetControls = allControls.Where(w => w.Name.Contains(unitNo.ToString(culture))).ToList();
                var control = new BufferAreaControl();
                foreach (var targetControl in targetControls)
                {
                    control.UnitNo = unitNo;
                    // "CameraRecordingBufferLabel" does not contain "UseBufferLabel", so the
                    // substring tests do not overlap; a matched control whose name fits none of
                    // them is left out of the group.
                    if (targetControl.Name.Contains("UseBufferLabel"))
                    {
                        control.UseBufferLabel = (Label)targetControl;
                    }
                    else if (targetControl.Name.Contains("CameraRecordingBufferLabel"))
                    {
                        control.CameraRecordingBufferLabel = (Label)targetControl;
                    }
                    else if (targetControl.Name.Contains("UseBufferPictureBox"))
                    {
                        control.UseBufferPictureBox = (PictureBox)targetControl;
                    }
                    else if (targetControl.Name.Contains("UnitNameLabel"))
                    {
                        control.UnitNameLabel = (Label)targetControl;
                    }
                    else if (targetControl.Name.Contains("SlashLabel"))
                    {
                        control.SlashLabel = (Label)targetControl;
                    }
                    else if (targetControl.Name.Contains("ByteLabel"))
                    {
                        control.ByteLabel = (Label)targetControl;
                    }
                }

                // One entry is added for every unit 1 to 4, even units absent from the settings;
                // InitializePanelControl later shows only the units that are present.
                BufferControlList.Add(control);
            }
        }

        #region 画面初期処理メソッド

        /// <summary>
        /// リソース文言を画面に設定する。
        /// </summary>
        private void LoadResources()
        {
            // 項目設定
            CameraReceiveTargetSeparatorLabel.Text = UIResources.UI_00020050;
            GridViewDetailButton.Text = UIResources.UI_00210000;
            GridViewAllSelectButton.Text = UIResources.UI_00210001;
            GridViewNotSelectButton.Text = UIResources.UI_00210002;
            BufferGroupBox.Text = UIResources.UI_00210013;
            UsageGuideGroupBox.Text = UIResources.UI_00210014;

            // The numbers 75 and 95 are formatted into the legend texts; the yellow and red labels
            // share one format string and differ only in the number.
            GreenLabel.Text = string.Format(
                CultureInfo.InvariantCulture, UIResources.UI_00210015, 75);
            YellowLabel.Text = string.Format(
                CultureInfo.InvariantCulture, UIResources.UI_00210016, 75);
            RedLabel.Text = string.Format(
                CultureInfo.InvariantCulture, UIResources.UI_00210016, 95);

            UseBufferTitleLabel.Text = UIResources.UI_00210017;
            SlashLabel_1.Text = UIResources.UI_00210019;
            ByteLabel_1.Text = UIResources.UI_00210018;
            SlashLabel_2.Text = UIResources.UI_00210019;
            ByteLabel_2.Text = UIResources.UI_00210018;
            SlashLabel_3.Text = UIResources.UI_00210019;
            ByteLabel_3.Text = UIResources.UI_00210018;
            SlashLabel_4.Text = UIResources.UI_00210019;
            ByteLabel_4.Text = UIResources.UI_00210018;

            // Columns are indexed by the GridColumn enum, so the enum order must match the order
            // the columns are added to the grid in InitializeComponent.
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Unit].HeaderText =
                UIResources.UI_00210003;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.CameraNo].HeaderText =
                UIResources.UI_00210004;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.CameraReceiveTarget].HeaderText =
                UIResources.UI_00210005;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.IpAddress].HeaderText =
                UIResources.UI_00210006;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.CameraBuffer].HeaderText =
                UIResources.UI_00210007;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Resolution].HeaderText =
                UIResources.UI_00210008;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.FrameRate].HeaderText =
                UIResources.UI_00210009;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Codec].HeaderText =
                UIResources.UI_00210010;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Quality].HeaderText =
                UIResources.UI_00210011;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.CameraComment].HeaderText =
                UIResources.UI_00210012;
        }

        /// <summary>
        /// Gridを初期化する。
        /// </summary>
        /// <param name="cameraReceiveTargetDataList">カメラ設定データのリスト</param>
        /// <param name="unitIoNoForDecimal">ユニットIO No 10進数</param>
        /// <param name="unitType">ユニット種別名</param>
        /// <param name="slotNo">スロット番号</param>
        /// <param name="unitNo">ユニット番号</param>
        private void InitializeGrid(IEnumerable<CameraReceiveTargetData.CameraSettingData> cameraReceiveTargetDataList,
            string unitIoNoForDecimal, string unitType, string slotNo, int unitNo)
        {
            foreach (var cameraReceiveTargetData in cameraReceiveTargetDataList)
            {
                // Rows are appended in list order, so the row index follows unit order and then
                // camera order; RefreshPanel later addresses rows by each camera's RowNum, which
                // must agree with this order.
                var addRowIndex = CameraReceiveTargetGridView.Rows.Add();

                // Only the first two rows of a unit carry text in the unit column: camera 1 shows
                // "IO number:unit type", camera 2 shows the slot text, and the rest stay empty, so
                // the block reads as one cell once CellPainting hides the inner borders.
                switch (cameraReceiveTargetData.CameraNo)
                {
                    case 1:
                        CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.Unit].Value =
                            unitIoNoForDecimal + ":" + unitType;
                        // Also labels the unit's buffer bar; unitNo must be between 1 and
                        // UnitRowNum, because FirstOrDefault returns null for any other number and
                        // the property access then throws.
                        BufferControlList.Where(w => w.UnitNo == unitNo).FirstOrDefault()
                            .UnitNameLabel.Text = unitIoNoForDecimal + ":" + unitType;
                        break;
                    case 2:
                        CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.Unit].Value =
                            string.Format(CultureInfo.InvariantCulture, UIResources.UI_00210021, slotNo);
                        break;
                    default:
                        CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.Unit].Value =
                            string.Empty;
                        break;
                }

                // For a disabled camera the check cell is made read-only and false with a gray
                // background; CellPainting, the select-all button and the clear-all trigger check
                // all test this read-only flag.
                if (!cameraReceiveTargetData.CameraEnabled)
                {
                    // カメラ番号が無効の場合は、グレーアウト表示
                    CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.CameraReceiveTarget].ReadOnly =
                        true;
                    CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.CameraReceiveTarget].Value =
                        false;
                    CameraReceiveTargetGridView.Rows[addRowIndex].Cells[(int)GridColumn.CameraReceiveTarget].Style.
                        BackColor = Color.LightGray;
                }
            }
        }

        /// <summary>
        /// 記録バッファ領域の表示を更新する。
        /// </summary>
        /// <param name="unitNo">ユニット番号</param>
        /// <param name="useBuffer">使用容量</param>
        /// <param name="cameraRecordingBuffer">カメラ記録バッファ</param>
        private void RefreshBufferArea(int unitNo, int useBuffer, int cameraRecordingBuffer)
        {
            // The percentage and the bar image both come from CameraBufferDefinition; this method
            // only picks the unit's controls and sets the number text.
            var percent = CameraBufferDefinition.ChangeCalcBufferToPercent(useBuffer, cameraRecordingBuffer);
            var control = BufferControlList.Where(w => w.UnitNo == unitNo).FirstOrDefault();
            control.UseBufferPictureBox.Image = CameraBufferDefinition.GetBufferColorPercent(
                control.UseBufferPictureBox.Width, control.UseBufferPictureBox.Height, percent,
                cameraRecordingBuffer,
                useBuffer);
            control.UseBufferLabel.Text = useBuffer.ToString(culture);
            // The color is reset to black first so a unit that drops back within capacity loses
            // its earlier red, e.g. 120 used against 100 shows red, and a later 90 against 100
            // returns to black.
            control.UseBufferLabel.ForeColor = Color.Black;
            if (useBuffer > cameraRecordingBuffer)
            {
                control.UseBufferLabel.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// 録画保存時間を取得します。
        /// </summary>
        /// <returns>録画保存時間</returns>
        private int GetRecSaveTime()
        {
            var setting = MainForm.RecordingSetting.SavePeriodSetting;
            uint saveTime = 0;
            // The save time depends on the recording type: SaveTrigger adds the before and after
            // times, e.g. 10 + 20 gives 30; RecordingTrigger uses the time after start; any other
            // type leaves 0.
            switch (setting.RecordingType)
            {
                case SavePeriodSetting.SavePeriodDataRecordingType.SaveTrigger:
                    saveTime = setting.SaveTriggerData.BeforeSaveTime + setting.SaveTriggerData.AfterSaveTime;
                    break;
                case SavePeriodSetting.SavePeriodDataRecordingType.RecordingTrigger:
                    saveTime = setting.RecordingTriggerData.AfterStartTime;
                    break;
            }

            return (int)saveTime;
        }

        /// <summary>
        /// 行番号よりUnitNoと、CameraNoを取得します。
        /// </summary>
        /// <param name="targetRowIndex">行番号</param>
        /// <returns>UnitNoと、CameraNoを含むタプル</returns>
        private static Tuple<int, int> GetUnitNoAndCameraNo(int targetRowIndex)
        {
            // Assumes every unit takes exactly UnitRowNum rows: row 6 gives unit 6 / 4 + 1 = 2 and
            // camera 6 % 4 + 1 = 3, and row 0 gives unit 1, camera 1.
            var unitNo = (targetRowIndex / UnitRowNum) + 1;
            var cameraNo = (targetRowIndex % UnitRowNum) + 1;

            return new Tuple<int, int>(unitNo, cameraNo);
        }

        /// <summary>
        /// <para>選択列のセル変更時の着フォーカスイベントのメイン処理です。</para>
        /// <para>カメラ設定画面のメイン設定のカメライベントトリガ設定より選択した
        /// ユニット番号、カメラ番号のカメライベントトリガ設定を取得します。</para>
        /// <para>設定がONになっており、選択列を無効にする場合は、確認メッセージを表示します。</para>
        /// <para>ユーザが確認メッセージでキャンセルを選択した場合は、処理を中止します。</para>
        /// <para>無効にした場合は、対象のユニット番号、カメラ番号のカメライベントトリガ設定をOFFにします。</para>
        /// </summary>
        /// <param name="targetState">カレントセルの値</param>
        /// <param name="targetRowIndex">行番号</param>
        /// <returns>true:正常終了（処理を中止しない場合）、false:スキップ終了（処理を中止する場合）</returns>
        private bool ProcCameraEventTriggerOnCheckedChanged(bool targetState, int targetRowIndex)
        {
            // A value set from code, as by the select-all and clear-all buttons, does not make the
            // current cell dirty, so no confirmation is asked here; only a user edit of the
            // current cell reaches the trigger check.
            if (!CameraReceiveTargetGridView.IsCurrentCellDirty)
            {
                return true;
            }

            // Checking a box never affects event triggers; only clearing one does.
            if (!targetState)
            {
                var getNoResult = GetUnitNoAndCameraNo(targetRowIndex);
                // When no event trigger is on for this unit and camera, the box is cleared without
                // a prompt.
                if (!CameraReceiveTargetSetting.CheckCameraEventTrigger(getNoResult.Item1, getNoResult.Item2))
                {
                    return true;
                }

                var dlgResult = MessageHelper.ShowWarningMessage(
                    this, UIMessages.MW_02030010, MessageHelper.ConfirmMessageButtons.YesNo);
                if (dlgResult == DialogResult.Yes)
                {
                    // On Yes the trigger for that camera is turned off before the caller stores
                    // the cleared state.
                    CameraReceiveTargetSetting.ChangeIsTrigger(getNoResult.Item1, getNoResult.Item2);
                    return true;
                }

                if (dlgResult == DialogResult.No)
                {
                    // On No the edit is ended and the cell is set back to true; that assignment
                    // raises CellValueChanged again with true, which passes straight through and
                    // stores true, while returning false stops the outer handler from storing
                    // false.
                    var cell = CameraReceiveTargetGridView.Rows[targetRowIndex]
                        .Cells[(int)GridColumn.CameraReceiveTarget];
                    CameraReceiveTargetGridView.EndEdit(DataGridViewDataErrorContexts.Commit);
                    cell.Value = true;
                    return false;
                }
            }

            // A dialog result other than Yes or No also lets the cleared state be stored.
            return true;
        }

        /// <summary>
        /// <para>[全選択解除] ボタンのクリックイベントメソッド中の、カメライベントのトリガ処理を行います。</para>
        /// <para>選択列を無効にした場合に、カメラ設定画面のメイン設定のカメライベントトリガ設定より
        /// ユニット番号、カメラ番号のカメライベントトリガ設定を取得します。</para>
        /// <para>設定がONになっている場合は、確認メッセージを表示します。</para>
        /// <para>ユーザが確認メッセージでキャンセルを選択した場合は、処理を中止します。</para>
        /// <para>無効にした場合は、カメラ設定画面のメイン設定のカメライベントトリガ設定で、
        /// 対象のユニット番号、カメラ番号のカメライベントトリガ設定をOFFにします。</para>
        /// </summary>
        /// <returns>true:正常終了（処理を中止しない場合）、false:スキップ終了（処理を中止する場合）</returns>
        private bool ProcCameraEventTriggerOnNotSelectAll()
        {
            // All affected cameras are collected first, so the user gets one confirmation for the
            // whole clear instead of one per row.
            var targetList = new List<Tuple<int, int>>();
            for (var i = 0; i < CameraReceiveTargetGridView.RowCount; i++)
            {
                // カメラが無効（読み取り専用）の場合、ここでは処理を行わない
                if (CameraReceiveTargetGridView.Rows[i].Cells[(int)GridColumn.CameraReceiveTarget].ReadOnly)
                {
                    continue;
                }

                // Rows are mapped with the fixed four-row layout, e.g. row 9 is unit 3, camera 2.
                var getNoResult = GetUnitNoAndCameraNo(i);
                if (CameraReceiveTargetSetting.CheckCameraEventTrigger(getNoResult.Item1, getNoResult.Item2))
                {
                    targetList.Add(getNoResult);
                }
            }

            if (targetList.Any())
            {
                var dlgResult = MessageHelper.ShowWarningMessage(
                    this, UIMessages.MW_02030011, MessageHelper.ConfirmMessageButtons.YesNo);
                // Yes turns off every collected trigger; No cancels the whole clear, so the caller
                // changes no check box.
                if (dlgResult == DialogResult.Yes)
                {
                    foreach (var t in targetList)
                    {
                        CameraReceiveTargetSetting.ChangeIsTrigger(t.Item1, t.Item2);
                    }

                    return true;
                }

                if (dlgResult == DialogResult.No)
                {
                    return false;
                }
            }

            // Also reached when no enabled camera has a trigger on, so clearing goes ahead without
            // any prompt.
            return true;
        }

        /// <summary>
        /// [MainPaneBase]パネルコントロールの初期化メソッドです。
        /// </summary>
        protected override void InitializePanelControl()
        {
            // 画面リソース文言を取得
            LoadResources();

            // 記録バッファの設定領域コントロールのリストを初期化
            InitializeBufferAreaControls();

            // Grid枠幅初期化
            foreach (DataGridViewColumn column in CameraReceiveTargetGridView.Columns)
            {
                // Each column's minimum width is its designer width plus 20, e.g. 28 becomes 48
                // and the comment column's 35 becomes 55; with AllCells auto-sizing a column can
                // grow with its content but never shrinks below this.
                column.MinimumWidth = column.Width + 20;
            }

            // 使用容量表示領域初期化
            GreenPictureBox.Image = CameraBufferDefinition.GetBufferColor(
                GreenPictureBox.Width, GreenPictureBox.Height, CameraBufferDefinition.ColorType.Green);
            // Legend swatches are drawn in the three fixed colors at the size of their own boxes.
            YellowPictureBox.Image = CameraBufferDefinition.GetBufferColor(
                YellowPictureBox.Width, YellowPictureBox.Height, CameraBufferDefinition.ColorType.Yellow);
            RedPictureBox.Image = CameraBufferDefinition.GetBufferColor(
                RedPictureBox.Width, RedPictureBox.Height, CameraBufferDefinition.ColorType.Red);

            // ユニット情報リスト分ループ
            foreach (var unitInfo in CameraReceiveTargetSetting.CameraUnitInfoList)
            {
                // Needs InitializeBufferAreaControls to have run just above; a UnitNo outside 1 to
                // 4 yields null and throws on the next line.
                var control = BufferControlList.Where(w => w.UnitNo == unitInfo.UnitNo).FirstOrDefault();
                control.CameraRecordingBufferLabel.Text = unitInfo.CameraRecordingBuffer.ToString(culture);
                // Only units present in the setting are shown; InitializeComponent leaves all four
                // buffer rows hidden.
                control.SetVisible(true);

                // The slot text receives SlotNo minus one, e.g. SlotNo 3 is shown as 2.
                InitializeGrid(unitInfo.CameraSettingDataList, unitInfo.UnitIoNoForDecimal,
                    unitInfo.UnitType, (unitInfo.SlotNo - 1).ToString(culture), unitInfo.UnitNo);
            }
        }

        /// <summary>
        /// [MainPaneBase]パネルに設定されているコントロールのタグに各IDを設定します。
        /// </summary>
        protected override void SetControlID()
        {
            // カメラ受信対象詳細ボタン
            GridViewDetailButton.Tag = MainPanelControlID.CameraReceiveTargetGridViewDetailButton;
            // カメラ受信対象全選択ボタン
            GridViewAllSelectButton.Tag = MainPanelControlID.CameraReceiveTargetGridViewAllSelectButton;
            // カメラ受信対象全選択解除ボタン
            GridViewNotSelectButton.Tag = MainPanelControlID.CameraReceiveTargetGridViewNotSelectButton;
            // カメラ受信対象グリッド
            CameraReceiveTargetGridView.Tag = MainPanelControlID.CameraReceiveTargetGridView;
            // カメラ受信対象ユニット列
            UnitColumn.Tag = MainPanelControlID.CameraTargetUnitColumn;
        }

        /// <summary>
        /// [MainPaneBase]パネルコントロールに各モデルデータのメソッドを結び付けます。
        /// </summary>
        protected override void SetControlModelDataMethod()
        {
            // モデルデータメソッドと各設定コントロールの結合なし。
        }

        /// <summary>
        /// [MainPaneBase]パネルコントロールに各コントロールの説明を設定します。
        /// </summary>
        protected override void SetControlDescription()
        {
            // Reads the Tag values assigned in SetControlID, so that method must run first;
            // unboxing a null Tag to the enum throws. The grid and the unit column share the same
            // description text.
            controlDescriptionMap.Add(
                (MainPanelControlID)GridViewDetailButton.Tag, UIResources.UI_00210023);
            controlDescriptionMap.Add(
                (MainPanelControlID)GridViewAllSelectButton.Tag, UIResources.UI_00210024);
            controlDescriptionMap.Add(
                (MainPanelControlID)GridViewNotSelectButton.Tag, UIResources.UI_00210025);
            controlDescriptionMap.Add(
                (MainPanelControlID)CameraReceiveTargetGridView.Tag,
                UIResources.UI_00210022);
            controlDescriptionMap.Add(
                (MainPanelControlID)UnitColumn.Tag, UIResources.UI_00210022);
        }

        /// <summary>
        /// [MainPaneBase]パネルコントロールで各コントロールでフォーカスが取得できた場合に
        /// プロパティパネルを変更するため、登録処理を行います。
        /// </summary>
        protected override void SetControlForSelectControl()
        {
            // Only the unit column is registered for the focus mapping.
            controlForSetForcusMap.Add((MainPanelControlID)UnitColumn.Tag, UnitColumn);
        }

        /// <summary>
        /// [MainPaneBase]パネルに配置する子パネルのパネルをListに追加します。
        /// </summary>
        protected override void SetChildPanelList()
        {
            // 当パネルでは子パネルは配置しないので、追加しない。
        }

        #endregion

        #region 画面イベントメソッド

        /// <summary>
        /// 各コントロールのEnterイベントハンドラを登録または解除します。
        /// </summary>
        /// <param name="add">true:登録、false:解除</param>
        protected override void SetControlEventHandler(bool @add)
        {
            // Both branches use the same handler, so a false call detaches what a true call
            // attached; calling with true twice attaches the handler twice.
            if (@add)
            {
                CameraReceiveTargetGridView.Enter += Control_Enter;
                GridViewDetailButton.Enter += Control_Enter;
                GridViewAllSelectButton.Enter += Control_Enter;
                GridViewNotSelectButton.Enter += Control_Enter;
            }
            else
            {
                CameraReceiveTargetGridView.Enter -= Control_Enter;
                GridViewDetailButton.Enter -= Control_Enter;
                GridViewAllSelectButton.Enter -= Control_Enter;
                GridViewNotSelectButton.Enter -= Control_Enter;
            }
        }

        /// <summary>
        /// [MainPanelBase]保持ユニット情報を各コントロールに表示する設定状態処理を行います
        /// </summary>
        protected override void RefreshPanel()
        {
            foreach (var unitInfo in CameraReceiveTargetSetting.CameraUnitInfoList)
            {
                foreach (var data in unitInfo.CameraSettingDataList)
                {
                    // The camera number is written for every row, including disabled cameras,
                    // whose other cells stay blank.
                    CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.CameraNo].Value = data.CameraNo;
                    if (data.CameraEnabled)
                    {
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.CameraReceiveTarget].Value =
                            data.TargetState;
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.IpAddress].Value =
                            data.IpAddress;
                        // The dictionary indexer throws KeyNotFoundException for a code missing
                        // from a name table, e.g. resolution 5 or codec 2.
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.Resolution].Value =
                            ResolutionNameDic[data.Resolution];
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.FrameRate].Value =
                            data.FrameRate;
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.Codec].Value =
                            CodecNameDic[data.Codec];
                        // Quality is filled only outside simple setting mode; otherwise the cell
                        // keeps what it already held.
                        if (!data.SimpleSettingMode)
                        {
                            CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.Quality].Value =
                                QualityNameDic[data.Quality];
                        }

                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.CameraComment].Value =
                            data.CameraComment;

                        // Each camera's recording buffer is computed from its buffer setting and
                        // the current save time, stored back on the data and shown in the buffer
                        // column; because this runs on every RefreshPanel, a changed save period
                        // appears the next time the panel refreshes.
                        var record = CameraBufferDefinition.GetCalculateBuffer(data.CameraBuffer, GetRecSaveTime());
                        data.CameraRecordingBuffer = record;
                        CameraReceiveTargetGridView.Rows[data.RowNum].Cells[(int)GridColumn.CameraBuffer].Value =
                            record;
                    }
                }

                // After all cameras of the unit are updated, the unit's bar is redrawn from its
                // total against the unit's capacity.
                RefreshBufferArea(unitInfo.UnitNo, CameraReceiveTargetSetting.GetTargetUnitTotalBuffer(unitInfo.UnitNo),
                    unitInfo.CameraRecordingBuffer);
            }
        }

        /// <summary>
        /// フォントを調整する
        /// </summary>
        protected override void AdjustFont()
        {
        }

        /// <summary>
        /// グリッドマス描画イベントです。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CameraReceiveTargetGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // The header row, index -1, keeps its default painting.
            if (e.RowIndex < 0)
            {
                return;
            }

            // ユニットマスのマス境界線描画処理、ユニット内行以外は、マスの下部境界線を非表示にする
            if (e.ColumnIndex == (int)GridColumn.Unit)
            {
                // Rows 3, 7, 11 and 15 are the last rows of the four-row unit blocks and keep
                // their bottom border; every other row has its unit-cell bottom border removed, so
                // a unit's four cells look like one merged cell.
                if (GridBorderLeaveRowList.Contains(e.RowIndex))
                {
                    // 境界線表示
                    return;
                }

                // 境界線非表示
                e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
            }

            // ユニットマスのカメラ受信対象不活性描画処理
            if (e.ColumnIndex == (int)GridColumn.CameraReceiveTarget &&
                CameraReceiveTargetGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly)
            {
                // Read-only check cells are painted by hand: the background first, then a grayed
                // mixed-state box, and Handled stops the default check box from being drawn over
                // them.
                e.PaintBackground(e.CellBounds, true);
                var checkBoxArea = e.CellBounds;
                checkBoxArea.Width = 16;
                checkBoxArea.Height = 18;
                // The box is centered horizontally, e.g. a 40-pixel cell gives (40 - 16) / 2 = 12;
                // the vertical offset uses the height already set to 18, giving 18 / 2 - 8 = 1
                // from the cell's top.
                checkBoxArea.Offset(new Point(
                    (e.CellBounds.Width - 16) / 2,
                    (checkBoxArea.Height / 2) - 8));
                ControlPaint.DrawMixedCheckBox(e.Graphics, checkBoxArea, ButtonState.Inactive);
                e.Handled = true;
            }
        }

        /// <summary>
        /// ControlのCurrentCellDirtyStateChanged処理です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CameraReceiveTargetGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (CameraReceiveTargetGridView.IsCurrentCellDirty)
            {
                // Committing at once makes a check box click raise CellValueChanged immediately
                // instead of when the cell loses focus, so the setting and the bar follow each
                // click.
                CameraReceiveTargetGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                MainForm.SetEdited(true);
            }
        }

        /// <summary>
        /// CellValueChangedのイベント処理です。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void CameraReceiveTargetGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The column is matched by its Name "UseColumn" from InitializeComponent, so renaming
            // that column stops this handler from acting.
            if (e.RowIndex != -1 &&
                CameraReceiveTargetGridView.Columns[e.ColumnIndex].Name == "UseColumn")
            {
                // The value is parsed from its text, e.g. "True"; anything that does not parse as
                // a boolean is ignored.
                if (!bool.TryParse(
                    CameraReceiveTargetGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(),
                    out var targetState))
                {
                    return;
                }

                // False means the user refused to lose an event trigger and the cell has already
                // been reset to true, so nothing more is stored for this change.
                if (!ProcCameraEventTriggerOnCheckedChanged(targetState, e.RowIndex))
                {
                    return;
                }

                // The setting is updated by row index, and the unit whose bar is redrawn is
                // resolved from the same row index.
                CameraReceiveTargetSetting.SetCameraReceiveTargetState(targetState, e.RowIndex);

                var unitNo = CameraReceiveTargetSetting.GetUnitNoForRowNum(e.RowIndex);
                var unitInfo = CameraReceiveTargetSetting.GetTargetUnitDataList(unitNo);
                RefreshBufferArea(unitNo, CameraReceiveTargetSetting.GetTargetUnitTotalBuffer(unitNo),
                    unitInfo .CameraRecordingBuffer);
            }
        }

        /// <summary>
        /// [全選択] ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void GridViewAllSelectButton_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < CameraReceiveTargetGridView.RowCount; i++)
            {
                // Read-only rows of disabled cameras stay unchecked; each assignment below raises
                // CellValueChanged, which stores the state and redraws that unit's bar.
                if (CameraReceiveTargetGridView.Rows[i].Cells[(int)GridColumn.CameraReceiveTarget].ReadOnly)
                {
                    continue;
                }

                CameraReceiveTargetGridView.Rows[i].Cells[(int)GridColumn.CameraReceiveTarget].Value = true;
            }

            // The form is marked edited even when every box was already checked.
            MainForm.SetEdited(true);
        }

        /// <summary>
        /// [全選択解除] ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void GridViewNotSelectButton_Click(object sender, EventArgs e)
        {
            // The trigger confirmation runs once up front; if it is refused, no box is cleared.
            if (!ProcCameraEventTriggerOnNotSelectAll())
            {
                return;
            }

            for (var i = 0; i < CameraReceiveTargetGridView.RowCount; i++)
            {
                // Every row is set to false, including read-only rows that are already false.
                CameraReceiveTargetGridView.Rows[i].Cells[(int)GridColumn.CameraReceiveTarget].Value = false;
            }

            MainForm.SetEdited(true);
        }

        /// <summary>
        /// [詳細] ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void GridViewDetailButton_Click(object sender, EventArgs e)
        {
            // The resolution column's visibility is taken as the state of all four detail columns,
            // so they always toggle together, and the button caption switches between the two
            // texts to match.
            var visibleValue = CameraReceiveTargetGridView.Columns[(int)GridColumn.Resolution].Visible;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Resolution].Visible = !visibleValue;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.FrameRate].Visible = !visibleValue;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Codec].Visible = !visibleValue;
            CameraReceiveTargetGridView.Columns[(int)GridColumn.Quality].Visible = !visibleValue;
            if (visibleValue)
            {
                GridViewDetailButton.Text = UIResources.UI_00210000;
            }
            else
            {
                GridViewDetailButton.Text = UIResources.UI_00210026;
            }
        }

        #endregion

        /// <summary>
        /// 記録バッファの設定領域（ユニット1つ分）のコントロールをまとめるクラスです。
        /// </summary>
        private class BufferAreaControl
        {
            /// <summary>
            /// ユニット情報ラベルを取得または設定します。
            /// </summary>
            public Label UnitNameLabel { get; set; }

            /// <summary>
            /// 使用容量表示領域を取得または設定します。
            /// </summary>
            public PictureBox UseBufferPictureBox { get; set; }

            /// <summary>
            /// 使用容量ラベルを取得または設定します。
            /// </summary>
            public Label UseBufferLabel { get; set; }

            /// <summary>
            /// 使用容量スラッシュラベルを取得または設定します。
            /// </summary>
            public Label SlashLabel { get; set; }

            /// <summary>
            /// カメラ記録バッファラベルを取得または設定します。
            /// </summary>
            public Label CameraRecordingBufferLabel { get; set; }

            /// <summary>
            /// 使用容量バイトラベルを取得または設定します。
            /// </summary>
            public Label ByteLabel { get; set; }

            /// <summary>
            /// ユニット番号を取得または設定します。
            /// </summary>
            public int UnitNo { get; set; }

            /// <summary>
            /// 領域内の全コントロールの表示状態を設定します。
            /// </summary>
            /// <param name="visible">表示状態</param>
            public void SetVisible(bool visible)
            {
                // All six controls must have been assigned by InitializeBufferAreaControls; an
                // unassigned one throws here.
                UnitNameLabel.Visible = visible;
                UseBufferPictureBox.Visible = visible;
                UseBufferLabel.Visible = visible;
                SlashLabel.Visible = visible;
                CameraRecordingBufferLabel.Visible = visible;
                ByteLabel.Visible = visible;
            }
        }
    }
}
