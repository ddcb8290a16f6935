/*
 * Shows a modal dialog for configuring four cameras and returns whether the settings were written.
 * The static entry point checks its arguments, builds a shared facade and model, checks the unit
 * state and parses the parameters, then shows the form. The form fills a grid with one row per
 * camera, holding an IP address cell and a comment cell. Each of these cells carries a user-data
 * record whose setting ID and ID name let the facade's DataChanged notifications find the cell to
 * repaint. Grid gestures, the context menu and the buttons change settings through the facade and
 * set an edit flag. FormClosing uses that flag to ask for confirmation, and OK validates
 * everything before writing through the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Properties;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.ViewController.Utility;
using Recording.CallbackIF;
using System.Globalization;
using System.Threading;

namespace Camera.CameraConfigurationSetting.ViewController.View
{
    /// <summary>
    /// The form needs a facade and a model supplied by ShowCameraSettingForm, which creates both
    /// and disposes the model after the dialog returns.
    /// </summary>
    public class CameraSettingDlg : Form
    {
        /// <summary>
        /// カメラNo.列のインデックス
        /// </summary>
        private const int CameraNoIndex = 0;

        /// <summary>
        /// IPアドレス列のインデックス
        /// </summary>
        private const int IPAddressIndex = 1;

        /// <summary>
        /// コメント列のインデックス
        /// </summary>
        private const int CameraCommentIndex = 2;

        /// <summary>
        /// ツールチップ表示時間(ミリ秒)
        /// </summary>
        private const int AutoPopDelayTime = 5000;

        /// <summary>
        /// 初期遅延時間(ミリ秒)
        /// </summary>
        private const int InitialDelayTime = 500;

        /// <summary>
        /// 再表示遅延時間(ミリ秒)
        /// </summary>
        private const int ReshowDelayTime = 100;

        /// <summary>
        /// Used here only by the OK handler, to write all parameters once the facade's
        /// end-of-setting check passes.
        /// </summary>
        private CameraSettingModel m_model;
        /// <summary>
        /// Reads parameters, restores defaults, runs end-of-setting checks and raises the
        /// DataChanged events that repaint grid cells.
        /// </summary>
        private IModelFacade m_facade;
        /// <summary>
        /// Set after any accepted change: advanced or common dialog OK, Delete confirmed, or
        /// Default confirmed. FormClosing asks for confirmation while it is true, so OK clears it
        /// before calling Close.
        /// </summary>
        private bool m_editFlag;
        /// <summary>
        /// Built in Load rather than by the designer. The Opening handler enables the delete item
        /// per row.
        /// </summary>
        private ContextMenuStrip m_contextMenu;
        private ToolStripMenuItem m_editMenuItem;
        private ToolStripMenuItem m_deleteMenuItem;
        /// <summary>
        /// Shows the full comment text, because comment cells trim overlong text with an ellipsis.
        /// </summary>
        private ToolTip m_toolTip;
        private IContainer components;
        private GroupBox configurationGroup;
        private Button commonButton;
        private Button okButton;
        private Button cancelButton;
        private Button defaultButton;
        private GridTemplate cameraSettingGrid;
        /// <summary>
        /// Filled in Load with two entries per camera row (IP address and comment), giving eight in
        /// all. Facade_DataChanged searches it linearly to map a parameter to its cell.
        /// </summary>
        private List<UserDataTemplateForCameraSetting> m_userDataList = new List<UserDataTemplateForCameraSetting>();

        internal CameraSettingDlg(IModelFacade facade, CameraSettingModel model)
        {
            // Arguments are checked before InitializeComponent, so no controls are built for an
            // invalid call.
            if (facade == null)
            {
                throw new ArgumentNullException("facade");
            }
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            InitializeComponent();

            // The tooltip stays visible for 5000 ms, appears 500 ms after hovering, and takes 100
            // ms to reappear when moving between cells.
            m_toolTip = new ToolTip();
            m_toolTip.AutoPopDelay = AutoPopDelayTime;
            m_toolTip.InitialDelay = InitialDelayTime;
            m_toolTip.ReshowDelay = ReshowDelayTime;
            m_toolTip.ShowAlways = false;

            //Dlg
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            //メンバ変数初期化
            m_facade = facade;
            // The DataChanged subscription added below stays live until FormClosing removes it.
            m_model = model;

            //モデルからのイベントハンドル追加
            m_facade.DataChanged += Facade_DataChanged;

        }

        /// <summary>
        /// カメラ構成設定ダイアログ表示
        /// </summary>
        /// <param name="parentWindow"></param>
        /// <param name="entityCallback"></param>
        /// <param name="platformCallback"></param>
        /// <param name="filePath"></param>
        /// <param name="isMount"></param>
        /// <param name="ioNumber"></param>
        /// <returns></returns>
        public static DialogResult ShowCameraSettingForm(IWin32Window parentWindow, IEntityCallback entityCallback,
                                                         IPlatformCallback platformCallback, String filePath,
                                                         Boolean isMount, UInt16 ioNumber)
        {
            // Cancel is the result for every early exit: null arguments, unit-state errors, a
            // declined range warning, or any exception.
            DialogResult dialogResult = DialogResult.Cancel;
            // A null argument returns Cancel silently, without showing any message box.
            if (null == parentWindow || null == entityCallback ||
                null == platformCallback || null == entityCallback ||
                null == filePath)
            {
                return dialogResult;
            }

            try
            {
                // The same facade instance goes to both the model and the dialog, so the dialog's
                // facade calls and the model's update act on shared parameter state.
                ModelFacade modelFacade = new ModelFacade();
                using (CameraSettingModel cameraSettingModel = new CameraSettingModel(modelFacade, entityCallback, platformCallback, filePath, ioNumber))
                {
                    //カルチャー設定
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(ApplicationDataHolder.GetInstance().Culture);

                    // An unmounted unit or missing unit parameters give one error message; an
                    // unknown master/slave setting gives another. Both return Cancel before any
                    // parsing happens.
                    if (!isMount || null == ApplicationDataHolder.GetInstance().UnitParam)
                    {
                        //エラーメッセージ
                        ViewUtil.ShowErrorMessage(parentWindow, Resources.MI_02013001);
                        dialogResult = DialogResult.Cancel;
                        return dialogResult;
                    }
                    else if (ApplicationDataHolder.GetInstance().UnitParam.MasterSlave == Recording.InterfaceData.MasterSlaveSetting.Unknown)
                    {
                        //エラーメッセージ
                        ViewUtil.ShowErrorMessage(parentWindow, Resources.MI_02013008);
                        dialogResult = DialogResult.Cancel;
                        return dialogResult;
                    }
                    else
                    {
                        //データ解析
                        CameraSettingErrorID errorID = cameraSettingModel.InitAllParam().CameraSettingErrorID;

                        //数値チェック異常
                        if (errorID == CameraSettingErrorID.OutOfRangWarning)
                        {
                            // Only the out-of-range warning asks the user. Yes continues to the
                            // dialog, No cancels. Any other error ID from InitAllParam falls
                            // through and the dialog opens.
                            if (ViewUtil.ShowYesNoMessage(parentWindow, Resources.MW_02013000) == DialogResult.No)
                            {
                                dialogResult = DialogResult.Cancel;
                                return dialogResult;
                            }
                        }
                    }

                    // The returned result is OK only when OkButton_Click sets it after a
                    // successful write. Otherwise it is Cancel, or whatever Close leaves.
                    using (CameraSettingDlg cameraSettingForm = new CameraSettingDlg(modelFacade, cameraSettingModel))
                    {
                        dialogResult = cameraSettingForm.ShowDialog(parentWindow);
                    }

                }
            }
            catch (Exception)
            {
                // An exception from model creation, parsing or the dialog itself is swallowed here
                // and reported to the caller as Cancel.
                dialogResult = DialogResult.Cancel;
            }
            return dialogResult;
        }

        /// <summary>
        /// The menu items, context menu and tooltip are created in code rather than by the
        /// designer, so this branch releases them alongside the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                m_editMenuItem.Dispose();
                m_deleteMenuItem.Dispose();
                m_contextMenu.Dispose();
                m_toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// グリッドのデータ設定の事前処理を行います
        /// </summary>
        /// <param name="targetCell"></param>
        /// <param name="targetParam"></param>
        private void GridCellHandller(C1.Win.C1FlexGrid.CellRange targetCell, ParamBase<string> targetParam)
        {
            // Copies the parameter's value, editability and error state onto the cell. This is the
            // only path by which model data reaches the grid.
            targetCell.Data = targetParam.CurrentValue;
            GridTemplate.ChangeCanEdit(targetCell, targetParam.Enabled);
            GridTemplate.ChangeIsError(targetCell, targetParam.IsError);
        }

        /// <summary>
        /// 詳細設定ダイアログを立ち上げます
        /// </summary>
        /// <param name="cameraNo"></param>
        private void ShowAdvancedSettindDlg(int cameraNo)
        {
            //詳細設定ダイアログ起動
            using (AdvancedSettingDlg formAdvancedSetting = new AdvancedSettingDlg(m_facade, cameraNo))
            {
                // OK only marks the dialog as edited. Cancel asks the facade to re-raise
                // DataChanged for that camera, so the row repaints from the facade's current
                // values. Any other result does nothing.
                DialogResult dialogResult = formAdvancedSetting.ShowDialog(this);
                if (dialogResult == DialogResult.OK)
                {
                    m_editFlag = true;
                }
                else if (dialogResult == DialogResult.Cancel)
                {
                    //取消ボタン押下時の設定再描画
                    SettingID cameraSetting = IdNameUtility.ChangeCameraSettingID(cameraNo);
                    m_facade.OnDataChange(cameraSetting);
                }
            }
        }

        /// <summary>
        /// 詳細設定を削除します
        /// </summary>
        /// <param name="settingID"></param>
        private void DeleteAdvancedSetting(SettingID settingID)
        {
            // The warning text is formatted with the numeric value of the setting ID.
            string message = String.Format(CultureInfo.InvariantCulture, Resources.MW_02013006, (int)settingID);
            if (ViewUtil.ShowYesNoMessage(this, message) == DialogResult.Yes)
            {
                // Only on Yes are the camera's parameters reset to defaults and the edit flag set.
                // A No leaves everything untouched.
                m_facade.ParamDefault(settingID);
                m_editFlag = true;
            }
        }

        /// <summary>
        /// カメラ設定したいるかを取得
        /// </summary>
        /// <param name="settingID"></param>
        /// <returns></returns>
        private bool IsCameraSet(SettingID settingID)
        {
            // A camera counts as set only when its basic Enable parameter reads exactly 1. Any
            // other value, including 0, returns false.
            string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Enable);

            if (m_facade.GetParam<Int32>(settingID, idName).CurrentValue == 1)
            {
                return true;
            }
            return false;
        }

 #region コントロールイベント

        /// <summary>
        /// The title shows StartIO as four uppercase hex digits, so a start I/O of 0x3E0 appears as
        /// "03E0".
        /// </summary>
        private void CameraSettingDlg_Load(object sender, EventArgs e)
        {
            //ダイアログ
            this.Text = string.Format(CultureInfo.InvariantCulture, Resources.UI_02013000, ApplicationDataHolder.GetInstance().StartIO.ToString("X4", CultureInfo.InvariantCulture), Resources.UI_02013004);

            //GroupBox
            this.configurationGroup.Text = Resources.UI_02013001;
            // A row height of 24 replaces the designer's 18. rowHFix is the count of fixed header
            // rows, and camera rows start right after them.
            this.cameraSettingGrid.Rows.DefaultSize = 24;
            int rowHFix = this.cameraSettingGrid.Rows.Fixed;

            //ヘッダ
            cameraSettingGrid.Cols[CameraNoIndex].AllowResizing = false;
            // The camera-number and IP columns are fixed in width. The comment column fills the
            // remaining space through ExtendLastCol.
            cameraSettingGrid.Cols[IPAddressIndex].AllowResizing = false;
            cameraSettingGrid.Cols[CameraNoIndex].Caption = Resources.UI_02013003;
            cameraSettingGrid.Cols[CameraNoIndex].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            cameraSettingGrid.Cols[IPAddressIndex].Caption = Resources.UI_02000008;
            cameraSettingGrid.Cols[IPAddressIndex].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            cameraSettingGrid.Cols[CameraCommentIndex].Caption = Resources.UI_02000010;
            cameraSettingGrid.Cols[CameraCommentIndex].StyleFixedNew.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            // Camera N goes in grid row N - 1 + rowHFix. Every handler reverses this as Row -
            // Rows.Fixed + 1.
            SettingID[] cameraSettingArray = { SettingID.Camera1, SettingID.Camera2, SettingID.Camera3, SettingID.Camera4 };
            for (int i = 0; i < cameraSettingArray.Length; i++)
            {
                //カメラ番号
                C1.Win.C1FlexGrid.Row curRow = this.cameraSettingGrid.Rows[i + rowHFix];
                // Row headers read 1 to 4.
                curRow.Caption = (i + 1).ToString(CultureInfo.InvariantCulture);

                C1.Win.C1FlexGrid.CellStyle curRowHead = this.cameraSettingGrid.Rows[i + rowHFix].StyleFixedNew;
                curRowHead.BackColor = GridTemplate.ItemBackColor;
                curRowHead.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

                SettingID settingID = cameraSettingArray[i];

                //IPアドレス
                Type dataType = typeof(string);
                string idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress);
                // Each style gets its own name, built from the camera number and the parameter ID
                // name, so styling one cell does not affect the other rows.
                C1.Win.C1FlexGrid.CellStyle ipCellStyle = this.cameraSettingGrid
                    .Styles.Add(string.Format(CultureInfo.InvariantCulture, "Camera{0}:{1}", (i + 1), idName));
                ipCellStyle.DataType = dataType;
                ipCellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                // A ComboList of "..." gives the cell an ellipsis button, whose click raises
                // CellButtonClick and opens the advanced dialog instead of editing in place.
                ipCellStyle.ComboList = "...";

                this.cameraSettingGrid.SetCellStyle(i + rowHFix, IPAddressIndex, ipCellStyle);
                C1.Win.C1FlexGrid.CellRange ipTargetCell = this.cameraSettingGrid.GetCellRange(i + rowHFix, IPAddressIndex);

                // The record ties this cell to its setting ID and parameter name.
                // Facade_DataChanged finds the cell through the list, and MouseEnterCell reads the
                // record back from the cell.
                UserDataTemplateForCameraSetting ipUserData
                    = new UserDataTemplateForCameraSetting(settingID, idName, dataType, ipTargetCell);
                ipTargetCell.UserData = ipUserData;
                m_userDataList.Add(ipUserData);

                //コメント
                idName = IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment);
                C1.Win.C1FlexGrid.CellStyle editorCellStyle = this.cameraSettingGrid
                    .Styles.Add(string.Format(CultureInfo.InvariantCulture, "Camera{0}:{1}", (i + 1), idName));
                editorCellStyle.DataType = dataType;
                editorCellStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                editorCellStyle.ComboList = "...";
                // Long comments are cut with an ellipsis here, and Grid_MouseEnterCell shows the
                // full text as a tooltip.
                editorCellStyle.Trimming = StringTrimming.EllipsisCharacter;

                this.cameraSettingGrid.SetCellStyle(i + rowHFix, CameraCommentIndex, editorCellStyle);
                C1.Win.C1FlexGrid.CellRange editorTargetCell = this.cameraSettingGrid.GetCellRange(i + rowHFix, CameraCommentIndex);

                UserDataTemplateForCameraSetting editorUserData
                    = new UserDataTemplateForCameraSetting(settingID, idName, dataType, editorTargetCell);
                editorTargetCell.UserData = editorUserData;
                m_userDataList.Add(editorUserData);

            }

            //button
            commonButton.Text = Resources.UI_02013002;
            defaultButton.Text = Resources.UI_02000005;
            okButton.Text = Resources.UI_02000000;
            cancelButton.Text = Resources.UI_02000001;

            //コンテキストメニュー
            m_contextMenu = new ContextMenuStrip();
            m_contextMenu.Opening += ContextMenu_Opening;
            m_editMenuItem = new ToolStripMenuItem();
            m_editMenuItem.Text = Resources.UI_02013005;
            m_editMenuItem.Click += EditMenuItem_Click;
            m_deleteMenuItem = new ToolStripMenuItem();
            m_deleteMenuItem.Text = Resources.UI_02013006;
            m_deleteMenuItem.Click += DeleteMenuItem_Click;
            m_contextMenu.Items.Add(m_editMenuItem);
            m_contextMenu.Items.Add(m_deleteMenuItem);
            cameraSettingGrid.ContextMenuStrip = m_contextMenu;

            //描画
            m_facade.OnDataChange(SettingID.Camera1);
            m_facade.OnDataChange(SettingID.Camera2);
            m_facade.OnDataChange(SettingID.Camera3);
            m_facade.OnDataChange(SettingID.Camera4);

        }

        /// <summary>
        /// モデルからのパラメータ変更通知です
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Facade_DataChanged(object sender, DataChangedArgs e)
        {
            // Only string parameters are handled. Parameters with no matching cell are ignored,
            // and the first matching entry wins.
            foreach (ParamBase<string> param in e.StringParamList)
            {
                // A parameter matches a cell only when both the setting ID and the ID name agree.
                // The same name appears in all four rows.
                var data = m_userDataList.FirstOrDefault(d => (d.SettingID == param.SettingID && d.IDName == param.IDName));
                if (null != data)
                {
                    C1.Win.C1FlexGrid.CellRange cell = data.TargetCellRange;
                    GridCellHandller(cell, param);
                }
            }
        }

        /// <summary>
        /// マウス押下事前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_BeforeMouseDown(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }

            // A right-click selects the cell under the pointer first, because the context menu
            // handlers act on grid.Row rather than on the clicked position. Header cells are left
            // unselected.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            C1.Win.C1FlexGrid.HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
            if (hitTestInfo.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell)
            {
                if (grid.IsCellFixed(hitTestInfo.Row, hitTestInfo.Column))
                {
                    return;
                }

                grid.Select(hitTestInfo.Row, hitTestInfo.Column);
            }
        }

        /// <summary>
        /// ダブルクリック事前処理。詳細設定ダイアログ起動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_BeforeDoubleClick(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }

            C1.Win.C1FlexGrid.HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);
            if (hitTestInfo.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell)
            {
                if (grid.IsCellFixed(hitTestInfo.Row, hitTestInfo.Column))
                {
                    //ヘッダの場合、開かない
                    return;
                }

                // Converts the grid row to a 1-based camera number. With one fixed row, grid row 3
                // gives 3 - 1 + 1 = 3, which is camera 3.
                int cameraNo = hitTestInfo.Row - grid.Rows.Fixed + 1;
                ShowAdvancedSettindDlg(cameraNo);
            }
        }

        private void Grid_MouseLeaveCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }
            // Clearing the text on leave stops a comment tooltip from carrying over to another
            // cell.
            m_toolTip.SetToolTip(grid, "");
        }

        private void Grid_MouseEnterCell(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }

            UserDataTemplate userData = grid.GetUserData(e.Row, e.Col) as UserDataTemplate;
            if (null == userData)
            {
                return;
            }
            // Only comment cells get a tooltip. IP cells, header cells and cells without user data
            // return early.
            if (userData.IDName != IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Comment))
            {
                return;
            }

            string data = grid.GetDataDisplay(e.Row, e.Col);
            // A blank or whitespace-only comment clears the tooltip instead of showing an empty
            // one.
            if (!String.IsNullOrWhiteSpace(data))
            {
                m_toolTip.SetToolTip(grid, data);
            }
            else
            {
                m_toolTip.SetToolTip(grid, "");
            }
        }

        /// <summary>
        /// 右クリックコンテキストメニュー表示事前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            GridTemplate grid = this.cameraSettingGrid;
            // HitTest with no arguments uses the current mouse position. The menu is cancelled
            // over headers or outside any cell.
            C1.Win.C1FlexGrid.HitTestInfo hitTestInfo = grid.HitTest();
            if (hitTestInfo.Type == C1.Win.C1FlexGrid.HitTestTypeEnum.Cell
                && !grid.IsCellFixed(hitTestInfo.Row, hitTestInfo.Column))
            {
                // The camera comes from the selected row, which Grid_BeforeMouseDown has already
                // moved to the clicked cell.
                SettingID currentCameraSetting
                    = IdNameUtility.ChangeCameraSettingID(grid.Row - grid.Rows.Fixed + 1);

                // Delete is offered only for a camera whose Enable value is 1. Edit stays
                // available for every camera row.
                if (this.IsCameraSet(currentCameraSetting))
                {
                    m_deleteMenuItem.Enabled = true;
                }
                else
                {
                    m_deleteMenuItem.Enabled = false;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 右クリック詳細設定メニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditMenuItem_Click(object sender, EventArgs e)
        {
            GridTemplate grid = this.cameraSettingGrid;
            // Edit uses the selected row, so it opens the advanced dialog for the row the
            // right-click selected.
            int curRow = grid.Row - grid.Rows.Fixed + 1;

            ShowAdvancedSettindDlg(curRow);
        }

        /// <summary>
        /// 右クリック削除メニュー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeleteMenuItem_Click(object sender, EventArgs e)
        {
            GridTemplate grid = this.cameraSettingGrid;
            SettingID currentCameraSetting
                = IdNameUtility.ChangeCameraSettingID(grid.Row - grid.Rows.Fixed + 1);

            this.DeleteAdvancedSetting(currentCameraSetting);
        }

        /// <summary>
        /// ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }

            // The ellipsis button sits in the current cell, so the selected row identifies the
            // camera.
            int curRow = grid.Row - grid.Rows.Fixed + 1;
            ShowAdvancedSettindDlg(curRow);
        }

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Delete key is handled. Other keys fall through to the grid's default
            // behaviour.
            if (e.KeyCode != Keys.Delete)
            {
                return;
            }

            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;
            if (null == grid)
            {
                return;
            }

            SettingID currentCameraSetting
                = IdNameUtility.ChangeCameraSettingID(grid.Row - grid.Rows.Fixed + 1);

            // For a camera that is not set, Delete does nothing and shows no message. For a set
            // camera, the user is still asked to confirm.
            if (this.IsCameraSet(currentCameraSetting))
            {
                this.DeleteAdvancedSetting(currentCameraSetting);
            }
        }

        /// <summary>
        /// 共通設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CommonButton_Click(object sender, EventArgs e)
        {
            // Only an OK from the common settings dialog marks the dialog as edited.
            using (UnitSettingDlg unitSettingForm = new UnitSettingDlg(m_facade))
            {
                if (unitSettingForm.ShowDialog(this) == DialogResult.OK)
                {
                    m_editFlag = true;
                }
            }
        }

        /// <summary>
        /// デフォルトボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DefaultButton_Click(object sender, EventArgs e)
        {
            // After a Yes, every setting returns to its default, and the edit flag ensures closing
            // without OK will prompt.
            if (ViewUtil.ShowYesNoMessage(this, Resources.MW_02013004) == DialogResult.Yes)
            {
                //デフォルト値を戻す
                m_facade.ParamDefault(SettingID.All);
                m_editFlag = true;
            }
        }

        /// <summary>
        /// ＯＫボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OkButton_Click(object sender, EventArgs e)
        {
            //確定可否チェック
            CheckResult checkResult = m_facade.ParamEndSetting(SettingID.All).FirstOrDefault();
            // Only the first check result is examined. No result means no problems: the flag is
            // cleared so FormClosing does not prompt, and the form closes without writing.
            if (checkResult == null)
            {
                //正常
                m_editFlag = false;
                Close();
                return;
            }
            //異常ありの場合
            else if (checkResult.ErrorID == ErrorID.CameraConfigurationErrorForMaster)
            {
                //エラーメッセージ表示
                ViewUtil.ShowErrorMessage(this, Resources.MI_02013005);
                // The two configuration errors keep the dialog open after the message. Any other
                // error ID falls through to the write below.
                return;
            }
            else if (checkResult.ErrorID == ErrorID.CameraConfigurationError)
            {
                //エラーメッセージ表示
                ViewUtil.ShowErrorMessage(this, Resources.MI_02013002);
                return;
            }

            // A wait cursor is shown while the model writes all parameters.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            //データ書き込み
            if (m_model.UpdateAllParam().CameraSettingErrorID == CameraSettingErrorID.FileWriteError)
            {
                // A failed file write shows a message and closes with Cancel. The flag is cleared
                // first so no confirmation prompt follows.
                ViewUtil.ShowErrorMessage(this, Resources.MI_02013007);
                m_editFlag = false;
                this.DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            m_editFlag = false;
            // This is the only place the dialog result becomes OK, and it happens only after a
            // successful write.
            this.DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// キャンセルボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            // FormClosing still prompts if settings were edited. Answering No there keeps the
            // dialog open despite Cancel.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// フォームクロージング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CameraSettingDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            //終了時確認
            if (e.CloseReason == CloseReason.UserClosing && m_editFlag)
            {
                //終了時確認
                if (ViewUtil.ShowYesNoMessage(this, Resources.MW_02013003) == DialogResult.No)
                {
                    // Close from code also reports UserClosing, so any path that leaves m_editFlag
                    // set is prompted. Answering No keeps the form open and keeps the DataChanged
                    // subscription.
                    e.Cancel = true;
                    return;
                }
                // Confirming the discard forces a Cancel result before the handler is
                // unsubscribed.
                this.DialogResult = DialogResult.Cancel;
            }

            //モデルからのイベントハンドル削除
            m_facade.DataChanged -= Facade_DataChanged;
        }

 #endregion

        /// <summary>
        /// Designer layout and event wiring. Load later replaces the captions, the title and the
        /// row height set here with resource strings and a height of 24.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CameraSettingDlg));
            this.configurationGroup = new GroupBox();
            this.cameraSettingGrid = new GridTemplate();
            this.commonButton = new Button();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.defaultButton = new Button();
            this.configurationGroup.SuspendLayout();
            ((ISupportInitialize)(this.cameraSettingGrid)).BeginInit();
            this.SuspendLayout();
            //
            // configurationGroup
            //
            this.configurationGroup.Controls.Add(this.cameraSettingGrid);
            this.configurationGroup.Controls.Add(this.commonButton);
            this.configurationGroup.Location = new Point(12, 12);
            this.configurationGroup.Name = "configurationGroup";
            this.configurationGroup.Size = new Size(600, 191);
            this.configurationGroup.TabIndex = 0;
            this.configurationGroup.TabStop = false;
            this.configurationGroup.Text = "カメラ構成設定";
            //
            // cameraSettingGrid
            //
            this.cameraSettingGrid.BackColor = Color.White;
            this.cameraSettingGrid.ColumnInfo = "3,1,0,0,0,90,Columns:0{Width:90;}\t1{Width:150;}\t";
            this.cameraSettingGrid.ExtendLastCol = true;
            this.cameraSettingGrid.Font = new Font("MS UI Gothic", 9F);
            this.cameraSettingGrid.Location = new Point(7, 55);
            this.cameraSettingGrid.Name = "cameraSettingGrid";
            this.cameraSettingGrid.Rows.Count = 5;
            this.cameraSettingGrid.Rows.DefaultSize = 18;
            this.cameraSettingGrid.Size = new Size(587, 125);
            this.cameraSettingGrid.StyleInfo = resources.GetString("cameraSettingGrid.StyleInfo");
            this.cameraSettingGrid.TabIndex = 2;
            this.cameraSettingGrid.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.Grid_BeforeMouseDown);
            this.cameraSettingGrid.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.Grid_BeforeDoubleClick);
            this.cameraSettingGrid.CellButtonClick += new C1.Win.C1FlexGrid.RowColEventHandler(this.Grid_CellButtonClick);
            this.cameraSettingGrid.KeyDown += new KeyEventHandler(this.Grid_KeyDown);
            this.cameraSettingGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.Grid_MouseEnterCell);
            this.cameraSettingGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.Grid_MouseLeaveCell);
            //
            // commonButton
            //
            this.commonButton.Location = new Point(6, 18);
            this.commonButton.Name = "commonButton";
            this.commonButton.Size = new Size(150, 30);
            this.commonButton.TabIndex = 1;
            this.commonButton.Text = "共通設定(&C)";
            this.commonButton.UseVisualStyleBackColor = true;
            this.commonButton.Click += new EventHandler(this.CommonButton_Click);
            //
            // okButton
            //
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(406, 209);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(100, 30);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(512, 209);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(100, 30);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
            //
            // defaultButton
            //
            this.defaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.defaultButton.Location = new Point(12, 209);
            this.defaultButton.Name = "defaultButton";
            this.defaultButton.Size = new Size(220, 30);
            this.defaultButton.TabIndex = 3;
            this.defaultButton.Text = "デフォルトに戻す(&D)";
            this.defaultButton.UseVisualStyleBackColor = true;
            this.defaultButton.Click += new EventHandler(this.DefaultButton_Click);
            //
            // CameraSettingDlg
            //
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(624, 251);
            this.Controls.Add(this.defaultButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.configurationGroup);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CameraSettingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "0000:RD81RC96-CA ユニット拡張パラメータ";
            this.FormClosing += new FormClosingEventHandler(this.CameraSettingDlg_FormClosing);
            this.Load += new EventHandler(this.CameraSettingDlg_Load);
            this.configurationGroup.ResumeLayout(false);
            ((ISupportInitialize)(this.cameraSettingGrid)).EndInit();
            this.ResumeLayout(false);
        }

    }

}
