using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.Controller.Online;
using Recording.BusinessLogicLayer.Model;
using Recording.BusinessLogicLayer.Model.Online.Monitor;
using C1.Win.C1FlexGrid;

namespace Recording.UserInterfaceLayer.View.Online.Monitor
{
    /// <summary>
    /// カメラ監視クラス
    /// </summary>
    internal class CameraMonitorDlg : Form
    {
        /// <summary> カメラ情報列 </summary>
        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        private static readonly string[] CamInfoColumnsStr = {
            CameraMonitor.Properties.UIResources.UI_01050012,
            CameraMonitor.Properties.UIResources.UI_01050013,
        };

         /// <summary> カメラ情報行 </summary>
        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily")]
        private static readonly string[] CamInfoRowsStr = {
            string.Empty,
            CameraMonitor.Properties.UIResources.UI_01050014,
            CameraMonitor.Properties.UIResources.UI_01050015,
            CameraMonitor.Properties.UIResources.UI_01050016,
            CameraMonitor.Properties.UIResources.UI_01050017,
            CameraMonitor.Properties.UIResources.UI_01050018,
            CameraMonitor.Properties.UIResources.UI_01050019,
            CameraMonitor.Properties.UIResources.UI_01050020,
            CameraMonitor.Properties.UIResources.UI_01050021,
        };

        /// <summary> 表示項目Enable </summary> 
        private const string ENABLE = "Enable";

        /// <summary> 表示項目Disable </summary>
        private const string DISABLE = "Disable";

        /// <summary> タイマー間隔(msec) </summary>
        private const int TIMER_INTERVAL = 1000;

        /// <summary> ユニット当たりのカメラ数 </summary>
        private const int CAMERA_NUM = 4;

        /// <summary> 録画ファイル数 </summary>
        private const int RECORDING_FILE_NUM = 4;

        /// <summary>
        /// カメラ情報 列
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709")]
        private enum CamInfoColumns
        {
            /// <summary> 名称 </summary>
            TITLE,
            /// <summary> 値 </summary>
            VALUE,
            /// <summary> 最大値 </summary>
            MAX
        }

        /// <summary>
        /// カメラ情報 行
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709")]
        private enum CamInfoRows
        {
            /// <summary> 名称 </summary>
            HEADER_ITEM,
            /// <summary> IPアドレス </summary>
            IP_ADDRESS,
            /// <summary> メーカー名 </summary>
            MAKER_NAME,
            /// <summary> 機種名 </summary>
            MODEL_NAME,
            /// <summary> 機器名 </summary>
            COMMENT,
            /// <summary> 画像解像度 </summary>
            RESOLUTION,
            /// <summary> 画像フレームレート </summary>
            IMAGE_FRAME_RATE,
            /// <summary> 画像符号化方式 </summary>
            IMAGE_CODEC,
            /// <summary> 画像品質 </summary>
            IMAGE_QUALITY,
            /// <summary> 最大値 </summary>
            MAX,
        }

        /// <summary>
        /// 監視カメラ状態 列
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709")]
        private enum MonitorStatusColumns
        {
            /// <summary> ユニット </summary>
            HEADER_UNIT,
            /// <summary> カメラ </summary>
            HEADER_CAMERA,
            /// <summary> 最大値 </summary>
            MAX = 6
        }

        /// <summary>
        /// 監視カメラ状態 行
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709")]
        private enum MonitorStatusRows
        {
            /// <summary> 名称 </summary>
            HEADER_ITEM,
            /// <summary> 最大値 </summary>
            MAX = 17
        }


        #region  メンバ変数
        // コントローラー
        private readonly CameraMonitorController m_controller = null;

        // カメラ監視用タイマー
        private readonly Timer m_monitorTimer = null;
        #endregion

