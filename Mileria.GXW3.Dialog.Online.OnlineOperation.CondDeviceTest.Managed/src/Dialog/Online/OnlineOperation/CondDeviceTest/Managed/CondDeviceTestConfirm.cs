/*
 * A dialog that lists conditional device test entries in a fixed 32-row grid and lets the user
 * read, register and release them on the controller, or read and write them as a file. Initialize
 * stores the controller object, fills every text from it, loads the first list into
 * m_stDisplayDataList, creates the rows and draws them. Every later action goes through the
 * controller, replaces or updates that list, and redraws it with DisplayData, while ShowMessage
 * turns result codes into message boxes. The form also tells the main window when it loses focus,
 * refuses activation while the main frame is disabled, and disposes itself once closed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.CondDeviceTest.Managed
{
///<summary>実行条件付デバイステスト登録/解除ダイアログ（実装）</summary>
public class CondDeviceTestConfirm : Form
{
	/// *************************************************************************
	/// <summary>
	/// 表示行数
	/// </summary>
	/// *************************************************************************
	private const int GXW3_CONFIRM_ROW_MAX = 32;

	/// *************************************************************************
	/// <summary>
	/// アクティブにせず、マウスメッセージを破棄する
	/// </summary>
	/// *************************************************************************
	private const int MA_NOACTIVATEANDEAT = 4;

	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログのコンストラクタ
	/// </summary>
	/// *************************************************************************
	public CondDeviceTestConfirm()
	{
		// InitializeComponent only builds the controls and wires the handlers. Initialize must be
		// called before the form is shown, because every handler uses
		// m_CondDeviceTestConfirmControl, which is set there.
		InitializeComponent();
	}

	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログのデストラクタ
	/// </summary>
	/// *************************************************************************
	~CondDeviceTestConfirm()
	{
	}

	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログ初期化
	/// </summary>
	/// <param name="CCondDeviceTestConfirmCtrl">[in] 実行条件付デバイステスト登録/解除ダイアログコントローラ</param>
	/// <returns>true : 成功 <br/>
	///          false: 失敗 </returns>
	/// *************************************************************************
	public bool Initialize(CondDeviceTestConfirmControl CCondDeviceTestConfirmCtrl)
	{
		bool bRet = true;
		// The controller is stored first because every text lookup below and every handler goes
		// through it.
		m_CondDeviceTestConfirmControl = CCondDeviceTestConfirmCtrl;
		//テキスト取得
		this.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_CONFTITLE);
		//表示データの状態
		m_LabelDisplayStatus.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_DISPLAYTYPE);
		//表示データの状態値
		m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_NODATA);
		//列ヘッダー
		m_NoColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_TEMP);
		// Together with the header just above, the header texts follow the column order, which is
		// the Cells index 0 to 10 that DisplayData writes.
		m_SelectedColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_SELECT);
		m_PouFileColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_POUFILE);
		m_PouNameColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_POUNAME);
		m_StepNoColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_STEPNO);
		m_LabelDeviceColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_DEVLABEL);
		m_AssignedDeviceColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_ASSIGNED);
		m_DataTypeColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_DATATYPE);
		m_SettingValueColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_SETVALUE);
		m_OperationTimingColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_EXECTIMING);
		m_CommentColumn.HeaderText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_COMMENT);
		//オンライン操作
		m_GroupOnline.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_ONLINE);
		//登録状況読出
		m_ButtonLoadRegister.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_READSTATE);
		//選択条件解除
		m_ButtonReleaseSelected.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_RELEASESELECT);
		//一括登録
		m_ButtonRegisterAll.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_REGISTALL);
		//一括解除
		m_ButtonReleaseAll.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_RELEASEALL);
		//ファイル操作
		m_GroupFile.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_FILE);
		//ファイル読出
		m_ButtonReadFile.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_READFILE);
		//ファイル書込
		m_ButtonWrite.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_WRITEFILE);
		//閉じる
		m_ButtonClose.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_CLOSE);

		//表示データ初期化
		InitDisplayData();
		// The rows are created here, after the data is fetched and before DisplayData, which needs
		// them to exist.
		CreateDefaultDisplayDataGird();
		//画面に反映
		DisplayData();

		// Initialize returns true on every path shown.
		return bRet;
	}

	/// *************************************************************************
	/// <summary>
	/// このフォームのcomponents
	/// </summary>
	/// *************************************************************************
	private System.ComponentModel.IContainer components;
	#region Windows Form Designer generated code

	/// *************************************************************************
    /// <summary>
    /// 使用されているリソースに後処理を実行します。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定が'disposing'</param>
	/// *************************************************************************
	protected override void Dispose(bool disposing)
	{
        // The handlers are detached inside try/catch so that a failure while detaching still lets
        // the components be disposed.
        if (disposing && components != null)
        {
            // Each handler is removed with a new delegate of the same method. Delegate removal
            // matches by target and method, so this detaches the handler added in
            // InitializeComponent.
            try
            {
                m_GridDisplayData.KeyDown -= new KeyEventHandler(this.m_GridDisplayData_KeyDown);
                m_ButtonClose.Click -= new EventHandler(this.m_ButtonClose_Click);
                m_ButtonRegisterAll.Click -= new EventHandler(this.m_ButtonRegisterAll_Click);
                m_ButtonReleaseAll.Click -= new EventHandler(this.m_ButtonReleaseAll_Click);
                m_ButtonReleaseSelected.Click -= new EventHandler(this.m_ButtonReleaseSelected_Click);
                m_ButtonLoadRegister.Click -= new EventHandler(this.m_ButtonLoadRegister_Click);
                m_ButtonWrite.Click -= new EventHandler(this.m_ButtonWrite_Click);
                m_ButtonReadFile.Click -= new EventHandler(this.m_ButtonReadFile_Click);
                Deactivate -= new EventHandler(this.CondDeviceTestConfirm_DeActivated);
                FormClosing -= new FormClosingEventHandler(this.CondDeviceTestConfirmClosing);
                FormClosed -= new FormClosedEventHandler(this.CondDeviceTestConfirmClosed);
                KeyDown -= new KeyEventHandler(this.CondDeviceTestConfirm_KeyDown);
            }
            catch
            {
            }
            components.Dispose();
		}
		// base.Dispose runs on every call, whether disposing is true or false.
		base.Dispose( disposing );
	}
	
	/// *************************************************************************
    /// <summary>
    /// このメソッドはデザイナでサポートされています。コード エディタで
    /// このメソッドの内容を絶対変更しないでください。
    /// </summary>
	/// *************************************************************************
    private void InitializeComponent()
    {
        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
        DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();

        this.m_GridDisplayData = new DataGridView();
        this.m_NoColumn = new DataGridViewTextBoxColumn();
        this.m_SelectedColumn = new DataGridViewCheckBoxColumn();
        this.m_PouFileColumn = new DataGridViewTextBoxColumn();
        this.m_PouNameColumn = new DataGridViewTextBoxColumn();
        this.m_StepNoColumn = new DataGridViewTextBoxColumn();
        this.m_LabelDeviceColumn = new DataGridViewTextBoxColumn();
        this.m_AssignedDeviceColumn = new DataGridViewTextBoxColumn();
        this.m_DataTypeColumn = new DataGridViewTextBoxColumn();
        this.m_SettingValueColumn = new DataGridViewTextBoxColumn();
        this.m_OperationTimingColumn = new DataGridViewTextBoxColumn();
        this.m_CommentColumn = new DataGridViewTextBoxColumn();
        this.m_LabelDisplayStatus = new Label();
        this.m_LabelDisplayTypeValue = new Label();
        this.m_ButtonClose = new Button();
        this.m_GroupOnline = new GroupBox();
        this.m_ButtonRegisterAll = new Button();
        this.m_ButtonReleaseAll = new Button();
        this.m_ButtonReleaseSelected = new Button();
        this.m_ButtonLoadRegister = new Button();
        this.m_GroupFile = new GroupBox();
        this.m_ButtonWrite = new Button();
        this.m_ButtonReadFile = new Button();
        ((System.ComponentModel.ISupportInitialize)(this.m_GridDisplayData)).BeginInit();
        this.m_GroupOnline.SuspendLayout();
        this.m_GroupFile.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_GridDisplayData
        // 
        this.m_GridDisplayData.AllowUserToAddRows = false;
        this.m_GridDisplayData.AllowUserToDeleteRows = false;
        this.m_GridDisplayData.AllowUserToResizeRows = false;
        this.m_GridDisplayData.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
        dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.BottomCenter;
        dataGridViewCellStyle1.BackColor = SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
        dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
        this.m_GridDisplayData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.m_GridDisplayData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.m_GridDisplayData.Columns.AddRange(new DataGridViewColumn[] {
            this.m_NoColumn,
            this.m_SelectedColumn,
            this.m_PouFileColumn,
            this.m_PouNameColumn,
            this.m_StepNoColumn,
            this.m_LabelDeviceColumn,
            this.m_AssignedDeviceColumn,
            this.m_DataTypeColumn,
            this.m_SettingValueColumn,
            this.m_OperationTimingColumn,
            this.m_CommentColumn});
        this.m_GridDisplayData.EditMode = DataGridViewEditMode.EditOnKeystroke;
        this.m_GridDisplayData.Location = new System.Drawing.Point(12, 36);
        this.m_GridDisplayData.MultiSelect = false;
        this.m_GridDisplayData.Name = "m_GridDisplayData";
        this.m_GridDisplayData.RowHeadersVisible = false;
        this.m_GridDisplayData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.m_GridDisplayData.RowTemplate.Height = 20;
        this.m_GridDisplayData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.m_GridDisplayData.Size = new Size(929, 343);
        this.m_GridDisplayData.TabIndex = 2;
        this.m_GridDisplayData.KeyDown += new KeyEventHandler(this.m_GridDisplayData_KeyDown);
        // 
        // m_NoColumn
        // 
        this.m_NoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = Color.LightGray;
        this.m_NoColumn.DefaultCellStyle = dataGridViewCellStyle2;
        this.m_NoColumn.HeaderText = "No.";
        this.m_NoColumn.Name = "m_NoColumn";
        this.m_NoColumn.ReadOnly = true;
        this.m_NoColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_NoColumn.Width = 40;
        // 
        // m_SelectedColumn
        // 
        this.m_SelectedColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        this.m_SelectedColumn.HeaderText = "選択";
        this.m_SelectedColumn.Name = "m_SelectedColumn";
        this.m_SelectedColumn.Resizable = DataGridViewTriState.True;
        this.m_SelectedColumn.Width = 60;
        // 
        // m_PouFileColumn
        // 
        this.m_PouFileColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_PouFileColumn.DefaultCellStyle = dataGridViewCellStyle3;
        this.m_PouFileColumn.HeaderText = "プログラムファイル";
        this.m_PouFileColumn.Name = "m_PouFileColumn";
        this.m_PouFileColumn.ReadOnly = true;
        this.m_PouFileColumn.Resizable = DataGridViewTriState.True;
        this.m_PouFileColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_PouNameColumn
        // 
        this.m_PouNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_PouNameColumn.DefaultCellStyle = dataGridViewCellStyle4;
        this.m_PouNameColumn.HeaderText = "プログラム部品";
        this.m_PouNameColumn.Name = "m_PouNameColumn";
        this.m_PouNameColumn.ReadOnly = true;
        this.m_PouNameColumn.Resizable = DataGridViewTriState.True;
        this.m_PouNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_StepNoColumn
        // 
        this.m_StepNoColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_StepNoColumn.DefaultCellStyle = dataGridViewCellStyle5;
        this.m_StepNoColumn.HeaderText = "ステップNo";
        this.m_StepNoColumn.Name = "m_StepNoColumn";
        this.m_StepNoColumn.ReadOnly = true;
        this.m_StepNoColumn.Resizable = DataGridViewTriState.True;
        this.m_StepNoColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_StepNoColumn.Width = 65;
        // 
        // m_LabelDeviceColumn
        // 
        this.m_LabelDeviceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_LabelDeviceColumn.DefaultCellStyle = dataGridViewCellStyle6;
        this.m_LabelDeviceColumn.HeaderText = "デバイス/ラベル";
        this.m_LabelDeviceColumn.Name = "m_LabelDeviceColumn";
        this.m_LabelDeviceColumn.ReadOnly = true;
        this.m_LabelDeviceColumn.Resizable = DataGridViewTriState.True;
        this.m_LabelDeviceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_AssignedDeviceColumn
        // 
        this.m_AssignedDeviceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_AssignedDeviceColumn.DefaultCellStyle = dataGridViewCellStyle7;
        this.m_AssignedDeviceColumn.HeaderText = "割付デバイス";
        this.m_AssignedDeviceColumn.Name = "m_AssignedDeviceColumn";
        this.m_AssignedDeviceColumn.ReadOnly = true;
        this.m_AssignedDeviceColumn.Resizable = DataGridViewTriState.True;
        this.m_AssignedDeviceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_AssignedDeviceColumn.Width = 120;
        // 
        // m_DataTypeColumn
        // 
        this.m_DataTypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_DataTypeColumn.DefaultCellStyle = dataGridViewCellStyle8;
        this.m_DataTypeColumn.HeaderText = "データ型";
        this.m_DataTypeColumn.Name = "m_DataTypeColumn";
        this.m_DataTypeColumn.ReadOnly = true;
        this.m_DataTypeColumn.Resizable = DataGridViewTriState.True;
        this.m_DataTypeColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        this.m_DataTypeColumn.Width = 150;
        // 
        // m_SettingValueColumn
        // 
        this.m_SettingValueColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_SettingValueColumn.DefaultCellStyle = dataGridViewCellStyle9;
        this.m_SettingValueColumn.HeaderText = "設定値";
        this.m_SettingValueColumn.Name = "m_SettingValueColumn";
        this.m_SettingValueColumn.ReadOnly = true;
        this.m_SettingValueColumn.Resizable = DataGridViewTriState.True;
        this.m_SettingValueColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_OperationTimingColumn
        // 
        this.m_OperationTimingColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_OperationTimingColumn.DefaultCellStyle = dataGridViewCellStyle10;
        this.m_OperationTimingColumn.HeaderText = "実行タイミング";
        this.m_OperationTimingColumn.Name = "m_OperationTimingColumn";
        this.m_OperationTimingColumn.ReadOnly = true;
        this.m_OperationTimingColumn.Resizable = DataGridViewTriState.True;
        this.m_OperationTimingColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_CommentColumn
        // 
        this.m_CommentColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleCenter;
        this.m_CommentColumn.DefaultCellStyle = dataGridViewCellStyle11;
        this.m_CommentColumn.HeaderText = "コメント";
        this.m_CommentColumn.Name = "m_CommentColumn";
        this.m_CommentColumn.ReadOnly = true;
        this.m_CommentColumn.Resizable = DataGridViewTriState.True;
        this.m_CommentColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
        // 
        // m_LabelDisplayStatus
        // 
        this.m_LabelDisplayStatus.AutoSize = true;
        this.m_LabelDisplayStatus.Location = new System.Drawing.Point(12, 9);
        this.m_LabelDisplayStatus.Name = "m_LabelDisplayStatus";
        this.m_LabelDisplayStatus.Size = new System.Drawing.Size(97, 12);
        this.m_LabelDisplayStatus.TabIndex = 0;
        this.m_LabelDisplayStatus.Text = "表示データの状態：";
        // 
        // m_LabelDisplayTypeValue
        // 
        this.m_LabelDisplayTypeValue.AutoSize = true;
        this.m_LabelDisplayTypeValue.Location = new System.Drawing.Point(160, 9);
        this.m_LabelDisplayTypeValue.Name = "m_LabelDisplayTypeValue";
        this.m_LabelDisplayTypeValue.Size = new System.Drawing.Size(11, 12);
        this.m_LabelDisplayTypeValue.TabIndex = 1;
        this.m_LabelDisplayTypeValue.Text = "-";
        // 
        // m_ButtonClose
        // 
        this.m_ButtonClose.Location = new System.Drawing.Point(831, 455);
        this.m_ButtonClose.Margin = new Padding(1);
        this.m_ButtonClose.Name = "m_ButtonClose";
        this.m_ButtonClose.Size = new System.Drawing.Size(75, 30);
        this.m_ButtonClose.TabIndex = 5;
        this.m_ButtonClose.Text = "閉じる";
        this.m_ButtonClose.UseVisualStyleBackColor = true;
        this.m_ButtonClose.Click += new EventHandler(this.m_ButtonClose_Click);
        // 
        // m_GroupOnline
        // 
        this.m_GroupOnline.Controls.Add(this.m_ButtonRegisterAll);
        this.m_GroupOnline.Controls.Add(this.m_ButtonReleaseAll);
        this.m_GroupOnline.Controls.Add(this.m_ButtonReleaseSelected);
        this.m_GroupOnline.Controls.Add(this.m_ButtonLoadRegister);
        this.m_GroupOnline.Location = new System.Drawing.Point(14, 398);
        this.m_GroupOnline.Name = "m_GroupOnline";
        this.m_GroupOnline.Size = new System.Drawing.Size(384, 87);
        this.m_GroupOnline.TabIndex = 3;
        this.m_GroupOnline.TabStop = false;
        this.m_GroupOnline.Text = "デバイステスト条件PC操作";
        // 
        // m_ButtonRegisterAll
        // 
        this.m_ButtonRegisterAll.Location = new System.Drawing.Point(6, 55);
        this.m_ButtonRegisterAll.Margin = new Padding(1);
        this.m_ButtonRegisterAll.Name = "m_ButtonRegisterAll";
        this.m_ButtonRegisterAll.Size = new System.Drawing.Size(180, 30);
        this.m_ButtonRegisterAll.TabIndex = 2;
        this.m_ButtonRegisterAll.Text = "一括登録(&R)";
        this.m_ButtonRegisterAll.UseVisualStyleBackColor = true;
        this.m_ButtonRegisterAll.Click += new EventHandler(this.m_ButtonRegisterAll_Click);
        // 
        // m_ButtonReleaseAll
        // 
        this.m_ButtonReleaseAll.Location = new System.Drawing.Point(192, 55);
        this.m_ButtonReleaseAll.Margin = new Padding(1);
        this.m_ButtonReleaseAll.Name = "m_ButtonReleaseAll";
        this.m_ButtonReleaseAll.Size = new System.Drawing.Size(180, 30);
        this.m_ButtonReleaseAll.TabIndex = 3;
        this.m_ButtonReleaseAll.Text = "一括解除(&A)";
        this.m_ButtonReleaseAll.UseVisualStyleBackColor = true;
        this.m_ButtonReleaseAll.Click += new EventHandler(this.m_ButtonReleaseAll_Click);
        // 
        // m_ButtonReleaseSelected
        // 
        this.m_ButtonReleaseSelected.Location = new System.Drawing.Point(192, 18);
        this.m_ButtonReleaseSelected.Margin = new Padding(1);
        this.m_ButtonReleaseSelected.Name = "m_ButtonReleaseSelected";
        this.m_ButtonReleaseSelected.Size = new System.Drawing.Size(180, 30);
        this.m_ButtonReleaseSelected.TabIndex = 1;
        this.m_ButtonReleaseSelected.Text = "選択条件解除(&D)";
        this.m_ButtonReleaseSelected.UseVisualStyleBackColor = true;
        this.m_ButtonReleaseSelected.Click += new EventHandler(this.m_ButtonReleaseSelected_Click);
        // 
        // m_ButtonLoadRegister
        // 
        this.m_ButtonLoadRegister.Location = new System.Drawing.Point(6, 18);
        this.m_ButtonLoadRegister.Margin = new Padding(1);
        this.m_ButtonLoadRegister.Name = "m_ButtonLoadRegister";
        this.m_ButtonLoadRegister.Size = new System.Drawing.Size(180, 30);
        this.m_ButtonLoadRegister.TabIndex = 0;
        this.m_ButtonLoadRegister.Text = "登録状況読出(&U)";
        this.m_ButtonLoadRegister.UseVisualStyleBackColor = true;
        this.m_ButtonLoadRegister.Click += new EventHandler(this.m_ButtonLoadRegister_Click);
        // 
        // m_GroupFile
        // 
        this.m_GroupFile.Controls.Add(this.m_ButtonWrite);
        this.m_GroupFile.Controls.Add(this.m_ButtonReadFile);
        this.m_GroupFile.Location = new System.Drawing.Point(400, 398);
        this.m_GroupFile.Name = "m_GroupFile";
        this.m_GroupFile.Size = new System.Drawing.Size(266, 79);
        this.m_GroupFile.TabIndex = 4;
        this.m_GroupFile.TabStop = false;
        this.m_GroupFile.Text = "ファイル操作";
        // 
        // m_ButtonWrite
        // 
        this.m_ButtonWrite.Location = new System.Drawing.Point(131, 31);
        this.m_ButtonWrite.Margin = new Padding(1);
        this.m_ButtonWrite.Name = "m_ButtonWrite";
        this.m_ButtonWrite.Size = new System.Drawing.Size(119, 30);
        this.m_ButtonWrite.TabIndex = 1;
        this.m_ButtonWrite.Text = "ファイル書込(&W)";
        this.m_ButtonWrite.UseVisualStyleBackColor = true;
        this.m_ButtonWrite.Click += new EventHandler(this.m_ButtonWrite_Click);
        // 
        // m_ButtonReadFile
        // 
        this.m_ButtonReadFile.Location = new System.Drawing.Point(6, 31);
        this.m_ButtonReadFile.Margin = new Padding(1);
        this.m_ButtonReadFile.Name = "m_ButtonReadFile";
        this.m_ButtonReadFile.Size = new System.Drawing.Size(119, 30);
        this.m_ButtonReadFile.TabIndex = 0;
        this.m_ButtonReadFile.Text = "ファイル読出(&E)";
        this.m_ButtonReadFile.UseVisualStyleBackColor = true;
        this.m_ButtonReadFile.Click += new EventHandler(this.m_ButtonReadFile_Click);
        // 
        // CondDeviceTestConfirm
        // 
        this.AcceptButton = this.m_ButtonClose;
        this.AutoScaleMode = AutoScaleMode.None;
        this.ClientSize = new System.Drawing.Size(944, 497);
        this.Controls.Add(this.m_GroupFile);
        this.Controls.Add(this.m_GroupOnline);
        this.Controls.Add(this.m_ButtonClose);
        this.Controls.Add(this.m_LabelDisplayTypeValue);
        this.Controls.Add(this.m_LabelDisplayStatus);
        this.Controls.Add(this.m_GridDisplayData);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "CondDeviceTestConfirm";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.Text = "実行条件付きデバイステスト登録/解除";
        this.Deactivate += new EventHandler(this.CondDeviceTestConfirm_DeActivated);
        this.FormClosing += new FormClosingEventHandler(this.CondDeviceTestConfirmClosing);
        this.FormClosed += new FormClosedEventHandler(this.CondDeviceTestConfirmClosed);
        this.KeyDown += new KeyEventHandler(this.CondDeviceTestConfirm_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.m_GridDisplayData)).EndInit();
        this.m_GroupOnline.ResumeLayout(false);
        this.m_GroupFile.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }
	#endregion
	
	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログが閉じる時
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">FormClosingイベント</param>
	/// *************************************************************************
	private void CondDeviceTestConfirmClosing(object sender, FormClosingEventArgs e)
	{
		// The controller's BeforeClose runs on every close path, whether the Close button, Escape,
		// Enter or the window frame, and before FormClosed disposes the form.
		m_CondDeviceTestConfirmControl.BeforeClose();
		// The main window is told that this child frame lost focus, both when closing and, further
		// down, on deactivation.
		PostMessage(Process.GetCurrentProcess().MainWindowHandle, (uint)GXW3Message.GXW3_CHILDFRAME_KILLFOCUS, this.Handle, 0);
	}

	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログのKeyDown
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">キー ダウン イベントの引数</param>
	/// *************************************************************************
	private void CondDeviceTestConfirm_KeyDown(object sender, KeyEventArgs e)
	{
		// KeyPreview is on, so these keys reach the form before the focused control.
		if (Keys.Escape == e.KeyCode)
		{
			e.Handled = true;
			// Close raises FormClosing and FormClosed, so Escape goes through the same BeforeClose
			// and self-dispose steps as the Close button.
			Close();
    		return;
		}
		else if (Keys.Tab == e.KeyCode)
		{
			e.Handled = true;
			// Tab is handled here so that focus still moves while a control such as the grid has
			// focus. Shift reverses the direction.
			this.SelectNextControl(this.ActiveControl, !e.Shift, true, true, true);
			return;
		}
		else if (Keys.Return == e.KeyCode)
		{
			//閉じるボタン
		    if (m_ButtonClose.Focused)
		    {
		    	// PerformClick raises the same Click handler as a mouse click, so Enter on a
		    	// focused button does exactly what clicking it does.
		    	e.Handled = true;
		    	m_ButtonClose.PerformClick();
		    	return;
		    }
			//登録読出ボタン
		    else if (m_ButtonLoadRegister.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonLoadRegister.PerformClick();
		    	return;
		    }
			//ファイル読出ボタン
		    else if (m_ButtonReadFile.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonReadFile.PerformClick();
		    	return;
		    }
			//一括登録ボタン
		    else if (m_ButtonRegisterAll.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonRegisterAll.PerformClick();
		    	return;
		    }
			//一括解除ボタン
		    else if (m_ButtonReleaseAll.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonReleaseAll.PerformClick();
		    	return;
		    }
			//選択条件解除ボタン
		    else if (m_ButtonReleaseSelected.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonReleaseSelected.PerformClick();
		    	return;
		    }
			//ファイル書込ボタン
		    else if (m_ButtonWrite.Focused)
		    {
		    	e.Handled = true;
		    	m_ButtonWrite.PerformClick();
		    	return;
		    }
		    //その他
		    else
		    {
		    	// Enter on any other control, including the grid, triggers Close, the same as the
		    	// AcceptButton.
		    	e.Handled = true;
		    	m_ButtonClose.PerformClick();
		    	return;
		    }
		}
		else if (e.Alt)
		{
			// These Alt keys match the mnemonic letters in the designer's button texts. They are
			// separate ifs, but only one key code can match a single key press.
			if (Keys.U == e.KeyCode)
			{
				// The button is focused before the click so that focus is on it during and after
				// the action. SuppressKeyPress keeps the letter from reaching the grid.
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonLoadRegister.Focus();
				m_ButtonLoadRegister.PerformClick();
			}
			if (Keys.D == e.KeyCode)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonReleaseSelected.Focus();
				m_ButtonReleaseSelected.PerformClick();
			}
			if (Keys.R == e.KeyCode)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonRegisterAll.Focus();
				m_ButtonRegisterAll.PerformClick();
			}
			if (Keys.A == e.KeyCode)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonReleaseAll.Focus();
				m_ButtonReleaseAll.PerformClick();
			}
			if (Keys.E == e.KeyCode)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonReadFile.Focus();
				m_ButtonReadFile.PerformClick();
			}
			if (Keys.W == e.KeyCode)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				m_ButtonWrite.Focus();
				m_ButtonWrite.PerformClick();
			}
		}
	}
	
	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログ非アクティブ
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数EventArgs e</param>
	/// *************************************************************************
	private void CondDeviceTestConfirm_DeActivated(object sender, EventArgs e)
	{
		// The message is posted, so the main window handles it later and this handler does not
		// wait. The wParam carries this form's handle.
		PostMessage(Process.GetCurrentProcess().MainWindowHandle, (uint)GXW3Message.GXW3_CHILDFRAME_KILLFOCUS, this.Handle, 0);
	}
	
	/// *************************************************************************
	/// <summary>
	/// 実行条件付デバイステスト登録/解除ダイアログの閉じる
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void CondDeviceTestConfirmClosed(object sender, FormClosedEventArgs e)
	{
		// The form disposes itself once closed, so the instance cannot be shown again.
		Dispose(true);
	}
	
	/// *************************************************************************
	/// <summary>
	/// 登録状況を読出する
	/// </summary>
	/// <returns>処理結果             <br/>
	///          false..読出失敗      <br/>
	///          true ..読出成功</returns>
	/// *************************************************************************
	private bool DoLoadRegisterData()
	{
		int iRet = 0;
	    List<ConfirmDisplayData> stNewDisplayDataList = new List<ConfirmDisplayData>();

	    //登録状況読出
	    iRet = m_CondDeviceTestConfirmControl.DoLoadRegisterInfo(out stNewDisplayDataList);
	    // Return code 29 is handled as a success for display, so the grid is refreshed with the
	    // new list. The message for 29 is still shown below, and only after that is the code
	    // turned into 0 for the caller.
	    if (iRet == 0 || 29 == iRet)
	    {
	    	// The list is replaced, not merged, so rows read from a file or from an earlier load
	    	// disappear from the grid.
	    	m_stDisplayDataList = stNewDisplayDataList;
	    	DisplayData();
	    }

		//メッセージ表示
		ShowMessage(iRet);

		// The 29 to 0 conversion has to come after ShowMessage. Doing it first would hide the
		// message that belongs to 29.
		if (29 == iRet)
		{
			iRet = 0;
		}

		// The callers use the result to decide whether to change the status label, so 29 counts as
		// a success there too.
		return iRet == 0 ? true : false;
	}

	/// *************************************************************************
	/// <summary>
	/// 一括登録
	/// </summary>
	/// *************************************************************************
	private void DoRegisterAll()
	{
		// Register-all runs its steps in order: build the check list, ask the user, run the
		// offline check, release everything, register the list, then reload. Each failure shows
		// its message and stops the remaining steps.
		int iRet = 0;
		List<RegisterDisplayData> stRegisterData;
		iRet = m_CondDeviceTestConfirmControl.MakeOFFLineCheckList(m_stDisplayDataList, out stRegisterData);
		if (iRet != 0)
		{
			ShowMessage(iRet);
			return;
		}
		
		//確認
	    string strConfirmText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_REGISTERCONFIRM);
		string strCaption = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_MSGCAPTION);
		// Yes is the default button here, unlike release-all, where the default is No.
		DialogResult dlgResult = MessageBox.Show(strConfirmText,
												 strCaption,
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Exclamation,
                                                 MessageBoxDefaultButton.Button1);
		if (dlgResult != DialogResult.Yes)
        {	
        	return;
        }
		
		int iRegisterError = -1;
		//一括登録前シミュレーション
		iRet = m_CondDeviceTestConfirmControl.DoOFFLineCheck(stRegisterData, out iRegisterError);
		// A failing check returns before DoReleaseAll is called, so this method releases nothing
		// in that case.
		if (iRet != 0)
		{
			ShowMessage(iRet);
			//identacheckの場合、エラー発生した位置をGridフォーカス位置にする。
			if ((int)OnlineResultID.RID_CDT_CHECKERROR != iRet && -1 != iRegisterError)
			{
				// iRegisterError is used directly as a grid row. This relies on the check list
				// following the same order as m_stDisplayDataList and the grid.
				m_GridDisplayData.Rows[iRegisterError].Selected = true;
			}
			return;
		}

		//一括解除
		iRet = m_CondDeviceTestConfirmControl.DoReleaseAll(1);
		// The release before registering passes 1, while the release-all button path passes 2.
		// Registration starts only after this release succeeds.
		if (iRet != 0)
		{
			ShowMessage(iRet);
			return;
		}

		//一括登録
		iRet = m_CondDeviceTestConfirmControl.DoRegisterAll(m_stDisplayDataList, out iRegisterError);
		if (iRet != 0)
		{
			ShowMessage(iRet);
			//エラー発生した位置をGridフォーカス位置にする。
			if (-1 != iRegisterError)
			{
				m_GridDisplayData.Rows[iRegisterError].Selected = true;
			}
			return;
		}

		//登録情報更新
		DoLoadRegisterData();
	}
	
	
	/// *************************************************************************
	/// <summary>
	/// 一括解除
	/// </summary>
	/// *************************************************************************
	private void DoReleaseAll()
	{
		//一括解除
		int iRet = 0;
		
		//確認
	    string strConfirmText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_RELEASEALLCONFIRM);
		string strCaption = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_MSGCAPTION);
		// No is the default button, so pressing Enter at this prompt does not release everything.
		DialogResult dlgResult = MessageBox.Show(strConfirmText,
												 strCaption,
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Exclamation,
                                                 MessageBoxDefaultButton.Button2);
		if (dlgResult != DialogResult.Yes)
        {	
        	return;
        }
        
		//一括解除
		iRet = m_CondDeviceTestConfirmControl.DoReleaseAll(2);
		// On failure there is no reload, so the grid and status label stay as they were.
		if (iRet != 0)
		{
			ShowMessage(iRet);
			return;
		}

		//登録情報更新
		if (DoLoadRegisterData())
		{
			// After a successful release-all and reload, the status label shows NODATA.
			// DoLoadRegisterData already shows its own message.
			m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_NODATA);
		}
	}


	/// *************************************************************************
	/// <summary>
	/// 選択条件解除
	/// </summary>
	/// *************************************************************************
	private void DoReleaseSelected()
	{
		//選択条件解除
		int iRet = 0;
		int iOutReleaseError = -1;
		
		//画面データを設定する
		SaveGridData();

		List<ST_CONDDEVICETEST_INFO_MNG> stReleaseData = new List<ST_CONDDEVICETEST_INFO_MNG>();
		List<int> stReleaseIndex = new List<int>();
		
		// MakeReleaseData reads bIsSelected from the list, not from the grid, so SaveGridData has
		// to run first. It returns two parallel lists: the data to release and, at the same
		// position, the grid row that data came from.
		iRet = m_CondDeviceTestConfirmControl.MakeReleaseData(m_stDisplayDataList, out stReleaseData, out stReleaseIndex);
		if (iRet != 0)
		{
			ShowMessage(iRet);
			return;
		}

		//確認
	    string strConfirmText = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_RELEASESELECTCONFIRM);
		string strCaption = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_MSGCAPTION);
		// Yes is the default button, as with register-all.
		DialogResult dlgResult = MessageBox.Show(strConfirmText,
												 strCaption,
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Exclamation,
                                                 MessageBoxDefaultButton.Button1);
		if (dlgResult != DialogResult.Yes)
        {	
        	return;
        }


		//選択条件解除
		iRet = m_CondDeviceTestConfirmControl.DoReleaseSelectedData(stReleaseData, out iOutReleaseError);
		if (iRet != 0)
		{
			ShowMessage(iRet);
			
			//識別番号からGridの位置番号に変換
			//エラー発生した位置をGridフォーカス位置にする。
			if (-1 != iOutReleaseError)
			{
				// iOutReleaseError indexes the release list, not the grid. stReleaseIndex maps it
				// back to the grid row. For example, if rows 2 and 7 were selected, error 1 maps
				// to grid row 7.
				int iRealPosition =   stReleaseIndex[iOutReleaseError];
				m_GridDisplayData.Rows[iRealPosition].Selected = true;
			}
			return;
		}

		//登録情報更新
		if (DoLoadRegisterData())
		{
			// After a successful selected release and reload, the status label shows NODEVICE, the
			// same as a plain register load.
			m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_NODEVICE);
		}
	}

	/// *************************************************************************
	/// <summary>
	/// ファイルの読込処理
	/// </summary>
	/// <param name="bIsRead">読み込み出来ればtrue</param>
	/// <returns>実行結果</returns>
	/// *************************************************************************
	private int ReadFile(out bool bIsRead)
	{
        // Returns 0 both for a cancelled dialog and for a successful read; bIsRead tells the two
        // apart. Errors are either the load-error ID or the code from GetReadFileData.
        using (OpenFileDialog openFile = new OpenFileDialog())
        {
		    openFile.RestoreDirectory = true;
		    
		    // The filter shows only .gwt3 files, labelled with the controller's file type text.
		    openFile.Filter = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_FILETYPE) + "(*.gwt3)|*.gwt3";
		    
		    List<string> strFileData = new List<string>();
			int iRet = 0;
		
			bIsRead = false;
			
			FileStream fileStreamIn = null;
		    // A cancel or an empty name skips everything and returns 0 with bIsRead false.
		    if (openFile.ShowDialog() == DialogResult.OK && openFile.FileName.Length > 0)
		    {
	    		try
		        {
		        	//ファイル読込
		        	fileStreamIn = new FileStream(openFile.FileName.ToString(), FileMode.Open, FileAccess.Read);
		        	
		        	if (fileStreamIn == null)
		        	{
		        	    return (int)OnlineDialogId.ID_CONDDEVICETEST_LOADERROR;
		        	}
		        	// A zero-length file skips parsing and the empty-record check. An empty list
		        	// then goes on to GetReadFileData.
		        	if (fileStreamIn.Length != 0)
		            {	

			            //ファイル読込
			            byte[] bFileData = new byte[fileStreamIn.Length];
			            fileStreamIn.Read(bFileData, 0, bFileData.Length);
			            
			            //Byte配列をstringに変換
			            byte[] bUnicode = new byte[fileStreamIn.Length];
			            int iDataCount = 0;
			            foreach (byte data in bFileData)
			            {
			            	// The file is a sequence of UTF-16 little-endian records, each ended
			            	// by the single byte 0x7C ('|'), which SaveFile writes. For example,
			            	// "AB" is stored as 41 00 42 00 7C. Bytes after the last separator
			            	// never form a record and are dropped.
			            	if ('|' != data || (iDataCount % 2) != 0)
			            	{
			            		// The parity check keeps a 0x7C byte that is the high byte of a
			            		// character. For example, the character U+7C00 is stored as 00 7C,
			            		// and its 7C arrives with iDataCount 1, which is odd, so it is
			            		// kept as data.
			            		bUnicode[iDataCount] = data;
			            		iDataCount++;
			            	}
			            	else
			            	{
			            		string str = Encoding.Unicode.GetString(bUnicode, 0, iDataCount);
			            		strFileData.Add(str);
			            		// The buffer is cleared and the count reset so that the next
			            		// record starts at offset 0 with no bytes left over from the
			            		// previous one.
			            		Array.Clear(bUnicode, 0, iDataCount);
			            		iDataCount = 0;
			            	}
			            }
			            
			            //レコードが存在しない場合読込エラー
			            if (strFileData.Count == 0)
			            {
			        	    return (int)OnlineDialogId.ID_CONDDEVICETEST_LOADERROR;
			            }
		            }
		        }
		        catch
		        {
		            // Any exception while opening or reading gives the load error, and the finally
		            // block still closes the stream.
		            return (int)OnlineDialogId.ID_CONDDEVICETEST_LOADERROR;
		        }
		        finally
		        {
		        	if(fileStreamIn != null)
		        	{
		        		//ファイルを閉じる
		        		fileStreamIn.Close();
		        	}
		        }
		        //データを画面に反映する
				iRet = m_CondDeviceTestConfirmControl.GetReadFileData(strFileData, out m_stDisplayDataList);
				if (iRet != 0)
				{
					return iRet;
				}
				// bIsRead is set only after the records have been turned into the display list
				// without error.
				bIsRead = true;
		    }
		}
	    return 0;
	}

	/// *************************************************************************
	/// <summary>
	/// ファイルの出力
	/// </summary>
	/// <param name="bIsWrite">出力出来ればtrue</param>
	/// <returns>実行結果</returns>
	/// *************************************************************************
	private int SaveFile(out bool bIsWrite)
	{
        // Returns 0 both when the dialog is cancelled and when the file is written. bIsWrite
        // becomes true only after every record and separator has been written without an
        // exception.
        using (SaveFileDialog saveFile = new SaveFileDialog())
        {
		    saveFile.Filter = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_FILETYPE) + "(*.gwt3)|*.gwt3";
		    saveFile.RestoreDirectory = true;
		    
			int iRet = 0;
		    List<string> strWriteFileData = new List<string>();
		    
		    FileStream fileStreamOut = null;
		
			bIsWrite = false;
		    // A cancel or an empty name returns 0 with bIsWrite false, and no file is created.
		    if (saveFile.ShowDialog() == DialogResult.OK && saveFile.FileName.Length > 0)
		    {
		    	try
		        {
		    		// The data is built before the file is created. If building it fails, an
		    		// existing file at that path is not truncated.
		    		iRet = GetWriteFileData(out strWriteFileData);
			        if (iRet != 0)
			        {
			        	return iRet;
			        }
		            // FileMode.Create overwrites any existing file of that name.
		            fileStreamOut = new FileStream(saveFile.FileName.ToString(), FileMode.Create, FileAccess.Write);
		
					if (fileStreamOut == null)
					{
					    return (int)OnlineDialogId.ID_CONDDEVICETEST_SAVEERROR;
					}
		            // Each record is written as UTF-16 little-endian bytes with no byte order
		            // mark, followed by the single separator byte that ReadFile splits on.
		            foreach (string str in strWriteFileData)
		            {
		            	//Unicodeで保存
			            byte[] unicodeString = Encoding.Unicode.GetBytes(str);
			            fileStreamOut.Write(unicodeString, 0, unicodeString.Length);
		            	//0x7c区分を追加する
		            	fileStreamOut.WriteByte(0x7c);
		            }
		        }
		        catch
		        {
		            return (int)OnlineDialogId.ID_CONDDEVICETEST_SAVEERROR;
		        }
		        finally
		        {
		        	if (fileStreamOut != null)
		        	{
			        	fileStreamOut.Close();
			        }
		        }
				bIsWrite = true;
		    }
		}
	    return 0;
	}
	
	/// *************************************************************************
	/// <summary>
	/// 表示するデータを取得
	/// </summary>
	/// <param name="strFileData">書き込みする為のデータ（リスト構造：１つの要素にはフラグ=Value=ステップ No.=標号=デバイス=デバイスサイズ=設定値 が格納されている）</param>
	/// <returns>実行結果</returns>
	/// *************************************************************************
	private int GetWriteFileData(out List<string> strFileData)
	{
		// The list is created so that the out parameter is set, and then the controller's output
		// replaces it.
		strFileData = new List<string>();
		return m_CondDeviceTestConfirmControl.GetWriteFileData(m_stDisplayDataList, out strFileData);
	}
	
	/// *************************************************************************
	/// <summary>
	/// ロジックからデータを取得し、表示データを作成する
	/// </summary>
	/// <returns>実行結果</returns>
	/// *************************************************************************
	private int InitDisplayData()
	{
		// Called once from Initialize before the rows exist. It fills only the list and the status
		// label and leaves the grid to DisplayData.
		int iRet = 0;
		
		bool bIsLoadRegist;
		//データ取得
		iRet = m_CondDeviceTestConfirmControl.GetInitDisplayData(out m_stDisplayDataList, out bIsLoadRegist);
		
		// The status label is set only when the initial data did not come from a register load.
		// Otherwise the NODATA text set in Initialize stays.
		if (!bIsLoadRegist)
		{
			//表示データの状態 : あり()
			m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_NODEVICE);
		}
		//接続していない
		if ((int)OnlineResultID.RID_OL_NOTCONNECTED == iRet)
		{
			//メッセージ表示
			ShowMessage(iRet);
			// A not-connected result is reported and then passed back as 0.
			iRet = 0;
		}

		return iRet;
	}
	
	/// *************************************************************************
	/// <summary>
	/// 表示データを空データでGridビューを埋める
	/// </summary>
	/// *************************************************************************
	private void CreateDefaultDisplayDataGird()
	{
		// The grid must already have 32 rows before DisplayData and SaveGridData index into
		// Rows[i].
		m_GridDisplayData.Rows.Clear();
		//32行出力
		for (int i = 0; i < GXW3_CONFIRM_ROW_MAX; i++)
		{
			// Rows.Add with no values adds one empty row, and DisplayData then fills all 32.
			m_GridDisplayData.Rows.Add();
		}
	}

	/// *************************************************************************
	/// <summary>
	/// 表示データをGridビューに反映する（データの無い行は空データで埋める）
	/// </summary>
	/// *************************************************************************
	private void DisplayData()
	{
		// The grid always shows exactly GXW3_CONFIRM_ROW_MAX rows. List entries past 32 are not
		// displayed, and rows past the list count are blanked with an unchecked box and their
		// number.
		int iCount = m_stDisplayDataList.Count;
		for (int i = 0; i < GXW3_CONFIRM_ROW_MAX; i++)
		{
			if (i < iCount)
			{
				// The first column shows the 1-based position, so entry 0 shows 1, and the numbers
				// run from 1 to 32 whether a row holds data or not.
				m_GridDisplayData.Rows[i].Cells[0].Value = i+1;
				// Cells 1 to 10 take the entry's fields in the column order set in
				// InitializeComponent.
				m_GridDisplayData.Rows[i].Cells[1].Value = m_stDisplayDataList[i].bIsSelected;
				m_GridDisplayData.Rows[i].Cells[2].Value = m_stDisplayDataList[i].strPouFile;
				m_GridDisplayData.Rows[i].Cells[3].Value = m_stDisplayDataList[i].strPouName;
				m_GridDisplayData.Rows[i].Cells[4].Value = m_stDisplayDataList[i].strStepNo;
				m_GridDisplayData.Rows[i].Cells[5].Value = m_stDisplayDataList[i].strLabelDevice;
				m_GridDisplayData.Rows[i].Cells[6].Value = m_stDisplayDataList[i].strAssignedDevice;
				m_GridDisplayData.Rows[i].Cells[7].Value = m_stDisplayDataList[i].strDataType;
				m_GridDisplayData.Rows[i].Cells[8].Value = m_stDisplayDataList[i].strSettingValue;
				m_GridDisplayData.Rows[i].Cells[9].Value = m_stDisplayDataList[i].strOperationTiming;
				m_GridDisplayData.Rows[i].Cells[10].Value = m_stDisplayDataList[i].strComment;
			}
			else
			{
				m_GridDisplayData.Rows[i].Cells[0].Value = i+1;
				// Blank rows get false rather than null in the checkbox cell, so the Space toggle
				// can cast it to bool on any row.
				m_GridDisplayData.Rows[i].Cells[1].Value = false;
				m_GridDisplayData.Rows[i].Cells[2].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[3].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[4].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[5].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[6].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[7].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[8].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[9].Value = string.Empty;
				m_GridDisplayData.Rows[i].Cells[10].Value = string.Empty;
			}
		}
	}

	/// *************************************************************************
	/// <summary>
	/// Gridビューの選択状態を表示データに反映する
	/// </summary>
	/// *************************************************************************
	private void SaveGridData()
	{
		// Rows with an empty device/label cell are skipped. DisplayData writes string.Empty there
		// for rows past the list, so only rows backed by a list entry are copied back.
		for (int i = 0; i < GXW3_CONFIRM_ROW_MAX; i++)
		{
			//デバイス/ラベルが設定されている行のみ
			if (string.Empty != m_GridDisplayData.Rows[i].Cells[5].Value.ToString())
			{
				// ConfirmDisplayData is copied out, changed and written back. This read, modify
				// and write-back sequence is needed if it is a struct.
				ConfirmDisplayData stData = m_stDisplayDataList[i];
				// The checkbox cell holds the bool written by DisplayData or changed by Space or a
				// click.
				stData.bIsSelected = (bool)m_GridDisplayData.Rows[i].Cells[1].Value;
				m_stDisplayDataList[i] = stData;
			}
		}
	}


	/// *************************************************************************
	/// <summary>
	/// エラーの内容を表示
	/// </summary>
	/// <param name="iErrCode">eror id</param>
	/// *************************************************************************
	private void ShowMessage(int iErrCode)
	{
		string strErrMessage = string.Empty;
		// The controller turns a code into text. An empty text means no message box, which keeps
		// codes with nothing to report silent.
		strErrMessage = m_CondDeviceTestConfirmControl.GetMessage(iErrCode);
		
		//エラーメッセージが空でない場合
		if (string.Empty != strErrMessage)
		{
			//Dialog表示
			string strCaption = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_MSGCAPTION);
			// Every message, errors included, uses the Information icon and a single OK button.
			MessageBox.Show(strErrMessage, strCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		return;
	}
	
	/// *************************************************************************
	/// <summary>
	/// ファイル書込みボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonWrite_Click(object sender, EventArgs e)
	{
		int iRet = 0;
		bool bIsWrite = false;
		// The file is built from m_stDisplayDataList. Checkbox changes in the grid reach that list
		// only through SaveGridData, which only release-selected calls.
		iRet = SaveFile(out bIsWrite);
		// On success iRet is 0. ShowMessage displays the text for 0 only if the control returns
		// one.
		if (bIsWrite)
		{
			//メッセージ表示
			ShowMessage(iRet);
			return;
		}
		else
		{
			//メッセージ表示
			if (iRet != 0)
			{
				// A cancelled save returns 0 with bIsWrite false and shows nothing.
				ShowMessage(iRet);
			}
		}
	}
	
	/// *************************************************************************
	/// <summary>
	/// ファイル読込ボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonReadFile_Click(object sender, EventArgs e)
	{
		//ロジック情報読込時に画面上のラベル情報を初期化する
        m_CondDeviceTestConfirmControl.ClearLabelDBInfo();
		int iRet = 0;
		bool bIsRead = false;
		// The label information has already been cleared before the file dialog opens, so it is
		// cleared even when the user cancels.
		iRet = ReadFile(out bIsRead);
		if (iRet != 0)
		{
			ShowMessage(iRet);
			return;
		}
		// The grid is refreshed even after a cancel, which redraws the unchanged list.
		DisplayData();
		
		if (bIsRead)
		{
			// The status label changes only when a file was actually read, so a cancelled dialog
			// keeps the previous state.
			m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_FILEDATA);
			//メッセージ表示(ファイルデータ取り込み完了しました(=ファイルデータを表示中です。)
			ShowMessage(iRet);
		}
	}
	
	/// *************************************************************************
	/// <summary>
	/// 一括解除ボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonReleaseAll_Click(object sender, EventArgs e)
	{
		// The wait cursor covers the confirmation, the controller calls and the reload. Focus
		// returns to the dialog afterwards.
		using (new WaitCursor())
		{
			//ロジック情報読込時に画面上のラベル情報を初期化する
	        m_CondDeviceTestConfirmControl.ClearLabelDBInfo();
			// The release-selected, register-all and load-register handlers follow the same order:
			// wait cursor, clear the label information, run the action, then refocus the dialog.
			DoReleaseAll();
			//ダイアログフォーカス
			Focus();
		}
	}
	
	/// *************************************************************************
	/// <summary>
	/// 選択条件解除ボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonReleaseSelected_Click(object sender, EventArgs e)
	{
		using (new WaitCursor())
		{
			//ロジック情報読込時に画面上のラベル情報を初期化する
	        m_CondDeviceTestConfirmControl.ClearLabelDBInfo();
			// Clearing happens before DoReleaseSelected, which reads the grid checkboxes through
			// SaveGridData.
			DoReleaseSelected();
			//ダイアログフォーカス
			Focus();
		}
	}

	/// *************************************************************************
	/// <summary>
	/// 一括登録ボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonRegisterAll_Click(object sender, EventArgs e)
	{
		using (new WaitCursor())
		{
			//ロジック情報読込時に画面上のラベル情報を初期化する
	        m_CondDeviceTestConfirmControl.ClearLabelDBInfo();
			// Clearing happens before DoRegisterAll builds its check list from
			// m_stDisplayDataList.
			DoRegisterAll();
			//ダイアログフォーカス
			Focus();
		}
	}
	
	/// *************************************************************************
	/// <summary>
	/// 登録状況読出ボタンが押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonLoadRegister_Click(object sender, EventArgs e)
	{
		// A successful load sets the NODEVICE text, and a failed load keeps the previous status
		// text.
		using (new WaitCursor())
		{
			//ロジック情報読込時に画面上のラベル情報を初期化する
	        m_CondDeviceTestConfirmControl.ClearLabelDBInfo();
			//登録状況読込
			if (DoLoadRegisterData())
			{				
				//表示データの状態
				m_LabelDisplayTypeValue.Text = m_CondDeviceTestConfirmControl.GetString(GXW3StringID.COG_STRID_NODEVICE);
			}
			//ダイアログフォーカス
			Focus();
		}
	}

	/// *************************************************************************
	/// <summary>
	/// 閉じるボタンがン押された場合
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">イベント引数e</param>
	/// *************************************************************************
	private void m_ButtonClose_Click(object sender, EventArgs e)
	{
		// Close raises FormClosing and FormClosed, so BeforeClose runs and the form disposes
		// itself.
		Close();
		return;
	}
	
	
	/// *************************************************************************
	/// <summary>
	/// The Override of windows procedure.
	/// </summary>
	/// <param name="m">message</param>
	/// *************************************************************************
	protected override void WndProc(ref Message m)
	{
		//Dialogは表示順でオンライン操作不可にするかを決める。
		DialogMessageId iMsg = (DialogMessageId)m.Msg;
		// While the main frame is disabled, activation messages are answered with
		// MA_NOACTIVATEANDEAT and not passed to base. The dialog then neither activates nor
		// receives the click.
		if (iMsg == DialogMessageId.DMID_ACTIVATE ||
			iMsg == DialogMessageId.DMID_ACTIVATE_MOUS_CLICK || iMsg == DialogMessageId.DMID_ACTIVATE_MOUS_CLICK_ ||
			iMsg == DialogMessageId.DMID_ACTIVATE_KEY || iMsg == DialogMessageId.DMID_ACTIVATE_KEY_)
		{
			bool bEnable = true;
	
			//オンラインコントローラの取得
			ISystemMonitorController sysCtrl;
			// The monitor controller is looked up on every activation message. If none is
			// provided, activation is allowed.
			ServiceProvider moniCtrl = new ServiceProvider();
			moniCtrl.ProvideService<ISystemMonitorController>(out sysCtrl);
			
			//オンラインコントローラの取得
			if (null != sysCtrl)
			{
				bEnable = sysCtrl.GetEnableMainframe();
			}
		    //Modalless ダイアログ"が開いた状態でメインフレームがアクティブになる時、"
		    //アクティブしない
			if (!bEnable)
			{
				m.Result = (IntPtr)MA_NOACTIVATEANDEAT;
				return;
			}
		}
		// Every other message, and activation while the main frame is enabled, goes through the
		// normal form handling.
		base.WndProc(ref m);
	}

	/// *************************************************************************
	/// <summary>
	/// グリッド選択KeyDown
	/// </summary>
	/// <param name="sender">送信元</param>
	/// <param name="e">KeyEventArgs e</param>
	/// *************************************************************************
	private void m_GridDisplayData_KeyDown(object sender, KeyEventArgs e)
	{
		//スペースキー
		if (Keys.Space == e.KeyCode)
		{
			// Space toggles the selection checkbox of the current row. The cell is expected to
			// hold a bool, which DisplayData always writes.
			bool bIsSelected = (bool)m_GridDisplayData.CurrentRow.Cells[1].Value;
			// Only the grid cell changes here. The list's bIsSelected follows it only when
			// SaveGridData runs at the start of a selected release.
			m_GridDisplayData.CurrentRow.Cells[1].Value = !bIsSelected;
		}
	}

    /// <summary>
    /// PostMessage from user32 queues the message for the target window's thread and returns
    /// without waiting for it to be handled.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "PostMessage")]
	public static extern bool PostMessage( IntPtr hWnd, uint Msg, IntPtr wParam, int lParam );

    /// *******************************************************************
    /// <summary>
    /// 実行条件付デバイステスト登録/解除コントローラ
    /// </summary>
    /// *******************************************************************
	protected CondDeviceTestConfirmControl m_CondDeviceTestConfirmControl;
	/// *******************************************************************
    /// <summary>
    /// 表示データ (リスト構造)（１つの要素には下記データが格納されています）
    /// =表示Index=flag（確認）=手順プログラムファイル名=手順プログラム部品影=ステップNo=標号=デバイス=デバイスサイズ=設定値 対象
    /// </summary>
	/// *******************************************************************
	protected List<ConfirmDisplayData> m_stDisplayDataList = new List<ConfirmDisplayData>();

	/// <summary>
	/// These controls are created in InitializeComponent, and Initialize replaces their texts from
	/// the controller.
	/// </summary>
	private Label m_LabelDisplayStatus;
	private Label m_LabelDisplayTypeValue;
	private Button m_ButtonClose;
	private GroupBox m_GroupOnline;
	private GroupBox m_GroupFile;
	private Button m_ButtonLoadRegister;
	private Button m_ButtonRegisterAll;
	private Button m_ButtonReleaseSelected;
	private Button m_ButtonReleaseAll;
	private Button m_ButtonWrite;
	private Button m_ButtonReadFile;
	/// <summary>
	/// The grid's 11 columns follow the order of the column fields below, which is the Cells index
	/// order that DisplayData and SaveGridData use.
	/// </summary>
	private DataGridView m_GridDisplayData;
	private DataGridViewTextBoxColumn m_NoColumn;
	/// <summary>
	/// The selection checkbox is the only column not set read-only, so it is the only grid value
	/// the user can change.
	/// </summary>
	private DataGridViewCheckBoxColumn m_SelectedColumn;
	private DataGridViewTextBoxColumn m_PouFileColumn;
	private DataGridViewTextBoxColumn m_PouNameColumn;
	private DataGridViewTextBoxColumn m_StepNoColumn;
	private DataGridViewTextBoxColumn m_LabelDeviceColumn;
	private DataGridViewTextBoxColumn m_AssignedDeviceColumn;
	private DataGridViewTextBoxColumn m_DataTypeColumn;
	private DataGridViewTextBoxColumn m_SettingValueColumn;
	private DataGridViewTextBoxColumn m_OperationTimingColumn;
	private DataGridViewTextBoxColumn m_CommentColumn;
}
}
