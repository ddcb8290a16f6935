/*
 * Shows the communication entries of one safety unit in a grid, lets the user tick rows, and sends
 * commands for the ticked rows through the controller. The constructor sets the localized texts,
 * the column definitions in m_GridInfoMap and one named cell style per UnitStatus. Initialize must
 * be called before the dialog is shown, because every handler and grid method uses m_Controller
 * and the stored unit number. Each data row keeps its access index in UserData. ExcuteCommand
 * gathers the ticked indexes, asks for confirmation, sends the command and then has UpdateStatus
 * redraw only those rows.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    #region MainOpeDlg
    /// <summary>
    /// システムSIL対象ユニット操作ダイアログ
    /// </summary>
    public partial class MainOpeDlg : Form
    {
        #region member
        /// <summary>コントローラ</summary>
        private OperationController m_Controller;

        /// <summary>選択対象のユニット番号</summary>
        private uint m_dwSelectUnitNo;

        /// <summary>表示情報</summary>
        private Dictionary<int, ST_GRID_INFO> m_GridInfoMap;

        /// <summary>ステータスとセルのスタイルの対応情報</summary>
        private Dictionary<UnitStatus, string> m_CellStyleMap;

        /// <summary>ユニットＳＩＬ情報表示状態</summary>
        private bool m_bIsSIL3;
        #endregion

        #region constructor
        /// <summary>
        /// MainOpeDlg　コンストラクタ
        /// </summary>
        public MainOpeDlg()
        {
            // Must run first: the controls that the following lines label are created here and are
            // null until then.
            InitializeComponent();
            //名称
            this.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_TITLE);
            label_UnitTitle.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_UNIT);
            groupBox_Operation.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_OPELABEL);
            groupBox_Confirm.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_CONLABEL);
            button_UnitChange.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_UNITCHANGE);
            button_AllOn.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_ALLON);
            button_AllOff.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_ALLOFF);
            button_Update.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_UPDATE);
            button_Valid.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_VALID);
            button_Invalid.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_INVALID);
            button_LEDStart.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_LEDSTART);
            button_LEDStop.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_LEDSTOP);
            button_Close.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_CLOSE);
            // Runs after all the texts are set, and applies the application font to this form and
            // its controls.
            FontSizeAdjustment.ChangeFontInControl(this, MessageManager.Instance.GetAppFontName());

            // 表示情報初期化
            m_GridInfoMap = new Dictionary<int, ST_GRID_INFO>()
            {
                { 0,new ST_GRID_INFO(GXW3StringID.STRID_NULL, true, true, 40, typeof(bool), TextAlignEnum.CenterBottom)},  // チェックボックス列
                { 1,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE1, false, true, 70, typeof(string), TextAlignEnum.CenterBottom)},//セーフティユニット情報-番号
	            { 2,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE2, false, true, 70, typeof(string), TextAlignEnum.CenterBottom)},//セーフティユニット情報-チェック用番号
	            { 3,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE3, false, true, 70, typeof(string), TextAlignEnum.CenterBottom)},//セーフティユニット情報-表示番号
	            { 4,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE0, false, true, 160, typeof(string), TextAlignEnum.CenterBottom)},//セーフティユニット情報-セーフティユニット名
	            { 5,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE4, false, true, 145, typeof(string), TextAlignEnum.CenterBottom)},//確認パラメータＣＲＣ値
	            { 6,new ST_GRID_INFO(GXW3StringID.STRID_SFTYUNIT_TITLE5, false, true, 145, typeof(string), TextAlignEnum.CenterBottom)}//セーフティ有効、無効状態
            };

            // ステータス表示情報初期化
            m_CellStyleMap = new Dictionary<UnitStatus, string>();
            // Registers one grid style per status, named by the enum's ToString, and records that
            // name in m_CellStyleMap so UpdateGrid and UpdateStatus can find a row's style from
            // its status. Warning statuses get a yellow background with black text, validation
            // errors get red with white text, and the rest use the window color. A status missing
            // from this list would make those lookups throw KeyNotFoundException.
            foreach (var IndexStyleColor in new List<System.Tuple<UnitStatus, Color, Color>>
            {
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.None                   , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.StopError              , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.UST_Valid              , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.UST_Invalid            , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.UST_ResetWaitValid     , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.UST_ResetWaitInvalid   , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.LED_Executing          , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.LED_Stopping           , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.LED_ExecError          , SystemColors.Window       , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.WAR_Timeout            , Color.Yellow              , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Unsupported        , Color.Yellow              , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Compare            , Color.Yellow              , Color.Black),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Validation1        , Color.Red                 , Color.White),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Validation2        , Color.Red                 , Color.White),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Invalidation1      , Color.Red                 , Color.White),
                new System.Tuple<UnitStatus, Color, Color>(UnitStatus.ERR_Invalidation2      , Color.Red                 , Color.White)
            })
            {
                // 列見出し・データ部スタイルの設定
                var cs = FlexGrid.Styles.Add(IndexStyleColor.Item1.ToString());
                cs.DataType = typeof(string);
                cs.TextAlign = TextAlignEnum.CenterBottom;
                // No border direction with a ControlDark color, the same border settings
                // UpdateGrid gives each row.
                cs.Border.Direction = BorderDirEnum.None;
                cs.Border.Color = SystemColors.ControlDark;
                cs.BackColor = IndexStyleColor.Item2;
                cs.ForeColor = IndexStyleColor.Item3;
                // The indexer is used instead of Add, so a repeated status would overwrite its
                // entry rather than throw.
                m_CellStyleMap[IndexStyleColor.Item1] = IndexStyleColor.Item1.ToString();
            }

        }
        #endregion

        #region public method
        /// <summary>
        /// コントローラー設定
        /// </summary>
        /// <param name="controller">コントローラー</param>
        /// <param name="dwSelectUnitNo">選択対象のユニット番号</param>
        /// <param name="bIsSIL3">ユニットＳＩＬ情報表示状態</param>
        public bool Initialize(OperationController controller, uint dwSelectUnitNo, bool bIsSIL3)
        {
            // The fields are stored first because GetUnitInfoString and the later grid calls read
            // them.
            m_bIsSIL3 = bIsSIL3;
            m_Controller = controller;
            m_dwSelectUnitNo = dwSelectUnitNo;

            // ユニット情報表示
            textBox_UnitName.Text = m_Controller.GetUnitInfoString(m_dwSelectUnitNo);
            // コピー抑止用の空のContextMenu出力
            this.textBox_UnitName.ContextMenu = new ContextMenu();

            // The button is disabled only when the count is exactly 1. Any other count, including
            // 0, leaves unit selection available.
            if (1 == m_Controller.GetTargetUnitCount())
            {
                // 対象ユニットが1つの場合はユニット選択ボタンを使用不可とする
                this.button_UnitChange.Enabled = false;
            }

            // SIL3 mode hides the unit selector and the Invalid button and relabels the two LED
            // buttons. It also moves everything up by 34 pixels: the grid from 86 to 52, the top
            // buttons from 52 to 20, Close from 374 to 340, and the group boxes from 356 and 293
            // to 322 and 259. The client height shrinks by the same amount, from 425 to 391.
            if (m_bIsSIL3)
            {
                // ユーザ情報の非表示・制御情報表示モードに変更
                label_UnitTitle.Visible = false;
                textBox_UnitName.Visible = false;
                button_UnitChange.Visible = false;
                button_Invalid.Visible = false;

                button_LEDStart.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_SIL_CHK_LEDENABLE);
                button_LEDStop.Text = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_SIL_RES_LEDRESET);

                FlexGrid.Location = new Point(18, 52); //リスト
                button_AllOn.Location = new Point(25, 20); //全選択
                button_AllOff.Location = new Point(141, 20); //全解除
                button_Update.Location = new Point(620, 20); //更新
                button_Close.Location = new Point(629, 340); //終了

                groupBox_Confirm.Location = new Point(18, 322); //確認
                groupBox_Operation.Location = new Point(18, 259); //操作

                // Narrowed from 390 to 144 so the box fits the one remaining button, which ends at
                // 17 + 110 = 127.
                groupBox_Operation.Size = new Size(144, 53); //操作
                this.ClientSize = new Size(757, 391); //画面

            }

            // グリッド初期化
            BuildGrid();

            // BuildGrid has to come before UpdateGrid, because the column count is set there. In
            // SIL3 mode the update command goes out for all units before UpdateGrid reads the
            // display strings.
            if (m_bIsSIL3)
            {
                // セーフティユニット情報更新
                m_Controller.SendUpdateCommandForAllUnits(m_dwSelectUnitNo);
            }

            // グリッド更新
            UpdateGrid();
            // Fits the header row's height to the titles only after both the columns and the rows
            // are in place.
            FlexGrid.AutoSizeRow(0);
            return true;
        }

        #endregion

        #region event
        /// <summary>
        /// 全選択ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AllOn_Click(object sender, System.EventArgs e)
        {
            ChangeCheckBoxSelection(true);
        }

        /// <summary>
        /// 全解除ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_AllOff_Click(object sender, System.EventArgs e)
        {
            ChangeCheckBoxSelection(false);
        }

        /// <summary>
        /// ユニット選択ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_UnitChange_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the selection dialog on every exit path, including the
            // early returns.
            using (SelectDlg dialog = new SelectDlg())
            {
                // The selection dialog gets the same controller, so it picks from the same set of
                // units.
                dialog.Initialize(m_Controller);
                // ユニット選択ダイアログ表示
                if (DialogResult.Cancel == dialog.ShowDialog())
                {
                    // ダイアログをCancelボタンで閉じた場合は処理を終了
                    return;
                }
                // Choosing the unit that is already shown leaves the grid, and its ticks, exactly
                // as they are.
                if (dialog.SelectUnitNo == m_dwSelectUnitNo)
                {
                    return;
                }
                // 選択対象のユニット番号変更
                m_dwSelectUnitNo = dialog.SelectUnitNo;
                //グリッド情報リセット
                m_Controller.ResetAllSafetyCommuUnitStatus(m_dwSelectUnitNo);
                // 選択対象のユニット名称表示
                textBox_UnitName.Text = m_Controller.GetUnitInfoString(m_dwSelectUnitNo);
                // グリッド更新
                UpdateGrid();
            }
        }

        /// <summary>
        /// 更新ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Update_Click(object sender, System.EventArgs e)
        {
            // Update goes through the same path as the other commands, so it also needs ticked
            // rows and a confirmation. It maps to STRID_NULL below, so no completion message is
            // shown afterwards.
            ExcuteCommand(CommandType.Update);
        }

        /// <summary>
        /// 有効ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Valid_Click(object sender, System.EventArgs e)
        {
            ExcuteCommand(CommandType.Valid);
        }

        /// <summary>
        /// 無効ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_Invalid_Click(object sender, System.EventArgs e)
        {
            ExcuteCommand(CommandType.Invalid);
        }

        /// <summary>
        /// LED有効ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LEDStart_Click(object sender, System.EventArgs e)
        {
            ExcuteCommand(CommandType.LEDStart);
        }

        /// <summary>
        /// LED無効ボタンクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_LEDStop_Click(object sender, System.EventArgs e)
        {
            ExcuteCommand(CommandType.LEDStop);
        }
        #endregion

        #region private method
        /// <summary>
        /// ゲリッド構成を作成
        /// </summary>
        private void BuildGrid()
        {
            // EndUpdate in the finally block re-enables redrawing even if building the columns
            // throws.
            FlexGrid.BeginUpdate();
            try
            {
                // The empty menus replace the default right-click menu on both the form and the
                // grid.
                this.ContextMenu = new ContextMenu();       // コピー抑止用の空のContextMenu出力
                this.FlexGrid.ContextMenu = new ContextMenu();// コピー抑止用の空のContextMenu出力
                // 列数設定
                FlexGrid.Cols.Fixed = 0;
                // One column per map entry. The loop below reads keys 0 to Count-1, so the map's
                // keys must be contiguous from 0.
                FlexGrid.Cols.Count = m_GridInfoMap.Count;
                // Row 0 becomes the fixed header. Setting the count to 1 drops any data rows.
                FlexGrid.Rows.Fixed = 1;
                FlexGrid.Rows.Count = 1;

                for (int i = 0; i < m_GridInfoMap.Count; i++)
                {
                    // 列見出し設定
                    FlexGrid[0, i] = MessageManager.Instance.GetString(m_GridInfoMap[i].CollTitleID);
                    // TextAlignFixed aligns the header cell. Data-cell alignment is set per cell
                    // in UpdateGrid.
                    FlexGrid.Cols[i].TextAlignFixed = TextAlignEnum.CenterBottom;
                    // 編集可の場合はEditting属性をセット
                    FlexGrid.Cols[i].AllowEditing = m_GridInfoMap[i].ColEditting;
                    // 列幅変更のtrue/false設定
                    FlexGrid.Cols[i].AllowResizing = m_GridInfoMap[i].ColWidthAllow;
                    // 列幅を設定
                    FlexGrid.Cols[i].Width = m_GridInfoMap[i].ColWidth;
                }
                // In SIL3 mode only column 1's title is replaced. The other headers keep their map
                // titles.
                if (m_bIsSIL3)
                    FlexGrid[0, 1] = MessageManager.Instance.GetString(GXW3StringID.STRID_SFTYUNIT_TITLE7);


            }
            finally
            {
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// グリッド更新
        /// </summary>
        private void UpdateGrid()
        {
            // EndUpdate in the finally block restores redrawing even if a controller call throws
            // partway through.
            FlexGrid.BeginUpdate();
            try
            {
                // グリッドのクリア
                FlexGrid.Rows.Count = 1;

                // グリッドの表示更新
                foreach (int acsIndex in m_Controller.GetSafetyCommuUnitAccessIndex(m_dwSelectUnitNo))
                {
                    // Appends a data row. The access index stored in UserData is what
                    // ExcuteCommand, UpdateStatus and ChangeCheckBoxSelection use to tell data
                    // rows from the header.
                    Row row = FlexGrid.AddItem("");
                    row.UserData = acsIndex;

                    for (int i = 0; i < m_GridInfoMap.Count; i++)
                    {
                        // Each cell gets its own new style built from its column's type and
                        // alignment, so n rows add 7n styles.
                        CellStyle cs = FlexGrid.Styles.Add("");
                        cs.DataType = this.m_GridInfoMap[i].ColType;
                        cs.TextAlign = this.m_GridInfoMap[i].ColAlign;
                        cs.ImageAlign = ImageAlignEnum.CenterBottom;
                        FlexGrid.SetCellStyle(row.Index, i, cs);

                        //ﾁｪｯｸﾎﾞｯｸｽの場合
                        if (typeof(bool) == m_GridInfoMap[i].ColType)
                        {
                            // Every rebuild starts the checkbox column unticked, so all ticks are
                            // lost after a unit change.
                            FlexGrid[row.Index, i] = false;
                        }
                        else
                        {
                            // The controller supplies the text for each remaining column, chosen
                            // by unit, access index and column index.
                            FlexGrid[row.Index, i] = m_Controller.GetShowString(m_dwSelectUnitNo, acsIndex, i);
                        }
                    }
                    row.StyleNew.Border.Direction = BorderDirEnum.None;
                    row.StyleNew.Border.Color = SystemColors.ControlDark;

                    // In SIL3 mode the status style replaces the per-cell style on columns 1 to 6.
                    // Column 0 keeps its checkbox style.
                    if (m_bIsSIL3)
                    {
                        // The lookup throws if the controller returns a status that has no entry
                        // in m_CellStyleMap.
                        var uStatus = m_CellStyleMap[m_Controller.GetStatus(m_dwSelectUnitNo, (int)row.UserData)];
                        for (int i = 1; i < m_GridInfoMap.Count; i++)
                        {
                            FlexGrid.SetCellStyle(row.Index, i, uStatus);
                        }
                    }

                }
            }
            finally
            {
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// 一部のユニットのステータス切り替え処理
        /// </summary>
        /// <param name="SelectAcsIndexList"></param>
        private void UpdateStatus(List<int> SelectAcsIndexList)
        {
            // EndUpdate in the finally block keeps the grid from being left frozen.
            FlexGrid.BeginUpdate();
            try
            {
                // グリッドの表示更新
                foreach (Row row in FlexGrid.Rows)
                {
                    // The header row has no UserData, so it is skipped before the cast to int
                    // below.
                    if (row.UserData == null)
                        continue;
                    // 処理対象となったアドレス以外は何もしない
                    if (-1 == SelectAcsIndexList.FindIndex(elm => elm == (int)row.UserData))
                        continue;

                    // Only columns 5 and 6 are re-read here. The other columns keep what
                    // UpdateGrid wrote.
                    FlexGrid[row.Index, 5] = m_Controller.GetShowString(m_dwSelectUnitNo, (int)row.UserData, 5);
                    FlexGrid[row.Index, 6] = m_Controller.GetShowString(m_dwSelectUnitNo, (int)row.UserData, 6);

                    // The status style is applied to columns 1 to 6 here in both modes, whereas
                    // UpdateGrid applies it only in SIL3 mode.
                    var uStatus = m_CellStyleMap[m_Controller.GetStatus(m_dwSelectUnitNo, (int)row.UserData)];
                    for (int i = 1; i < m_GridInfoMap.Count; i++)
                    {
                        FlexGrid.SetCellStyle(row.Index, i, uStatus);
                    }
                }
            }
            finally
            {
                FlexGrid.EndUpdate();
            }
        }

        /// <summary>
        /// コマンドを実行する。
        /// </summary>
        /// <param name="command">処理コマンド</param>
        private void ExcuteCommand(CommandType command)
        {
            // 選択された行の通信アドレス情報を取得
            List<int> selectAcsIndexList = new List<int>();
            // Collects the access indexes of ticked data rows. For example, with rows for indexes
            // 3, 7 and 9 and only 7 ticked, the list is [7].
            foreach (Row row in FlexGrid.Rows)
            {
                if (null != row.UserData)
                {
                    // The cast works because UpdateGrid sets every data row's column 0 to false,
                    // and the checkbox column only ever holds a bool.
                    if ((bool)row[0])
                    {
                        selectAcsIndexList.Add((int)row.UserData);
                    }
                }
            }

            // 何も選択されていない場合
            if (selectAcsIndexList.Count == 0)
            {
                // メッセージを表示して終了
                MessageManager.Instance.ShowMessage(GXW3StringID.STRID_SFTYUNIT_MSG010);//ユニットが選択されていません。
                // Nothing is sent and no confirmation is asked for when no row is ticked.
                return;
            }

            // The confirmation text depends on both the command and the mode. Answering No stops
            // the command before anything is sent.
            if (DialogResult.No == MessageManager.Instance.ShowCommandConfirmMessage(command,m_bIsSIL3))
            {
                return;
            }

            // Maps each command to its completion message. Valid and Invalid share one message,
            // LEDStart and LEDStop share another, and Update uses STRID_NULL to mean no message.
            var commandMsgDictionary = new Dictionary<CommandType, GXW3StringID>
            {
                { CommandType.Update  , GXW3StringID.STRID_NULL },
                { CommandType.Valid   , GXW3StringID.STRID_SFTYUNIT_MSG005 },
                { CommandType.Invalid , GXW3StringID.STRID_SFTYUNIT_MSG005 },
                { CommandType.LEDStart, GXW3StringID.STRID_SFTYUNIT_MSG006 },
                { CommandType.LEDStop , GXW3StringID.STRID_SFTYUNIT_MSG006 }
            };

            if (m_bIsSIL3)
            {
                // SIL3 mode changes only the Valid message. The other entries keep their defaults.
                commandMsgDictionary[CommandType.Valid] = GXW3StringID.STRID_SFTYUNIT_SIL_CHK_MSG000;
            }

            // The dialog itself is passed to the controller along with the unit number and the
            // ticked indexes.
            var ret = m_Controller.SendCommand(command, m_dwSelectUnitNo, selectAcsIndexList, this);
            // The ticked rows are redrawn whatever SendCommand returned, so any status changes
            // show even when it returns false.
            UpdateStatus(selectAcsIndexList);

            // 完了のメッセージを表示(送信を行わない"更新"の場合除く)
            if (commandMsgDictionary[command] != GXW3StringID.STRID_NULL)
            {
                // The completion message appears only when SendCommand returned true.
                if (ret)
                {
                    MessageManager.Instance.ShowMessage(commandMsgDictionary[command]);
                }
            }
        }

        /// <summary>
        /// 行選択を変更する。
        /// </summary>
        /// <param name="bCheckStatus">True:選択 False:未選択</param>
        private void ChangeCheckBoxSelection(bool bCheckStatus)
        {

            // Only rows with UserData are changed, so the header row is left alone. Column 0 of
            // every data row is set to the same value.
            foreach (Row row in FlexGrid.Rows)
            {
                if (null != row.UserData)
                    row[0] = bCheckStatus;//ﾁｪｯｸﾎﾞｯｸｽ列
            }
        }
        #endregion
    }
    #endregion

}