        #region 初期化処理
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="controller">コントローラー</param>
        public CameraMonitorDlg(CameraMonitorController controller)
        {
            InitializeComponent();

            // コントローラー
            m_controller = controller;

            // カメラ監視用タイマー
            m_monitorTimer = new Timer { Interval = TIMER_INTERVAL };

            // リソース設定
            SetResources();

            // カメラ監視タイマーTick処理
            m_monitorTimer.Tick += MonitorTimer_Tick;
            // カメラ状態表示Grid キー入力
            monitorStatusGrid.KeyDown += MonitorStatusGrid_KeyDown;
            // カメラ状態表示Grid マウスダウン前処理
            monitorStatusGrid.BeforeMouseDown += MonitorStatusGrid_BeforeMouseDown;
            // カメラ状態表示Grid カーソル移動前処理
            monitorStatusGrid.BeforeRowColChange += MonitorStatusGrid_BeforeRowColChange;
            // カメラ状態表示Grid カーソル移動
            monitorStatusGrid.RowColChange += MonitorStatusGrid_RowColChange;
            
            // カメラ監視のコントローラー
            m_controller.ActionCompleted += CameraMonitorController_ActionCompleted;
        }

        /// <summary>
        /// ダイアログが表示された時に発生する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CameraMonitorDlg_Load(object sender, EventArgs e)
        {
            // カメラ状態表示Gridのプロパティを設定する
            SetGridProperty();

            // カメラ状態表示Gridのフォーカスを設定する
            SetGridFocus();

            // カメラ状態を更新する
            UpdateCameraStatus();

            // カメラ詳細情報を更新する
            UpdateCameraDetaiInfo();

            // カメラ監視を開始する
            MonitorStart();
        }

        /// <summary>
        /// ダイアログが表示しなくなった時に発生する
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// </summary>
        private void CameraMonitorDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            // カメラ監視を中止する
            MonitorStop();

            // 監視データ管理クラスのデータを削除する
            MonitorData.GetInstance().UnitInfoList.Clear();
            MonitorData.GetInstance().RecordingFileStateList.Clear();
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// カメラ監視タイマーTick処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MonitorTimer_Tick(object sender, EventArgs e)
        {
            // カメラ状態更新
            UpdateCameraStatus();
        }

        /// <summary>
        /// カメラ状態表示Grid キー入力処理
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// </summary>
        private void MonitorStatusGrid_KeyDown(object sender, KeyEventArgs e)
        {
            int rowIndex = monitorStatusGrid.Row;
            switch (e.KeyCode)
            {
                case Keys.Down:
                    if (e.Control)
                    {
                        rowIndex = monitorStatusGrid.Rows.Count - 1;
                        while (0 < rowIndex)
                        {
                            if (IsValidRow(rowIndex))
                            {
                                e.Handled = true;
                                break;
                            }
                            rowIndex--;
                        }
                    }
                    else
                    {
                        rowIndex++;
                        while (monitorStatusGrid.Rows.Count > rowIndex)
                        {
                            if (IsValidRow(rowIndex))
                            {
                                e.Handled = true;
                                break;
                            }
                            rowIndex++;
                        }
                    }
                    break;
                case Keys.Up:
                    if (e.Control)
                    {
                        rowIndex = 1;
                        while (monitorStatusGrid.Rows.Count > rowIndex)
                        {
                            if (IsValidRow(rowIndex))
                            {
                                e.Handled = true;
                                break;
                            }
                            rowIndex++;
                        }
                    }
                    else
                    {
                        rowIndex--;
                        while (0 < rowIndex)
                        {
                            if (IsValidRow(rowIndex))
                            {
                                e.Handled = true;
                                break;
                            }
                            rowIndex--;
                        }
                    }
                    break;
                default:
                    break;
            }

            if (e.Handled)
            {
                monitorStatusGrid.Row = rowIndex;
            }
        }

