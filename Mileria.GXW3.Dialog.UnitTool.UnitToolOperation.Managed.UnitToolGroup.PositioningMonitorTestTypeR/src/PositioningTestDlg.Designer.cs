namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.PositioningMonitorTestTypeR
{
    partial class PositioningTestDlg
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は、true を指定します。
        /// それ以外の場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.monitorFlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.lbl_Title_ParameterMonitor = new System.Windows.Forms.Label();
            this.lbl_TargetAxis = new System.Windows.Forms.Label();
            this.lbl_FunctionSelect = new System.Windows.Forms.Label();
            this.cmb_Guidance = new System.Windows.Forms.ComboBox();
            this.cmb_Axis = new System.Windows.Forms.ComboBox();
            this.lbl_Caution = new System.Windows.Forms.Label();
            this.btn_StartUp = new System.Windows.Forms.Button();
            this.btn_Skip = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_AxisStop = new System.Windows.Forms.Button();
            this.btn_AxisRestart = new System.Windows.Forms.Button();
            this.btn_PositioningEnd = new System.Windows.Forms.Button();
            this.btn_ErrWar_Confirmation = new System.Windows.Forms.Button();
            this.btn_ErrWar_Reset = new System.Windows.Forms.Button();
            this.btn_OFF_Request = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.Pnl_Homing = new System.Windows.Forms.Panel();
            this.ZeroReturn = new System.Windows.Forms.GroupBox();
            this.btn_Homing = new System.Windows.Forms.Button();
            this.cmb_Homing = new System.Windows.Forms.ComboBox();
            this.lbl_HomingMethod = new System.Windows.Forms.Label();
            this.MPG = new System.Windows.Forms.GroupBox();
            this.MPGEnableFlag = new System.Windows.Forms.CheckBox();
            this.lbl_MPGInputMagnification = new System.Windows.Forms.Label();
            this.lbl_Double = new System.Windows.Forms.Label();
            this.txt_InputMagnification = new System.Windows.Forms.TextBox();
            this.JOGBehavior = new System.Windows.Forms.GroupBox();
            this.btn_Reversal = new System.Windows.Forms.Button();
            this.btn_NormalRotation = new System.Windows.Forms.Button();
            this.lbl_Micrometer = new System.Windows.Forms.Label();
            this.lbl_mmmin = new System.Windows.Forms.Label();
            this.txt_InchingAmount = new System.Windows.Forms.TextBox();
            this.txt_JOGSpeed = new System.Windows.Forms.TextBox();
            this.lbl_InchingAmount = new System.Windows.Forms.Label();
            this.lbl_JOGSpeed = new System.Windows.Forms.Label();
            this.Pnl_Positioning = new System.Windows.Forms.Panel();
            this.ExternalCommand = new System.Windows.Forms.GroupBox();
            this.Position_SpeedSwitchingAllow = new System.Windows.Forms.CheckBox();
            this.Speed_PositionSwitchingAllow = new System.Windows.Forms.CheckBox();
            this.ExternalCommandEnable = new System.Windows.Forms.CheckBox();
            this.btn_Setting = new System.Windows.Forms.Button();
            this.Step = new System.Windows.Forms.GroupBox();
            this.cmb_StepMode = new System.Windows.Forms.ComboBox();
            this.lbl_StepMode = new System.Windows.Forms.Label();
            this.btn_Continue = new System.Windows.Forms.Button();
            this.StepStart = new System.Windows.Forms.CheckBox();
            this.StartKind = new System.Windows.Forms.GroupBox();
            this.Pnl_RadioPos = new System.Windows.Forms.Panel();
            this.txt_Positioning = new System.Windows.Forms.TextBox();
            this.lbl_PositioningData = new System.Windows.Forms.Label();
            this.Pnl_RadioBlock = new System.Windows.Forms.Panel();
            this.lbl_Point = new System.Windows.Forms.Label();
            this.txt_Point = new System.Windows.Forms.TextBox();
            this.txt_Block = new System.Windows.Forms.TextBox();
            this.lbl_Block = new System.Windows.Forms.Label();
            this.Pnl_RadioSync = new System.Windows.Forms.Panel();
            this.lbl_4Axis = new System.Windows.Forms.Label();
            this.txt_Axis4 = new System.Windows.Forms.TextBox();
            this.lbl_3Axis = new System.Windows.Forms.Label();
            this.txt_Axis3 = new System.Windows.Forms.TextBox();
            this.lbl_2Axis = new System.Windows.Forms.Label();
            this.txt_Axis2 = new System.Windows.Forms.TextBox();
            this.lbl_1Axis = new System.Windows.Forms.Label();
            this.txt_Axis1 = new System.Windows.Forms.TextBox();
            this.lbl_StartDataNo = new System.Windows.Forms.Label();
            this.lbl_StartData = new System.Windows.Forms.Label();
            this.lbl_Line = new System.Windows.Forms.Label();
            this.radio_pos = new System.Windows.Forms.RadioButton();
            this.radio_Sync = new System.Windows.Forms.RadioButton();
            this.radio_Block = new System.Windows.Forms.RadioButton();
            this.Pnl_SpeedChange = new System.Windows.Forms.Panel();
            this.TimeChange = new System.Windows.Forms.GroupBox();
            this.txt_DecelerationTime = new System.Windows.Forms.TextBox();
            this.txt_AccelerationTime = new System.Windows.Forms.TextBox();
            this.lbl_msDeceleration = new System.Windows.Forms.Label();
            this.lbl_msAcceleration = new System.Windows.Forms.Label();
            this.lbl_DecelerationTime = new System.Windows.Forms.Label();
            this.ChangeTime = new System.Windows.Forms.CheckBox();
            this.lbl_AccelerationTime = new System.Windows.Forms.Label();
            this.OverRide = new System.Windows.Forms.GroupBox();
            this.btn_SpeedOverride = new System.Windows.Forms.Button();
            this.lbl_SpeedOverride = new System.Windows.Forms.Label();
            this.lbl_Percent = new System.Windows.Forms.Label();
            this.txt_SpeedOverride = new System.Windows.Forms.TextBox();
            this.SpeedChange = new System.Windows.Forms.GroupBox();
            this.btn_SpeedChange = new System.Windows.Forms.Button();
            this.lbl_mmminFromZero = new System.Windows.Forms.Label();
            this.txt_SpeedChangeValue = new System.Windows.Forms.TextBox();
            this.lbl_SpeedChangeValue = new System.Windows.Forms.Label();
            this.Pnl_Other = new System.Windows.Forms.Panel();
            this.CurrentValueChange = new System.Windows.Forms.GroupBox();
            this.btn_CurrentValueChange = new System.Windows.Forms.Button();
            this.lbl_mm = new System.Windows.Forms.Label();
            this.txt_CurrentValueChange = new System.Windows.Forms.TextBox();
            this.lbl_CurrentValueChange = new System.Windows.Forms.Label();
            this.lbl_TargetUnit = new System.Windows.Forms.Label();
            this.txt_TargetUnit = new System.Windows.Forms.TextBox();
            this.lbl_Address = new System.Windows.Forms.Label();
            this.txt_Address = new System.Windows.Forms.TextBox();
            this.lbl_Test = new System.Windows.Forms.Label();
            this.panel_C1Grid = new System.Windows.Forms.Panel();
            this.Pnl_Homing.SuspendLayout();
            this.ZeroReturn.SuspendLayout();
            this.MPG.SuspendLayout();
            this.JOGBehavior.SuspendLayout();
            this.Pnl_Positioning.SuspendLayout();
            this.ExternalCommand.SuspendLayout();
            this.Step.SuspendLayout();
            this.StartKind.SuspendLayout();
            this.Pnl_RadioPos.SuspendLayout();
            this.Pnl_RadioBlock.SuspendLayout();
            this.Pnl_RadioSync.SuspendLayout();
            this.Pnl_SpeedChange.SuspendLayout();
            this.TimeChange.SuspendLayout();
            this.OverRide.SuspendLayout();
            this.SpeedChange.SuspendLayout();
            this.Pnl_Other.SuspendLayout();
            this.CurrentValueChange.SuspendLayout();
            this.SuspendLayout();
            // 
            // monitorFlexGrid
            // 
            this.monitorFlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.monitorFlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.monitorFlexGrid.AutoGenerateColumns = false;
            this.monitorFlexGrid.ColumnInfo = "2,1,0,0,0,90,Columns:";
            this.monitorFlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monitorFlexGrid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.monitorFlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(94));
            this.monitorFlexGrid.ExtendLastCol = false;
            this.monitorFlexGrid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross;
            this.monitorFlexGrid.Location = new System.Drawing.Point(0, 0);
            this.monitorFlexGrid.Name = "monitorFlexGrid";
            this.monitorFlexGrid.Rows.Count = 32;
            this.monitorFlexGrid.Rows.DefaultSize = 18;
            this.monitorFlexGrid.Rows.Fixed = 1;
            this.monitorFlexGrid.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.monitorFlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.monitorFlexGrid.Size = new System.Drawing.Size(78, 21);
            this.monitorFlexGrid.TabStop = false;
            this.monitorFlexGrid.Tree.Column = 0;
            this.monitorFlexGrid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf;
            this.monitorFlexGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MonitorFlexGrid_Click);
            this.monitorFlexGrid.Cols.Count = 6;
            this.monitorFlexGrid.Cols.DefaultSize = 160;
            this.monitorFlexGrid.Cols[0].Visible = false;
            this.monitorFlexGrid.Cols[1].Width = 180;
            this.monitorFlexGrid.Cols.Fixed = 2;
            this.monitorFlexGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.monitorFlexGrid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            // 
            // lbl_Title_ParameterMonitor
            // 
            this.lbl_Title_ParameterMonitor.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lbl_Title_ParameterMonitor.ForeColor = System.Drawing.SystemColors.Window;
            this.lbl_Title_ParameterMonitor.Location = new System.Drawing.Point(29, 9);
            this.lbl_Title_ParameterMonitor.Name = "Title_ParameterMonitor";
            this.lbl_Title_ParameterMonitor.Size = new System.Drawing.Size(865, 21);
            this.lbl_Title_ParameterMonitor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_TargetAxis
            // 
            this.lbl_TargetAxis.Location = new System.Drawing.Point(29, 319);
            this.lbl_TargetAxis.Name = "lbl_TargetAxis";
            this.lbl_TargetAxis.Size = new System.Drawing.Size(78, 21);
            this.lbl_TargetAxis.TabIndex = 0;
            this.lbl_TargetAxis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_FunctionSelect
            // 
            this.lbl_FunctionSelect.Location = new System.Drawing.Point(29, 344);
            this.lbl_FunctionSelect.Name = "lbl_FunctionSelect";
            this.lbl_FunctionSelect.Size = new System.Drawing.Size(84, 22);
            this.lbl_FunctionSelect.TabIndex = 2;
            this.lbl_FunctionSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmb_Guidance
            // 
            this.cmb_Guidance.FormattingEnabled = true;
            this.cmb_Guidance.Location = new System.Drawing.Point(110, 344);
            this.cmb_Guidance.Name = "cmb_Guidance";
            this.cmb_Guidance.Size = new System.Drawing.Size(207, 20);
            this.cmb_Guidance.TabIndex = 3;
            this.cmb_Guidance.SelectedIndexChanged += new System.EventHandler(this.InitOtherControlView);
            this.cmb_Guidance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Guidance.Click += new System.EventHandler(this.checkDropDown);
            // 
            // cmb_Axis
            // 
            this.cmb_Axis.FormattingEnabled = true;
            this.cmb_Axis.Location = new System.Drawing.Point(110, 318);
            this.cmb_Axis.Name = "cmb_Axis";
            this.cmb_Axis.Size = new System.Drawing.Size(112, 20);
            this.cmb_Axis.TabIndex = 1;
            this.cmb_Axis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Axis.SelectedIndexChanged += new System.EventHandler(this.SelectAxisAction);
            this.cmb_Axis.Click += new System.EventHandler(this.checkDropDown);
            // 
            // lbl_Caution
            // 
            this.lbl_Caution.Location = new System.Drawing.Point(343, 344);
            this.lbl_Caution.Name = "lbl_Caution";
            this.lbl_Caution.Size = new System.Drawing.Size(332, 22);
            this.lbl_Caution.TabIndex = 4;
            this.lbl_Caution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_StartUp
            // 
            this.btn_StartUp.Location = new System.Drawing.Point(29, 628);
            this.btn_StartUp.Name = "btn_StartUp";
            this.btn_StartUp.Size = new System.Drawing.Size(115, 26);
            this.btn_StartUp.TabIndex = 6;
            this.btn_StartUp.UseVisualStyleBackColor = true;
            this.btn_StartUp.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // btn_Skip
            // 
            this.btn_Skip.Location = new System.Drawing.Point(154, 628);
            this.btn_Skip.Name = "btn_Skip";
            this.btn_Skip.Size = new System.Drawing.Size(115, 26);
            this.btn_Skip.TabIndex = 7;
            this.btn_Skip.UseVisualStyleBackColor = true;
            this.btn_Skip.Click += new System.EventHandler(this.SkipButton_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Location = new System.Drawing.Point(294, 628);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(115, 26);
            this.btn_Stop.TabIndex = 8;
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.SelectStopButton_Click);
            // 
            // btn_AxisStop
            // 
            this.btn_AxisStop.Location = new System.Drawing.Point(419, 628);
            this.btn_AxisStop.Name = "btn_AxisStop";
            this.btn_AxisStop.Size = new System.Drawing.Size(115, 26);
            this.btn_AxisStop.TabIndex = 9;
            this.btn_AxisStop.UseVisualStyleBackColor = true;
            this.btn_AxisStop.Click += new System.EventHandler(this.AllStopButton_Click);
            // 
            // btn_AxisRestart
            // 
            this.btn_AxisRestart.Location = new System.Drawing.Point(556, 628);
            this.btn_AxisRestart.Name = "btn_AxisRestart";
            this.btn_AxisRestart.Size = new System.Drawing.Size(157, 26);
            this.btn_AxisRestart.TabIndex = 10;
            this.btn_AxisRestart.UseVisualStyleBackColor = true;
            this.btn_AxisRestart.Click += new System.EventHandler(this.ReStartButton_Click);
            // 
            // btn_PositioningEnd
            // 
            this.btn_PositioningEnd.Location = new System.Drawing.Point(738, 628);
            this.btn_PositioningEnd.Name = "btn_PositioningEnd";
            this.btn_PositioningEnd.Size = new System.Drawing.Size(156, 26);
            this.btn_PositioningEnd.TabIndex = 11;
            this.btn_PositioningEnd.UseVisualStyleBackColor = true;
            this.btn_PositioningEnd.Click += new System.EventHandler(this.PositioningEndButton_Click);
            // 
            // btn_ErrWar_Confirmation
            // 
            this.btn_ErrWar_Confirmation.Location = new System.Drawing.Point(29, 659);
            this.btn_ErrWar_Confirmation.Name = "btn_ErrWar_Confirmation";
            this.btn_ErrWar_Confirmation.Size = new System.Drawing.Size(240, 26);
            this.btn_ErrWar_Confirmation.TabIndex = 12;
            this.btn_ErrWar_Confirmation.UseVisualStyleBackColor = true;
            this.btn_ErrWar_Confirmation.Click += new System.EventHandler(this.ShowErrWrnDetailButton_Click);
            // 
            // btn_ErrWar_Reset
            // 
            this.btn_ErrWar_Reset.Location = new System.Drawing.Point(294, 659);
            this.btn_ErrWar_Reset.Name = "btn_ErrWar_Reset";
            this.btn_ErrWar_Reset.Size = new System.Drawing.Size(240, 26);
            this.btn_ErrWar_Reset.TabIndex = 13;
            this.btn_ErrWar_Reset.UseVisualStyleBackColor = true;
            this.btn_ErrWar_Reset.Click += new System.EventHandler(this.ResetErrWrnButton_Click);
            // 
            // btn_OFF_Request
            // 
            this.btn_OFF_Request.Location = new System.Drawing.Point(556, 659);
            this.btn_OFF_Request.Name = "btn_OFF_Request";
            this.btn_OFF_Request.Size = new System.Drawing.Size(157, 26);
            this.btn_OFF_Request.TabIndex = 14;
            this.btn_OFF_Request.UseVisualStyleBackColor = true;
            this.btn_OFF_Request.Click += new System.EventHandler(this.MCodeOFFReqButton_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(738, 659);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(156, 26);
            this.btn_Close.TabIndex = 15;
            this.btn_Close.UseVisualStyleBackColor = true;
            this.btn_Close.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // Pnl_Homing
            // 
            this.Pnl_Homing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_Homing.Controls.Add(this.ZeroReturn);
            this.Pnl_Homing.Controls.Add(this.MPG);
            this.Pnl_Homing.Controls.Add(this.JOGBehavior);
            this.Pnl_Homing.Location = new System.Drawing.Point(12, 371);
            this.Pnl_Homing.Name = "Pnl_Homing";
            this.Pnl_Homing.Size = new System.Drawing.Size(891, 250);
            this.Pnl_Homing.TabIndex = 5;
            this.Pnl_Homing.TabStop = false;
            this.Pnl_Homing.Visible = false;
            // 
            // ZeroReturn
            // 
            this.ZeroReturn.Controls.Add(this.btn_Homing);
            this.ZeroReturn.Controls.Add(this.cmb_Homing);
            this.ZeroReturn.Controls.Add(this.lbl_HomingMethod);
            this.ZeroReturn.Location = new System.Drawing.Point(17, 164);
            this.ZeroReturn.Name = "ZeroReturn";
            this.ZeroReturn.Size = new System.Drawing.Size(865, 61);
            this.ZeroReturn.TabIndex = 2;
            this.ZeroReturn.TabStop = false;
            // 
            // btn_Homing
            // 
            this.btn_Homing.Location = new System.Drawing.Point(731, 24);
            this.btn_Homing.Name = "btn_Homing";
            this.btn_Homing.Size = new System.Drawing.Size(115, 26);
            this.btn_Homing.TabIndex = 8;
            this.btn_Homing.UseVisualStyleBackColor = true;
            this.btn_Homing.Click += new System.EventHandler(this.HomingButton_Click);
            // 
            // cmb_Homing
            // 
            this.cmb_Homing.FormattingEnabled = true;
            this.cmb_Homing.Location = new System.Drawing.Point(161, 27);
            this.cmb_Homing.Name = "cmb_Homing";
            this.cmb_Homing.Size = new System.Drawing.Size(152, 20);
            this.cmb_Homing.TabIndex = 7;
            this.cmb_Homing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_HomingMethod
            // 
            this.lbl_HomingMethod.AutoSize = true;
            this.lbl_HomingMethod.Location = new System.Drawing.Point(27, 30);
            this.lbl_HomingMethod.Name = "lbl_HomingMethod";
            this.lbl_HomingMethod.Size = new System.Drawing.Size(0, 12);
            this.lbl_HomingMethod.TabIndex = 6;
            // 
            // MPG
            // 
            this.MPG.Controls.Add(this.MPGEnableFlag);
            this.MPG.Controls.Add(this.lbl_MPGInputMagnification);
            this.MPG.Controls.Add(this.lbl_Double);
            this.MPG.Controls.Add(this.txt_InputMagnification);
            this.MPG.Location = new System.Drawing.Point(17, 97);
            this.MPG.Name = "MPG";
            this.MPG.Size = new System.Drawing.Size(865, 61);
            this.MPG.TabIndex = 1;
            this.MPG.TabStop = false;
            // 
            // MPGEnableFlag
            // 
            this.MPGEnableFlag.AutoSize = true;
            this.MPGEnableFlag.Location = new System.Drawing.Point(29, 26);
            this.MPGEnableFlag.Name = "MPGEnableFlag";
            this.MPGEnableFlag.Size = new System.Drawing.Size(15, 14);
            this.MPGEnableFlag.TabIndex = 2;
            this.MPGEnableFlag.UseVisualStyleBackColor = true;
            this.MPGEnableFlag.CheckedChanged += new System.EventHandler(this.RequestMPGCheckBox_CheckedChenged);
            // 
            // lbl_MPGInputMagnification
            // 
            this.lbl_MPGInputMagnification.AutoSize = false;
            this.lbl_MPGInputMagnification.Location = new System.Drawing.Point(258, 18);
            this.lbl_MPGInputMagnification.Name = "lbl_MPGInputMagnification";
            this.lbl_MPGInputMagnification.Size = new System.Drawing.Size(174, 28);
            this.lbl_MPGInputMagnification.TabIndex = 3;
            this.lbl_MPGInputMagnification.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Double
            // 
            this.lbl_Double.Location = new System.Drawing.Point(598, 22);
            this.lbl_Double.Name = "lbl_Double";
            this.lbl_Double.Size = new System.Drawing.Size(117, 19);
            this.lbl_Double.TabIndex = 5;
            this.lbl_Double.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_InputMagnification
            // 
            this.txt_InputMagnification.Location = new System.Drawing.Point(434, 22);
            this.txt_InputMagnification.Name = "txt_InputMagnification";
            this.txt_InputMagnification.Size = new System.Drawing.Size(151, 19);
            this.txt_InputMagnification.TabIndex = 4;
            this.txt_InputMagnification.Text = "textBox5";
            // 
            // JOGBehavior
            // 
            this.JOGBehavior.Controls.Add(this.btn_Reversal);
            this.JOGBehavior.Controls.Add(this.btn_NormalRotation);
            this.JOGBehavior.Controls.Add(this.lbl_Micrometer);
            this.JOGBehavior.Controls.Add(this.lbl_mmmin);
            this.JOGBehavior.Controls.Add(this.txt_InchingAmount);
            this.JOGBehavior.Controls.Add(this.txt_JOGSpeed);
            this.JOGBehavior.Controls.Add(this.lbl_InchingAmount);
            this.JOGBehavior.Controls.Add(this.lbl_JOGSpeed);
            this.JOGBehavior.Location = new System.Drawing.Point(17, 9);
            this.JOGBehavior.Name = "JOGBehavior";
            this.JOGBehavior.Size = new System.Drawing.Size(865, 79);
            this.JOGBehavior.TabIndex = 0;
            this.JOGBehavior.TabStop = false;
            // 
            // btn_Reversal
            // 
            this.btn_Reversal.Location = new System.Drawing.Point(731, 49);
            this.btn_Reversal.Name = "btn_Reversal";
            this.btn_Reversal.Size = new System.Drawing.Size(115, 26);
            this.btn_Reversal.TabIndex = 7;
            this.btn_Reversal.UseVisualStyleBackColor = true;
            this.btn_Reversal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReversalRotationButton_KeyDown);
            this.btn_Reversal.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ReversalRotationButton_KeyUp);
            this.btn_Reversal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ReversalRotationButton_MouseDown);
            this.btn_Reversal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ReversalRotationButton_MouseUp);
            // 
            // btn_NormalRotation
            // 
            this.btn_NormalRotation.Location = new System.Drawing.Point(731, 17);
            this.btn_NormalRotation.Name = "btn_NormalRotation";
            this.btn_NormalRotation.Size = new System.Drawing.Size(115, 26);
            this.btn_NormalRotation.TabIndex = 6;
            this.btn_NormalRotation.UseVisualStyleBackColor = true;
            this.btn_NormalRotation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NormalRotationButton_KeyDown);
            this.btn_NormalRotation.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NormalRotationButton_KeyUp);
            this.btn_NormalRotation.MouseDown += new System.Windows.Forms.MouseEventHandler(this.NormalRotationButton_MouseDown);
            this.btn_NormalRotation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NormalRotationButton_MouseUp);
            // 
            // lbl_Micrometer
            // 
            this.lbl_Micrometer.Location = new System.Drawing.Point(334, 49);
            this.lbl_Micrometer.Name = "lbl_Micrometer";
            this.lbl_Micrometer.Size = new System.Drawing.Size(338, 19);
            this.lbl_Micrometer.TabIndex = 5;
            this.lbl_Micrometer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_mmmin
            // 
            this.lbl_mmmin.Location = new System.Drawing.Point(334, 20);
            this.lbl_mmmin.Name = "lbl_mmmin";
            this.lbl_mmmin.Size = new System.Drawing.Size(338, 19);
            this.lbl_mmmin.TabIndex = 4;
            this.lbl_mmmin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_InchingAmount
            // 
            this.txt_InchingAmount.Location = new System.Drawing.Point(171, 49);
            this.txt_InchingAmount.Name = "txt_InchingAmount";
            this.txt_InchingAmount.Size = new System.Drawing.Size(151, 19);
            this.txt_InchingAmount.TabIndex = 3;
            this.txt_InchingAmount.Text = "textBox3";
            // 
            // txt_JOGSpeed
            // 
            this.txt_JOGSpeed.Location = new System.Drawing.Point(171, 21);
            this.txt_JOGSpeed.Name = "txt_JOGSpeed";
            this.txt_JOGSpeed.Size = new System.Drawing.Size(151, 19);
            this.txt_JOGSpeed.TabIndex = 1;
            this.txt_JOGSpeed.Text = "textBox2";
            // 
            // lbl_InchingAmount
            // 
            this.lbl_InchingAmount.AutoSize = true;
            this.lbl_InchingAmount.Location = new System.Drawing.Point(27, 52);
            this.lbl_InchingAmount.Name = "lbl_InchingAmount";
            this.lbl_InchingAmount.Size = new System.Drawing.Size(0, 12);
            this.lbl_InchingAmount.TabIndex = 2;
            // 
            // lbl_JOGSpeed
            // 
            this.lbl_JOGSpeed.AutoSize = true;
            this.lbl_JOGSpeed.Location = new System.Drawing.Point(27, 23);
            this.lbl_JOGSpeed.Name = "lbl_JOGSpeed";
            this.lbl_JOGSpeed.Size = new System.Drawing.Size(0, 12);
            this.lbl_JOGSpeed.TabIndex = 0;
            // 
            // Pnl_Positioning
            // 
            this.Pnl_Positioning.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_Positioning.Controls.Add(this.ExternalCommand);
            this.Pnl_Positioning.Controls.Add(this.Step);
            this.Pnl_Positioning.Controls.Add(this.StartKind);
            this.Pnl_Positioning.Location = new System.Drawing.Point(12, 371);
            this.Pnl_Positioning.Name = "Pnl_Positioning";
            this.Pnl_Positioning.Size = new System.Drawing.Size(891, 250);
            this.Pnl_Positioning.TabIndex = 5;
            this.Pnl_Positioning.TabStop = false;
            // 
            // ExternalCommand
            // 
            this.ExternalCommand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ExternalCommand.Controls.Add(this.Position_SpeedSwitchingAllow);
            this.ExternalCommand.Controls.Add(this.Speed_PositionSwitchingAllow);
            this.ExternalCommand.Controls.Add(this.ExternalCommandEnable);
            this.ExternalCommand.Controls.Add(this.btn_Setting);
            this.ExternalCommand.Location = new System.Drawing.Point(470, 135);
            this.ExternalCommand.Name = "ExternalCommand";
            this.ExternalCommand.Size = new System.Drawing.Size(412, 102);
            this.ExternalCommand.TabIndex = 17;
            this.ExternalCommand.TabStop = false;
            // 
            // Position_SpeedSwitchingAllow
            // 
            this.Position_SpeedSwitchingAllow.AutoSize = true;
            this.Position_SpeedSwitchingAllow.Checked = true;
            this.Position_SpeedSwitchingAllow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Position_SpeedSwitchingAllow.Location = new System.Drawing.Point(25, 75);
            this.Position_SpeedSwitchingAllow.Name = "Position_SpeedSwitchingAllow";
            this.Position_SpeedSwitchingAllow.Size = new System.Drawing.Size(15, 14);
            this.Position_SpeedSwitchingAllow.TabIndex = 5;
            this.Position_SpeedSwitchingAllow.UseVisualStyleBackColor = true;
            // 
            // Speed_PositionSwitchingAllow
            // 
            this.Speed_PositionSwitchingAllow.AutoSize = true;
            this.Speed_PositionSwitchingAllow.Checked = true;
            this.Speed_PositionSwitchingAllow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Speed_PositionSwitchingAllow.Location = new System.Drawing.Point(25, 50);
            this.Speed_PositionSwitchingAllow.Name = "Speed_PositionSwitchingAllow";
            this.Speed_PositionSwitchingAllow.Size = new System.Drawing.Size(15, 14);
            this.Speed_PositionSwitchingAllow.TabIndex = 4;
            this.Speed_PositionSwitchingAllow.UseVisualStyleBackColor = true;
            // 
            // ExternalCommandEnable
            // 
            this.ExternalCommandEnable.AutoSize = true;
            this.ExternalCommandEnable.Checked = true;
            this.ExternalCommandEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ExternalCommandEnable.Location = new System.Drawing.Point(25, 25);
            this.ExternalCommandEnable.Name = "ExternalCommandEnable";
            this.ExternalCommandEnable.Size = new System.Drawing.Size(15, 14);
            this.ExternalCommandEnable.TabIndex = 3;
            this.ExternalCommandEnable.UseVisualStyleBackColor = true;
            // 
            // btn_Setting
            // 
            this.btn_Setting.Location = new System.Drawing.Point(284, 69);
            this.btn_Setting.Name = "btn_Setting";
            this.btn_Setting.Size = new System.Drawing.Size(115, 26);
            this.btn_Setting.TabIndex = 6;
            this.btn_Setting.UseVisualStyleBackColor = true;
            this.btn_Setting.Click += new System.EventHandler(this.ExternalCommnadSettingButton_Click);
            // 
            // Step
            // 
            this.Step.Controls.Add(this.cmb_StepMode);
            this.Step.Controls.Add(this.lbl_StepMode);
            this.Step.Controls.Add(this.btn_Continue);
            this.Step.Controls.Add(this.StepStart);
            this.Step.Location = new System.Drawing.Point(17, 135);
            this.Step.Name = "Step";
            this.Step.Size = new System.Drawing.Size(412, 102);
            this.Step.TabIndex = 16;
            this.Step.TabStop = false;
            // 
            // cmb_StepMode
            // 
            this.cmb_StepMode.FormattingEnabled = true;
            this.cmb_StepMode.Location = new System.Drawing.Point(172, 71);
            this.cmb_StepMode.Name = "cmb_StepMode";
            this.cmb_StepMode.Size = new System.Drawing.Size(220, 20);
            this.cmb_StepMode.TabIndex = 2;
            this.cmb_StepMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lbl_StepMode
            // 
            this.lbl_StepMode.AutoSize = true;
            this.lbl_StepMode.Location = new System.Drawing.Point(19, 75);
            this.lbl_StepMode.Name = "lbl_StepMode";
            this.lbl_StepMode.Size = new System.Drawing.Size(0, 12);
            this.lbl_StepMode.TabIndex = 1;
            // 
            // btn_Continue
            // 
            this.btn_Continue.Location = new System.Drawing.Point(278, 32);
            this.btn_Continue.Name = "btn_Continue";
            this.btn_Continue.Size = new System.Drawing.Size(115, 26);
            this.btn_Continue.TabIndex = 3;
            this.btn_Continue.UseVisualStyleBackColor = true;
            this.btn_Continue.Click += new System.EventHandler(this.ContinuationButton_Click);
            // 
            // StepStart
            // 
            this.StepStart.AutoSize = true;
            this.StepStart.Checked = true;
            this.StepStart.CheckState = System.Windows.Forms.CheckState.Checked;
            this.StepStart.Location = new System.Drawing.Point(21, 38);
            this.StepStart.Name = "StepStart";
            this.StepStart.Size = new System.Drawing.Size(15, 14);
            this.StepStart.TabIndex = 0;
            this.StepStart.UseVisualStyleBackColor = true;
            this.StepStart.CheckedChanged += new System.EventHandler(this.StepRunCheckBox_Changed);
            // 
            // StartKind
            // 
            this.StartKind.Controls.Add(this.Pnl_RadioPos);
            this.StartKind.Controls.Add(this.Pnl_RadioBlock);
            this.StartKind.Controls.Add(this.Pnl_RadioSync);
            this.StartKind.Controls.Add(this.lbl_StartData);
            this.StartKind.Controls.Add(this.lbl_Line);
            this.StartKind.Controls.Add(this.radio_pos);
            this.StartKind.Controls.Add(this.radio_Sync);
            this.StartKind.Controls.Add(this.radio_Block);
            this.StartKind.Location = new System.Drawing.Point(17, 9);
            this.StartKind.Name = "StartKind";
            this.StartKind.Size = new System.Drawing.Size(865, 120);
            this.StartKind.TabIndex = 7;
            this.StartKind.TabStop = false;
            // 
            // Pnl_RadioPos
            // 
            this.Pnl_RadioPos.Controls.Add(this.txt_Positioning);
            this.Pnl_RadioPos.Controls.Add(this.lbl_PositioningData);
            this.Pnl_RadioPos.Location = new System.Drawing.Point(13, 63);
            this.Pnl_RadioPos.Name = "Pnl_RadioPos";
            this.Pnl_RadioPos.Size = new System.Drawing.Size(720, 49);
            this.Pnl_RadioPos.TabIndex = 10;
            // 
            // txt_Positioning
            // 
            this.txt_Positioning.Location = new System.Drawing.Point(65, 26);
            this.txt_Positioning.Name = "txt_Positioning";
            this.txt_Positioning.Size = new System.Drawing.Size(65, 19);
            this.txt_Positioning.TabIndex = 2;
            this.txt_Positioning.Text = "textbox1";
            // 
            // lbl_PositioningData
            // 
            this.lbl_PositioningData.Location = new System.Drawing.Point(17, 7);
            this.lbl_PositioningData.Name = "lbl_PositioningData";
            this.lbl_PositioningData.Size = new System.Drawing.Size(183, 17);
            this.lbl_PositioningData.TabIndex = 0;
            // 
            // Pnl_RadioBlock
            // 
            this.Pnl_RadioBlock.Controls.Add(this.lbl_Point);
            this.Pnl_RadioBlock.Controls.Add(this.txt_Point);
            this.Pnl_RadioBlock.Controls.Add(this.txt_Block);
            this.Pnl_RadioBlock.Controls.Add(this.lbl_Block);
            this.Pnl_RadioBlock.Location = new System.Drawing.Point(13, 63);
            this.Pnl_RadioBlock.Name = "Pnl_RadioBlock";
            this.Pnl_RadioBlock.Size = new System.Drawing.Size(720, 49);
            this.Pnl_RadioBlock.TabIndex = 11;
            this.Pnl_RadioBlock.Visible = false;
            // 
            // lbl_Point
            // 
            this.lbl_Point.Location = new System.Drawing.Point(355, 7);
            this.lbl_Point.Name = "lbl_Point";
            this.lbl_Point.Size = new System.Drawing.Size(163, 17);
            this.lbl_Point.TabIndex = 3;
            // 
            // txt_Point
            // 
            this.txt_Point.Location = new System.Drawing.Point(386, 26);
            this.txt_Point.Name = "txt_Point";
            this.txt_Point.Size = new System.Drawing.Size(65, 19);
            this.txt_Point.TabIndex = 4;
            this.txt_Point.Text = "textBox10";
            // 
            // txt_Block
            // 
            this.txt_Block.Location = new System.Drawing.Point(38, 26);
            this.txt_Block.Name = "txt_Block";
            this.txt_Block.Size = new System.Drawing.Size(65, 19);
            this.txt_Block.TabIndex = 2;
            this.txt_Block.Text = "textBox9";
            // 
            // lbl_Block
            // 
            this.lbl_Block.Location = new System.Drawing.Point(17, 7);
            this.lbl_Block.Name = "lbl_Block";
            this.lbl_Block.Size = new System.Drawing.Size(163, 17);
            this.lbl_Block.TabIndex = 0;
            // 
            // Pnl_RadioSync
            // 
            this.Pnl_RadioSync.Controls.Add(this.lbl_4Axis);
            this.Pnl_RadioSync.Controls.Add(this.txt_Axis4);
            this.Pnl_RadioSync.Controls.Add(this.lbl_3Axis);
            this.Pnl_RadioSync.Controls.Add(this.txt_Axis3);
            this.Pnl_RadioSync.Controls.Add(this.lbl_2Axis);
            this.Pnl_RadioSync.Controls.Add(this.txt_Axis2);
            this.Pnl_RadioSync.Controls.Add(this.lbl_1Axis);
            this.Pnl_RadioSync.Controls.Add(this.txt_Axis1);
            this.Pnl_RadioSync.Controls.Add(this.lbl_StartDataNo);
            this.Pnl_RadioSync.Location = new System.Drawing.Point(13, 63);
            this.Pnl_RadioSync.Name = "Pnl_RadioSync";
            this.Pnl_RadioSync.Size = new System.Drawing.Size(720, 49);
            this.Pnl_RadioSync.TabIndex = 12;
            this.Pnl_RadioSync.Visible = false;
            // 
            // lbl_4Axis
            // 
            this.lbl_4Axis.AutoSize = true;
            this.lbl_4Axis.Location = new System.Drawing.Point(478, 26);
            this.lbl_4Axis.Name = "lbl_4Axis";
            this.lbl_4Axis.Size = new System.Drawing.Size(0, 12);
            this.lbl_4Axis.TabIndex = 10;
            // 
            // txt_Axis4
            // 
            this.txt_Axis4.Location = new System.Drawing.Point(525, 23);
            this.txt_Axis4.Name = "txt_Axis4";
            this.txt_Axis4.Size = new System.Drawing.Size(37, 19);
            this.txt_Axis4.TabIndex = 11;
            this.txt_Axis4.Text = "textBox15";
            // 
            // lbl_3Axis
            // 
            this.lbl_3Axis.AutoSize = true;
            this.lbl_3Axis.Location = new System.Drawing.Point(332, 25);
            this.lbl_3Axis.Name = "lbl_3Axis";
            this.lbl_3Axis.Size = new System.Drawing.Size(0, 12);
            this.lbl_3Axis.TabIndex = 8;
            // 
            // txt_Axis3
            // 
            this.txt_Axis3.Location = new System.Drawing.Point(379, 22);
            this.txt_Axis3.Name = "txt_Axis3";
            this.txt_Axis3.Size = new System.Drawing.Size(37, 19);
            this.txt_Axis3.TabIndex = 9;
            this.txt_Axis3.Text = "textBox11";
            // 
            // lbl_2Axis
            // 
            this.lbl_2Axis.AutoSize = true;
            this.lbl_2Axis.Location = new System.Drawing.Point(181, 26);
            this.lbl_2Axis.Name = "lbl_2Axis";
            this.lbl_2Axis.Size = new System.Drawing.Size(0, 12);
            this.lbl_2Axis.TabIndex = 6;
            // 
            // txt_Axis2
            // 
            this.txt_Axis2.Location = new System.Drawing.Point(228, 23);
            this.txt_Axis2.Name = "txt_Axis2";
            this.txt_Axis2.Size = new System.Drawing.Size(37, 19);
            this.txt_Axis2.TabIndex = 7;
            this.txt_Axis2.Text = "textBox14";
            // 
            // lbl_1Axis
            // 
            this.lbl_1Axis.AutoSize = true;
            this.lbl_1Axis.Location = new System.Drawing.Point(29, 26);
            this.lbl_1Axis.Name = "lbl_1Axis";
            this.lbl_1Axis.Size = new System.Drawing.Size(0, 12);
            this.lbl_1Axis.TabIndex = 2;
            // 
            // txt_Axis1
            // 
            this.txt_Axis1.Location = new System.Drawing.Point(76, 23);
            this.txt_Axis1.Name = "txt_Axis1";
            this.txt_Axis1.Size = new System.Drawing.Size(37, 19);
            this.txt_Axis1.TabIndex = 5;
            this.txt_Axis1.Text = "textBox13";
            // 
            // lbl_StartDataNo
            // 
            this.lbl_StartDataNo.AutoSize = true;
            this.lbl_StartDataNo.Location = new System.Drawing.Point(17, 7);
            this.lbl_StartDataNo.Name = "lbl_StartDataNo";
            this.lbl_StartDataNo.Size = new System.Drawing.Size(454, 13);
            this.lbl_StartDataNo.TabIndex = 0;
            // 
            // lbl_StartData
            // 
            this.lbl_StartData.AutoSize = true;
            this.lbl_StartData.Location = new System.Drawing.Point(6, 39);
            this.lbl_StartData.Name = "lbl_StartData";
            this.lbl_StartData.Size = new System.Drawing.Size(63, 18);
            this.lbl_StartData.TabIndex = 9;
            this.lbl_StartData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Line
            // 
            this.lbl_Line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl_Line.Location = new System.Drawing.Point(14, 48);
            this.lbl_Line.Name = "lbl_Line";
            this.lbl_Line.Size = new System.Drawing.Size(830, 2);
            this.lbl_Line.TabIndex = 8;
            // 
            // radio_pos
            // 
            this.radio_pos.AutoSize = true;
            this.radio_pos.Checked = true;
            this.radio_pos.Location = new System.Drawing.Point(31, 19);
            this.radio_pos.Name = "radio_pos";
            this.radio_pos.Size = new System.Drawing.Size(14, 13);
            this.radio_pos.TabIndex = 7;
            this.radio_pos.TabStop = true;
            this.radio_pos.UseVisualStyleBackColor = true;
            this.radio_pos.CheckedChanged += new System.EventHandler(this.radio_pos_CheckedChanged);
            // 
            // radio_Sync
            // 
            this.radio_Sync.AutoSize = true;
            this.radio_Sync.Location = new System.Drawing.Point(366, 19);
            this.radio_Sync.Name = "radio_Sync";
            this.radio_Sync.Size = new System.Drawing.Size(14, 13);
            this.radio_Sync.TabIndex = 6;
            this.radio_Sync.UseVisualStyleBackColor = true;
            this.radio_Sync.CheckedChanged += new System.EventHandler(this.radio_Sync_CheckedChanged);
            // 
            // radio_Block
            // 
            this.radio_Block.AutoSize = true;
            this.radio_Block.Location = new System.Drawing.Point(210, 19);
            this.radio_Block.Name = "radio_Block";
            this.radio_Block.Size = new System.Drawing.Size(14, 13);
            this.radio_Block.TabIndex = 5;
            this.radio_Block.UseVisualStyleBackColor = true;
            this.radio_Block.CheckedChanged += new System.EventHandler(this.radio_Block_CheckedChanged);
            // 
            // Pnl_SpeedChange
            // 
            this.Pnl_SpeedChange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_SpeedChange.Controls.Add(this.TimeChange);
            this.Pnl_SpeedChange.Controls.Add(this.OverRide);
            this.Pnl_SpeedChange.Controls.Add(this.SpeedChange);
            this.Pnl_SpeedChange.Location = new System.Drawing.Point(12, 371);
            this.Pnl_SpeedChange.Name = "Pnl_SpeedChange";
            this.Pnl_SpeedChange.Size = new System.Drawing.Size(891, 250);
            this.Pnl_SpeedChange.TabIndex = 5;
            this.Pnl_SpeedChange.TabStop = false;
            this.Pnl_SpeedChange.Visible = false;
            // 
            // TimeChange
            // 
            this.TimeChange.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.TimeChange.Controls.Add(this.txt_DecelerationTime);
            this.TimeChange.Controls.Add(this.txt_AccelerationTime);
            this.TimeChange.Controls.Add(this.lbl_msDeceleration);
            this.TimeChange.Controls.Add(this.lbl_msAcceleration);
            this.TimeChange.Controls.Add(this.lbl_DecelerationTime);
            this.TimeChange.Controls.Add(this.ChangeTime);
            this.TimeChange.Controls.Add(this.lbl_AccelerationTime);
            this.TimeChange.Location = new System.Drawing.Point(17, 149);
            this.TimeChange.Name = "TimeChange";
            this.TimeChange.Size = new System.Drawing.Size(865, 85);
            this.TimeChange.TabIndex = 2;
            this.TimeChange.TabStop = false;
            // 
            // txt_DecelerationTime
            // 
            this.txt_DecelerationTime.Location = new System.Drawing.Point(405, 50);
            this.txt_DecelerationTime.Name = "txt_DecelerationTime";
            this.txt_DecelerationTime.Size = new System.Drawing.Size(153, 19);
            this.txt_DecelerationTime.TabIndex = 12;
            this.txt_DecelerationTime.Text = "textBox8";
            // 
            // txt_AccelerationTime
            // 
            this.txt_AccelerationTime.Location = new System.Drawing.Point(405, 19);
            this.txt_AccelerationTime.Name = "txt_AccelerationTime";
            this.txt_AccelerationTime.Size = new System.Drawing.Size(153, 19);
            this.txt_AccelerationTime.TabIndex = 9;
            this.txt_AccelerationTime.Text = "textBox6";
            // 
            // lbl_msDeceleration
            // 
            this.lbl_msDeceleration.Location = new System.Drawing.Point(564, 52);
            this.lbl_msDeceleration.Name = "lbl_msDeceleration";
            this.lbl_msDeceleration.Size = new System.Drawing.Size(209, 19);
            this.lbl_msDeceleration.TabIndex = 13;
            this.lbl_msDeceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_msAcceleration
            // 
            this.lbl_msAcceleration.Location = new System.Drawing.Point(564, 18);
            this.lbl_msAcceleration.Name = "lbl_msAcceleration";
            this.lbl_msAcceleration.Size = new System.Drawing.Size(209, 19);
            this.lbl_msAcceleration.TabIndex = 10;
            this.lbl_msAcceleration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_DecelerationTime
            // 
            this.lbl_DecelerationTime.AutoSize = true;
            this.lbl_DecelerationTime.Location = new System.Drawing.Point(296, 55);
            this.lbl_DecelerationTime.Name = "lbl_DecelerationTime";
            this.lbl_DecelerationTime.Size = new System.Drawing.Size(0, 12);
            this.lbl_DecelerationTime.TabIndex = 11;
            // 
            // ChangeTime
            // 
            this.ChangeTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ChangeTime.AutoSize = true;
            this.ChangeTime.Location = new System.Drawing.Point(30, 37);
            this.ChangeTime.Name = "ChangeTime";
            this.ChangeTime.Size = new System.Drawing.Size(15, 14);
            this.ChangeTime.TabIndex = 6;
            this.ChangeTime.UseVisualStyleBackColor = true;
            this.ChangeTime.Click += new System.EventHandler(this.ChangeTime_Click);
            // 
            // lbl_AccelerationTime
            // 
            this.lbl_AccelerationTime.AutoSize = true;
            this.lbl_AccelerationTime.Location = new System.Drawing.Point(296, 22);
            this.lbl_AccelerationTime.Name = "lbl_AccelerationTime";
            this.lbl_AccelerationTime.Size = new System.Drawing.Size(0, 12);
            this.lbl_AccelerationTime.TabIndex = 8;
            // 
            // OverRide
            // 
            this.OverRide.Controls.Add(this.btn_SpeedOverride);
            this.OverRide.Controls.Add(this.lbl_SpeedOverride);
            this.OverRide.Controls.Add(this.lbl_Percent);
            this.OverRide.Controls.Add(this.txt_SpeedOverride);
            this.OverRide.Location = new System.Drawing.Point(17, 77);
            this.OverRide.Name = "OverRide";
            this.OverRide.Size = new System.Drawing.Size(865, 61);
            this.OverRide.TabIndex = 1;
            this.OverRide.TabStop = false;
            // 
            // btn_SpeedOverride
            // 
            this.btn_SpeedOverride.Location = new System.Drawing.Point(708, 25);
            this.btn_SpeedOverride.Name = "btn_SpeedOverride";
            this.btn_SpeedOverride.Size = new System.Drawing.Size(140, 26);
            this.btn_SpeedOverride.TabIndex = 7;
            this.btn_SpeedOverride.UseVisualStyleBackColor = true;
            this.btn_SpeedOverride.Click += new System.EventHandler(this.SpeedOverRideButton_Click);
            // 
            // lbl_SpeedOverride
            // 
            this.lbl_SpeedOverride.AutoSize = true;
            this.lbl_SpeedOverride.Location = new System.Drawing.Point(28, 28);
            this.lbl_SpeedOverride.Name = "lbl_SpeedOverride";
            this.lbl_SpeedOverride.Size = new System.Drawing.Size(0, 12);
            this.lbl_SpeedOverride.TabIndex = 1;
            // 
            // lbl_Percent
            // 
            this.lbl_Percent.Location = new System.Drawing.Point(264, 24);
            this.lbl_Percent.Name = "lbl_Percent";
            this.lbl_Percent.Size = new System.Drawing.Size(94, 19);
            this.lbl_Percent.TabIndex = 5;
            this.lbl_Percent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SpeedOverride
            // 
            this.txt_SpeedOverride.Location = new System.Drawing.Point(153, 24);
            this.txt_SpeedOverride.Name = "txt_SpeedOverride";
            this.txt_SpeedOverride.Size = new System.Drawing.Size(104, 19);
            this.txt_SpeedOverride.TabIndex = 2;
            this.txt_SpeedOverride.Text = "textBox4";
            // 
            // SpeedChange
            // 
            this.SpeedChange.Controls.Add(this.btn_SpeedChange);
            this.SpeedChange.Controls.Add(this.lbl_mmminFromZero);
            this.SpeedChange.Controls.Add(this.txt_SpeedChangeValue);
            this.SpeedChange.Controls.Add(this.lbl_SpeedChangeValue);
            this.SpeedChange.Location = new System.Drawing.Point(17, 9);
            this.SpeedChange.Name = "SpeedChange";
            this.SpeedChange.Size = new System.Drawing.Size(865, 56);
            this.SpeedChange.TabIndex = 0;
            this.SpeedChange.TabStop = false;
            // 
            // btn_SpeedChange
            // 
            this.btn_SpeedChange.Location = new System.Drawing.Point(768, 18);
            this.btn_SpeedChange.Name = "btn_SpeedChange";
            this.btn_SpeedChange.Size = new System.Drawing.Size(80, 26);
            this.btn_SpeedChange.TabIndex = 6;
            this.btn_SpeedChange.UseVisualStyleBackColor = true;
            this.btn_SpeedChange.Click += new System.EventHandler(this.SpeedChangeButton_Click);
            // 
            // lbl_mmminFromZero
            // 
            this.lbl_mmminFromZero.Location = new System.Drawing.Point(310, 20);
            this.lbl_mmminFromZero.Name = "lbl_mmminFromZero";
            this.lbl_mmminFromZero.Size = new System.Drawing.Size(338, 19);
            this.lbl_mmminFromZero.TabIndex = 4;
            this.lbl_mmminFromZero.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_SpeedChangeValue
            // 
            this.txt_SpeedChangeValue.Location = new System.Drawing.Point(153, 20);
            this.txt_SpeedChangeValue.Name = "txt_SpeedChangeValue";
            this.txt_SpeedChangeValue.Size = new System.Drawing.Size(151, 19);
            this.txt_SpeedChangeValue.TabIndex = 2;
            this.txt_SpeedChangeValue.Text = "textBox7";
            // 
            // lbl_SpeedChangeValue
            // 
            this.lbl_SpeedChangeValue.AutoSize = true;
            this.lbl_SpeedChangeValue.Location = new System.Drawing.Point(27, 23);
            this.lbl_SpeedChangeValue.Name = "lbl_SpeedChangeValue";
            this.lbl_SpeedChangeValue.Size = new System.Drawing.Size(0, 12);
            this.lbl_SpeedChangeValue.TabIndex = 0;
            // 
            // Pnl_Other
            // 
            this.Pnl_Other.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Pnl_Other.Controls.Add(this.CurrentValueChange);
            this.Pnl_Other.Location = new System.Drawing.Point(12, 371);
            this.Pnl_Other.Name = "Pnl_Other";
            this.Pnl_Other.Size = new System.Drawing.Size(891, 250);
            this.Pnl_Other.TabIndex = 5;
            this.Pnl_Other.TabStop = false;
            this.Pnl_Other.Visible = false;
            // 
            // CurrentValueChange
            // 
            this.CurrentValueChange.Controls.Add(this.btn_CurrentValueChange);
            this.CurrentValueChange.Controls.Add(this.lbl_mm);
            this.CurrentValueChange.Controls.Add(this.txt_CurrentValueChange);
            this.CurrentValueChange.Controls.Add(this.lbl_CurrentValueChange);
            this.CurrentValueChange.Location = new System.Drawing.Point(17, 9);
            this.CurrentValueChange.Name = "CurrentValueChange";
            this.CurrentValueChange.Size = new System.Drawing.Size(865, 56);
            this.CurrentValueChange.TabIndex = 0;
            this.CurrentValueChange.TabStop = false;
            // 
            // btn_CurrentValueChange
            // 
            this.btn_CurrentValueChange.Location = new System.Drawing.Point(695, 19);
            this.btn_CurrentValueChange.Name = "btn_CurrentValueChange";
            this.btn_CurrentValueChange.Size = new System.Drawing.Size(154, 26);
            this.btn_CurrentValueChange.TabIndex = 6;
            this.btn_CurrentValueChange.UseVisualStyleBackColor = true;
            this.btn_CurrentValueChange.Click += new System.EventHandler(this.CurrentValueChangeButton_Click);
            // 
            // lbl_mm
            // 
            this.lbl_mm.Location = new System.Drawing.Point(291, 20);
            this.lbl_mm.Name = "lbl_mm";
            this.lbl_mm.Size = new System.Drawing.Size(240, 19);
            this.lbl_mm.TabIndex = 4;
            this.lbl_mm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt_CurrentValueChange
            // 
            this.txt_CurrentValueChange.Location = new System.Drawing.Point(134, 20);
            this.txt_CurrentValueChange.Name = "txt_CurrentValueChange";
            this.txt_CurrentValueChange.Size = new System.Drawing.Size(151, 19);
            this.txt_CurrentValueChange.TabIndex = 2;
            this.txt_CurrentValueChange.Text = "textBox12";
            // 
            // lbl_CurrentValueChange
            // 
            this.lbl_CurrentValueChange.AutoSize = true;
            this.lbl_CurrentValueChange.Location = new System.Drawing.Point(27, 23);
            this.lbl_CurrentValueChange.Name = "lbl_CurrentValueChange";
            this.lbl_CurrentValueChange.Size = new System.Drawing.Size(0, 12);
            this.lbl_CurrentValueChange.TabIndex = 0;
            // 
            // lbl_TargetUnit
            // 
            this.lbl_TargetUnit.AutoSize = true;
            this.lbl_TargetUnit.Location = new System.Drawing.Point(30, 41);
            this.lbl_TargetUnit.Name = "lbl_TargetUnit";
            this.lbl_TargetUnit.Size = new System.Drawing.Size(0, 12);
            // 
            // txt_TargetUnit
            // 
            this.txt_TargetUnit.Enabled = false;
            this.txt_TargetUnit.Location = new System.Drawing.Point(115, 39);
            this.txt_TargetUnit.Name = "txt_TargetUnit";
            this.txt_TargetUnit.Size = new System.Drawing.Size(130, 19);
            this.txt_TargetUnit.TabStop = false;
            this.txt_TargetUnit.Text = "RD75P";
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(260, 41);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(0, 12);
            // 
            // txt_Address
            // 
            this.txt_Address.Enabled = false;
            this.txt_Address.Location = new System.Drawing.Point(336, 39);
            this.txt_Address.Name = "txt_Address";
            this.txt_Address.Size = new System.Drawing.Size(130, 19);
            this.txt_Address.TabStop = false;
            this.txt_Address.Text = "0010";
            // 
            // lbl_Test
            // 
            this.lbl_Test.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.lbl_Test.ForeColor = System.Drawing.SystemColors.Window;
            this.lbl_Test.Location = new System.Drawing.Point(29, 286);
            this.lbl_Test.Name = "lbl_Test";
            this.lbl_Test.Size = new System.Drawing.Size(865, 21);
            this.lbl_Test.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_C1Grid
            // 
            this.panel_C1Grid.Controls.Add(this.monitorFlexGrid);
            this.panel_C1Grid.Location = new System.Drawing.Point(29, 67);
            this.panel_C1Grid.Name = "panel_C1Grid";
            this.panel_C1Grid.Size = new System.Drawing.Size(865, 203);
            this.panel_C1Grid.TabIndex = 20;
            // 
            // PositioningTestDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(915, 701);
            this.Controls.Add(this.lbl_Test);
            this.Controls.Add(this.Pnl_Positioning);
            this.Controls.Add(this.Pnl_Homing);
            this.Controls.Add(this.Pnl_SpeedChange);
            this.Controls.Add(this.Pnl_Other);
            this.Controls.Add(this.panel_C1Grid);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_OFF_Request);
            this.Controls.Add(this.btn_ErrWar_Reset);
            this.Controls.Add(this.btn_ErrWar_Confirmation);
            this.Controls.Add(this.btn_PositioningEnd);
            this.Controls.Add(this.btn_AxisRestart);
            this.Controls.Add(this.btn_AxisStop);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.btn_Skip);
            this.Controls.Add(this.btn_StartUp);
            this.Controls.Add(this.lbl_Caution);
            this.Controls.Add(this.cmb_Axis);
            this.Controls.Add(this.cmb_Guidance);
            this.Controls.Add(this.lbl_FunctionSelect);
            this.Controls.Add(this.lbl_TargetAxis);
            this.Controls.Add(this.lbl_Title_ParameterMonitor);
            this.Controls.Add(this.lbl_TargetUnit);
            this.Controls.Add(this.txt_TargetUnit);
            this.Controls.Add(this.lbl_Address);
            this.Controls.Add(this.txt_Address);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositioningTestDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Load += new System.EventHandler(this.positionMonitorTest_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.positionMonitorTest_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.monitorFlexGrid)).EndInit();
            this.Pnl_Homing.ResumeLayout(false);
            this.ZeroReturn.ResumeLayout(false);
            this.ZeroReturn.PerformLayout();
            this.MPG.ResumeLayout(false);
            this.MPG.PerformLayout();
            this.JOGBehavior.ResumeLayout(false);
            this.JOGBehavior.PerformLayout();
            this.Pnl_Positioning.ResumeLayout(false);
            this.ExternalCommand.ResumeLayout(false);
            this.ExternalCommand.PerformLayout();
            this.Step.ResumeLayout(false);
            this.Step.PerformLayout();
            this.StartKind.ResumeLayout(false);
            this.StartKind.PerformLayout();
            this.Pnl_RadioPos.ResumeLayout(false);
            this.Pnl_RadioPos.PerformLayout();
            this.Pnl_RadioBlock.ResumeLayout(false);
            this.Pnl_RadioBlock.PerformLayout();
            this.Pnl_RadioSync.ResumeLayout(false);
            this.Pnl_RadioSync.PerformLayout();
            this.Pnl_SpeedChange.ResumeLayout(false);
            this.TimeChange.ResumeLayout(false);
            this.TimeChange.PerformLayout();
            this.OverRide.ResumeLayout(false);
            this.OverRide.PerformLayout();
            this.SpeedChange.ResumeLayout(false);
            this.SpeedChange.PerformLayout();
            this.Pnl_Other.ResumeLayout(false);
            this.CurrentValueChange.ResumeLayout(false);
            this.CurrentValueChange.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        private C1.Win.C1FlexGrid.C1FlexGrid monitorFlexGrid;

        private System.Windows.Forms.Label lbl_Title_ParameterMonitor;
        private System.Windows.Forms.Label lbl_TargetAxis;
        private System.Windows.Forms.Label lbl_FunctionSelect;
        private System.Windows.Forms.Label lbl_Caution;
        private System.Windows.Forms.Label lbl_HomingMethod;
        private System.Windows.Forms.Label lbl_MPGInputMagnification;
        private System.Windows.Forms.Label lbl_Double;
        private System.Windows.Forms.Label lbl_Micrometer;
        private System.Windows.Forms.Label lbl_mmmin;
        private System.Windows.Forms.Label lbl_InchingAmount;
        private System.Windows.Forms.Label lbl_JOGSpeed;
        private System.Windows.Forms.Label lbl_StepMode;
        private System.Windows.Forms.Label lbl_StartData;
        private System.Windows.Forms.Label lbl_PositioningData;
        private System.Windows.Forms.Label lbl_AccelerationTime;
        private System.Windows.Forms.Label lbl_SpeedOverride;
        private System.Windows.Forms.Label lbl_Percent;
        private System.Windows.Forms.Label lbl_mmminFromZero;
        private System.Windows.Forms.Label lbl_SpeedChangeValue;
        private System.Windows.Forms.Label lbl_msDeceleration;
        private System.Windows.Forms.Label lbl_msAcceleration;
        private System.Windows.Forms.Label lbl_DecelerationTime;
        private System.Windows.Forms.Label lbl_mm;
        private System.Windows.Forms.Label lbl_CurrentValueChange;
        private System.Windows.Forms.Label lbl_TargetUnit;
        private System.Windows.Forms.Label lbl_Test;
        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label lbl_Point;
        private System.Windows.Forms.Label lbl_Block;
        private System.Windows.Forms.Label lbl_1Axis;
        private System.Windows.Forms.Label lbl_2Axis;
        private System.Windows.Forms.Label lbl_3Axis;
        private System.Windows.Forms.Label lbl_4Axis;
        private System.Windows.Forms.Label lbl_StartDataNo;

        private System.Windows.Forms.ComboBox cmb_Guidance;
        private System.Windows.Forms.ComboBox cmb_Axis;
        private System.Windows.Forms.ComboBox cmb_Homing;
        private System.Windows.Forms.ComboBox cmb_StepMode;

        private System.Windows.Forms.Button btn_StartUp;
        private System.Windows.Forms.Button btn_Skip;
        private System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.Button btn_AxisStop;
        private System.Windows.Forms.Button btn_AxisRestart;
        private System.Windows.Forms.Button btn_PositioningEnd;
        private System.Windows.Forms.Button btn_ErrWar_Confirmation;
        private System.Windows.Forms.Button btn_ErrWar_Reset;
        private System.Windows.Forms.Button btn_OFF_Request;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Button btn_Homing;
        private System.Windows.Forms.Button btn_Reversal;
        private System.Windows.Forms.Button btn_NormalRotation;
        private System.Windows.Forms.Button btn_Setting;
        private System.Windows.Forms.Button btn_Continue;
        private System.Windows.Forms.Button btn_SpeedChange;
        private System.Windows.Forms.Button btn_SpeedOverride;
        private System.Windows.Forms.Button btn_CurrentValueChange;

        private System.Windows.Forms.Panel Pnl_Homing;
        private System.Windows.Forms.Panel Pnl_Positioning;
        private System.Windows.Forms.Panel Pnl_SpeedChange;
        private System.Windows.Forms.Panel Pnl_Other;
        private System.Windows.Forms.Panel Pnl_RadioPos;
        private System.Windows.Forms.Panel Pnl_RadioBlock;
        private System.Windows.Forms.Panel Pnl_RadioSync;

        private System.Windows.Forms.GroupBox ZeroReturn;
        private System.Windows.Forms.GroupBox MPG;
        private System.Windows.Forms.GroupBox JOGBehavior;
        private System.Windows.Forms.GroupBox ExternalCommand;
        private System.Windows.Forms.GroupBox Step;
        private System.Windows.Forms.GroupBox StartKind;
        private System.Windows.Forms.GroupBox TimeChange;
        private System.Windows.Forms.GroupBox OverRide;
        private System.Windows.Forms.GroupBox SpeedChange;
        private System.Windows.Forms.GroupBox CurrentValueChange;

        private System.Windows.Forms.CheckBox MPGEnableFlag;
        private System.Windows.Forms.CheckBox StepStart;
        private System.Windows.Forms.CheckBox ChangeTime;
        private System.Windows.Forms.CheckBox ExternalCommandEnable;
        private System.Windows.Forms.CheckBox Speed_PositionSwitchingAllow;
        private System.Windows.Forms.CheckBox Position_SpeedSwitchingAllow;

        private System.Windows.Forms.TextBox txt_InputMagnification;
        private System.Windows.Forms.TextBox txt_InchingAmount;
        private System.Windows.Forms.TextBox txt_JOGSpeed;
        private System.Windows.Forms.TextBox txt_Positioning;
        private System.Windows.Forms.TextBox txt_SpeedOverride;
        private System.Windows.Forms.TextBox txt_SpeedChangeValue;
        private System.Windows.Forms.TextBox txt_DecelerationTime;
        private System.Windows.Forms.TextBox txt_AccelerationTime;
        private System.Windows.Forms.TextBox txt_CurrentValueChange;
        private System.Windows.Forms.TextBox txt_TargetUnit;
        private System.Windows.Forms.TextBox txt_Address;
        private System.Windows.Forms.TextBox txt_Point;
        private System.Windows.Forms.TextBox txt_Block;
        private System.Windows.Forms.TextBox txt_Axis1;
        private System.Windows.Forms.TextBox txt_Axis2;
        private System.Windows.Forms.TextBox txt_Axis3;
        private System.Windows.Forms.TextBox txt_Axis4;

        private System.Windows.Forms.RadioButton radio_pos;
        private System.Windows.Forms.RadioButton radio_Sync;
        private System.Windows.Forms.RadioButton radio_Block;

        private System.Windows.Forms.Panel panel_C1Grid;

        private System.Windows.Forms.Label lbl_Line;
    }
}
