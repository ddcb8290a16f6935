/*
 * Windows Forms dialog for testing communication with a camera on one setting screen. The user
 * edits the IP address, user ID, password and TCP port, runs a test in the background, reads the
 * returned camera details, and on closing may save a chosen resolution, frame rate and
 * event-notification value. The constructor builds the designer controls. InitializeForm then sets
 * the texts, styles the info grid, measures the layout, collapses the detail area and seeds a
 * CommunicationTestModel from the stored parameters read through the facade. Each input box's
 * Leave handler either writes its text into the model or restores the model's value and keeps
 * focus, and ExecuteButton_Click depends on that focus behaviour before it checks the inputs and
 * the unit state and starts the test. A successful result fills the grid and combo boxes, and
 * FormClosing uses the model's edit data and the combo selections to decide whether to offer a
 * save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Camera.CameraConfigurationSetting.Common.Utility;
using Camera.CameraConfigurationSetting.Model.ValueObjects;
using Camera.CameraConfigurationSetting.Model.Entity.Data;
using Camera.CameraConfigurationSetting.Model.Entity.Parameter;
using Camera.CameraConfigurationSetting.Model.Logic;
using Camera.CameraConfigurationSetting.Properties;
using Camera.CameraConfigurationSetting.Repository;
using Camera.CameraConfigurationSetting.ViewController.CustomControls;
using Camera.CameraConfigurationSetting.ViewController.Utility;

namespace Camera.CameraConfigurationSetting.ViewController.View
{
    /// <summary>
    /// 通信テスト画面
    /// </summary>
    [SuppressMessage(
        "Microsoft.Maintainability",
        "CA1506:AvoidExcessiveClassCoupling",
        Justification = "これ以上部品化できないため。")]
    internal class CommunicationTestDlg : Form
    {
        #region フィールド

        /// <summary>
        /// ボタンアイコンイメージ
        /// </summary>
        public enum BtnIconImageIndex
        {
            /// <summary>開く</summary>
            Open,

            /// <summary>閉じる</summary>
            Close,
        }

        /// <summary>
        /// ToolTipの表示時間(ms)
        /// </summary>
        private const int AutoPopDelayTime = 5000;

        /// <summary>
        /// 初回表示時間(ms)
        /// </summary>
        private const int InitialDelayTime = 500;

        /// <summary>
        /// ToolTipを表示可能なセルが切り替わった際の表示時間(ms)
        /// </summary>
        private const int ReshowDelayTime = 100;

        /// <summary>
        /// モデルファサード
        /// </summary>
        private readonly IModelFacade m_Facade;

        /// <summary>
        /// 設定画面ID
        /// </summary>
        private readonly SettingID m_SettingID;

        /// <summary>
        /// 通信テスト引数
        /// </summary>
        private readonly Dictionary<string, Dictionary<int, string>> m_DefineDic;

        /// <summary>
        /// カメラ情報Gridの行情報
        /// </summary>
        private enum CameraInfoGridRow
        {
            /// <summary>機種FWVersion</summary>
            FWVersion,

            /// <summary>MACアドレス情報</summary>
            MACAddress,

            /// <summary>PTサポート情報</summary>
            PTSupport,

            /// <summary>Zサポート情報</summary>
            ZSupport,

            /// <summary>PTZ速度サポート情報</summary>
            PTZSpeedSupport,

            /// <summary>画像回転角度サポート情報</summary>
            ImageRotateAngleSupport,

            /// <summary>SNTPクライアントサポート情報</summary>
            SNTPClientSupport,
        }

        /// <summary>
        /// カメラ情報Gridの列情報
        /// </summary>
        private enum CameraInfoGridColumn
        {
            /// <summary>項目</summary>
            Item = 0,

            /// <summary>値</summary>
            Value = 1,
        }

        /// <summary>
        /// モデルデータ
        /// </summary>
        private CommunicationTestModel m_Model { get; set; }

        /// <summary>
        /// DetailButtonの位置
        /// </summary>
        private int DetailButtonHeight;

        /// <summary>
        /// DetailGroupBoxの表示制御\r\nDetailGroupBoxを開く際に使用
        /// </summary>
        private int SeparaterPosition;

        /// <summary>
        /// CtrlキーのみCopyAndpasteを行う\r\nshift,altキーを無許容
        /// </summary>
        private bool CtrlCopyAndPaste;

        /// <summary>
        /// One tooltip is shared by the grid's cell-enter and cell-leave handlers. It is attached
        /// to the whole grid control, so its text is swapped as the mouse moves between cells. It
        /// is not added to components, so Dispose releases it on its own.
        /// </summary>
        private ToolTip m_toolTip;

        #endregion

        #region 初期化

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="facade">モデルファサード</param>
        /// <param name="settingID">設定画面ID</param>
        /// <param name="comTestArgs">通信テスト引数</param>
        public CommunicationTestDlg(IModelFacade facade, SettingID settingID, Dictionary<string, Dictionary<int, string>> comTestArgs)
        {
            // オブジェクトの構築可否判定
            if (facade == null)
            {
                // Both null checks run before InitializeComponent, so a bad argument throws before
                // any control is created. settingID is not checked.
                throw new ArgumentNullException("facade");
            }

            // comTestArgs is stored as m_DefineDic and handed unchanged to every test run, so it
            // is required from the start.
            if (comTestArgs == null)
            {
                throw new ArgumentNullException("comTestArgs");
            }

            // This must run before the fields below are used, because InitializeForm and the
            // tooltip handlers reach designer-created controls.
            InitializeComponent();

            // InitializeForm, called at the end of the constructor, reads m_Facade and
            // m_SettingID, so both are assigned before that call.
            this.m_Facade = facade;
            this.m_SettingID = settingID;
            // Only the reference is stored, so each test run receives the caller's own dictionary
            // object.
            this.m_DefineDic = comTestArgs;

            // ToolTip表示用コンポーネントを生成
            this.m_toolTip = new ToolTip();
            // The tooltip stays up 5000 ms, appears after 500 ms, and takes 100 ms to reappear
            // when the mouse moves to another cell. ShowAlways false means it shows only while the
            // dialog is active.
            this.m_toolTip.AutoPopDelay = AutoPopDelayTime;
            this.m_toolTip.InitialDelay = InitialDelayTime;
            this.m_toolTip.ReshowDelay = ReshowDelayTime;
            this.m_toolTip.ShowAlways = false;

            // This runs after InitializeComponent so that it reaches the controls the designer
            // created.
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // 保持情報の設定
            this.InitializeForm();
        }

        /// <summary>
        /// 初期設定
        /// </summary>
        private void InitializeForm()
        {
            // SetResouceId reads the camera type through the facade, so m_Facade must already be
            // set. The dialog title it writes is reused later as the progress dialog's title.
            this.SetResouceId();

            // InitGrid only sets captions and styles on the seven designer rows. The value cells
            // stay empty until a successful test calls SetCommunicationArea.
            this.InitGrid();

            // Both values are taken from the designer layout before ShowResultGroupBox changes any
            // height. Taken afterwards, the collapsed sizes would be measured instead.
            this.DetailButtonHeight = this.DetailButton.Location.Y;

            // This is the height the detail area adds. With the designer sizes it is 330 - 130 =
            // 200. Collapsed, the result group box is 130 high; expanded it is 130 + 200 = 330,
            // and the dialog grows or shrinks by the same 200.
            this.SeparaterPosition = this.ResultGroupBox.Height - this.SeparaterLabel.Location.Y;

            // Passing Open takes the collapse branch. The dialog therefore starts with the detail
            // area hidden and 200 shorter than in the designer, and the button then holds the
            // Close index.
            this.ShowResultGroupBox((int)BtnIconImageIndex.Open);

            // All five values come from the BasicSetting category of this setting screen. The
            // stored values, not earlier edits, seed both the controls and the model.
            ParamBase<string> ipAddress = this.m_Facade.GetParam<string>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.IPAddress));
            ParamBase<string> userID = this.m_Facade.GetParam<string>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.UserID));
            ParamBase<string> password = this.m_Facade.GetParam<string>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Password));
            ParamBase<int> tcpPort = this.m_Facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.TCPPortNo));
            // The type decides below which boxes are enabled. SetResouceId and
            // ShowCameraConnectionErrorMessage read the same parameter separately.
            ParamBase<int> type = this.m_Facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));

            // The IP address is shown for every camera type, in line with CheckInputParam, which
            // always requires it.
            this.IpAddressControl.Text = ipAddress.CurrentValue;

            // DCS cameras take only an IP address. The other three boxes are disabled, and
            // CheckInputParam skips disabled boxes, so their being empty is not an error.
            if (type.CurrentValue == (int)DNaviCameraType.DCS)
            {
                // Disabled boxes keep their empty designer text. They cannot take focus, so their
                // Leave handlers never run and never write to the model.
                this.UserIdTextBox.Enabled = false;
                this.PasswordTextBox.Enabled = false;
                this.TcpPortTextBox.Enabled = false;
            }
            else
            {
                // Non-DCS cameras show the stored user ID and password. The designer sets the
                // password box to mask its text with '*'.
                this.UserIdTextBox.Text = userID.CurrentValue;
                this.PasswordTextBox.Text = password.CurrentValue;
                // The port is written as invariant-culture digits, the same form that
                // TcpPortTextBox_Leave parses back.
                this.TcpPortTextBox.Text = tcpPort.CurrentValue.ToString(CultureInfo.InvariantCulture);
            }

            // The model is seeded with the stored values, not the text boxes. For DCS cameras the
            // boxes stay empty and disabled, but the model still holds the stored user ID,
            // password and port.
            this.m_Model = new CommunicationTestModel(ipAddress.CurrentValue, userID.CurrentValue, password.CurrentValue, tcpPort.CurrentValue, this.m_SettingID);

            // Focus starts on the Execute button, so no input box's Leave validation runs before
            // the first test unless the user enters a box.
            this.ActiveControl = this.ExecuteButton;
        }

        /// <summary>
        /// リソースIDの設定
        /// </summary>
        private void SetResouceId()
        {
            // The setting screen ID is placed into the title format string as an invariant-culture
            // number.
            this.Text = string.Format(CultureInfo.InvariantCulture, Resources.UI_02017020, ((int)this.m_SettingID).ToString(CultureInfo.InvariantCulture));

            // Only ONVIF gets its own heading. DCS and every other type share the second text.
            ParamBase<int> type = this.m_Facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));

            if (type.CurrentValue == (int)DNaviCameraType.ONVIF)
            {
                this.TitleLabel.Text = Resources.UI_02017017;
            }
            else
            {
                this.TitleLabel.Text = Resources.UI_02017023;
            }

            // The remaining captions are fixed resource strings that do not depend on the camera
            // type.
            this.TestGroupBox.Text = Resources.UI_02017000;
            this.IpAddressLabel.Text = Resources.UI_02017001;
            this.UserIdLabel.Text = Resources.UI_02017002;
            this.PasswordLabel.Text = Resources.UI_02017003;
            this.TcpPortLabel.Text = Resources.UI_02017004;
            this.ExecuteButton.Text = Resources.UI_02017019;
            this.ResultGroupBox.Text = Resources.UI_02017005;
            this.MakerNameLabel.Text = Resources.UI_02000006;
            this.ModelNameLabel.Text = Resources.UI_02000007;
            this.DetailButton.Text = Resources.UI_02017013;
            this.DetailGroupBox.Text = Resources.UI_02017014;
            this.ResolutionLabel.Text = Resources.UI_02017015;
            this.FrameRateLabel.Text = Resources.UI_02017016;
            this.EventNotificationLabel.Text = Resources.UI_02017024;
            // CloseButton is also the form's CancelButton in the designer, so pressing Esc takes
            // the same Close path and reaches the save check in FormClosing.
            this.CloseButton.Text = Resources.UI_02000002;
        }

        /// <summary>
        /// Gridの初期化
        /// </summary>
        private void InitGrid()
        {
            // The grid is indexed by CameraInfoGridRow values, and these fit the seven rows set in
            // the designer. A new enum member needs a matching designer row count.
            GridTemplate grid = this.CameraInfoGrid;

            // The grid has one fixed column, Item (0), which holds these captions. Values go in
            // column Value (1).
            grid.Rows[(int)CameraInfoGridRow.FWVersion].Caption = Resources.UI_02017006;
            grid.Rows[(int)CameraInfoGridRow.MACAddress].Caption = Resources.UI_02017007;
            grid.Rows[(int)CameraInfoGridRow.PTSupport].Caption = Resources.UI_02017008;
            grid.Rows[(int)CameraInfoGridRow.ZSupport].Caption = Resources.UI_02017009;
            grid.Rows[(int)CameraInfoGridRow.PTZSpeedSupport].Caption = Resources.UI_02017010;
            grid.Rows[(int)CameraInfoGridRow.ImageRotateAngleSupport].Caption = Resources.UI_02017011;
            grid.Rows[(int)CameraInfoGridRow.SNTPClientSupport].Caption = Resources.UI_02017012;

            // ヘッダ背景色の変更
            grid.Rows[(int)CameraInfoGridRow.FWVersion].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            // StyleFixedNew colours the fixed caption cell of each row. The StyleNew calls further
            // down colour the value cells.
            grid.Rows[(int)CameraInfoGridRow.MACAddress].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            grid.Rows[(int)CameraInfoGridRow.PTSupport].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            grid.Rows[(int)CameraInfoGridRow.ZSupport].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            grid.Rows[(int)CameraInfoGridRow.PTZSpeedSupport].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            grid.Rows[(int)CameraInfoGridRow.ImageRotateAngleSupport].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;
            grid.Rows[(int)CameraInfoGridRow.SNTPClientSupport].StyleFixedNew.BackColor = GridTemplate.ItemBackColor;

            // 背景色の変更
            grid.Rows[(int)CameraInfoGridRow.FWVersion].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            // The FW version cell alone trims with an ellipsis. CameraInfoGrid_MouseEnterCell
            // shows the full text as a tooltip for that cell only.
            C1.Win.C1FlexGrid.CellStyle fwVersionStyle = grid.Styles.Add("FWVersion");
            fwVersionStyle.Trimming = StringTrimming.EllipsisCharacter;
            fwVersionStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            // SetCellStyle applies the named style to the single value cell of the FW version row
            // only. Its caption cell keeps the row styles.
            grid.SetCellStyle((int)CameraInfoGridRow.FWVersion, (int)CameraInfoGridColumn.Value, fwVersionStyle);

            grid.Rows[(int)CameraInfoGridRow.MACAddress].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            // The MAC address value is left-aligned like the FW version value, but it has no
            // ellipsis trimming and gets no tooltip.
            C1.Win.C1FlexGrid.CellStyle MacAddressStyle = grid.Styles.Add("MACAddress");
            MacAddressStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            grid.SetCellStyle((int)CameraInfoGridRow.MACAddress, (int)CameraInfoGridColumn.Value, MacAddressStyle);

            // The five support rows keep the grid's default alignment and differ only in
            // background colour.
            grid.Rows[(int)CameraInfoGridRow.PTSupport].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            grid.Rows[(int)CameraInfoGridRow.ZSupport].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            grid.Rows[(int)CameraInfoGridRow.PTZSpeedSupport].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            grid.Rows[(int)CameraInfoGridRow.ImageRotateAngleSupport].StyleNew.BackColor = GridTemplate.MaskedCellColor;
            grid.Rows[(int)CameraInfoGridRow.SNTPClientSupport].StyleNew.BackColor = GridTemplate.MaskedCellColor;

            // カラム幅とCaptionの調整(Grid初期化処理の最後に入れることで、背景色等の変更なども含めて列幅の調整が出来る)
            ViewUtil.AutoResizeColsForSingleLineHeader(grid);
        }

        #endregion

        #region メソッド

        /// <summary>
        /// DetailGroupBoxの表示制御
        /// </summary>
        /// <param name="imageIndex">ボタンアイコンの状態 0：Open　1：Close</param>
        private void ShowResultGroupBox(int imageIndex)
        {
            // DetailButton.ImageIndex stores the next action, not the current state. Close means
            // "expand now", and each branch sets the opposite index. The heights are added or
            // taken away rather than set, so calling the same branch twice in a row would shrink
            // or grow the dialog twice.
            if (imageIndex == (int)BtnIconImageIndex.Close)
            {
                // DetailGroupBoxを表示
                this.DetailGroupBox.Visible = true;

                // With the designer sizes, the detail group box spans y 155 to 316, which lies
                // within the restored 330-high result group box.
                this.ResultGroupBox.Height = this.SeparaterPosition + this.SeparaterLabel.Location.Y;

                // The button is put back at the y position saved at start-up on every toggle. This
                // keeps it fixed while the group box and dialog heights change around it.
                this.DetailButton.Location = new Point(this.DetailButton.Location.X, this.DetailButtonHeight);

                // Open is stored so that the next click takes the collapse branch below.
                this.DetailButton.ImageIndex = (int)BtnIconImageIndex.Open;

                // Dialogの縦幅を広げる
                this.Height += this.SeparaterPosition;
            }
            else
            {
                // DetailGroupBoxを非表示
                this.DetailGroupBox.Visible = false;

                // The collapsed height of 130 stops above the detail group box's y of 155, so the
                // detail box is cut off even apart from Visible.
                this.ResultGroupBox.Height = this.SeparaterLabel.Location.Y;

                this.DetailButton.Location = new Point(this.DetailButton.Location.X, this.DetailButtonHeight);

                // Close is stored so that the next click takes the expand branch.
                this.DetailButton.ImageIndex = (int)BtnIconImageIndex.Close;

                // Dialogの縦幅を狭める
                this.Height -= this.SeparaterPosition;
            }
        }

        /// <summary>
        /// コンボボックスリストを作成してセット、活性状態の設定
        /// </summary>
        private void CreateCombobox()
        {
            // 解像度
            if (this.m_Model.m_EditData.ResolutionList.Count > 0)
            {
                // A placeholder with value -1 goes in at index 0 only when the camera returned
                // some entries. CheckSelectComboState and the closing check treat -1 as "no
                // choice". An empty list leaves the combo box disabled with nothing selected.
                this.m_Model.m_EditData.ResolutionList.Insert(0, new CommunicationTestData.ComboBoxItem(-1, Resources.UI_02017018));
                // Enabled is the flag that CheckSelectComboState reads to decide whether this
                // box's selection counts.
                this.ResolutionComboBox.Enabled = true;
            }
            else
            {
                // A disabled box has no items, so at closing its SelectedValue reaches the save
                // call as null.
                this.ResolutionComboBox.Enabled = false;
            }

            // DisplayMember and ValueMember are set before DataSource, so binding reads each
            // ComboBoxItem's Display and Value. With the placeholder first, the bound box starts
            // on the -1 entry.
            this.ResolutionComboBox.DisplayMember = "Display";
            this.ResolutionComboBox.ValueMember = "Value";
            // Setting DataSource replaces whatever items an earlier test run left in the box,
            // including when the new list is empty.
            this.ResolutionComboBox.DataSource = this.m_Model.m_EditData.ResolutionList;

            // FR
            if (this.m_Model.m_EditData.FramerateList.Count > 0)
            {
                // Same placeholder rule as for resolution: -1 is inserted only when the frame-rate
                // list has entries.
                this.m_Model.m_EditData.FramerateList.Insert(0, new CommunicationTestData.ComboBoxItem(-1, Resources.UI_02017018));
                this.FramerateComboBox.Enabled = true;
            }
            else
            {
                this.FramerateComboBox.Enabled = false;
            }

            this.FramerateComboBox.DisplayMember = "Display";
            this.FramerateComboBox.ValueMember = "Value";
            this.FramerateComboBox.DataSource = this.m_Model.m_EditData.FramerateList;

            // イベント通知
            if (this.m_Model.m_EditData.EventNotificationList.Count > 0)
            {
                // Same placeholder rule for event notification: -1 is inserted only when the list
                // has entries.
                this.m_Model.m_EditData.EventNotificationList.Insert(0, new CommunicationTestData.ComboBoxItem(-1, Resources.UI_02017018));
                this.EventNotificationComboBox.Enabled = true;
            }
            else
            {
                this.EventNotificationComboBox.Enabled = false;
            }

            this.EventNotificationComboBox.DisplayMember = "Display";
            this.EventNotificationComboBox.ValueMember = "Value";
            this.EventNotificationComboBox.DataSource = this.m_Model.m_EditData.EventNotificationList;
        }

        /// <summary>
        /// カメラ通信エリアの設定
        /// </summary>
        private void SetCommunicationArea()
        {
            // Maker and model names go into text boxes that the designer disables, so the user
            // cannot edit them.
            this.MakerNameTextBox.Text = this.m_Model.m_EditData.MakerName;
            this.ModelNameTextBox.Text = this.m_Model.m_EditData.ModelName;
            // FW version and MAC address are shown as returned. The five support flags pass
            // through GetSupportYesNo, which turns On or Off into display text.
            this.CameraInfoGrid[(int)CameraInfoGridRow.FWVersion, (int)CameraInfoGridColumn.Value] = this.m_Model.m_EditData.FWVersion;
            this.CameraInfoGrid[(int)CameraInfoGridRow.MACAddress, (int)CameraInfoGridColumn.Value] = this.m_Model.m_EditData.MacAddress;
            this.CameraInfoGrid[(int)CameraInfoGridRow.PTSupport, (int)CameraInfoGridColumn.Value] = this.GetSupportYesNo(this.m_Model.m_EditData.PTSupport);
            this.CameraInfoGrid[(int)CameraInfoGridRow.ZSupport, (int)CameraInfoGridColumn.Value] = this.GetSupportYesNo(this.m_Model.m_EditData.ZSupport);
            this.CameraInfoGrid[(int)CameraInfoGridRow.PTZSpeedSupport, (int)CameraInfoGridColumn.Value] = this.GetSupportYesNo(this.m_Model.m_EditData.PTZSpeedSupport);
            // RotaionSupport fills the image-rotate-angle row.
            this.CameraInfoGrid[(int)CameraInfoGridRow.ImageRotateAngleSupport, (int)CameraInfoGridColumn.Value] = this.GetSupportYesNo(this.m_Model.m_EditData.RotaionSupport);
            this.CameraInfoGrid[(int)CameraInfoGridRow.SNTPClientSupport, (int)CameraInfoGridColumn.Value] = this.GetSupportYesNo(this.m_Model.m_EditData.SntpSupport);
        }

        /// <summary>
        /// コンボボックス選択状態の確認(詳細情報に１つでもあてはまったらOK)
        /// </summary>
        /// <returns>コンボボックスの選択状態</returns>
        private bool CheckSelectComboState()
        {
            // Enabled is tested first. A disabled box has an empty list, so SelectedValue is null,
            // and the (int) cast would throw on it; the short-circuit never reaches the cast.
            if (this.ResolutionComboBox.Enabled && (int)this.ResolutionComboBox.SelectedValue != -1)
            {
                return true;
            }

            // The checks stop at the first box holding a real choice. For example, resolution left
            // on -1 and frame rate set to a listed value returns true here.
            if (this.FramerateComboBox.Enabled && (int)this.FramerateComboBox.SelectedValue != -1)
            {
                return true;
            }

            if (this.EventNotificationComboBox.Enabled && (int)this.EventNotificationComboBox.SelectedValue != -1)
            {
                return true;
            }

            // All three are disabled or left on the -1 placeholder. Selections alone are then no
            // reason to ask about saving.
            return false;
        }

        /// <summary>
        /// サポート表記用変換処理
        /// </summary>
        /// <param name="support">変換対象値</param>
        /// <returns>サポート対象値</returns>
        private string GetSupportYesNo(CommunicationTestData.OnOff support)
        {
            // Any OnOff value other than On or Off gives an empty cell.
            string answer = string.Empty;
            switch (support)
            {
                case CommunicationTestData.OnOff.Off:
                    // Off and On map to two fixed resource texts, which are shown in the grid's
                    // value column.
                    answer = Resources.UI_02017022;
                    break;
                case CommunicationTestData.OnOff.On:
                    answer = Resources.UI_02017021;
                    break;
                default:
                    break;
            }

            return answer;
        }
        #endregion

        #region フォームイベント

        /// <summary>
        /// DetailButton押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void DetailButton_Click(object sender, EventArgs e)
        {
            // The button's ImageIndex is the only record of the toggle state. Passing it lets
            // ShowResultGroupBox choose a branch and then flip the index.
            this.ShowResultGroupBox(this.DetailButton.ImageIndex);
        }

        /// <summary>
        /// 実行ボタン押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void ExecuteButton_Click(object sender, EventArgs e)
        {
            this.ExecuteButton.Focus();
            // Focus() fires the Leave handler of whichever input box had focus. Each Leave handler
            // that rejects a value moves focus back to its box. If focus did not reach this
            // button, a field was just rejected, so the test is not run on bad input.
            if (this.ActiveControl != this.ExecuteButton)
            {
                return;
            }

            // All empty required fields are reported together in one message, and the test does
            // not start while any is missing.
            if (!this.CheckInputParam())
            {
                return;
            }

            Cursor cureentClass = Cursor.Current;

            try
            {
                // The finally block below puts the caller's cursor back on every return path,
                // including the early error returns in the switch.
                Cursor.Current = Cursors.WaitCursor;

                // The unit state is checked on the UI thread, under the wait cursor, before the
                // background test starts. Any result other than Success shows its message and
                // leaves the result area unchanged.
                SupportCheckReult resultCheck = this.m_Model.CheckUnitState();

                switch (resultCheck)
                {
                    // NoUnitError and UnitInvalidError share one message, and MultiCPUError has
                    // its own.
                    case SupportCheckReult.NoUnitError:
                    case SupportCheckReult.UnitInvalidError:
                        ViewUtil.ShowErrorMessage(this, Resources.MI_02000004);
                        return;
                    case SupportCheckReult.MultiCPUError:
                        ViewUtil.ShowErrorMessage(this, Resources.MI_02000005);
                        return;
                    case SupportCheckReult.DNaviError:
                        // DNaviError shows the model's own last-error message instead of a
                        // resource text.
                        this.m_Model.DispShowLastErrorMessage();
                        return;
                    // Exception and any value not listed here share the general test-failure
                    // message.
                    case SupportCheckReult.Exception:
                    default:
                        ViewUtil.ShowErrorMessage(this, Resources.MI_02017000);
                        return;
                    case SupportCheckReult.Success:
                        break;
                }

                // テスト実行
                CommunicationTestModel.ExecuteResult result = new CommunicationTestModel.ExecuteResult();
                // result starts as a new ExecuteResult. If DoWork ends without assigning it, for
                // example because it threw (BackgroundWorker catches the exception),
                // CheckExecuteStatus receives that default object.
                using (BackgroundWorker worker = new BackgroundWorker())
                {
                    // 通信テスト
                    worker.DoWork += (s, a) =>
                    {
                        // This runs on the worker thread. Only the model, the argument dictionary
                        // and the facade are used here, and no control is read or written.
                        result = this.m_Model.ExecuteCommunicationTest(this.m_DefineDic, this.m_Facade);
                    };

                    using (ProgressDlg progressDlg = new ProgressDlg(worker))
                    {
                        // The status text is a fixed resource. The title is copied from this
                        // dialog, so it carries the setting screen number.
                        progressDlg.StatusLabel = Resources.UI_02000036;
                        progressDlg.Text = this.Text;
                        // The progress dialog is given the worker and is modal, so this call does
                        // not return until the dialog closes.
                        progressDlg.ShowDialog(this);
                    }
                }

                // The result area and combo boxes are filled only when CheckExecuteStatus returns
                // true.
                if (!this.CheckExecuteStatus(result))
                {
                    // On any failure, the grid values and combo boxes from the previous test stay
                    // as they were.
                    return;
                }

                // カメラ通信エリアの設定
                this.SetCommunicationArea();

                // コンボボックスリストの作成
                this.CreateCombobox();
            }
            finally
            {
                // Restores the cursor that was current before the click, even when a message box
                // or an exception ended the method early.
                Cursor.Current = cureentClass;
            }
        }

        /// <summary>
        /// カメラ通信テストの結果確認
        /// </summary>
        /// <param name="executeResult">呼び出し結果</param>
        /// <returns>処理結果</returns>
        private bool CheckExecuteStatus(CommunicationTestModel.ExecuteResult executeResult)
        {
            // Only Success with RunningStatus NotRun returns true. Even then MI_02017001 is shown
            // first. Every other path shows an error and returns false.
            bool connectCheck = false;

            switch (executeResult.Result)
            {
                // Success only means the call itself completed. RunningStatus, and under Result
                // also ErrorCode, then decide the outcome.
                case CommunicationTestModel.ComResult.Success:
                    switch (executeResult.RunningStatus)
                    {
                        case (int)ResultStatus.NotRun:
                            ViewUtil.ShowErrorMessage(this, Resources.MI_02017001);

                            connectCheck = true;
                            break;

                        case (int)ResultStatus.Result:
                            // Error codes that are not listed here show no message, and the method
                            // still returns false.
                            switch (executeResult.ErrorCode)
                            {
                                // カメラ通信障害
                                case (int)CameraErrorCode.CameraCommError:
                                // Communication errors and close errors both give the connection
                                // message that depends on the camera type.
                                case (int)CameraErrorCode.CameraCloseError:
                                    this.ShowCameraConnectionErrorMessage();
                                    break;

                                // カメラ種別不正
                                case (int)CameraErrorCode.TypeInvalid:
                                    // TypeInvalid reuses the general test-failure text that
                                    // ExecuteButton_Click shows for an Exception from the unit
                                    // check.
                                    ViewUtil.ShowErrorMessage(this, Resources.MI_02017000);
                                    break;

                                // カメラからのリターン値不正
                                case (int)CameraErrorCode.ReturnCodeInvarid:
                                    // An invalid return value from the camera has its own message.
                                    ViewUtil.ShowErrorMessage(this, Resources.MI_02017004);
                                    break;
                            }

                            break;
                        default:
                            // A RunningStatus that is neither NotRun nor Result is treated as a
                            // connection failure.
                            this.ShowCameraConnectionErrorMessage();
                            break;
                    }

                    break;

                // DNaviエラー
                case CommunicationTestModel.ComResult.ComError:
                    // ComError shows the model's last-error text, the same as the DNaviError unit
                    // check.
                    this.m_Model.DispShowLastErrorMessage();
                    break;

                // gSOAPRetry回数到達
                case CommunicationTestModel.ComResult.RetryError:
                    // Reaching the retry limit is shown as a plain connection failure.
                    this.ShowCameraConnectionErrorMessage();
                    break;

                // 別端末実行中
                case CommunicationTestModel.ComResult.Running:
                    // The busy message names the kind of terminal that is running, as returned by
                    // ChangeRunningState. For Local or an unknown status the name is empty, and
                    // that empty string fills the placeholder.
                    ViewUtil.ShowErrorMessage(
                        this,
                        string.Format(CultureInfo.InvariantCulture, Resources.MI_02000007, this.ChangeRunningState(executeResult)));
                    break;

                case CommunicationTestModel.ComResult.Executed:
                    // Executed has its own message and, like every outcome except Success with
                    // NotRun, returns false.
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02016007);
                    break;

                // 例外発生
                case CommunicationTestModel.ComResult.Error:
                // Error and any result value not listed here fall back to the connection message.
                default:
                    this.ShowCameraConnectionErrorMessage();
                    break;
            }

            return connectCheck;
        }

        /// <summary>
        /// 実施中端末を表すメッセージ文章取得処理
        /// </summary>
        /// <param name="executeResult">DNaviから取得した実行中端末</param>
        /// <returns>実行中端末種別名</returns>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private string ChangeRunningState(CommunicationTestModel.ExecuteResult executeResult)
        {
            // The name stays empty for Local and for any unknown status.
            string runningName = string.Empty;

            // Under Running, RunningStatus holds a DNaviRunStatus code. Under Success,
            // CheckExecuteStatus reads the same field as a ResultStatus, so its meaning depends on
            // Result.
            switch (executeResult.RunningStatus)
            {
                case (int)DNaviRunStatus.Other:
                    // Each case places a different terminal-type name in the "running elsewhere"
                    // message.
                    runningName =
                       Resources.UI_02000028;
                    break;
                case (int)DNaviRunStatus.SrvFrom:
                    runningName =
                        Resources.UI_02000029;
                    break;
                case (int)DNaviRunStatus.SrvTo:
                    runningName =
                        Resources.UI_02000030;
                    break;
                case (int)DNaviRunStatus.Local:
                default:
                    break;
            }

            return runningName;
        }

        /// <summary>
        /// 入力パラメータの取得
        /// </summary>
        /// <returns>入力パラメータ妥当性</returns>
        private bool CheckInputParam()
        {
            // The names of all empty fields are collected so that one message lists them all,
            // joined with the UI_02000027 separator. For example, an empty user ID and an empty
            // port give one message naming both.
            List<string> invalidItem = new List<string>();

            // Presumably EmptyParse returns true when the address is blank or cannot be parsed. It
            // is the only check here that ignores Enabled, so the IP address is always required.
            if (IPAddress.EmptyParse(this.IpAddressControl.Text, (int)IPAddress.AddressType.LogicalType))
            {
                invalidItem.Add(Resources.UI_02000008);
            }

            // The Enabled test matches InitializeForm: for DCS cameras these boxes are disabled
            // and never required.
            if (this.UserIdTextBox.Enabled && string.IsNullOrEmpty(this.UserIdTextBox.Text))
            {
                invalidItem.Add(Resources.UI_02015023);
            }

            if (this.PasswordTextBox.Enabled && string.IsNullOrEmpty(this.PasswordTextBox.Text))
            {
                invalidItem.Add(Resources.UI_02015024);
            }

            // Only emptiness is checked here. The digits-only rule and the port range are enforced
            // in TcpPortTextBox_Leave.
            if (this.TcpPortTextBox.Enabled && string.IsNullOrEmpty(this.TcpPortTextBox.Text))
            {
                invalidItem.Add(Resources.UI_02000009);
            }

            if (invalidItem.Count > 0)
            {
                // MI_02000000 is formatted with a single argument, the joined list of field names.
                ViewUtil.ShowErrorMessage(
                    this,
                    string.Format(CultureInfo.InvariantCulture, Resources.MI_02000000, string.Join(Resources.UI_02000027, invalidItem)));
                return false;
            }

            return true;
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, where unsaved detail choices can still cancel the close.
            this.Close();
        }
        #endregion

        #region 共通処理

        /// <summary>
        /// カメラ接続エラーメッセージ表示
        /// </summary>
        private void ShowCameraConnectionErrorMessage()
        {
            // The camera type is read again for every error message. The ONVIF text differs from
            // the text for other types.
            ParamBase<int> type = this.m_Facade.GetParam<int>(this.m_SettingID, IdNameUtility.GetIDName(AdvancedSettingCategory.BasicSetting, AdvancedSettingParam.Type));
            if (type.CurrentValue == (int)DNaviCameraType.ONVIF)
            {
                ViewUtil.ShowErrorMessage(this, Resources.MI_02017003);
            }
            else
            {
                ViewUtil.ShowErrorMessage(this, Resources.MI_02017005);
            }
        }
        #endregion

        #region IPAddressControlイベント

        /// <summary>
        /// フォーカス外れる
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void IpAddressControl_Leave(object sender, EventArgs e)
        {
            // When an address is out of range, the model's last accepted address is put back and
            // focus stays on the control. Only an accepted address is written to the model.
            if (RangeCheckUtility.CheckRangeIpAddress(this.IpAddressControl.Text, true)
                != ErrorID.NoError)
            {
                // IPアドレスの範囲外
                ViewUtil.ShowErrorMessage(
                    this,
                    string.Format(CultureInfo.InvariantCulture, Resources.MI_02000001, RangeCheckUtility.DefaultMinIpAddress, RangeCheckUtility.DefaultMaxIpAddress));
                // The text put back comes from the model, which this handler updates only when the
                // address passes the range check.
                this.IpAddressControl.Text = this.m_Model.GetEditParam<string>(CommunicationTestModel.ContolID.IPAddress);
                // Calling Focus here keeps ActiveControl off ExecuteButton, so a click that caused
                // this Leave stops at its first check.
                this.IpAddressControl.Focus();
                return;
            }

            this.m_Model.SetEditParam<string>(this.IpAddressControl.Text, CommunicationTestModel.ContolID.IPAddress);
        }
        #endregion

        #region UserIdTextBoxイベント

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void UserIdTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C, Ctrl + V, Ctrl + Xを許容する
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                // Ctrl+C, Ctrl+V and Ctrl+X set a one-shot flag. The KeyPress that follows clears
                // it and skips the character check for the control character that the chord
                // produces.
                this.CtrlCopyAndPaste = true;
                return;
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                // KeyData must match exactly, so Ctrl+Shift+V does not set the flag and its
                // KeyPress goes through the character check.
                this.CtrlCopyAndPaste = true;
                return;
            }
            else if (e.KeyData == (Keys.X | Keys.Control))
            {
                this.CtrlCopyAndPaste = true;
                return;
            }
        }

        /// <summary>
        /// キー入力
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void UserIdTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl + C, Ctrl + V, Ctrl + Xの場合、入力をバイトチェックなしとして処理する
            if (this.CtrlCopyAndPaste)
            {
                // The flag is cleared first, so only the single KeyPress right after the chord is
                // exempt.
                this.CtrlCopyAndPaste = false;
                return;
            }
            else
            {
                // 入力チェック処理でNGだった場合はHandledを設定する
                if (!ViewUtil.CheckLoginRelatedInput(e.KeyChar.ToString(), true, e.KeyChar.ToString().Length))
                {
                    // バックスペースキーは入力可能とする
                    if (e.KeyChar != (char)Keys.Back)
                    {
                        // Handled drops the character before it reaches the box. Backspace is kept
                        // even when the check rejects it, so the user can always delete.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス外れる
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void UserIdTextBox_Leave(object sender, EventArgs e)
        {
            // 入力チェック処理でNGだった場合は入力エラーメッセージ表示
            if (!string.IsNullOrEmpty(this.UserIdTextBox.Text)
                && !ViewUtil.CheckLoginRelatedInput(this.UserIdTextBox.Text, true, this.UserIdTextBox.Text.Length))
            {
                ViewUtil.ShowErrorMessage(this, Resources.MI_02000006);
                // A rejected value is replaced by the model's last accepted one, and focus returns
                // to the box. ExecuteButton_Click relies on this focus return.
                this.UserIdTextBox.Text = this.m_Model.GetEditParam<string>(CommunicationTestModel.ContolID.UserID);
                this.UserIdTextBox.Focus();
                return;
            }

            // Empty text skips the check and is stored as it is. CheckInputParam reports it when
            // the test runs and the box is enabled.
            this.m_Model.SetEditParam<string>(this.UserIdTextBox.Text, CommunicationTestModel.ContolID.UserID);
        }
        #endregion

        #region PasswordTextBoxイベント

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void PasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C, Ctrl + Xの場合、キー入力を抑止しクリップボードをクリアする
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                // SuppressKeyPress stops the chord from reaching KeyPress and the box.
                // Clipboard.Clear empties the system clipboard, whatever it held before.
                e.SuppressKeyPress = true;
                Clipboard.Clear();
                return;
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                // Paste uses the same bypass flag as the other boxes, and the Leave handler checks
                // the pasted text.
                this.CtrlCopyAndPaste = true;
                return;
            }
            else if (e.KeyData == (Keys.X | Keys.Control))
            {
                // Cut is handled the same way as copy: the text stays in the box and the clipboard
                // is cleared.
                e.SuppressKeyPress = true;
                Clipboard.Clear();
                return;
            }
        }

        /// <summary>
        /// パスワードキー入力
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void PasswordTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl + Vの場合、入力をバイトチェックなしとして処理する
            if (this.CtrlCopyAndPaste)
            {
                // All three boxes use this same flag field. It is reset by whichever KeyPress runs
                // next.
                this.CtrlCopyAndPaste = false;
                return;
            }
            else
            {
                // 入力チェック処理でNGだった場合はHandledを設定する
                if (!ViewUtil.CheckLoginRelatedInput(e.KeyChar.ToString(), true, e.KeyChar.ToString().Length))
                {
                    // バックスペースキーは入力可能とする
                    if (e.KeyChar != (char)Keys.Back)
                    {
                        // As in the user ID box, rejected characters are dropped, but Backspace is
                        // always allowed.
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス外れる
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void PasswordTextBox_Leave(object sender, EventArgs e)
        {
            // 入力チェック処理でNGだった場合は入力エラーメッセージ表示
            if (!string.IsNullOrEmpty(this.PasswordTextBox.Text)
                && !ViewUtil.CheckLoginRelatedInput(this.PasswordTextBox.Text, true, this.PasswordTextBox.Text.Length))
            {
                ViewUtil.ShowErrorMessage(this, Resources.MI_02000006);
                // Same rule as the user ID box: the model's Password value is put back and focus
                // returns, which stops a pending Execute click.
                this.PasswordTextBox.Text = this.m_Model.GetEditParam<string>(CommunicationTestModel.ContolID.Password);
                this.PasswordTextBox.Focus();
                return;
            }

            // An empty password is stored without checking, the same as an empty user ID.
            this.m_Model.SetEditParam<string>(this.PasswordTextBox.Text, CommunicationTestModel.ContolID.Password);
        }
        #endregion

        #region TcpPortTextBoxイベント

        /// <summary>
        /// キー押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void TcpPortTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl + C, Ctrl + V, Ctrl + Xを許容する
            if (e.KeyData == (Keys.C | Keys.Control))
            {
                // The port box accepts the same three chords as the user ID box, and their
                // KeyPress skips the digit filter.
                this.CtrlCopyAndPaste = true;
                return;
            }
            else if (e.KeyData == (Keys.V | Keys.Control))
            {
                this.CtrlCopyAndPaste = true;
                return;
            }
            else if (e.KeyData == (Keys.X | Keys.Control))
            {
                this.CtrlCopyAndPaste = true;
                return;
            }
        }

        /// <summary>
        /// キー入力
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void TcpPortTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Ctrl + C, Ctrl + V, Ctrl + Xの場合、入力をバイトチェックなしとして処理する
            if (this.CtrlCopyAndPaste)
            {
                this.CtrlCopyAndPaste = false;
                return;
            }
            else
            {
                // 数字以外の文字が入力された場合
                if (e.KeyChar < '0' || '9' < e.KeyChar)
                {
                    // バックスペースキーの場合は入力可能とする
                    if (e.KeyChar != (char)Keys.Back)
                    {
                        // 入力を無効とする
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// フォーカス外れる
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void TcpPortTextBox_Leave(object sender, EventArgs e)
        {
            // An empty port is neither checked nor stored here. The model keeps its previous port,
            // and CheckInputParam reports the empty box when the test is run.
            if (!string.IsNullOrEmpty(this.TcpPortTextBox.Text))
            {
                // 半角数字以外が入力されてる状態でフォーカス離れた場合
                if (!Regex.IsMatch(this.TcpPortTextBox.Text, "^[0-9]+$"))
                {
                    // The pattern catches pasted text, which bypassed the KeyPress digit filter.
                    // For example, pasting 80a is rejected here.
                    ViewUtil.ShowErrorMessage(this, Resources.MI_02000006);
                    // The model's port is turned back into invariant digits for the box.
                    this.TcpPortTextBox.Text = this.m_Model.GetEditParam<int>(CommunicationTestModel.ContolID.TCPPortNo).ToString(CultureInfo.InvariantCulture);
                    this.TcpPortTextBox.Focus();
                    return;
                }

                // Text made only of digits can still be too large for int, such as 99999999999. A
                // failed TryParse then takes the same path as a number outside the port range.
                int tcpPon;

                // 範囲チェック
                if (!int.TryParse(this.TcpPortTextBox.Text, NumberStyles.Integer, CultureInfo.InvariantCulture, out tcpPon) ||
                    RangeCheckUtility.CheckRangeTCPPortNo(tcpPon) != ErrorID.NoError)
                {
                    // TCPポート番号の下限/上限値を取得
                    Model.ParamDefine.ComplexParamDefine define =
                    Model.ParamDefine.ToNumericParamDefine<Model.ParamDefine.ComplexParamDefine>(Model.ParamDefine.TCPPortNoDefineList, Model.ParamDefine.CameraType.ONVIF);

                    // The limits shown come from the ONVIF entry of the TCP port define list for
                    // any camera type. The MI_02015007 text is appended to the upper limit before
                    // it is placed in the message.
                    string strErrMsg = string.Format(
                        CultureInfo.InvariantCulture,
                        Resources.MI_02000001,
                        define.LowerLimit.ToString(CultureInfo.InvariantCulture),
                        define.UpperLimit.ToString(CultureInfo.InvariantCulture) + Resources.MI_02015007);

                    ViewUtil.ShowErrorMessage(
                        this,
                        string.Format(CultureInfo.InvariantCulture, strErrMsg));
                    // After the range message, the model's port is restored and focus returns to
                    // the box, as in the pattern branch above.
                    this.TcpPortTextBox.Text = this.m_Model.GetEditParam<int>(CommunicationTestModel.ContolID.TCPPortNo).ToString(CultureInfo.InvariantCulture);
                    this.TcpPortTextBox.Focus();
                    return;
                }

                // The parsed number is written back so that leading zeros disappear: "0080"
                // becomes "80".
                this.TcpPortTextBox.Text = tcpPon.ToString(CultureInfo.InvariantCulture);
                // Only a port that parsed and passed the range check reaches the model.
                this.m_Model.SetEditParam<int>(tcpPon, CommunicationTestModel.ContolID.TCPPortNo);
            }
        }
        #endregion

        #region Gridイベント

        /// <summary>
        /// Gridの入力を禁止
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void CameraInfoGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // この値が「true」のとき、このイベントをキャンセルする
            e.Cancel = true;
        }
        #endregion

        #region Windowsフォームイベント
        /// <summary>
        /// フォームが閉じられるのを防ぐ処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        [SuppressMessage(
        "Microsoft.Design",
        "CA1062:Nullの可能性のある引数を検証",
        Justification = "CIいらない")]
        private void CommunicationTestDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only user-started closes are checked. CloseButton_Click calls Close(), which also
            // counts as UserClosing. Closes caused by Windows shutdown or by the owner closing
            // skip the save prompt.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // 詳細情報とコンボボックス選択状態を確認
                bool eventFlag = this.m_Model.CompareEditData() || this.CheckSelectComboState();

                // 変更ない場合はそのままクローズ
                if (eventFlag)
                {
                    // 変更ある場合－1.　「保存しますか？」（はい/いいえ/キャンセル）
                    switch (ViewUtil.ShowYesNoCancelMessage(this, Resources.MW_02017002))
                    {
                        // Cancel keeps the dialog open with its edits and selections unchanged.
                        case DialogResult.Cancel:

                            //  キャンセルの場合は画面を閉じない
                            e.Cancel = true;
                            return;

                        // The (int?) casts let a disabled, empty combo box pass null instead of
                        // throwing. A box left on the placeholder passes -1.
                        case DialogResult.Yes:

                            // 解像度、FR、イベントの選択情報を保存
                            ErrorID fr = this.m_Model.SetAdvancedSettingModelData(
                                (int?)this.ResolutionComboBox.SelectedValue,
                                (int?)this.FramerateComboBox.SelectedValue,
                                (int?)this.EventNotificationComboBox.SelectedValue,
                                this.m_Facade);

                            // If saving fails, the dialog stays open so the user can try again or
                            // choose No.
                            if (fr != ErrorID.NoError)
                            {
                                // 保存に失敗した場合は画面を閉じない
                                e.Cancel = true;

                                return;
                            }

                            // Dialogの編集結果として「成功」を返す
                            this.DialogResult = DialogResult.Yes;

                            break;
                        // No saves nothing, and the caller sees DialogResult.No. When nothing
                        // changed, this switch is skipped and no DialogResult is set here.
                        case DialogResult.No:

                            // Dialogの編集結果として「破棄」を返す
                            this.DialogResult = DialogResult.No;

                            break;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// カメラ情報Gridでマウスがセルから離れた際に
        /// ToolTipを非表示にする
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">行と列のイベントデータ</param>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:externally visibleメソッドの場合は引数のnull参照をチェックする",
            Justification = "この引数が不正な場合のデザイン上の考慮が行われている。")]
        private void CameraInfoGrid_MouseLeaveCell(
            object sender,
            C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Both grid handlers cast sender instead of using CameraInfoGrid, and return without
            // action if sender is not a C1FlexGrid.
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            // Leaving any cell clears the tooltip, while entering a cell sets it only for the FW
            // version value cell.
            if (grid == null)
            {
                return;
            }

            // ToolTipを非表示にする
            this.m_toolTip.SetToolTip(grid, "");
        }

        /// <summary>
        /// カメラ情報Gridでマウスがセル上に移動した際に
        /// 値のToolTip表示
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">行と列のイベントデータ</param>
        [SuppressMessage(
            "Microsoft.Design",
            "CA1062:externally visibleメソッドの場合は引数のnull参照をチェックする",
            Justification = "この引数が不正な場合のデザイン上の考慮が行われている。")]
        private void CameraInfoGrid_MouseEnterCell(
            object sender,
            C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = sender as C1.Win.C1FlexGrid.C1FlexGrid;

            if (grid == null)
            {
                return;
            }

            // FWバージョン行のValue列
            if (
                (e.Row != (int)CameraInfoGridRow.FWVersion) ||
                (e.Col != (int)CameraInfoGridColumn.Value)
                )
            {
                // 該当セル以外には何もしない
                return;
            }

            // 表示文字取得
            string strWeb = grid.GetDataDisplay(e.Row, e.Col);

            // Text that is empty or only spaces clears the tooltip instead of showing a blank one.
            if (!string.IsNullOrWhiteSpace(strWeb))
            {
                // ToolTipを表示する
                this.m_toolTip.SetToolTip(grid, strWeb);
            }
            else
            {
                // ToolTipを非表示にする
                this.m_toolTip.SetToolTip(grid, "");
            }
        }

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false です。</param>
        [SuppressMessage(
            "Microsoft.Naming",
            "CA2204:MarkMembersAsStaticシグネチャを依存メソッドに表示させる",
            Justification = "InitializeComponent()を生成するためstatic処理にできないため。")]
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so this check only fails if
            // construction threw before then. m_toolTip was never added to components, so it has
            // to be disposed here on its own.
            if (disposing && (components != null))
            {
                // components holds the ImageList created in InitializeComponent, so disposing it
                // also releases the detail button's images.
                components.Dispose();

                this.m_toolTip.Dispose();
            }

            // base.Dispose runs whether disposing is true or false, and the form's child controls
            // are released through it.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// 通信テスト画面の初期化メソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationTestDlg));
            this.TitleLabel = new System.Windows.Forms.Label();
            this.TestGroupBox = new System.Windows.Forms.GroupBox();
            this.IpAddressControl = new Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressControl();
            this.ExecuteButton = new System.Windows.Forms.Button();
            this.UserIdTextBox = new System.Windows.Forms.TextBox();
            this.PasswordTextBox = new System.Windows.Forms.TextBox();
            this.TcpPortTextBox = new System.Windows.Forms.TextBox();
            this.TcpPortLabel = new System.Windows.Forms.Label();
            this.PasswordLabel = new System.Windows.Forms.Label();
            this.UserIdLabel = new System.Windows.Forms.Label();
            this.IpAddressLabel = new System.Windows.Forms.Label();
            this.ResultGroupBox = new System.Windows.Forms.GroupBox();
            this.SeparaterLabel = new System.Windows.Forms.Label();
            this.DetailGroupBox = new System.Windows.Forms.GroupBox();
            this.CameraInfoGrid = new Camera.CameraConfigurationSetting.ViewController.CustomControls.GridTemplate();
            this.EventNotificationComboBox = new System.Windows.Forms.ComboBox();
            this.FramerateComboBox = new System.Windows.Forms.ComboBox();
            this.ResolutionComboBox = new System.Windows.Forms.ComboBox();
            this.EventNotificationLabel = new System.Windows.Forms.Label();
            this.FrameRateLabel = new System.Windows.Forms.Label();
            this.ResolutionLabel = new System.Windows.Forms.Label();
            this.DetailButton = new System.Windows.Forms.Button();
            this.ButtonImageList = new System.Windows.Forms.ImageList(this.components);
            this.ModelNameTextBox = new System.Windows.Forms.TextBox();
            this.MakerNameTextBox = new System.Windows.Forms.TextBox();
            this.ModelNameLabel = new System.Windows.Forms.Label();
            this.MakerNameLabel = new System.Windows.Forms.Label();
            this.CloseButton = new System.Windows.Forms.Button();
            this.TestGroupBox.SuspendLayout();
            this.ResultGroupBox.SuspendLayout();
            this.DetailGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CameraInfoGrid)).BeginInit();
            this.SuspendLayout();
            //
            // TitleLabel
            //
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Location = new System.Drawing.Point(12, 9);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(11, 12);
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "";
            //
            // TestGroupBox
            //
            this.TestGroupBox.Controls.Add(this.IpAddressControl);
            this.TestGroupBox.Controls.Add(this.ExecuteButton);
            this.TestGroupBox.Controls.Add(this.UserIdTextBox);
            this.TestGroupBox.Controls.Add(this.PasswordTextBox);
            this.TestGroupBox.Controls.Add(this.TcpPortTextBox);
            this.TestGroupBox.Controls.Add(this.TcpPortLabel);
            this.TestGroupBox.Controls.Add(this.PasswordLabel);
            this.TestGroupBox.Controls.Add(this.UserIdLabel);
            this.TestGroupBox.Controls.Add(this.IpAddressLabel);
            this.TestGroupBox.Location = new System.Drawing.Point(12, 54);
            this.TestGroupBox.Name = "TestGroupBox";
            this.TestGroupBox.Size = new System.Drawing.Size(709, 162);
            this.TestGroupBox.TabIndex = 1;
            this.TestGroupBox.TabStop = false;
            this.TestGroupBox.Text = "";
            //
            // IpAddressControl
            //
            this.IpAddressControl.BackColor = System.Drawing.SystemColors.Window;
            this.IpAddressControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IpAddressControl.Location = new System.Drawing.Point(192, 22);
            this.IpAddressControl.Name = "IpAddressControl";
            this.IpAddressControl.ShortcutsEnabled = false;
            this.IpAddressControl.Size = new System.Drawing.Size(202, 19);
            this.IpAddressControl.TabIndex = 3;
            this.IpAddressControl.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.IpAddressControl.Leave += new System.EventHandler(this.IpAddressControl_Leave);
            //
            // ExecuteButton
            //
            this.ExecuteButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.ExecuteButton.Location = new System.Drawing.Point(585, 124);
            this.ExecuteButton.Name = "ExecuteButton";
            this.ExecuteButton.Size = new System.Drawing.Size(100, 30);
            this.ExecuteButton.TabIndex = 10;
            this.ExecuteButton.UseVisualStyleBackColor = true;
            this.ExecuteButton.Click += new System.EventHandler(this.ExecuteButton_Click);
            //
            // UserIdTextBox
            //
            this.UserIdTextBox.Location = new System.Drawing.Point(192, 58);
            this.UserIdTextBox.MaxLength = 32;
            this.UserIdTextBox.Name = "UserIdTextBox";
            this.UserIdTextBox.Size = new System.Drawing.Size(202, 19);
            this.UserIdTextBox.TabIndex = 5;
            this.UserIdTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UserIdTextBox_KeyDown);
            this.UserIdTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UserIdTextBox_KeyPress);
            this.UserIdTextBox.Leave += new System.EventHandler(this.UserIdTextBox_Leave);
            //
            // PasswordTextBox
            //
            this.PasswordTextBox.Location = new System.Drawing.Point(192, 93);
            this.PasswordTextBox.MaxLength = 32;
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new System.Drawing.Size(202, 19);
            this.PasswordTextBox.TabIndex = 7;
            this.PasswordTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordTextBox_KeyDown);
            this.PasswordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordTextBox_KeyPress);
            this.PasswordTextBox.Leave += new System.EventHandler(this.PasswordTextBox_Leave);
            //
            // TcpPortTextBox
            //
            this.TcpPortTextBox.Location = new System.Drawing.Point(192, 128);
            this.TcpPortTextBox.Name = "TcpPortTextBox";
            this.TcpPortTextBox.Size = new System.Drawing.Size(202, 19);
            this.TcpPortTextBox.TabIndex = 9;
            this.TcpPortTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TcpPortTextBox_KeyDown);
            this.TcpPortTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TcpPortTextBox_KeyPress);
            this.TcpPortTextBox.Leave += new System.EventHandler(this.TcpPortTextBox_Leave);
            //
            // TcpPortLabel
            //
            this.TcpPortLabel.AutoSize = true;
            this.TcpPortLabel.Location = new System.Drawing.Point(22, 131);
            this.TcpPortLabel.Name = "TcpPortLabel";
            this.TcpPortLabel.Size = new System.Drawing.Size(12, 12);
            this.TcpPortLabel.TabIndex = 8;
            //
            // PasswordLabel
            //
            this.PasswordLabel.AutoSize = true;
            this.PasswordLabel.Location = new System.Drawing.Point(22, 96);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new System.Drawing.Size(12, 12);
            this.PasswordLabel.TabIndex = 6;
            //
            // UserIdLabel
            //
            this.UserIdLabel.AutoSize = true;
            this.UserIdLabel.Location = new System.Drawing.Point(22, 61);
            this.UserIdLabel.Name = "UserIdLabel";
            this.UserIdLabel.Size = new System.Drawing.Size(12, 12);
            this.UserIdLabel.TabIndex = 4;
            //
            // IpAddressLabel
            //
            this.IpAddressLabel.AutoSize = true;
            this.IpAddressLabel.Location = new System.Drawing.Point(22, 26);
            this.IpAddressLabel.Name = "IpAddressLabel";
            this.IpAddressLabel.Size = new System.Drawing.Size(12, 12);
            this.IpAddressLabel.TabIndex = 2;
            //
            // ResultGroupBox
            //
            this.ResultGroupBox.Controls.Add(this.SeparaterLabel);
            this.ResultGroupBox.Controls.Add(this.DetailGroupBox);
            this.ResultGroupBox.Controls.Add(this.DetailButton);
            this.ResultGroupBox.Controls.Add(this.ModelNameTextBox);
            this.ResultGroupBox.Controls.Add(this.MakerNameTextBox);
            this.ResultGroupBox.Controls.Add(this.ModelNameLabel);
            this.ResultGroupBox.Controls.Add(this.MakerNameLabel);
            this.ResultGroupBox.Location = new System.Drawing.Point(14, 239);
            this.ResultGroupBox.Name = "ResultGroupBox";
            this.ResultGroupBox.Size = new System.Drawing.Size(707, 330);
            this.ResultGroupBox.TabIndex = 11;
            this.ResultGroupBox.TabStop = false;
            //
            // SeparaterLabel
            //
            this.SeparaterLabel.AutoSize = true;
            this.SeparaterLabel.Location = new System.Drawing.Point(7, 130);
            this.SeparaterLabel.Name = "SeparaterLabel";
            this.SeparaterLabel.Size = new System.Drawing.Size(0, 12);
            this.SeparaterLabel.TabIndex = 10;
            //
            // DetailGroupBox
            //
            this.DetailGroupBox.Controls.Add(this.CameraInfoGrid);
            this.DetailGroupBox.Controls.Add(this.EventNotificationComboBox);
            this.DetailGroupBox.Controls.Add(this.FramerateComboBox);
            this.DetailGroupBox.Controls.Add(this.ResolutionComboBox);
            this.DetailGroupBox.Controls.Add(this.EventNotificationLabel);
            this.DetailGroupBox.Controls.Add(this.FrameRateLabel);
            this.DetailGroupBox.Controls.Add(this.ResolutionLabel);
            this.DetailGroupBox.Location = new System.Drawing.Point(6, 155);
            this.DetailGroupBox.Name = "DetailGroupBox";
            this.DetailGroupBox.Size = new System.Drawing.Size(691, 161);
            this.DetailGroupBox.TabIndex = 17;
            this.DetailGroupBox.TabStop = false;
            this.DetailGroupBox.Text = "";
            //
            // CameraInfoGrid
            //
            this.CameraInfoGrid.BackColor = System.Drawing.Color.White;
            this.CameraInfoGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.CameraInfoGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.CameraInfoGrid.ExtendLastCol = true;
            this.CameraInfoGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.CameraInfoGrid.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.CameraInfoGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.CameraInfoGrid.Location = new System.Drawing.Point(329, 19);
            this.CameraInfoGrid.Name = "CameraInfoGrid";
            this.CameraInfoGrid.Rows.Count = 7;
            this.CameraInfoGrid.Rows.DefaultSize = 18;
            this.CameraInfoGrid.Rows.Fixed = 0;
            this.CameraInfoGrid.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CameraInfoGrid.Size = new System.Drawing.Size(355, 128);
            this.CameraInfoGrid.StyleInfo = resources.GetString("CameraInfoGrid.StyleInfo");
            this.CameraInfoGrid.TabIndex = 24;
            this.CameraInfoGrid.TabStop = false;
            this.CameraInfoGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.CameraInfoGrid_BeforeEdit);
            this.CameraInfoGrid.MouseEnterCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.CameraInfoGrid_MouseEnterCell);
            this.CameraInfoGrid.MouseLeaveCell += new C1.Win.C1FlexGrid.RowColEventHandler(this.CameraInfoGrid_MouseLeaveCell);
            //
            // EventNotificationComboBox
            //
            this.EventNotificationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.EventNotificationComboBox.Enabled = false;
            this.EventNotificationComboBox.FormattingEnabled = true;
            this.EventNotificationComboBox.Location = new System.Drawing.Point(156, 100);
            this.EventNotificationComboBox.Name = "EventNotificationComboBox";
            this.EventNotificationComboBox.Size = new System.Drawing.Size(155, 20);
            this.EventNotificationComboBox.TabIndex = 23;
            //
            // FramerateComboBox
            //
            this.FramerateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FramerateComboBox.Enabled = false;
            this.FramerateComboBox.FormattingEnabled = true;
            this.FramerateComboBox.Location = new System.Drawing.Point(156, 64);
            this.FramerateComboBox.Name = "FramerateComboBox";
            this.FramerateComboBox.Size = new System.Drawing.Size(155, 20);
            this.FramerateComboBox.TabIndex = 21;
            //
            // ResolutionComboBox
            //
            this.ResolutionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ResolutionComboBox.Enabled = false;
            this.ResolutionComboBox.FormattingEnabled = true;
            this.ResolutionComboBox.Location = new System.Drawing.Point(156, 28);
            this.ResolutionComboBox.Name = "ResolutionComboBox";
            this.ResolutionComboBox.Size = new System.Drawing.Size(155, 20);
            this.ResolutionComboBox.TabIndex = 19;
            //
            // EventNotificationLabel
            //
            this.EventNotificationLabel.AutoSize = true;
            this.EventNotificationLabel.Location = new System.Drawing.Point(14, 103);
            this.EventNotificationLabel.Name = "EventNotificationLabel";
            this.EventNotificationLabel.Size = new System.Drawing.Size(12, 12);
            this.EventNotificationLabel.TabIndex = 22;
            //
            // FrameRateLabel
            //
            this.FrameRateLabel.AutoSize = true;
            this.FrameRateLabel.Location = new System.Drawing.Point(14, 67);
            this.FrameRateLabel.Name = "FrameRateLabel";
            this.FrameRateLabel.Size = new System.Drawing.Size(12, 12);
            this.FrameRateLabel.TabIndex = 20;
            //
            // ResolutionLabel
            //
            this.ResolutionLabel.AutoSize = true;
            this.ResolutionLabel.Location = new System.Drawing.Point(14, 31);
            this.ResolutionLabel.Name = "ResolutionLabel";
            this.ResolutionLabel.Size = new System.Drawing.Size(12, 12);
            this.ResolutionLabel.TabIndex = 18;
            //
            // DetailButton
            //
            this.DetailButton.Anchor = (System.Windows.Forms.AnchorStyles.None);
            this.DetailButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DetailButton.ImageList = this.ButtonImageList;
            this.DetailButton.Location = new System.Drawing.Point(22, 93);
            this.DetailButton.Name = "DetailButton";
            this.DetailButton.Size = new System.Drawing.Size(140, 30);
            this.DetailButton.TabIndex = 16;
            this.DetailButton.UseVisualStyleBackColor = true;
            this.DetailButton.Click += new System.EventHandler(this.DetailButton_Click);
            //
            // ButtonImageList
            //
            this.ButtonImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ButtonImageList.ImageStream")));
            this.ButtonImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.ButtonImageList.Images.SetKeyName(0, "DetailInfoOpenBtn.bmp");
            this.ButtonImageList.Images.SetKeyName(1, "DetailInfoCloseBtn.bmp");
            //
            // ModelNameTextBox
            //
            this.ModelNameTextBox.Enabled = false;
            this.ModelNameTextBox.Location = new System.Drawing.Point(190, 63);
            this.ModelNameTextBox.Name = "ModelNameTextBox";
            this.ModelNameTextBox.Size = new System.Drawing.Size(202, 19);
            this.ModelNameTextBox.TabIndex = 15;
            //
            // MakerNameTextBox
            //
            this.MakerNameTextBox.Enabled = false;
            this.MakerNameTextBox.Location = new System.Drawing.Point(190, 27);
            this.MakerNameTextBox.Name = "MakerNameTextBox";
            this.MakerNameTextBox.Size = new System.Drawing.Size(202, 19);
            this.MakerNameTextBox.TabIndex = 13;
            //
            // ModelNameLabel
            //
            this.ModelNameLabel.AutoSize = true;
            this.ModelNameLabel.Location = new System.Drawing.Point(20, 66);
            this.ModelNameLabel.Name = "ModelNameLabel";
            this.ModelNameLabel.Size = new System.Drawing.Size(12, 12);
            this.ModelNameLabel.TabIndex = 14;
            //
            // MakerNameLabel
            //
            this.MakerNameLabel.AutoSize = true;
            this.MakerNameLabel.Location = new System.Drawing.Point(20, 30);
            this.MakerNameLabel.Name = "MakerNameLabel";
            this.MakerNameLabel.Size = new System.Drawing.Size(12, 12);
            this.MakerNameLabel.TabIndex = 12;
            //
            // CloseButton
            //
            this.CloseButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
            this.CloseButton.Location = new System.Drawing.Point(621, 573);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(100, 30);
            this.CloseButton.TabIndex = 25;
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            //
            // CommunicationTestDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.CloseButton;
            this.ClientSize = new System.Drawing.Size(731, 605);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ResultGroupBox);
            this.Controls.Add(this.TestGroupBox);
            this.Controls.Add(this.TitleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationTestDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "";
            this.TestGroupBox.ResumeLayout(false);
            this.TestGroupBox.PerformLayout();
            this.ResultGroupBox.ResumeLayout(false);
            this.ResultGroupBox.PerformLayout();
            this.DetailGroupBox.ResumeLayout(false);
            this.DetailGroupBox.PerformLayout();
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommunicationTestDlg_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.CameraInfoGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// This container holds only components created with it, here ButtonImageList. The other
        /// controls are reached through the Controls collections.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.GroupBox TestGroupBox;
        private System.Windows.Forms.GroupBox ResultGroupBox;
        private System.Windows.Forms.Button ExecuteButton;
        /// <summary>
        /// The designer sets MaxLength 32 on the user ID and password boxes. The port box has no
        /// length limit.
        /// </summary>
        private System.Windows.Forms.TextBox UserIdTextBox;
        private System.Windows.Forms.TextBox PasswordTextBox;
        private System.Windows.Forms.TextBox TcpPortTextBox;
        private System.Windows.Forms.Label TcpPortLabel;
        private System.Windows.Forms.Label PasswordLabel;
        private System.Windows.Forms.Label UserIdLabel;
        private System.Windows.Forms.Label IpAddressLabel;
        /// <summary>
        /// Besides choosing its icon, DetailButton's ImageIndex is the only state the
        /// expand/collapse toggle keeps.
        /// </summary>
        private System.Windows.Forms.Button DetailButton;
        private System.Windows.Forms.TextBox ModelNameTextBox;
        private System.Windows.Forms.TextBox MakerNameTextBox;
        private System.Windows.Forms.Label ModelNameLabel;
        private System.Windows.Forms.Label MakerNameLabel;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.GroupBox DetailGroupBox;
        private System.Windows.Forms.Label FrameRateLabel;
        private System.Windows.Forms.Label ResolutionLabel;
        private System.Windows.Forms.Label EventNotificationLabel;
        /// <summary>
        /// All three combo boxes are DropDownList and disabled in the designer. CreateCombobox
        /// enables each one only when its list has entries.
        /// </summary>
        private System.Windows.Forms.ComboBox FramerateComboBox;
        private System.Windows.Forms.ComboBox ResolutionComboBox;
        private System.Windows.Forms.ComboBox EventNotificationComboBox;
        /// <summary>
        /// Image indexes 0 and 1 match BtnIconImageIndex Open and Close, in the order the designer
        /// names the two bitmaps.
        /// </summary>
        private System.Windows.Forms.ImageList ButtonImageList;
        /// <summary>
        /// SeparaterLabel is empty and zero-width. Only its y position is used, as the collapsed
        /// height of ResultGroupBox.
        /// </summary>
        private System.Windows.Forms.Label SeparaterLabel;
        /// <summary>
        /// The designer turns ShortcutsEnabled off for this control. It has no key filtering and is
        /// checked only in its Leave handler.
        /// </summary>
        private Camera.CameraConfigurationSetting.ViewController.CustomControls.IPAddressControl IpAddressControl;
        /// <summary>
        /// Seven rows with no fixed rows, and two columns with the first fixed. The row order must
        /// match CameraInfoGridRow.
        /// </summary>
        private Camera.CameraConfigurationSetting.ViewController.CustomControls.GridTemplate CameraInfoGrid;
        #endregion
    }
}