        /// <summary>
        /// カメラ状態表示Grid マウスダウン前処理
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// </summary>
        private void MonitorStatusGrid_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            if (MouseButtons.Left == e.Button)
            {
                if (0 == monitorStatusGrid.HitTest(e.X, e.Y).Column)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// カメラ状態表示Grid カーソル移動前処理
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// </summary>
        private void MonitorStatusGrid_BeforeRowColChange(object sender, RangeEventArgs e)
        {
            C1.Win.C1FlexGrid.CellRange newRng = e.NewRange;
            if (newRng.IsSingleCell)
            {
                if (!IsValidRow(e.NewRange.r1))
                {
                    e.Cancel = true;
                }
                if (monitorStatusGrid.Cols[e.NewRange.c1].Style.Name == DISABLE) 
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// カメラ状態表示Grid カーソル移動
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// </summary>
        private void MonitorStatusGrid_RowColChange(object sender, EventArgs e)
        {
            // カメラ詳細情報を更新する
            UpdateCameraDetaiInfo();
        }
        
        /// <summary>
        /// コントローラー処理終了
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CameraMonitorController_ActionCompleted(
            object sender, CameraMonitorController.ActionCompletedEventArgs e)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object, CameraMonitorController.ActionCompletedEventArgs>
                    (CameraMonitorController_ActionCompleted), sender, e);
            }
            else
            {
                var controller = (sender as CameraMonitorController);
                switch (e.Reason)
                {
                    case CameraMonitorController.ActionCompletedReason.ConnectionError:
                        controller.ShowLastErrorMessage(this, CameraMonitorController.ErrorCode.ConnectionError);
                        MonitorStop();
                        break;
                    case CameraMonitorController.ActionCompletedReason.UnitUnmatchError:
                        controller.ShowLastErrorMessage(this, CameraMonitorController.ErrorCode.UnitUnmatchError);
                        MonitorStop();
                        break;
                    default:
                        break;
                }
            }
        }
        
