/*
 * Searches the network for cameras, lists them in a read-only grid, and hands the chosen row to
 * the model when the user presses OK. On load it sets the captions from resources, builds the grid
 * columns from the column enum and refills the grid from the list kept in ApplicationDataHolder.
 * The search button runs three model checks in order (unit support, recording state, request
 * source), and any of them can stop the search with a message. It then runs GetCameraSearchData on
 * a BackgroundWorker while a modal ProgressDlg is shown, and refills the grid from the holder's
 * list. m_okFlag lets FormClosing skip the discard confirmation after OK, and ProgressDlg refuses
 * to close until the worker completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Camera.CameraConfigurationSetting.Common;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ComDefine;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Repository;
using Camera.CameraConfigurationSetting.ViewController.Utility;

namespace Camera.CameraConfigurationSetting.ViewController.View {
  /// <summary>
  /// ネットワークカメラ探索ダイアログクラス
  /// </summary>
  internal partial class NetworkCameraSearchDlg : Form {

    #region メンバ変数
    /// <summary>
    /// Built from the facade and setting ID; every device check, the search, the error display and
    /// EndSetting go through this one instance.
    /// </summary>
    private readonly NetworkCameraSearchModel m_model;
    /// <summary>
    /// Used only to format the window title in the Load handler.
    /// </summary>
    private readonly int m_cameraNo;
    /// <summary>
    /// Set only in okButton_Click, right before Close, so that FormClosing does not ask to discard
    /// the results of an OK close.
    /// </summary>
    private bool m_okFlag;
    #endregion

    #region 列記述
    /// <summary>
    /// The enum values are used directly as grid column indexes, and the member count sets
    /// Cols.Count. A new member adds a column, but InitGrid still has to give it a caption,
    /// alignment and width.
    /// </summary>
    private enum SearchResultGrid_Column {
      No = 0,
      IPAddr,
      Model,
      Maker,
      TCPPortNo,
    };
    #endregion

    #region メソッド
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="facade"></param>
    /// <param name="cameraNo">カメラ番号</param>
    public NetworkCameraSearchDlg(IModelFacade facade, int cameraNo, SettingID settingId) {
      // Checked before InitializeComponent, so a null facade throws before any control is created.
      if (facade == null) {
        throw new ArgumentNullException("facade");
      }

      InitializeComponent();

      m_model = new NetworkCameraSearchModel(facade, settingId);
      m_cameraNo = cameraNo;
      m_okFlag = false;

      // Runs after InitializeComponent so that the Controls collection it is given is already
      // filled.
      IntelliTextRenderCtrl.ChgTextRender(Controls);
    }

    /// <summary>
    /// グリッド初期化
    /// </summary>
    private void InitGrid() {
      var grid = this.searchResultGrid;

      //FixedRow&Colsの行数、列数を設定
      grid.Cols.Fixed = 0;
      // With five members and no fixed column this gives five columns. Rows.Count of 1 keeps only
      // row 0, the caption row; RefreshGrid also resets to it and writes data from row 1.
      grid.Cols.Count = Enum.GetNames(typeof(SearchResultGrid_Column)).Length;
      grid.Rows.Count = 1;
      grid.ScrollBars = ScrollBars.Both;
      // 最終カラムは右枠線まで伸ばす
      grid.ExtendLastCol = true;
      // カラムキャプション
      grid.Cols[(int)SearchResultGrid_Column.No].Caption = Properties.Resources.UI_02000025;
      grid.Cols[(int)SearchResultGrid_Column.IPAddr].Caption = Properties.Resources.UI_02000008;
      grid.Cols[(int)SearchResultGrid_Column.Model].Caption = Properties.Resources.UI_02000007;
      grid.Cols[(int)SearchResultGrid_Column.Maker].Caption = Properties.Resources.UI_02000006;
      grid.Cols[(int)SearchResultGrid_Column.TCPPortNo].Caption = Properties.Resources.UI_02000009;
      // カラムテキスト配置
      // ヘッダ
      grid.Cols[(int)SearchResultGrid_Column.No].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
      grid.Cols[(int)SearchResultGrid_Column.IPAddr].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
      grid.Cols[(int)SearchResultGrid_Column.Model].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
      grid.Cols[(int)SearchResultGrid_Column.Maker].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
      grid.Cols[(int)SearchResultGrid_Column.TCPPortNo].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
      // データ
      grid.Cols[(int)SearchResultGrid_Column.No].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      grid.Cols[(int)SearchResultGrid_Column.IPAddr].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      grid.Cols[(int)SearchResultGrid_Column.Model].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      grid.Cols[(int)SearchResultGrid_Column.Maker].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      grid.Cols[(int)SearchResultGrid_Column.TCPPortNo].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
      // カラム幅
      grid.Cols[(int)SearchResultGrid_Column.No].Width = 30;              // No
      // These are only starting widths: RefreshGrid calls
      // ViewUtil.AutoResizeColsForSingleLineHeader after filling rows, and ExtendLastCol stretches
      // the port column to the right edge.
      grid.Cols[(int)SearchResultGrid_Column.IPAddr].Width = 150;         // IPAddress
      grid.Cols[(int)SearchResultGrid_Column.Model].Width = 170;          // Model
      grid.Cols[(int)SearchResultGrid_Column.Maker].Width = 170;          // Maker
      grid.Cols[(int)SearchResultGrid_Column.TCPPortNo].Width = 90;       // Port
      // カーソルのモード
      grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
      // フォーカス枠非表示
      grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
      // フォーカス状態色維持
      grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Always;
    }

    /// <summary>
    /// 前回探索結果復元
    /// </summary>
    private void RestoreData() {
      // Reads the list kept by the ApplicationDataHolder singleton, so reopening the dialog shows
      // the last search without searching again. A null list leaves only the caption row.
      List<NetworkCameraSearchData> cameraList = ApplicationDataHolder.GetInstance().NetworkCameraSearchDataList;
      RefreshGrid(cameraList);
    }

    /// <summary>
    /// グリッドのデータ更新
    /// </summary>
    private void RefreshGrid(List<NetworkCameraSearchData> cameraList) {
      var grid = this.searchResultGrid;
      // A null list returns with the current rows untouched, whereas an empty list goes on and
      // clears the grid down to the caption row.
      if (cameraList == null) {
        return;
      }

      // no is both the grid row index and the 1-based number shown in the No column. For example,
      // the third camera is written to row 3 with No "3". This only holds because the count is
      // reset to the single caption row first.
      grid.Rows.Count = 1;
      int no = 1;
      foreach (NetworkCameraSearchData data in cameraList) {
        // The new row is appended at the index equal to the previous count, which is always no at
        // this point.
        grid.Rows.Add();
        grid[no, (int)SearchResultGrid_Column.No] = no.ToString(CultureInfo.CurrentCulture);
        grid[no, (int)SearchResultGrid_Column.IPAddr] = data.IPAddress.ToString();
        grid[no, (int)SearchResultGrid_Column.Model] = data.Model;
        grid[no, (int)SearchResultGrid_Column.Maker] = data.Maker;
        grid[no, (int)SearchResultGrid_Column.TCPPortNo] = data.TCPPortNo.ToString(CultureInfo.CurrentCulture);

        // Only the IP address cell of a row with DuplicateFlag 1 is painted yellow; any other flag
        // value leaves the default style.
        if (data.DuplicateFlag == 1) {
          // IPアドレス重複
          grid.GetCellRange(no, (int)SearchResultGrid_Column.IPAddr).StyleNew.BackColor = Color.Yellow;
        }

        ++no;
      }

      // Runs once after all rows are in, so the column widths reflect the loaded data.
      ViewUtil.AutoResizeColsForSingleLineHeader(grid);
    }

    /// <summary>
    /// フォームロード時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NetworkCameraSearchDlg_Load(object sender, EventArgs e) {
      //初期化処理開始
      // フォーム制御定義
      Text = string.Format(CultureInfo.CurrentCulture, Properties.Resources.UI_02016000, m_cameraNo);
      // The window title is formatted with the camera number; the other texts are plain resource
      // strings.
      searchButton.Text = Properties.Resources.UI_02016001;
      guidanceLabel.Text = Properties.Resources.UI_02016003;
      searchResultTitleLabel.Text = Properties.Resources.UI_02016002;
      cautionLabel.Text = Properties.Resources.UI_02016004;
      okButton.Text = Properties.Resources.UI_02000000;
      cancelButton.Text = Properties.Resources.UI_02000001;

      // 最大化、最小化ボタン無効化
      ShowIcon = false;
      MinimizeBox = false;
      MaximizeBox = false;
      // Pressing Esc clicks cancelButton, which calls Close and so goes through the FormClosing
      // confirmation.
      CancelButton = cancelButton;
      // InitGrid must run before RestoreData, because RefreshGrid needs the columns and the single
      // caption row to exist.
      InitGrid();
      
      // 前回探索結果を復元
      RestoreData();
    }

    /// <summary>
    /// 探索ボタン押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void searchButton_Click(object sender, EventArgs e) {
      // Saved so the finally block puts it back on every early return as well.
      Cursor oldCursor = Cursor.Current;

      try {
        Cursor.Current = Cursors.WaitCursor;
        // Only Success goes on to the next check; an unlisted result returns with no message.
        switch (m_model.SupportUnitCheck()) {
          case SupportCheckReult.Success:
            break;
          case SupportCheckReult.NoUnitError:
          case SupportCheckReult.UnitInvalidError:
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02000004);
            return;
          case SupportCheckReult.MultiCPUError:
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02000005);
            return;
          case SupportCheckReult.DNaviError:
            m_model.ShowLastErrorMessage();
            return;
          default:
            return;
        }

        RecordingRunningState runningState;
        // Only DnaviError is handled from the call's result. Any other result falls through to the
        // switch on runningState.
        if (m_model.RecordingRunningStateCheck(out runningState) == CommunicationResult.DnaviError) {
          m_model.ShowLastErrorMessage();
          return;
        }

        // Only Stopping lets the search go on. Running shows a message, and any other state
        // returns with no message.
        switch (runningState) {
          case RecordingRunningState.Running:
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02016007);
            return;
          case RecordingRunningState.Stopping:
            break;
          default:
            return;
        }

        RequestSource reqSource;
        if (m_model.RequestSourceCheck(out reqSource) == CommunicationResult.DnaviError) {
          m_model.ShowLastErrorMessage();
          return;
        }

        // A pending request from the Tool, GOT or LadderProgram source blocks the search with the
        // same message, formatted with that source's name. NoRequest and unlisted values go on.
        switch (reqSource) {
          case RequestSource.Tool:
            ViewUtil.ShowErrorMessage(this, string.Format(CultureInfo.CurrentCulture, Properties.Resources.MI_02000007,
                                                                                      Properties.Resources.UI_02000028));
            return;
          case RequestSource.GOT:
            ViewUtil.ShowErrorMessage(this, string.Format(CultureInfo.CurrentCulture, Properties.Resources.MI_02000007,
                                                                                      Properties.Resources.UI_02000029));
            return;
          case RequestSource.LadderProgram:
            ViewUtil.ShowErrorMessage(this, string.Format(CultureInfo.CurrentCulture, Properties.Resources.MI_02000007,
                                                                                      Properties.Resources.UI_02000030));
            return;
          case RequestSource.NoRequest:
          default:
            break;
        }

        // 探索
        bool resultReadCameraFlag = true;
        // result and resultReadCameraFlag are written by the DoWork lambda on the worker thread.
        // They are read only after ShowDialog returns, which happens once RunWorkerCompleted has
        // closed the progress dialog.
        CommunicationResult result = CommunicationResult.Success;
        using (var bkWkdr = new BackgroundWorker()) {
          bkWkdr.DoWork += (s, a) => {
            result = m_model.GetCameraSearchData(out resultReadCameraFlag);
          };
          // ShowDialog blocks here: ProgressDlg starts the worker when it is shown and rejects
          // closing until the worker completes. Both the dialog and the worker are disposed when
          // these using blocks end.
          using (var dlg = new ProgressDlg(bkWkdr)) {
            dlg.StatusLabel = Properties.Resources.UI_02000037;
            dlg.Text = Text;
            dlg.ShowDialog(this);
          }
        }

        if (result == CommunicationResult.DnaviError) {
          m_model.ShowLastErrorMessage();
          return;
        }

        // On a successful read, a message is shown both when cameras are found and when none are,
        // and the grid is refreshed in either case. A null list keeps the old rows, while an empty
        // list clears them.
        if (resultReadCameraFlag) {
          List<NetworkCameraSearchData> cameraList = ApplicationDataHolder.GetInstance().NetworkCameraSearchDataList;
          if (cameraList == null || cameraList.Count == 0) {
            // 見つからなかった
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02016000);
          }
          else {
            // カメラが見つかった
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02016005);
          }
          RefreshGrid(cameraList);
        }
        else {
          // The read failed: a message is shown and the grid keeps its previous rows.
          if (!resultReadCameraFlag) {
            ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02016001);
          }
        }
      }
      finally {
        Cursor.Current = oldCursor;
      }
    }

    /// <summary>
    /// OKボタン押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void okButton_Click(object sender, EventArgs e) {
      var grid = searchResultGrid;
      // r1 is the top row of the selection. With whole-row selection this is the chosen camera
      // row, and a negative value means nothing is selected.
      int row = grid.Selection.r1;

      if (row < 0) {
        ViewUtil.ShowErrorMessage(this, Properties.Resources.MI_02016006);
        return;
      }

      List<string> errorIdNameList;
      // Passes both the grid row and the number of fixed rows, so the model does the conversion to
      // a position in its list.
      ErrorID resultConfirm = m_model.EndSetting(row, grid.Rows.Fixed, out errorIdNameList);
      if (resultConfirm != ErrorID.NoError) {
        List<string> itemNameList = new List<string>();
        List<string> valueRangeList = new List<string>();
        // Only the IP address and TCP port ID names add an item name and a range line; any other
        // name adds nothing. The item names are joined with a resource separator and the range
        // lines with CRLF.
        foreach (string errIdName in errorIdNameList) {
          if (errIdName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress)) {
            itemNameList.Add(Properties.Resources.UI_02000008);
            valueRangeList.Add(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UI_02000031,
                                             Properties.Resources.UI_02000008,
                                             Properties.Resources.UI_02000032,
                                             Properties.Resources.UI_02000033));
          }

          if (errIdName == IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo)) {
            itemNameList.Add(Properties.Resources.UI_02000009);
            valueRangeList.Add(string.Format(CultureInfo.CurrentCulture, Properties.Resources.UI_02000031,
                                             Properties.Resources.UI_02000009,
                                             Properties.Resources.UI_02000034,
                                             Properties.Resources.UI_02000035 + Properties.Resources.MI_02015007));
          }
        }
        string itemName = string.Join(Properties.Resources.UI_02000027, itemNameList);
        string valueRange = string.Join("\r\n", valueRangeList);
        ViewUtil.ShowErrorMessage(this, string.Format(CultureInfo.CurrentCulture,
          Properties.Resources.MI_02016008, itemName, valueRange));
      }

      // This line is reached whether or not EndSetting reported an error, so the dialog still
      // closes with OK after the message.
      DialogResult = DialogResult.OK;
      // Set before Close so that FormClosing returns at once.
      m_okFlag = true;
      Close();
    }

    /// <summary>
    /// キャンセルボタン押下時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cancelButton_Click(object sender, EventArgs e) {
      // OKボタン押下時以外は色々変更したとしてもキャンセル扱い
      Close();
    }
                
    /// <summary>
    /// ダイアログ終了時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NetworkCameraSearchDlg_FormClosing(object sender, FormClosingEventArgs e) {
      if (m_okFlag) {
        return;
      }

      var grid = searchResultGrid;
      // Close called from code also arrives as UserClosing, so Esc, the cancel button and the
      // title bar all ask for confirmation. They ask only when the grid has data rows below the
      // fixed rows.
      if (grid.Rows.Fixed < grid.Rows.Count &&
          e.CloseReason == CloseReason.UserClosing) {
        // 確認なしに閉じられると困るメッセージを表示
        DialogResult result = ViewUtil.ShowYesNoMessage(this, Properties.Resources.MI_02016002);
        // Yes closes with DialogResult.Cancel, and No sets e.Cancel so the dialog stays open with
        // its results.
        if (result == DialogResult.Yes) {
          // キャンセルボタンを押したのと同じ扱い
          DialogResult = DialogResult.Cancel;
        }
        else if (result == DialogResult.No) {
          e.Cancel = true;
        }
      }
    }

    /// <summary>
    /// グリッドの編集処理を開始前に通知
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void searchResultGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
      // 編集不可
      e.Cancel = true;
    }
    #endregion 
  }


  /// <summary>
  /// ProgressDlg クラス
  /// </summary>
  internal partial class ProgressDlg : Form {
    #region メンバ変数
    /// <summary>
    /// Created and disposed by the caller's using block; this dialog only subscribes to it and
    /// starts it.
    /// </summary>
    private BackgroundWorker m_bkWorker;
    /// <summary>
    /// True from just before RunWorkerAsync until RunWorkerCompleted. While it is set, FormClosing
    /// rejects every close, including Alt+F4, even though the designer removes the control box.
    /// </summary>
    private bool m_bkWorkderRunning;
    #endregion
    #region プロパティ
    /// <summary>
    /// プログレス
    /// </summary>
    public string StatusLabel {
      // The label auto-sizes, so long status texts widen it instead of being cut off.
      get { return ProgressLabel.Text; }
      set { ProgressLabel.Text = value; }
    }
    #endregion

    #region メソッド
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="bkWorker"></param>
    public ProgressDlg(BackgroundWorker bkWorker) {
      if (bkWorker == null) {
        throw new ArgumentNullException("bkWorker");
      }

      m_bkWorker = bkWorker;
      InitializeComponent();
    }

    /// <summary>
    /// フォーム表示時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ProgressDlg_Shown(object sender, EventArgs e) {
      // Subscribed in Shown, so the worker starts only once the dialog is visible.
      // RunWorkerCompleted clears the flag before Close so that this close is allowed.
      m_bkWorker.RunWorkerCompleted += (s, args) => {
        m_bkWorkderRunning = false;
        Close();
      };
      // Set before RunWorkerAsync, so no close request can slip in between the start of the work
      // and the flag being raised.
      m_bkWorkderRunning = true;
      m_bkWorker.RunWorkerAsync();
    }
    
    /// <summary>
    /// フォームクローズ時処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ProgressDlg_FormClosing(object sender, FormClosingEventArgs e) {
      if (m_bkWorkderRunning) {
        // 閉じられないように
        e.Cancel = true;
        return;
      }
    }
    #endregion
  }
}