        /// <summary>
        /// カメラ監視ボタンClick処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void MonitorButton_Click(object sender, EventArgs e)
        {
            if (!m_controller.MonitorStopFlag)
            {
                // カメラ監視を中止する
                MonitorStop();
            }
            else
            {
                // カメラ監視を開始する
                MonitorStart();
            }
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// リソースを設定する
        /// </summary>
        private void SetResources()
        {
            Text = CameraMonitor.Properties.UIResources.UI_01050022;
            label1.Text = CameraMonitor.Properties.UIResources.UI_01050032;
            monitorLabel.Text = CameraMonitor.Properties.UIResources.UI_01050002;
            monitorButton.Text = CameraMonitor.Properties.UIResources.UI_01050003;
            closeButton.Text = CameraMonitor.Properties.UIResources.UI_01050023;
            monitorStatusLabel.Text = CameraMonitor.Properties.UIResources.UI_01050004;

            // カメラ状態表示Grid
            monitorStatusGrid.Cols.Count = (int)MonitorStatusColumns.MAX;
            monitorStatusGrid.Rows.Count = MonitorData.GetInstance().UnitInfoList.Count() *
                                           CAMERA_NUM + 1;
            monitorStatusGrid.Styles.Add(ENABLE);
            monitorStatusGrid.Styles[ENABLE].Border.Color = monitorStatusGrid.Cols[0].StyleFixedDisplay.Border.Color;
            monitorStatusGrid.Styles.Add(DISABLE);
            monitorStatusGrid.Styles[DISABLE].BackColor = monitorStatusGrid.Cols[0].StyleFixedDisplay.BackColor;
            monitorStatusGrid.Styles[DISABLE].Border.Color = monitorStatusGrid.Cols[0].StyleFixedDisplay.Border.Color;

            for (int col = 0; col < (int)MonitorStatusColumns.MAX; col++)
            {
                Column currCol = monitorStatusGrid.Cols[col];
                currCol.TextAlignFixed = TextAlignEnum.CenterCenter;
                if (0 == col)
                {
                    currCol.Width = 100;
                    currCol.TextAlign = TextAlignEnum.CenterTop;
                    currCol.Caption = CameraMonitor.Properties.UIResources.UI_01050005;
                }
                else if (1 == col)
                {
                    currCol.Width = 80;
                    currCol.TextAlign = TextAlignEnum.CenterCenter;
                    currCol.Caption = CameraMonitor.Properties.UIResources.UI_01050006;
                }
                else
                {
                    Rectangle bound = monitorStatusGrid.Bounds;
                    Rectangle clientBound = monitorStatusGrid.ClientRectangle;
                    int controlSize = bound.Width - clientBound.Width;
                    if (2 >= MonitorData.GetInstance().UnitInfoList.Count())
                    {
                        controlSize -= SystemInformation.VerticalScrollBarWidth;
                    }

                    currCol.Width = (monitorStatusGrid.Width - (100 + controlSize + 80)) / 4;
                    currCol.TextAlign = TextAlignEnum.CenterCenter;
                    currCol.Caption = string.Format(System.Globalization.CultureInfo.InvariantCulture, CameraMonitor.Properties.UIResources.UI_01050036, col - 1);
                }
            }

            monitorStatusGrid.ExtendLastCol = true;

            for (int row = 1; row < monitorStatusGrid.Rows.Count; row++)
            {
                Row currRow = monitorStatusGrid.Rows[row];
                int num = row - 1;
                int camIndex = num % CAMERA_NUM;
                int ioIndex = num / CAMERA_NUM;

                if (0 == camIndex)
                {
                    CellRange rng = monitorStatusGrid.GetCellRange(row, 0, row + 3, 0);
                    monitorStatusGrid.MergedRanges.Add(rng);
                    string unitStr = "---";
                    if (MonitorData.GetInstance().UnitInfoList.Count() > ioIndex)
                    {
                        unitStr = MonitorData.GetInstance().UnitInfoList[ioIndex].IoNo.ToString("X4");
                    }
                    currRow[(int)MonitorStatusColumns.HEADER_UNIT] = unitStr;
                }
                currRow[(int)MonitorStatusColumns.HEADER_CAMERA] = (camIndex + 1);
                currRow.Style = monitorStatusGrid.Styles[ENABLE];
            }

            // カメラ詳細情報表示Grid
            camInfoBox.Text = CameraMonitor.Properties.UIResources.UI_01050011;
            camInfoGrid.Cols.Count = (int)CamInfoColumns.MAX;
            camInfoGrid.Rows.Count = (int)CamInfoRows.MAX;
            camInfoGrid.Styles.Add(ENABLE);
            camInfoGrid.Styles[ENABLE].Border.Color = camInfoGrid.Cols[0].StyleFixedDisplay.Border.Color;
            camInfoGrid.Styles[ENABLE].TextAlign = TextAlignEnum.LeftCenter;
            for (int col = 0; col < (int)CamInfoColumns.MAX; col++)
            {
                Column currCol = camInfoGrid.Cols[col];
                if (0 == col)
                {
                    currCol.Width = 150;
                }
                else if (1 == col)
                {
                    currCol.Width = 496;
                }
                else
                {
                    break;
                }
                currCol.TextAlignFixed = TextAlignEnum.CenterCenter;
                currCol[0] = CamInfoColumnsStr[col];
            }

            camInfoGrid.ExtendLastCol = true;
            
            for (int row = 1; row < camInfoGrid.Rows.Count; row++)
            {
                Row currRow = camInfoGrid.Rows[row];
                currRow[0] = CamInfoRowsStr[row];
                currRow.Style = camInfoGrid.Styles[ENABLE];
            }
        }

        /// <summary>
        /// カメラ状態表示Gridのプロパティを設定する
        /// </summary>
        private void SetGridProperty()
        {
            for (int rowIndex = 1; rowIndex < monitorStatusGrid.Rows.Count; rowIndex++)
            {
                if (!IsValidRow(rowIndex))
                {
                    monitorStatusGrid.Rows[rowIndex].Style = monitorStatusGrid.Styles[DISABLE];
                }
                else
                {
                    monitorStatusGrid.Rows[rowIndex].Style = monitorStatusGrid.Styles[ENABLE];
                }
            }
        }

        /// <summary>
        /// カメラ状態表示Gridのフォーカスを設定する
        /// </summary>
        private void SetGridFocus()
        {
            for (int rowIndex = 1; rowIndex < monitorStatusGrid.Rows.Count; rowIndex++)
            {
                if (IsValidRow(rowIndex))
                {
                    monitorStatusGrid.Row = rowIndex;
                    break;
                }
            }
        }

        /// <summary>
        /// カメラ状態を更新する
        /// </summary>
        private void UpdateCameraStatus()
        {
            int curRow = 0;
            for (int io = 0; io < MonitorData.GetInstance().UnitInfoList.Count(); io++)
            {
                for (int cam = 0; cam < CAMERA_NUM; cam++)
                {
                    curRow++;
                    if (!IsValidRow(curRow))
                    {
                        continue;
                    }
                    int curCol = 1;
                    for (int recordingFile = 0; recordingFile < RECORDING_FILE_NUM; recordingFile++)
                    {
                        curCol++;
                        if (MonitorData.RecordingFileState.NoSetting
                                        == MonitorData.GetInstance().RecordingFileStateList[recordingFile])
                        {
                            monitorStatusGrid.Cols[curCol].Style = monitorStatusGrid.Styles[DISABLE];
                        }
                        else if (0 < MonitorData.GetInstance().UnitInfoList[io].CameraList.Count() &&
                                 0 < MonitorData.GetInstance().UnitInfoList[io].CameraList[cam]
                                                    .CamStatusList.Count())
                        {
                            monitorStatusGrid[curRow, curCol]
                                = ConvCamStatus(MonitorData.GetInstance().UnitInfoList[io]
                                                        .CameraList[cam].CamStatusList[recordingFile].Status);
                        }
                        else
                        {
                            monitorStatusGrid[curRow, curCol] = "---";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// カメラ状態を文字列に変換する
        /// </summary>
        /// <param name="val">カメラ状態</param>
        /// <returns>カメラ状態(文字列)</returns>
        private string ConvCamStatus(ulong val)
        {
            switch (val)
            {
                case 0:
                    return CameraMonitor.Properties.UIResources.UI_01050024;
                case 1:
                    return CameraMonitor.Properties.UIResources.UI_01050025;
                case 2:
                    return CameraMonitor.Properties.UIResources.UI_01050029;
                case 3:
                    return CameraMonitor.Properties.UIResources.UI_01050026;
                case 4:
                    return CameraMonitor.Properties.UIResources.UI_01050027;
                case 5:
                    return CameraMonitor.Properties.UIResources.UI_01050028;
                case 6:
                    return CameraMonitor.Properties.UIResources.UI_01050030;
                case 7:
                    return CameraMonitor.Properties.UIResources.UI_01050031;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// カメラ詳細情報を更新する
        /// </summary>
        private void UpdateCameraDetaiInfo()
        {
            Row currRow = monitorStatusGrid.Rows[monitorStatusGrid.Selection.r1];
            int index = (currRow.Index - 1) / CAMERA_NUM;
            int camIndex = (currRow.Index - 1) % CAMERA_NUM;

            NetworkCamInfo info = MonitorData.GetInstance().UnitInfoList[index].CameraList[camIndex].CamInfo;

            Column col = camInfoGrid.Cols[(int)CamInfoColumns.VALUE];
            col[(int)CamInfoRows.IP_ADDRESS] = info.IpAddress;
            col[(int)CamInfoRows.MAKER_NAME] = info.MakerName;
            col[(int)CamInfoRows.MODEL_NAME] = info.ModelName;
            col[(int)CamInfoRows.COMMENT] = info.CamComment;
            col[(int)CamInfoRows.RESOLUTION] = ConvCamResolution(info.Resolution);
            col[(int)CamInfoRows.IMAGE_FRAME_RATE] = info.FrameRate;
            col[(int)CamInfoRows.IMAGE_CODEC] = ConvCamCodec(info.Codec);
            col[(int)CamInfoRows.IMAGE_QUALITY] = ConvCamQuality(info.Quality);

            camInfoGrid.TopRow = (int)CamInfoRows.IP_ADDRESS;
        }

        /// <summary>
        /// カメラの解像度を文字列に変換する
        /// </summary>
        /// <param name="val">カメラの解像度</param>
        /// <returns>カメラの解像度</returns>
        private string ConvCamResolution(ulong val)
        {
            switch (val)
            {
                case 0:
                    return CameraMonitor.Properties.UIResources.UI_01050037;
                case 1:
                    return CameraMonitor.Properties.UIResources.UI_01050038;
                case 2:
                    return CameraMonitor.Properties.UIResources.UI_01050039;
                case 3:
                    return CameraMonitor.Properties.UIResources.UI_01050040;
                case 4:
                    return CameraMonitor.Properties.UIResources.UI_01050044;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// カメラの符号化方式を文字列に変換する
        /// </summary>
        /// <param name="val">カメラの符号化方式</param>
        /// <returns>カメラの符号化方式(文字列)</returns>
        private string ConvCamCodec(ulong val)
        {
            switch (val)
            {
                case 1:
                    return CameraMonitor.Properties.UIResources.UI_01050042;
                case 0:
                    return CameraMonitor.Properties.UIResources.UI_01050043;
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// カメラの品質を文字列に変換する
        /// </summary>
        /// <param name="val">カメラの品質</param>
        /// <returns>カメラの品質(文字列)</returns>
        private string ConvCamQuality(ulong val)
        {
            switch (val)
            {
                case 0:
                    return CameraMonitor.Properties.UIResources.UI_01050033;
                case 1:
                    return CameraMonitor.Properties.UIResources.UI_01050034;
                case 2:
                    return CameraMonitor.Properties.UIResources.UI_01050035;
                default:
                    break;
            }
            return "";
        }

        /// <param name="rowIndex">行インデックス</param>
        /// <returns>true:正しい false:正しくない</returns>
        private bool IsValidRow(int rowIndex)
        {
            if (0 < rowIndex && monitorStatusGrid.Rows.Count > rowIndex)
            {
                int num = rowIndex - 1;
                int ioIndex = num / CAMERA_NUM;
                int camIndex = num % CAMERA_NUM;

                if (MonitorData.GetInstance().UnitInfoList.Count() > ioIndex)
                {
                    return MonitorData.GetInstance().UnitInfoList[ioIndex]
                                              .CameraList[camIndex].CamInfo.Valid;
                }
            }
            return false;
        }

        /// <summary>
        /// カメラ監視を開始する
        /// </summary>
        private void MonitorStart()
        {
            m_controller.MonitorStart();
            m_monitorTimer.Start();
            UpdateMonitorStatus();
        }

        /// <summary>
        /// カメラ監視を中止する
        /// </summary>
        private void MonitorStop()
        {
            m_monitorTimer.Stop();
            m_controller.MonitorStop();
            UpdateMonitorStatus();
        }

        /// <summary>
        /// カメラ監視状況を更新する
        /// </summary>
        private void UpdateMonitorStatus()
        {
            if (!m_controller.MonitorStopFlag)
            {
                monitorLabel.BackColor = Color.FromArgb(00, 255, 00);
                monitorLabel.Text = CameraMonitor.Properties.UIResources.UI_01050000;
                monitorButton.Text = CameraMonitor.Properties.UIResources.UI_01050001;
            }
            else
            {
                monitorLabel.BackColor = Color.Gray;
                monitorLabel.Text = CameraMonitor.Properties.UIResources.UI_01050002;
                monitorButton.Text = CameraMonitor.Properties.UIResources.UI_01050003;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811")]
        private void InitializeComponent()
        {
            camInfoGrid = new C1FlexGrid();
            camInfoBox = new GroupBox();
            monitorStatusGrid = new C1FlexGrid();
            monitorStatusLabel = new Label();
            label1 = new Label();
            monitorLabel = new Label();
            monitorButton = new Button();
            closeButton = new Button();
            ((ISupportInitialize)(camInfoGrid)).BeginInit();
            camInfoBox.SuspendLayout();
            ((ISupportInitialize)(monitorStatusGrid)).BeginInit();
            SuspendLayout();
            // 
            // camInfoGrid
            // 
            camInfoGrid.AllowEditing = false;
            camInfoGrid.AllowDragging = AllowDraggingEnum.None;
            camInfoGrid.AllowResizing = AllowResizingEnum.None;
            camInfoGrid.AllowSorting = AllowSortingEnum.None;
            camInfoGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            camInfoGrid.Cols.Fixed = 0;
            camInfoGrid.Rows.Fixed = 1;
            camInfoGrid.Rows.DefaultSize = 21;
            camInfoGrid.Rows.MinSize = 21;
            camInfoGrid.SelectionMode = SelectionModeEnum.Cell;
            camInfoGrid.ScrollOptions = ScrollFlags.DelayedScroll;
            camInfoGrid.Location = new Point(18, 24);
            camInfoGrid.Name = "camInfoGrid";
            camInfoGrid.Size = new Size(834, 129);
            camInfoGrid.TabIndex = 6;
            // 
            // camInfoBox
            // 
            camInfoBox.Controls.Add(camInfoGrid);
            camInfoBox.Location = new Point(19, 350);
            camInfoBox.Name = "camInfoBox";
            camInfoBox.Size = new Size(870, 163);
            camInfoBox.TabIndex = 5;
            camInfoBox.TabStop = false;
            camInfoBox.Text = "CamInfo";
            // 
            // monitorStatusGrid
            // 
            monitorStatusGrid.AllowEditing = false;
            monitorStatusGrid.AllowDragging = AllowDraggingEnum.None;
            monitorStatusGrid.AllowMergingFixed = AllowMergingEnum.FixedOnly;
            monitorStatusGrid.AllowResizing = AllowResizingEnum.None;
            monitorStatusGrid.AllowSorting = AllowSortingEnum.None;
            monitorStatusGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            monitorStatusGrid.Cols.Fixed = 2;
            monitorStatusGrid.Rows.Fixed = 1;
            monitorStatusGrid.Rows.DefaultSize = 21;
            monitorStatusGrid.Rows.MinSize = 21;
            monitorStatusGrid.SelectionMode = SelectionModeEnum.Cell;
            monitorStatusGrid.ScrollOptions = ScrollFlags.DelayedScroll;
            monitorStatusGrid.Location = new Point(19, 120);
            monitorStatusGrid.Name = "monitorStatusGrid";
            monitorStatusGrid.Size = new Size(870, 191);
            monitorStatusGrid.TabIndex = 4;
            // 
            // monitorStatusLabel
            // 
            monitorStatusLabel.AutoSize = true;
            monitorStatusLabel.Location = new Point(17, 100);
            monitorStatusLabel.Name = "monitorStatusLabel";
            monitorStatusLabel.Size = new Size(35, 12);
            monitorStatusLabel.TabIndex = 3;
            monitorStatusLabel.Text = "MonitorStatus";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(17, 19);
            label1.Name = "label1";
            label1.Size = new Size(35, 12);
            label1.TabIndex = 0;
            label1.Text = "label1";
            // 
            // monitorLabel
            // 
            monitorLabel.BorderStyle = BorderStyle.FixedSingle;
            monitorLabel.Location = new Point(643, 46);
            monitorLabel.Name = "label2";
            monitorLabel.Size = new Size(120, 60);
            monitorLabel.TabIndex = 1;
            monitorLabel.Text = "label2";
            monitorLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // monitorButton
            // 
            monitorButton.Location = new Point(769, 46);
            monitorButton.Name = "button1";
            monitorButton.Size = new Size(120, 60);
            monitorButton.TabIndex = 2;
            monitorButton.Text = "button1";
            monitorButton.UseVisualStyleBackColor = true;
            monitorButton.Click += MonitorButton_Click;
            // 
            // closeButton
            // 
            closeButton.DialogResult = DialogResult.OK;
            closeButton.Location = new Point(809, 525);
            closeButton.Name = "button2";
            closeButton.Size = new Size(80, 23);
            closeButton.TabIndex = 7;
            closeButton.Text = "button2";
            closeButton.UseVisualStyleBackColor = true;
            // 
            // CameraMonitorDlg
            // 
            AutoScaleMode = AutoScaleMode.None;
            CancelButton = closeButton;
            ClientSize = new Size(908, 560);
            Controls.Add(monitorButton);
            Controls.Add(closeButton);
            Controls.Add(monitorLabel);
            Controls.Add(label1);
            Controls.Add(monitorStatusLabel);
            Controls.Add(monitorStatusGrid);
            Controls.Add(camInfoBox);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CameraMonitorDlg";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CameraMonitor";
            FormClosed += CameraMonitorDlg_FormClosed;
            Load += CameraMonitorDlg_Load;
            ((ISupportInitialize)(camInfoGrid)).EndInit();
            camInfoBox.ResumeLayout(false);
            ((ISupportInitialize)(monitorStatusGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        /// <summary> 必要なデザイナ変数 </summary>
        private IContainer components = null;
        /// <summary> GroupBox（カメラ情報） </summary>
        private GroupBox camInfoBox;
        /// <summary> Flexgrid（カメラ情報） </summary>
        private C1FlexGrid camInfoGrid;
        /// <summary> 監視カメラ状態 </summary>
        private C1FlexGrid monitorStatusGrid;
        /// <summary> ラベル（監視カメラ状態） </summary>
        private Label monitorStatusLabel;
        /// <summary> ラベル（Flexgrid列名称） </summary>
        private Label label1;
        /// <summary> ラベル（カメラ監視状況） </summary>
        private Label monitorLabel;
        /// <summary> ボタン（カメラ監視開始/中止） </summary>
        private Button monitorButton;
        /// <summary> ボタン（閉じる） </summary>
        private Button closeButton;
    }
}
