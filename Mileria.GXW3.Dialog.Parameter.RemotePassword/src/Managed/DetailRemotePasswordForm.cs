/*
 * Edits which connections a unit allows, shown as check-box rows in a user-connection grid and a
 * system-connection grid, plus a four-row serial grid when the hardware info provider reports
 * function pattern 1. SetParameter or SetParameterFXV unpacks the caller's packed 16-bit words
 * into one 0/1 entry per bit. For the CPU unit type it moves bits between the user, system and
 * serial ranges. It then builds the layout for the unit type and ticks the rows. Master check
 * boxes and AfterEdit handlers keep each port's rows and its box in step. GetParameter or
 * GetParameterFXV reads the rows back, undoes the CPU move and repacks the bits, so a Set method
 * must run first to fill the shared fields.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Standard.Managed;
using System.Windows.Forms;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.Dialog.Parameter.RemotePassword.Managed
{

	/// <summary>
	/// Modal dialog whose result is reported through DialogResult: OK after a completion button
	/// accepts the selection, Cancel from the cancel button. Every grid has one check-box column,
	/// row 0 is the header, and data row r maps to bit r-1 or to an entry of an index table.
	/// </summary>
	public class DetailRemotePasswordForm : Form
	{
		/// <summary>
		/// 128 user rows, one per bit of the eight 16-bit words in paramConnectionNo (8 × 16 =
		/// 128).
		/// </summary>
		private const int MaxUserConnectionRowCount = 128;
		private const int MaxUserConnectionColCount = 1;
		/// <summary>
		/// These row counts include the header row, so the Ethernet grid shows 10 data rows and the
		/// CPU grid 5. Loops over data rows therefore run to count - 1.
		/// </summary>
		private const int MaxSystemConnectionRowCountEther = 11;
		private const int MaxSystemConnectionRowCountCpu = 6;
		private const int MaxSystemConnectionColCount = 1;
        private const int MaxSystemConnectionRowCountSLMP = 11;
		/// <summary>
		/// Length of the serial bit array. It matches the four data rows of serialGrid, which the
		/// constructor creates with 5 rows including the header.
		/// </summary>
		private const int MaxSerialConnectionPortCountFXVCpu = 4;
		private const int MaxSerialConnectionRowCountFXVCpu = 5;
		private const int MaxSerialConnectionColCountFXVCpu = 1;
		private const int MaxSystemConnectionRowCountFXVCpu = 5;
		/// <summary>
		/// Number of user rows shown. It is set from connectionMax in SetGridCheckStatus and later
		/// bounds both GetGridCheckStatus and the port-1 master box for non-Ethernet units.
		/// </summary>
		private int m_userConnectionCount = 0; //ユーザー接続数

		/// <summary>
		/// All grids have a single column, so every column index is 0.
		/// </summary>
		private const int ColUserConnection = 0;
		private const int ColSystemConnection = 0;
		private const int ColSerialConnection = 0;
        /// <summary>
        /// First ConnectionGrid row of port 2 for Ethernet units; rows 1 to 64 belong to port 1. It
        /// also serves as the exclusive end of the port-1 range in the click and AfterEdit
        /// handlers.
        /// </summary>
        private const int PortItem = 65;                        //ポート2の開始行
        /// <summary>
        /// Subtracted from a port-2 row to restart numbering at 1 (row 65 becomes number 1).
        /// ConnectionGrid_AfterEdit also passes it as the last port-1 row.
        /// </summary>
        private const int PortItemIndex = 64;                   //ポート1と2の配列の境目
        /// <summary>
        /// SystemConnRowSMLP (10) is used as the visible system-row count for both Ethernet and
        /// IENextG units. It must not exceed the number of labels built in InitializeForm, which
        /// index listSystemText directly.
        /// </summary>
        private const int SystemConnRow = 5;                    //システム接続の表の行数初期値
        private const int SystemConnRowEther = 10;
        private const int SystemConnRowSMLP = 10;
        private const int SysPort2Start = 16;
        private const int SysPort2End = 21;
        /// <summary>
        /// One-based grid rows. SetGridCheckStatus subtracts 1 to compare them with zero-based bit
        /// indexes, so bit 63 is the last port-1 user bit.
        /// </summary>
        private const int UserGridPort1Start = 1;               //ポート1開始位置
        private const int UserGridPort1End = 64;                //ポート1終了位置
        private const int UserGridPort2Start = 65;              //ポート2開始位置
        private const int UserGridPort2End = 128;               //ポート2終了位置
        /// <summary>
        /// One-based SystemGrid rows for Ethernet and CPU units: rows 1 to 5 are port 1 and rows 6
        /// to 10 port 2.
        /// </summary>
        private const int SysGridPort1Start = 1;                //ポート1開始位置
        private const int SysGridPort1End = 5;                  //ポート1終了位置
        private const int SysGridPort2Start = 6;                //ポート2開始位置
		private const int SysGridPort2End = 10;									//ポート2終了位置
        private const int SysGridPort1EndSLMP = 5;              //ポート1終了位置 (ポート1:SLMP)
        private const int SysGridPort2StartSLMP = 6;            //ポート2開始位置 (ポート2:SLMP)
		private const int SysGridPort2EndSLMP = 10;							//ポート2終了位置 (ポート2:SLMP)
        /// <summary>
        /// Number of 16-bit words in paramConnectionNo. GetParameter also uses UserArryCount * 2
        /// (16) as the substring length when cutting the bit string into words, including the
        /// system words.
        /// </summary>
        private const int UserArryCount = 8;                    //ユーザー接続の配列数
        private const int UserArryIndex = 7;                    //ユーザー接続の配列添え字
        /// <summary>
        /// Number of 16-bit words in SystemConnection; they unpack into 32 bit entries.
        /// </summary>
        private const int SysArryCount = 2;                     //システム接続の配列数
        private const int SysArryIndex = 1;                     //システム接続の配列添え字
        /// <summary>
        /// SysBitDataCount (32) is the length of every system bit array, and SysBitDataIndex (31)
        /// is its last index, where the reverse walks start.
        /// </summary>
        private const int SysBitDataCount = 32;                 //システム接続のビットデータ用の配列数
        private const int SysBitDataIndex = 31;                 //システム接続のビットデータ用の配列添え字
		/// <summary>
		/// Four serial data rows. serialGrid gets this count plus one header row in
		/// InitializeFormFXV, and GetParameterFXV sizes its serial array with it.
		/// </summary>
		private const int SerialConnRowFXVCpu = 4;						//シリアル接続の表の行数初期値 (FXVCpu)
		private const int SerialGridPort1StartFXVCpu = 1;						//ポート1開始位置
		private const int SerialGridPort1EndFXVCpu = 4;							//ポート1終了位置
		private const int SerialArryCountFXVCpu = 1;
		private const int SerialBitDataCountFXVCpu = 4;
		private const int SerialBitDataIndexFXVCpu = 3;
		private const int SystemConnRowFXVCpu = 4;								//FXVCpu のシステム接続の表の行数初期値　
		/// <summary>
		/// The serial bits sit in the first 16-bit user word, and the remaining user bits start at
		/// this offset. Both FXV conversions therefore step 16 positions past the serial block,
		/// even though only the first four positions carry data.
		/// </summary>
		private const int SerialToUserConnectionCopyUnitFXV = 16;				//このサイズ単位で、シリアルコネクションからユーザコネッションへデータをコピーする。
        /// <summary>
        /// Bit positions that GetGridCheckStatus and GetGridCheckStatusFXV force to 0 for IENextG
        /// units. None of them appears in the SLMP index table, so no grid row could set them.
        /// </summary>
        private const int iPort1FTPArrayNum = 4;
        private const int iPort2FTPArrayNum = 20;
        private const int iPort1ELVIVIADirectArrayNum = 3;
        private const int iPort2ELVIVIADirectArrayNum = 19;
        /// <summary>
        /// Maps zero-based SystemGrid data rows to bit positions for Ethernet and CPU units. Row 2
        /// (index 1) reads bit 4, and row 6 (index 5) reads bit 16, the first bit of the second
        /// word. CPU units use only the first five entries.
        /// </summary>
        private readonly int[] SystemConnectionIndexConvertTable = { 0, 4, 2, 1, 3, 16, 20, 18, 17, 19 };
		/// <summary>
		/// FXV CPU system rows 1 to 4 read bits 2, 1, 5 and 3 in that order.
		/// </summary>
		private readonly int[] SystemConnectionIndexConvertTableFXVCpu = { 2, 1, 5, 3 };
        /// <summary>
        /// IENextG mapping for 10 rows. Port 1 uses bits 0, 2, 1, 6 and 5, and port 2 uses the same
        /// pattern shifted by 16.
        /// </summary>
        private readonly int[] SystemConnectionIndexConvertTableSLMPPort = { 0, 2, 1, 6, 5, 16, 18, 17, 22, 21 };
        /// <summary>
        /// TSN+ mapping for 8 rows: five port-1 bits, then only bits 16, 22 and 21 for port 2.
        /// </summary>
        private readonly int[] SystemConnectionIndexConvertTableTSNPlus = { 0, 2, 1, 6, 5, 16, 22, 21 };

        /// <summary>
        /// Nine rows including the header: five port-1 rows and three port-2 rows, matching
        /// SystemConnRowTSNPlus (8).
        /// </summary>
        private const int MaxSystemConnectionRowCountTSNPlus = 9;               //TSN+ のシステム接続の表の行数初期値
        private const int SystemConnRowTSNPlus = 8;
        private const int SysGridPort1StartTSNPlus = 1;                         //ポート1開始位置
        private const int SysGridPort1EndTSNPlus = 5;                           //ポート1終了位置
        private const int SysGridPort2StartTSNPlus = 6;                         //ポート2開始位置 (ポート2)
        private const int SysGridPort2EndTSNPlus = 8;                           //ポート2終了位置 (ポート2)
        /// <summary>
        /// Number of user bits that stay in the user grid for CPU units. SetParameter and
        /// SetParameterFXV overwrite it with connectionMax, and the CPU conversions move the bits
        /// above it.
        /// </summary>
        private int m_MaxCPUConnectionCount = 16;
        /// <summary>
        /// Unit type of the last Set call. The Get methods and click handlers branch on it, so it
        /// must stay the same between Set and Get.
        /// </summary>
        private int m_unitType = 0;
        /// <summary>
        /// 32-entry bit array taken from SetParameter. Get methods overwrite only the mapped
        /// positions, so unmapped bits keep their loaded values and are written back unchanged.
        /// GetGridCheckStatus hands this same array out by reference.
        /// </summary>
        private uint[] m_systemConnection;                                      //システム接続情報
        /// <summary>
        /// Value from the hardware info provider. When it is 1, the constructor builds the serial
        /// controls, and the system click and gray-out handlers clamp row ranges to the grid size.
        /// </summary>
        private int m_functionPattern;                                          //機能パターン

        /// <summary>
        /// Only indices 0 to 7 of paramConnectionNo and 0 and 1 of SystemConnection are read or
        /// written, so both lists must already hold at least that many entries.
        /// </summary>
        public struct ST_PARAM_INFO
        {
            public List<uint> paramConnectionNo;		/* ユーザー接続情報格納配列 */
            public List<uint> SystemConnection;			/* システム接続情報格納配列 */
        }

        /// <summary>
        /// Of these members, only paramInfo is read or written in this form.
        /// </summary>
        public struct ST_UNIT_PRAM
        {
            public uint portCount;
            public string 		paramUnit;		/* ユニット形名	*/
            public uint 		paramIoNo;		/* 入出力番号	*/
            public ST_PARAM_INFO 	paramInfo;		/* ユニット情報	*/
            public uint unitIdentifierStartup;
            public bool bUnSupport;
        }

        /// <summary>
        /// Any value other than EthernetUnit, IENextGUnit or TSNPlusUnit takes the CPU branches in
        /// InitializeForm and SetGridCheckStatus.
        /// </summary>
        private enum UnitType : int
        {
            CpuUnit = 0,
            EthernetUnit = 1,
            IENextGUnit = 3,
            TSNPlusUnit = 4,
            UnSupportUnit = 90,
        }

		/// <summary>
		/// Created only in the constructor when m_functionPattern is 1. All FXV methods that touch
		/// it assume that branch ran.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid serialGrid;
		private System.Windows.Forms.Label lblSerial;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblSystem;
		private System.Windows.Forms.GroupBox groupBoxSrerialConnection;
		private System.Windows.Forms.GroupBox groupBoxEtherConnection;
		private System.Windows.Forms.CheckBox checkBoxSerialConnection;
		private System.Windows.Forms.Button buttonSettingCompletionFXV;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBoxConnectionNo;
		private System.Windows.Forms.GroupBox groupBoxSystemConnection;
		private System.Windows.Forms.Button buttonSettingCompletion;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.CheckBox checkBoxUserPort2;
		private System.Windows.Forms.CheckBox checkBoxUserPort1;
		private System.Windows.Forms.CheckBox checkBoxSysPort2;
		private System.Windows.Forms.CheckBox checkBoxSysPort1;
		private System.Windows.Forms.Label lblGuidTop;
		/// <summary>
		/// User-connection grid. It stays alive and is still read by GetGridCheckStatus even after
		/// InitializeForm removes its group box for IENextG and TSN+ units, so user bits round-trip
		/// through it unseen.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid ConnectionGrid;
		private C1.Win.C1FlexGrid.C1FlexGrid SystemGrid;

        /// <summary>
        /// InitializeComponent runs first because the pattern-1 block moves buttonCancel, which
        /// InitializeComponent creates.
        /// </summary>
        public DetailRemotePasswordForm()
        {
            InitializeComponent();

            IHWInfoProvider ihwInfoProvider;

            ServiceProvider service = new ServiceProvider();

            service.ProvideService<IHWInfoProvider>(out ihwInfoProvider);
            // The result decides which extra controls exist for the life of the form. Later
            // handlers test it again instead of testing for null controls.
            m_functionPattern = ihwInfoProvider.GetSupportInfo(1ul, 11950ul);

            // Builds the serial group, the Ethernet group, their labels and a second completion
            // button, all hidden. InitializeFormFXV later rearranges them into the form for CPU
            // units.
            if (m_functionPattern == 1)
            {
                serialGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
				this.groupBoxSrerialConnection = new System.Windows.Forms.GroupBox();
				this.groupBoxEtherConnection = new System.Windows.Forms.GroupBox();
				this.checkBoxSerialConnection = new System.Windows.Forms.CheckBox();
				this.lblSerial = new System.Windows.Forms.Label();
				this.groupBoxSrerialConnection.SuspendLayout();
				this.lblUser = new System.Windows.Forms.Label();
				this.lblSystem = new System.Windows.Forms.Label();
				this.buttonSettingCompletionFXV = new System.Windows.Forms.Button();

				//
				//groupBoxSrerialConnection
				//
				this.groupBoxSrerialConnection.Controls.Add(this.checkBoxSerialConnection);
				this.groupBoxSrerialConnection.Controls.Add(this.lblSerial);
				this.groupBoxSrerialConnection.ForeColor = System.Drawing.Color.Blue;
				this.groupBoxSrerialConnection.Location = new System.Drawing.Point(13, 51);
				this.groupBoxSrerialConnection.Name = "groupBoxSrerialConnection";
				this.groupBoxSrerialConnection.Size = new System.Drawing.Size(367, 164);
				this.groupBoxSrerialConnection.TabIndex = 10;
				this.groupBoxSrerialConnection.TabStop = false;
				this.groupBoxSrerialConnection.Controls.Add(this.serialGrid);
				//
				//lblSerial
				//
				this.lblSerial.AutoSize = true;
				this.lblSerial.Location = new System.Drawing.Point(11, 18);
				this.lblSerial.Name = "lblSerial";
				this.lblSerial.ForeColor = System.Drawing.Color.Black;
				this.lblSerial.Size = new System.Drawing.Size(337, 12);
				this.lblSerial.TabIndex = 8;
				//
				//checkBoxSerialConnection
				//
				this.checkBoxSerialConnection.AutoSize = true;
				this.checkBoxSerialConnection.Location = new System.Drawing.Point(11, 34);
				this.checkBoxSerialConnection.Name = "checkBoxSerialConnection";
				this.checkBoxSerialConnection.ForeColor = System.Drawing.Color.Black;
				this.checkBoxSerialConnection.Size = new System.Drawing.Size(160, 16);
				this.checkBoxSerialConnection.TabIndex = 7;
				this.checkBoxSerialConnection.UseVisualStyleBackColor = true;
				this.checkBoxSerialConnection.Click += new System.EventHandler(this.checkBoxSerialConnection_Click);
				//
				//serialGrid
				//
				this.serialGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
				this.serialGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
				this.serialGrid.AutoGenerateColumns = false;
				this.serialGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
				this.serialGrid.Dock = System.Windows.Forms.DockStyle.None;
				this.serialGrid.Location = new System.Drawing.Point(5, 54);
				this.serialGrid.Margin = new System.Windows.Forms.Padding(10);
				this.serialGrid.Name = "SerialGrid";
				// Five rows: one header plus SerialConnRowFXVCpu (4) check-box rows.
				this.serialGrid.Rows.Count = 5;
				this.serialGrid.Rows.DefaultSize = 18;
				this.serialGrid.Size = new System.Drawing.Size(355, 96);
				this.serialGrid.ExtendLastCol = true;
				this.serialGrid.AfterEdit += new RowColEventHandler(SerialGrid_AfterEdit);
				//
				//groupBoxEtherConnection
				//
				this.groupBoxEtherConnection.Controls.Add(this.lblUser);
				this.groupBoxEtherConnection.Controls.Add(this.lblSystem);
				this.groupBoxEtherConnection.ForeColor = System.Drawing.Color.Blue;
				this.groupBoxEtherConnection.Location = new System.Drawing.Point(13, 34);
				this.groupBoxEtherConnection.Name = "groupBoxEtherConnection";
				this.groupBoxEtherConnection.Size = new System.Drawing.Size(367, 377);
				this.groupBoxEtherConnection.TabIndex = 10;
				this.groupBoxEtherConnection.TabStop = false;
				//
				//lblUser
				//
				this.lblUser.AutoSize = true;
				this.lblUser.Location = new System.Drawing.Point(11, 18);
				this.lblUser.Name = "lblUser";
				this.lblUser.ForeColor = System.Drawing.Color.Black;
				this.lblUser.Size = new System.Drawing.Size(337, 12);
				this.lblUser.TabIndex = 8;
				//
				//lblSystem
				//
				this.lblSystem.AutoSize = true;
				this.lblSystem.Location = new System.Drawing.Point(11, 18);
				this.lblSystem.Name = "lblUser";
				this.lblSystem.ForeColor = System.Drawing.Color.Black;
				this.lblSystem.Size = new System.Drawing.Size(337, 12);
				this.lblSystem.TabIndex = 8;
				//
				//buttonSettingCompletionFXV
				//
				this.buttonSettingCompletionFXV.Name = "buttonSettingCompletion";
				this.buttonSettingCompletionFXV.TabIndex = 13;
				this.buttonSettingCompletionFXV.UseVisualStyleBackColor = true;
				this.buttonSettingCompletionFXV.Click += new System.EventHandler(this.buttonSettingCompletionFXV_Click);

				// Hidden here; InitializeFormFXV swaps the FXV completion button in and shows it
				// for CPU units.
				this.buttonSettingCompletionFXV.Visible = false;
				this.groupBoxSrerialConnection.Visible = false;
				this.lblSerial.Visible = false;
				this.checkBoxSerialConnection.Visible = false;
				this.serialGrid.Visible = false;

				this.buttonSettingCompletionFXV.Location = new System.Drawing.Point(215, 420);
				this.buttonSettingCompletionFXV.Size = new System.Drawing.Size(75, 26);

				// The cancel button and client size are moved to the compact pattern-1 layout
				// before any unit type is known.
				this.buttonCancel.Location = new System.Drawing.Point(296, 420);

				this.ClientSize = new System.Drawing.Size(389, 458);
			}
        }

        /// <summary>
        /// Builds the non-FXV layout for one unit type. It sets the user row count, picks the
        /// system row count and labels (Ethernet 10, IENextG 10, TSN+ 8, otherwise 5), unchecks
        /// every row, and fills the captions. SetGridCheckStatus calls it before ticking any row,
        /// because changing Rows.Count resets the grid contents.
        /// </summary>
        private void InitializeForm(int connectionCnt, int unitType)
        {
            String colTextUser = "";

            this.checkBoxUserPort1.ForeColor = Color.Black;
            this.checkBoxUserPort2.ForeColor = Color.Black;
            this.checkBoxSysPort1.ForeColor = Color.Black;
            this.checkBoxSysPort2.ForeColor = Color.Black;

            this.checkBoxUserPort1.Visible = true;
            this.checkBoxSysPort1.Visible = true;

            // Localized texts come from numeric string IDs; their content is resolved by the
            // string table.
            StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);

            String textConnectionNoConnect = stringTable.GetString((GXW3StringID)2000030);
            String textConnectionNoPort1 = stringTable.GetString((GXW3StringID)2000032);
            String textConnectionNoPort2 = stringTable.GetString((GXW3StringID)2000033);
            String portText = "";
            String colCountText = "";

            ConnectionGrid.ScrollBars = ScrollBars.Vertical;
            SystemGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            SystemGrid.ScrollBars = ScrollBars.Vertical;

            // One extra row for the header, so user bit i is row i + 1.
            ConnectionGrid.Rows.Count = connectionCnt + 1;
            ConnectionGrid.Cols.Count = 1;

            // Ethernet shows both port boxes in both groups. IENextG and TSN+ hide the user boxes.
            // CPU units get a single box per group with a different caption and no port 2.
            if (unitType == (int)UnitType.EthernetUnit)
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountEther;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000035);
                checkBoxUserPort1.Text = textConnectionNoPort1 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxUserPort2.Text = textConnectionNoPort2 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort1.Text = textConnectionNoPort1 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort2.Text = textConnectionNoPort2 + stringTable.GetString((GXW3StringID)2000039);

                checkBoxUserPort2.Visible = true;
                checkBoxSysPort2.Visible = true;
            }
            else if (unitType == (int)UnitType.IENextGUnit)
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountSLMP;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000034);

                // IENextG has no visible user section, so both user master boxes are hidden. Later
                // the whole user group box is removed.
                checkBoxUserPort1.Visible = false;
                checkBoxUserPort2.Visible = false;
                checkBoxSysPort1.Text = textConnectionNoPort1 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort2.Text = textConnectionNoPort2 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort2.Visible = true;
            }
            else if (unitType ==  (int)UnitType.TSNPlusUnit)
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountTSNPlus;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000034);

                checkBoxUserPort1.Visible = false;
                checkBoxUserPort2.Visible = false;
                checkBoxSysPort1.Text = textConnectionNoPort1 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort2.Text = textConnectionNoPort2 + stringTable.GetString((GXW3StringID)2000039);
            }
            else
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountCpu;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000034);
                checkBoxUserPort1.Text = stringTable.GetString((GXW3StringID)2000040);
                checkBoxSysPort1.Text = stringTable.GetString((GXW3StringID)2000040);
                checkBoxUserPort2.Visible = false;
                checkBoxSysPort2.Visible = false;
            }
            SystemGrid.Cols.Count = 1;
            // The white, top-left style is applied to every data row in the loop below. Header
            // cells get a separate style further down.
            ConnectionGrid.Styles.Add("BackColor");
            ConnectionGrid.Styles["BackColor"].BackColor = System.Drawing.Color.White;
            ConnectionGrid.Styles["BackColor"].TextAlign = TextAlignEnum.LeftTop;
            CellRange rangeUser;
            int updateItemIndex = 0;

            for (int row = 1; row < (connectionCnt + 1); row++)
            {
                rangeUser = ConnectionGrid.GetCellRange(row, 0);
                rangeUser.Style = ConnectionGrid.Styles["BackColor"];
                ConnectionGrid.SetCellCheck(row, 0, CheckEnum.Unchecked);
                if (unitType == (int)UnitType.EthernetUnit)
                {
                    colCountText = " (" + textConnectionNoConnect + row.ToString() + ")";
                    // Example with connectionCnt 128: row 70 is not below 65, so it is labelled
                    // port 2, connection 6 (70 - 64), with "(connection 70)" appended.
                    if (row < (int)PortItem)
                    {
                        portText = textConnectionNoPort1 + " : ";
                        updateItemIndex = row;          //ポート1番目
                    }
                    else
                    {
                        portText = textConnectionNoPort2 + " : ";
                        updateItemIndex = row - (int)PortItemIndex;          //ポート2番目　一巡するのでポート境界を引く
                    }
                    colTextUser = portText + textConnectionNoConnect + updateItemIndex.ToString() + colCountText;
                }
                else
                {
                    // Non-Ethernet units number user rows 1..connectionCnt without port text.
                    colTextUser = textConnectionNoConnect + row.ToString();
                }
                ConnectionGrid[row, 0] = colTextUser;
            }

            this.Text = stringTable.GetString((GXW3StringID)2000018);
            groupBoxConnectionNo.Text = stringTable.GetString((GXW3StringID)2000019);
            textBox1.Text = stringTable.GetString((GXW3StringID)2000023);
            buttonSettingCompletion.Text = stringTable.GetString((GXW3StringID)2000003);
            buttonCancel.Text = stringTable.GetString((GXW3StringID)2000004);

            ConnectionGrid.Cols[0].Caption = textConnectionNoConnect;
            groupBoxSystemConnection.Text = stringTable.GetString((GXW3StringID)2000020);
            SystemGrid.Cols[0].Caption = stringTable.GetString((GXW3StringID)2000031);

            rangeUser = ConnectionGrid.GetCellRange(0, 0);
            ConnectionGrid.Styles.Add("ConnectionGridHeader");
            ConnectionGrid.Styles["ConnectionGridHeader"].TextAlign = TextAlignEnum.LeftTop;
            rangeUser.Style = ConnectionGrid.Styles["ConnectionGridHeader"];

            rangeUser = SystemGrid.GetCellRange(0, 0);
            SystemGrid.Styles.Add("SystemGridHeader");
            SystemGrid.Styles["SystemGridHeader"].TextAlign = TextAlignEnum.LeftTop;
            rangeUser.Style = SystemGrid.Styles["SystemGridHeader"];

            String colSystemText = "";
            List<String> listSystemText = new List<string>();
            // Default of 5 rows covers the CPU branch, which never reassigns it. Each other unit
            // type sets its own count below.
            int tmpMaxRows = 5;
            //テキストボックスプロパティの追加
            if (unitType == (int)UnitType.EthernetUnit)
            {
                textBox2.Text = stringTable.GetString((GXW3StringID)2000024);
                colSystemText = textConnectionNoPort1 + " : ";
            }
            else if (unitType == (int)UnitType.IENextGUnit)
            {
                textBox2.Text = stringTable.GetString((GXW3StringID)2000052);
                colSystemText = textConnectionNoPort1 + " : ";
            }
            else if (unitType == (int)UnitType.TSNPlusUnit)
            {
                textBox2.Text = stringTable.GetString((GXW3StringID)2000052);
                colSystemText = textConnectionNoPort1 + " : ";
            }
            else
            {
                textBox2.Text = stringTable.GetString((GXW3StringID)2000038);
                colSystemText = "";
            }

            // TSN+ port 2 lists only three items, which matches SystemConnRowTSNPlus (8 = 5 + 3)
            // and the three port-2 entries of its index table.
            if (unitType == (int)UnitType.TSNPlusUnit)
            {
                tmpMaxRows = SystemConnRowTSNPlus;
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000027));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000028));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));
                colSystemText = textConnectionNoPort2 + " : ";
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));
            }
            else
            {
                // Ethernet and CPU build five items per port. IENextG skips item 2000026 and adds
                // 2000050 and 2000051, which also gives five. The label order must follow the
                // index table that SetGridCheckStatus uses for the same rows.
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                if (unitType != (int)UnitType.IENextGUnit)
                {
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000026));
                }
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000027));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000028));
                if (unitType == (int)UnitType.IENextGUnit)
                {
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));
                }
                else
                {
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000029));
                }

                // Only the two-port units get the second block of five labels, bringing tmpMaxRows
                // to 10.
                if (unitType == (int)UnitType.EthernetUnit || unitType == (int)UnitType.IENextGUnit)
                {
                    colSystemText = textConnectionNoPort2 + " : ";
                    tmpMaxRows = SystemConnRowSMLP;

                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                    if (unitType != (int)UnitType.IENextGUnit)
                    {
                        listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000026));
                    }
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000027));
                    listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000028));
                    if (unitType == (int)UnitType.IENextGUnit)
                    {
                        tmpMaxRows = SystemConnRowSMLP;
                        listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                        listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));
                    }
                    else
                    {
                        listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000029));
                    }
                }
            }

            SystemGrid.Styles.Add("BackColor");
            SystemGrid.Styles["BackColor"].BackColor = System.Drawing.Color.White;
            SystemGrid.Styles["BackColor"].TextAlign = TextAlignEnum.LeftTop;

            // listSystemText must hold at least tmpMaxRows entries, or the indexer throws. Rows
            // beyond tmpMaxRows stay blank.
            for (int row = 1; row < (tmpMaxRows + 1); row++)
            {
                rangeUser = SystemGrid.GetCellRange(row, 0);
                rangeUser.Style = SystemGrid.Styles["BackColor"];
                SystemGrid.SetCellCheck(row, 0, CheckEnum.Unchecked);
                SystemGrid[row, 0] = listSystemText[row - 1];
            }
            // Units without a user section drop its group box, move the system group up to where
            // the user group was, and shrink the form to match.
            if (unitType == (int)UnitType.IENextGUnit || unitType == (int)UnitType.TSNPlusUnit)
            {
                this.Controls.Remove(groupBoxConnectionNo);
                groupBoxSystemConnection.Location = new Point(13, 61);
                buttonSettingCompletion.Location = new Point(212, 402);
                buttonCancel.Location = new Point(296, 402);
                ClientSize = new Size(389, 441);
            }

            // Applies the string table's font to every control after all texts are set, so sizes
            // are computed from the final captions.
            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());
        }

        /// <summary>
        /// FXV variant of InitializeForm. It supports CPU units, whose system section has 4 rows,
        /// and IENextG units, which keep the 10-row layout. It also fills the serial grid captions
        /// and sets its row count.
        /// </summary>
        private void InitializeFormFXV(int connectionCnt, int unitType)
        {

           // For CPU units it moves the user and system grids and their port-1 boxes into the
           // Ethernet group, adds the serial group, and swaps in the FXV completion button. This
           // needs the controls that the constructor creates only when m_functionPattern is 1.
           if (unitType == (int)UnitType.CpuUnit)
			{
				this.Controls.Remove(groupBoxSystemConnection);
				this.Controls.Remove(groupBoxConnectionNo);
				this.Controls.Add(lblGuidTop);
				this.Controls.Add(buttonCancel);
				this.Controls.Add(buttonSettingCompletion);

				this.Controls.Add(groupBoxSrerialConnection);
				this.Controls.Add(groupBoxEtherConnection);
				//
				//lblUser
				//
				lblUser.Location = new System.Drawing.Point(11, 16);

				groupBoxEtherConnection.Controls.Add(checkBoxUserPort1);
				checkBoxUserPort1.Location = new System.Drawing.Point(11, 34);

				groupBoxEtherConnection.Controls.Add(ConnectionGrid);
				ConnectionGrid.Location = new System.Drawing.Point(5, 54);
				ConnectionGrid.Size = new System.Drawing.Size(355, 170);

				//
				//lblSystem
				//
				lblSystem.Location = new System.Drawing.Point(11, 232);

				groupBoxEtherConnection.Controls.Add(checkBoxSysPort1);
				checkBoxSysPort1.Location = new System.Drawing.Point(11, 250);

				groupBoxEtherConnection.Controls.Add(SystemGrid);
				SystemGrid.Location = new System.Drawing.Point(5, 270);
				SystemGrid.Size = new System.Drawing.Size(355, 100);

				// Single column, checked at index ColSerialConnection (0).
				serialGrid.Cols.Count = MaxSerialConnectionColCountFXVCpu;

				// The standard button is removed so only buttonSettingCompletionFXV, which also
				// checks the serial grid, can accept the dialog.
				buttonSettingCompletion.Visible = false;
				this.Controls.Remove(buttonSettingCompletion);
				buttonSettingCompletionFXV.Visible = true;
				this.Controls.Add(buttonSettingCompletionFXV);


			}

			// These visibility and color resets run for every unit type, and the branches below
			// may hide boxes again.
			this.checkBoxUserPort1.ForeColor = Color.Black;
            this.checkBoxUserPort2.ForeColor = Color.Black;
            this.checkBoxSysPort1.ForeColor = Color.Black;
            this.checkBoxSysPort2.ForeColor = Color.Black;

            this.checkBoxUserPort1.Visible = true;
            this.checkBoxSysPort1.Visible = true;
			this.checkBoxSerialConnection.Visible =true;

			StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);

            String textConnectionNoConnect = stringTable.GetString((GXW3StringID)2000030);
            String textConnectionNoPort1 = stringTable.GetString((GXW3StringID)2000032);
            String textConnectionNoPort2 = stringTable.GetString((GXW3StringID)2000033);
            String portText = "";
            String colCountText = "";
            String colTextUser = "";

            ConnectionGrid.ScrollBars = ScrollBars.Vertical;
            SystemGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
            SystemGrid.ScrollBars = ScrollBars.Vertical;
			serialGrid.ScrollOptions = ScrollFlags.AlwaysVisible;
			serialGrid.ScrollBars = ScrollBars.Vertical;

			ConnectionGrid.Rows.Count = connectionCnt + 1;
            ConnectionGrid.Cols.Count = 1;

            // For non-IENextG units SystemGrid gets 5 rows (header plus 4), and only port-1 boxes
            // stay visible.
            if (unitType == (int)UnitType.IENextGUnit)
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountSLMP;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000034);

                checkBoxUserPort1.Visible = false;
                checkBoxUserPort2.Visible = false;
                checkBoxSysPort1.Text = textConnectionNoPort1 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort1.Visible = true;
                checkBoxSysPort2.Text = textConnectionNoPort2 + stringTable.GetString((GXW3StringID)2000039);
                checkBoxSysPort2.Visible = true;
            }
            else
            {
                SystemGrid.Rows.Count = MaxSystemConnectionRowCountFXVCpu;
                lblGuidTop.Text = stringTable.GetString((GXW3StringID)2000034);
                checkBoxUserPort1.Text = stringTable.GetString((GXW3StringID)2000040);
                checkBoxSysPort1.Text = stringTable.GetString((GXW3StringID)2000040);
                checkBoxUserPort2.Visible = false;
                checkBoxSysPort2.Visible = false;
            }
            SystemGrid.Cols.Count = 1;
			// Header plus four serial rows. This also clears any earlier checks before
			// SetParameterFXV ticks them.
			serialGrid.Rows.Count = SerialConnRowFXVCpu + 1;
			serialGrid.Cols.Count = MaxSerialConnectionColCountFXVCpu;
			ConnectionGrid.Styles.Add("BackColor");
            ConnectionGrid.Styles["BackColor"].BackColor = System.Drawing.Color.White;
            ConnectionGrid.Styles["BackColor"].TextAlign = TextAlignEnum.LeftTop;
            CellRange rangeUser;
            int updateItemIndex = 0;

            // Same user-row labelling as InitializeForm, including the Ethernet port split at row
            // 65.
            for (int row = 1; row < (connectionCnt + 1); row++)
            {
                rangeUser = ConnectionGrid.GetCellRange(row, 0);
                rangeUser.Style = ConnectionGrid.Styles["BackColor"];
                ConnectionGrid.SetCellCheck(row, 0, CheckEnum.Unchecked);
                if (unitType == (int)UnitType.EthernetUnit)
                {
                    colCountText = " (" + textConnectionNoConnect + row.ToString() + ")";
                    if (row < (int)PortItem)
                    {
                        portText = textConnectionNoPort1 + " : ";
                        updateItemIndex = row;          //ポート1番目
                    }
                    else
                    {
                        portText = textConnectionNoPort2 + " : ";
                        updateItemIndex = row - (int)PortItemIndex;          //ポート2番目　一巡するのでポート境界を引く
                    }
                    colTextUser = portText + textConnectionNoConnect + updateItemIndex.ToString() + colCountText;
                }
                else
                {
                    colTextUser = textConnectionNoConnect + row.ToString();
                }
                ConnectionGrid[row, 0] = colTextUser;
            }

            this.Text = stringTable.GetString((GXW3StringID)2000018);
            groupBoxConnectionNo.Text = stringTable.GetString((GXW3StringID)2000019);
            textBox1.Text = stringTable.GetString((GXW3StringID)2000023);
			buttonSettingCompletionFXV.Text = stringTable.GetString((GXW3StringID)2000003);
			buttonSettingCompletion.Text = stringTable.GetString((GXW3StringID)2000003);
			buttonCancel.Text = stringTable.GetString((GXW3StringID)2000004);

            ConnectionGrid.Cols[0].Caption = textConnectionNoConnect;
            groupBoxSystemConnection.Text = stringTable.GetString((GXW3StringID)2000020);
            SystemGrid.Cols[0].Caption = stringTable.GetString((GXW3StringID)2000031);

			// Serial and Ethernet group captions apply only to controls built in the pattern-1
			// branch of the constructor.
			groupBoxSrerialConnection.Text = stringTable.GetString((GXW3StringID)2000042);
			lblSerial.Text = stringTable.GetString((GXW3StringID)2000044);
			checkBoxSerialConnection.Text = stringTable.GetString((GXW3StringID)2000040);
			serialGrid.Cols[0].Caption = stringTable.GetString((GXW3StringID)2000049);

			groupBoxEtherConnection.Text = stringTable.GetString((GXW3StringID)2000043);
			lblUser.Text = stringTable.GetString((GXW3StringID)2000019);
			lblSystem.Text = stringTable.GetString((GXW3StringID)2000020);

			rangeUser = ConnectionGrid.GetCellRange(0, 0);
            ConnectionGrid.Styles.Add("ConnectionGridHeader");
            ConnectionGrid.Styles["ConnectionGridHeader"].TextAlign = TextAlignEnum.LeftTop;
            rangeUser.Style = ConnectionGrid.Styles["ConnectionGridHeader"];

            rangeUser = SystemGrid.GetCellRange(0, 0);
            SystemGrid.Styles.Add("SystemGridHeader");
            SystemGrid.Styles["SystemGridHeader"].TextAlign = TextAlignEnum.LeftTop;
            rangeUser.Style = SystemGrid.Styles["SystemGridHeader"];

            //テキストボックスプロパティの追加
            textBox2.Text = stringTable.GetString((GXW3StringID)2000038);
            // tmpMaxRows is reassigned in both branches below; the initial value only covers the
            // declaration.
            String colSystemText = "";
            List<String> listSystemText = new List<string>();
            int tmpMaxRows = SystemConnRowFXVCpu;
            // IENextG uses the same 5 + 5 label set as in InitializeForm, so the SLMP index table
            // lines up with the rows.
            if (unitType == (int)UnitType.IENextGUnit)
            {
                textBox2.Text = stringTable.GetString((GXW3StringID)2000052);
                tmpMaxRows = SystemConnRowSMLP;
                colSystemText = textConnectionNoPort1 + " : ";
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000027));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000028));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));
                colSystemText = textConnectionNoPort2 + " : ";
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000025));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000027));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000028));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000050));
                listSystemText.Add(colSystemText + stringTable.GetString((GXW3StringID)2000051));

            }
            else
			{
				// CPU labels come in the order 2000027, 2000028, 2000029, 2000026, paired row by
				// row with bits 2, 1, 5 and 3 from the FXVCpu index table.
				tmpMaxRows = SystemConnRowFXVCpu;
				listSystemText.Add(stringTable.GetString((GXW3StringID)2000027));
				listSystemText.Add(stringTable.GetString((GXW3StringID)2000028));
				listSystemText.Add(stringTable.GetString((GXW3StringID)2000029));
				listSystemText.Add(stringTable.GetString((GXW3StringID)2000026));
			}

            SystemGrid.Styles.Add("BackColor");
            SystemGrid.Styles["BackColor"].BackColor = System.Drawing.Color.White;
            SystemGrid.Styles["BackColor"].TextAlign = TextAlignEnum.LeftTop;

            // Fills exactly tmpMaxRows data rows: 4 for CPU, 10 for IENextG.
            for (int row = 1; row < (tmpMaxRows + 1); row++)
            {
                rangeUser = SystemGrid.GetCellRange(row, 0);
                rangeUser.Style = SystemGrid.Styles["BackColor"];
                SystemGrid.SetCellCheck(row, 0, CheckEnum.Unchecked);
                SystemGrid[row, 0] = listSystemText[row - 1];
            }

            // Same compact relocation as in InitializeForm for IENextG; CPU units keep the layout
            // built at the top.
            if (unitType == (int)UnitType.IENextGUnit)
            {
                this.Controls.Remove(groupBoxConnectionNo);
                groupBoxSystemConnection.Location = new Point(13, 61);
                buttonSettingCompletion.Location = new Point(212, 402);
                buttonCancel.Location = new Point(296, 402);
                ClientSize = new Size(389, 441);
            }

            Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());
        }
        /// <summary>
        /// Loads packed words into the grids. The eight user words become 128 bit entries and the
        /// two system words become 32, each bit at position word * 16 + bit. For CPU units it moves
        /// the user bits above connectionMax into the system array before the layout is built and
        /// the rows ticked.
        /// </summary>
        public void SetParameter(ST_UNIT_PRAM unitParam, int connectionMax, int unitType)
        {
            string hData = "";
            StringBuilder bitDataStrUser = new StringBuilder();
            // The binary strings contain only '0' and '1', so ASCII gives one byte per bit and
            // lets GetString read a single character at an index.
            Encoding stAsciiCode = Encoding.GetEncoding("ASCII");
            int num;
            int offSet;
            byte[] tmp;
            uint[] userTableData;
            uint[] sysTableData;

            //パラメータ受け取り
            for (int userSetCount = UserArryIndex; userSetCount > -1; userSetCount--)
            {
                // Words are appended from index 7 down to 0, each as 16 binary digits with the
                // most significant digit first. Word 0 therefore ends the string, and its lowest
                // bit is the last character. With values below 65536 the string is exactly 128
                // characters.
                hData = Convert.ToString((long)unitParam.paramInfo.paramConnectionNo[userSetCount], 2).PadLeft(16, '0');
                bitDataStrUser.Append(hData);            //上位16bit＋下位16bitの順に並ぶ
            }

            num = default(int);
            offSet = 0;

            // One byte per binary digit, so byte position equals character position.
            tmp = stAsciiCode.GetBytes(bitDataStrUser.ToString());

            userTableData = new uint[128];

            // Walking backwards turns the last character into entry 0. For example, word 0 = 5
            // (…0101) gives userTableData[0] = 1, [1] = 0, [2] = 1. Bit b of word w lands at w *
            // 16 + b.
            for (num = 127; -1 < num; num += -1)
            {
                //'1'or'0'で見れるように変換
                userTableData[offSet] = uint.Parse(stAsciiCode.GetString(tmp, num, 1));
                offSet++;
            }

            bitDataStrUser = new StringBuilder();

            for (int sysDataCount = SysArryIndex; sysDataCount > -1; sysDataCount--)
            {
                // Same layout for the two system words: 32 characters, word 1 first.
                hData = Convert.ToString((long)unitParam.paramInfo.SystemConnection[sysDataCount], 2).PadLeft(16, '0');
                bitDataStrUser.Append(hData);            //上位16bit＋下位16bitの順に並ぶ
            }

            num = default(int);
            offSet = 0;
            sysTableData = new uint[SysBitDataCount];

            tmp = stAsciiCode.GetBytes(bitDataStrUser.ToString());

            // sysTableData[k] receives bit k % 16 of word k / 16, mirroring the user decode.
            for (num = SysBitDataIndex; -1 < num; num += -1)
            {
                //ビットデータ生成
                sysTableData[offSet] = uint.Parse(stAsciiCode.GetString(tmp, num, 1));

                offSet++;
            }

            //パラメータ書き換え
            if (unitType == (int)UnitType.CpuUnit)
            {
                // Recorded before the conversion, which uses it as the boundary between kept and
                // moved user bits.
                m_MaxCPUConnectionCount = connectionMax;
                // This replaces the decoded system bits with user bits. With connectionMax 16,
                // user bits 16..47 become system bits 0..31 and user bits 16..127 are cleared. The
                // CPU system rows then show bits 0, 4, 2, 1 and 3, which were user bits 16, 20,
                // 18, 17 and 19.
                ConvertUserConnToSysConnForCPU(ref userTableData, ref sysTableData);
            }

            // Builds the layout and stores unitType, connectionMax and sysTableData in fields, so
            // this must be the last step.
            SetGridCheckStatus(userTableData, sysTableData, connectionMax, unitType);
        }

		/// <summary>
		/// Serial-aware variant. Decoding is identical, but for CPU units the first user bits feed
		/// the serial grid instead of the system bits being replaced, and the serial rows are
		/// ticked last.
		/// </summary>
		public void SetParameterFXV(ST_UNIT_PRAM unitParam, int connectionMax, int unitType)
		{
			string hData = "";
			StringBuilder bitDataStrUser = new StringBuilder();
			Encoding stAsciiCode = Encoding.GetEncoding("ASCII");
			int num;
			int offSet;
			byte[] tmp;
			uint[] userTableData;
			uint[] sysTableData;

			//パラメータ受け取り
			for (int userSetCount = UserArryIndex; userSetCount > -1; userSetCount--)
			{
				hData = Convert.ToString((long)unitParam.paramInfo.paramConnectionNo[userSetCount], 2).PadLeft(16, '0');
				bitDataStrUser.Append(hData);            //上位16bit＋下位16bitの順に並ぶ
			}

			num = default(int);
			offSet = 0;

			tmp = stAsciiCode.GetBytes(bitDataStrUser.ToString());

			userTableData = new uint[128];

			for (num = 127; -1 < num; num += -1)
			{
				//'1'or'0'で見れるように変換
				userTableData[offSet] = uint.Parse(stAsciiCode.GetString(tmp, num, 1));
				offSet++;
			}

			bitDataStrUser = new StringBuilder();

			for (int sysDataCount = SysArryIndex; sysDataCount > -1; sysDataCount--)
			{
				hData = Convert.ToString((long)unitParam.paramInfo.SystemConnection[sysDataCount], 2).PadLeft(16, '0');
				bitDataStrUser.Append(hData);            //上位16bit＋下位16bitの順に並ぶ
			}

			num = default(int);
			offSet = 0;
			sysTableData = new uint[SysBitDataCount];

			tmp = stAsciiCode.GetBytes(bitDataStrUser.ToString());

			for (num = SysBitDataIndex; -1 < num; num += -1)
			{
				//ビットデータ生成
				sysTableData[offSet] = uint.Parse(stAsciiCode.GetString(tmp, num, 1));

				offSet++;
			}

			// Stays all zero for non-CPU units, so all serial rows start unchecked.
			uint[] serialTableData = new uint[MaxSerialConnectionPortCountFXVCpu];	//シリアルポート数分の配列
			//パラメータ書き換え
			if (unitType == (int)UnitType.CpuUnit)
			{
				m_MaxCPUConnectionCount = connectionMax;
				// userTableData is changed in place. Bits 0..3 go to the serial array, and the
				// user bits from 16 on shift down by 16 into rows 1..connectionMax.
				ConvertUserConnToSerialForCPUFXV(ref userTableData,ref serialTableData);
			}

			// Must run before the serial rows are ticked, because InitializeFormFXV resets
			// serialGrid to five empty rows.
			SetGridCheckStatusFXV(userTableData, sysTableData, connectionMax, unitType);

			// The serial master box starts checked only if all four serial bits are set. Unlike
			// the other groups, it is never grayed at load.
			bool allSerialOn = true;
			for (int i = 0; i < serialTableData.Length; i++)
			{
				if (serialTableData[i] == 0)
				{
					serialGrid.SetCellCheck((i + 1), ColSerialConnection, CheckEnum.Unchecked);
					allSerialOn = false;
				}
				else
				{
					serialGrid.SetCellCheck((i + 1), ColSerialConnection, CheckEnum.Checked);
				}
			}
			this.checkBoxSerialConnection.Checked = allSerialOn;
		}
        /// <summary>
        /// Builds the layout, stores the state that Get methods rely on, and ticks each row from
        /// the bit arrays. Port master boxes start checked and are cleared as soon as any row in
        /// their range is 0.
        /// </summary>
        private void SetGridCheckStatus(uint[] userConnectionArry, uint[] systemConnectionArry, int connectionMax, int unitType)
        {
            //画面の初期化
            InitializeForm(connectionMax, unitType);

            //グローバル変数に値をセットしておく
            m_userConnectionCount = connectionMax;
            // The array reference itself is kept, so later grid reads write into the same array
            // that SetParameter decoded.
            this.m_unitType = unitType;
            this.m_systemConnection = systemConnectionArry;

            // Both boxes start checked even when a port has no rows. The loop only clears them.
            this.checkBoxUserPort1.Checked = true;
            this.checkBoxUserPort2.Checked = true;

            // userConnectionArry must hold at least connectionMax entries; SetParameter supplies
            // 128.
            for (int i = 0; i < connectionMax; i++)
            {
                if (userConnectionArry[i] == 0)
                {
                    ConnectionGrid.SetCellCheck((i + 1), 0, CheckEnum.Unchecked);
                    if (unitType == (int)UnitType.EthernetUnit)
                    {
                        // Ethernet zero-based indexes 0..63 belong to port 1 and everything above
                        // to port 2. Index 64 (row 65) is the first port-2 row.
                        if ((UserGridPort1Start - 1) <= i && i <= (UserGridPort1End - 1))
                        {
                            this.checkBoxUserPort1.Checked = false;
                        }
                        else
                        {
                            this.checkBoxUserPort2.Checked = false;
                        }
                    }
                    else
                    {
                        // For non-Ethernet units i is always below m_userConnectionCount, so any
                        // unchecked row clears the single port-1 box.
                        if (((UserGridPort1Start - 1) <= i) && (i <= (m_userConnectionCount - 1)))
                        {
                            this.checkBoxUserPort1.Checked = false;
                        }
                    }
                }
                else
                {
                    ConnectionGrid.SetCellCheck((i + 1), 0, CheckEnum.Checked);
                }
            }
            // The limits include the header row, hence the loop bound of systemMaxRows - 1 below.
            int systemMaxRows = 0;
            //IP接続タイプによって表示できるシステム接続の個数は変化するので、最大値を切り替える
            if (unitType == (int)UnitType.EthernetUnit)
            {
                systemMaxRows = MaxSystemConnectionRowCountEther;
            }
            else if (unitType == (int)UnitType.IENextGUnit)
            {
                systemMaxRows = MaxSystemConnectionRowCountSLMP;
            }
            else if (unitType == (int)UnitType.TSNPlusUnit)
            {
                systemMaxRows = MaxSystemConnectionRowCountTSNPlus;
            }
            else
            {
                systemMaxRows = MaxSystemConnectionRowCountCpu;
            }
            this.checkBoxSysPort1.Checked = true;
            this.checkBoxSysPort2.Checked = true;
            // Example for Ethernet: 11 - 1 = 10 rows, i 0..9. Row i + 1 reads systemConnectionArry
            // at SystemConnectionIndexConvertTable[i].
            for (int i = 0; i < systemMaxRows - 1; i++)
            {
                int structIndex = 0;

                if (unitType == (int)UnitType.IENextGUnit)
                {
                    //SLMP用
                    structIndex = SystemConnectionIndexConvertTableSLMPPort[i];
                }else if(unitType == (int)UnitType.TSNPlusUnit)
                {
                    structIndex = SystemConnectionIndexConvertTableTSNPlus[i];
                }
                else
                {
                    structIndex = SystemConnectionIndexConvertTable[i];
                }

                // Only the mapped bit decides the check; the other bits of the 32 stay only in
                // m_systemConnection.
                if (systemConnectionArry[structIndex] == 0)
                {
                    SystemGrid.SetCellCheck((i + 1), 0, CheckEnum.Unchecked);
                    if (unitType == (int)UnitType.EthernetUnit)
                    {
                        // Zero-based 0..4 is port 1 (rows 1..5); 5..9 is port 2.
                        if ((SysGridPort1Start - 1) <= i && i <= (SysGridPort1End- 1))
                        {
                            this.checkBoxSysPort1.Checked = false;
                        }
                        else
                        {
                            this.checkBoxSysPort2.Checked = false;
                        }
                    }
                    else if (unitType == (int)UnitType.IENextGUnit)
                    {
                        if ((SysGridPort1Start - 1) <= i && i <= (SysGridPort1EndSLMP - 1))
                        {
                            this.checkBoxSysPort1.Checked = false;
                        }
                        else
                        {
                            this.checkBoxSysPort2.Checked = false;
                        }
                    }
                    else if (unitType == (int)UnitType.TSNPlusUnit)
                    {
                        if ((SysGridPort1Start - 1) <= i && i <= (SysGridPort1EndTSNPlus - 1))
                        {
                            this.checkBoxSysPort1.Checked = false;
                        }
                        else
                        {
                            this.checkBoxSysPort2.Checked = false;
                        }
                    }
                    else if ((SysGridPort1Start - 1) <= i && i <= (SysGridPort1End- 1))
                    {
                        // The CPU system grid has only indexes 0..4, so this test always holds and
                        // any unchecked row clears the port-1 box.
                        this.checkBoxSysPort1.Checked = false;
                    }
                }
                else
                {
                    SystemGrid.SetCellCheck((i + 1), 0, CheckEnum.Checked);
                }
            }
        }


		/// <summary>
		/// FXV counterpart of SetGridCheckStatus. It only tracks port boxes for CPU and IENextG
		/// units and uses the 4-row FXVCpu table for all non-IENextG units.
		/// </summary>
		private void SetGridCheckStatusFXV(uint[] userConnectionArry, uint[] systemConnectionArry,int connectionMax, int unitType)
		{
			//画面の初期化
			InitializeFormFXV(connectionMax, unitType);

			//グローバル変数に値をセットしておく
			m_userConnectionCount = connectionMax;
			this.m_unitType = unitType;
			this.m_systemConnection = systemConnectionArry;

			this.checkBoxUserPort1.Checked = true;
			this.checkBoxUserPort2.Checked = true;


			for (int i = 0; i < connectionMax; i++)
			{
				if (userConnectionArry[i] == 0)
				{
					ConnectionGrid.SetCellCheck((i + 1), 0, CheckEnum.Unchecked);
					// Only CPU units clear the user port-1 box. For other unit types the user
					// boxes stay checked whatever the rows hold.
					if (unitType == (int)UnitType.CpuUnit)
					{
						if ((0 ) <= i && i <= (m_userConnectionCount - 1))
						{
							this.checkBoxUserPort1.Checked = false;
						}
					}
				}
				else
				{
					ConnectionGrid.SetCellCheck((i + 1), 0, CheckEnum.Checked);
				}
			}

			// 5 including the header for CPU gives 4 rows, indexes 0..3, all within the 4-entry
			// FXVCpu table.
			int systemMaxRows = 0;
			//IP接続タイプによって表示できるシステム接続の個数は変化するので、最大値を切り替える
			if (unitType == (int)UnitType.IENextGUnit)
			{
				systemMaxRows = MaxSystemConnectionRowCountSLMP;
			}
			else
			{
				systemMaxRows = MaxSystemConnectionRowCountFXVCpu;
			}
			this.checkBoxSysPort1.Checked = true;
			this.checkBoxSysPort2.Checked = true;

			for (int i = 0; i < systemMaxRows - 1; i++)
			{
				int structIndex = 0;

                if (unitType == (int)UnitType.IENextGUnit)
				{
					//SLMP用
					structIndex = SystemConnectionIndexConvertTableSLMPPort[i];
				}
				else
				{
					// Example: row 3 (i = 2) reads bit 5.
					structIndex = SystemConnectionIndexConvertTableFXVCpu[i];
				}

				if (systemConnectionArry[structIndex] == 0)
				{
					SystemGrid.SetCellCheck((i + 1), 0, CheckEnum.Unchecked);
					// i never exceeds 3 here, so any unchecked CPU system row clears the port-1
					// box.
					if (unitType == (int)UnitType.CpuUnit)
					{
						if ((0) <= i && i <= (SysGridPort1End - 1))
						{
							this.checkBoxSysPort1.Checked = false;
						}
					}
					else if (unitType == (int)UnitType.IENextGUnit)
					{
						if ((0) <= i && i <= (SysGridPort1EndSLMP - 1))
						{
							this.checkBoxSysPort1.Checked = false;
						}
						else
						{
							this.checkBoxSysPort2.Checked = false;
						}
					}
				}
				else
				{
					SystemGrid.SetCellCheck((i + 1), 0, CheckEnum.Checked);
				}
			}
		}

        /// <summary>
        /// Writes the grid state back into unitParam. Each bit entry is rebuilt as a string, most
        /// significant bit first, and parsed back into 16-bit words, so word w gets bits w * 16 ..
        /// w * 16 + 15. Requires a prior SetParameter, since GetGridCheckStatus writes into
        /// m_systemConnection.
        /// </summary>
        public void GetParameter(ref ST_UNIT_PRAM unitParam)
        {
            uint[] userConnectionArry = new uint[MaxUserConnectionRowCount];
            uint[] systemConnectionArry = new uint[SysBitDataCount];

            // After this call systemConnectionArry refers to m_systemConnection itself, not to the
            // array allocated above.
            GetGridCheckStatus(ref userConnectionArry, ref systemConnectionArry);

            // Reverses the move in SetParameter. Because the system array is the shared field, the
            // conversion also zeros m_systemConnection, so CPU units always write both system
            // words as 0.
            if (m_unitType == (int)UnitType.CpuUnit)
            {
                ConvertSysConnToUserConnForCPU(ref userConnectionArry, ref systemConnectionArry);
            }

            //ビットで連結して、uintに収める
            StringBuilder dataStrUser = new StringBuilder();
            StringBuilder dataStrSys = new StringBuilder();

            // Appends entries 127 down to 0. Each entry is 0 or 1, so the string holds one digit
            // per bit, with bit 127 first.
            for (int i = UserGridPort2End - 1; i > -1; i--)
            {
                dataStrUser.Append(userConnectionArry[i]);
            }

            int offset = 0;
            for (int i = UserArryIndex; i > -1; i--)
            {
                // A string shorter than offset + 16 yields a zero word instead of a Substring
                // exception.
                if (dataStrUser.ToString().Length < (offset + 16))
                {
                    unitParam.paramInfo.paramConnectionNo[i] = 0;
                }
                else
                {
                    // Word 7 takes characters 0..15 (bits 127..112), and word 0 takes the last 16
                    // (bits 15..0). Example: bits 0 and 2 set with the rest clear give word 0 =
                    // 101 in binary = 5.
                    unitParam.paramInfo.paramConnectionNo[i] = Convert.ToUInt32(dataStrUser.ToString().Substring(offset, UserArryCount * 2), 2);
                }
                offset += 16;
            }

            // 32 system entries give a 32-character string, so exactly two 16-digit words come
            // out.
            for (int i = SysBitDataIndex; i > -1; i--)
            {
                dataStrSys.Append(systemConnectionArry[i]);
            }

            offset = 0;

            // Word 1 takes the first 16 characters (bits 31..16) and word 0 the rest.
            for (int i = SysArryIndex; i > -1; i--)
            {
                unitParam.paramInfo.SystemConnection[i] = Convert.ToUInt32(dataStrSys.ToString().Substring(offset, UserArryCount * 2), 2);
                offset += 16;
            }
        }

		/// <summary>
		/// FXV write-back. For CPU units it merges the serial rows and the user rows into one user
		/// bit array before packing; system bits are packed without conversion.
		/// </summary>
		public void GetParameterFXV(ref ST_UNIT_PRAM unitParam)
		{
			uint[] userConnectionArry = new uint[MaxUserConnectionRowCount];
			uint[] systemConnectionArry = new uint[SysBitDataCount];					//SystemConnectionArrayの長さ
			uint[] serialConnectionArry = new uint[SerialConnRowFXVCpu];				//シリアルコネクション記録用配列

			// As in GetParameter, systemConnectionArry now refers to m_systemConnection.
			GetGridCheckStatusFXV(ref userConnectionArry, ref systemConnectionArry);

			if (m_unitType == (int)UnitType.CpuUnit)
			{
				// Reads serial rows 1..4 into the 4-entry array.
				GetSerialGridCheckStatusFXV(serialConnectionArry);
				// Replaces userConnectionArry with a new array. Bits 0..3 are the serial rows,
				// bits 4..15 are 0, and user row r becomes bit 15 + r, for rows up to
				// m_MaxCPUConnectionCount.
				ConvertSerialToUserConnForCPUFXV(ref userConnectionArry,ref serialConnectionArry);
			}

			//ビットで連結して、uintに収める
			StringBuilder dataStrUser = new StringBuilder();
			StringBuilder dataStrSys = new StringBuilder();

			for (int i = UserGridPort2End - 1; i > -1; i--)
			{
				dataStrUser.Append(userConnectionArry[i]);
			}

			int offset = 0;
			for (int i = UserArryIndex; i > -1; i--)
			{
				if (dataStrUser.ToString().Length < (offset + 16))
				{
					unitParam.paramInfo.paramConnectionNo[i] = 0;
				}
				else
				{
					unitParam.paramInfo.paramConnectionNo[i] = Convert.ToUInt32(dataStrUser.ToString().Substring(offset, UserArryCount * 2), 2);
				}
				offset += 16;
			}

			for (int i = SysBitDataIndex; i > -1; i--)
			{
				dataStrSys.Append(systemConnectionArry[i]);
			}

			offset = 0;

			for (int i = SysArryIndex; i > -1; i--)
			{
				unitParam.paramInfo.SystemConnection[i] = Convert.ToUInt32(dataStrSys.ToString().Substring(offset, UserArryCount * 2), 2);
				offset += 16;
			}
		}
		/// <summary>
		/// Copies the user rows into userConnection and the mapped system rows into
		/// m_systemConnection, then returns that field through systemConnection. Unmapped system
		/// bits keep whatever SetParameter loaded, and user entries beyond m_userConnectionCount
		/// keep their existing values.
		/// </summary>
		private void GetGridCheckStatus(ref uint[] userConnection, ref uint[] systemConnection)
        {
            // Callers pass fresh 128-entry arrays, so entries past m_userConnectionCount stay 0.
            for (int i = 0; i < m_userConnectionCount; i++)
            {
                if (ConnectionGrid.GetCellCheck((i + 1), 0) == CheckEnum.Checked)
                {
                    userConnection[i] = 1;
                }
                else
                {
                    userConnection[i] = 0;
                }
            }
            // The constants include the header row, so subtracting 1 gives the data-row count: 10,
            // 10, 8 or 5.
            int systemGridMaxRows = 0;
            //システム接続の個数評価
			if (m_unitType == (int)UnitType.EthernetUnit)
			{
				systemGridMaxRows = MaxSystemConnectionRowCountEther - 1;
			}
			else if (m_unitType == (int)UnitType.IENextGUnit)
			{
				systemGridMaxRows = MaxSystemConnectionRowCountSLMP - 1;
			}
			else if (m_unitType == (int)UnitType.TSNPlusUnit)
			{
				systemGridMaxRows = MaxSystemConnectionRowCountTSNPlus - 1;
			}
			else
			{
				systemGridMaxRows = MaxSystemConnectionRowCountCpu - 1;
			}

            // Uses the same table as SetGridCheckStatus for the same unit type, so each row writes
            // back to the bit it was loaded from.
            for (int i = 0; i < systemGridMaxRows; i++)
            {
                int structIndex = 0;

                if (m_unitType == (int)UnitType.IENextGUnit)
                {
                    //SLMP用
                    structIndex = SystemConnectionIndexConvertTableSLMPPort[i];
                }else if(m_unitType == (int)UnitType.TSNPlusUnit)
                {
                    structIndex = SystemConnectionIndexConvertTableTSNPlus[i];
                }
                else
                {
                    structIndex = SystemConnectionIndexConvertTable[i];
                }

                // m_systemConnection is null until a Set method has run, so this handler path
                // needs SetParameter first.
                if (SystemGrid.GetCellCheck(i + 1, 0) == CheckEnum.Checked)
                {
                    m_systemConnection[structIndex] = 1;
                }
                else
                {
                    m_systemConnection[structIndex] = 0;
                }
            }

            if (m_unitType == (int)UnitType.IENextGUnit)
            {
                //SLMP未使用ビットをクリア
                m_systemConnection[iPort1FTPArrayNum] = 0;
                m_systemConnection[iPort2FTPArrayNum] = 0;
                m_systemConnection[iPort1ELVIVIADirectArrayNum] = 0;
                m_systemConnection[iPort2ELVIVIADirectArrayNum] = 0;
            }

            // Assigning the field through the ref parameter means callers and later code share one
            // array; changes by either side show up in the other.
            systemConnection = this.m_systemConnection;

        }

		/// <summary>
		/// FXV counterpart of GetGridCheckStatus. It uses the 4-row FXVCpu table for non-IENextG
		/// units and leaves serial rows to GetSerialGridCheckStatusFXV.
		/// </summary>
		private void GetGridCheckStatusFXV(ref uint[] userConnection, ref uint[] systemConnection)
		{
			for (int i = 0; i < m_userConnectionCount; i++)
			{
				if (ConnectionGrid.GetCellCheck((i + 1), 0) == CheckEnum.Checked)
				{
					userConnection[i] = 1;
				}
				else
				{
					userConnection[i] = 0;
				}
			}
			int systemGridMaxRows = 0;

			//システム接続の個数評価
			if (m_unitType == (int)UnitType.IENextGUnit)
			{
				systemGridMaxRows = MaxSystemConnectionRowCountSLMP - 1;
			}
			else
			{
				systemGridMaxRows = MaxSystemConnectionRowCountFXVCpu - 1;
			}
			for (int i = 0; i < systemGridMaxRows; i++)
			{
				int structIndex = 0;

				if (m_unitType == (int)UnitType.IENextGUnit)
				{
					//SLMP用
					structIndex = SystemConnectionIndexConvertTableSLMPPort[i];
				}
				else
				{
					structIndex = SystemConnectionIndexConvertTableFXVCpu[i];
				}

				if (SystemGrid.GetCellCheck(i + 1, 0) == CheckEnum.Checked)
				{
					m_systemConnection[structIndex] = 1;
				}
				else
				{
					m_systemConnection[structIndex] = 0;
				}
			}

            if (m_unitType == (int)UnitType.IENextGUnit)
            {
                //SLMP未使用ビットをクリア
                m_systemConnection[iPort1FTPArrayNum] = 0;
                m_systemConnection[iPort2FTPArrayNum] = 0;
                m_systemConnection[iPort1ELVIVIADirectArrayNum] = 0;
                m_systemConnection[iPort2ELVIVIADirectArrayNum] = 0;
            }

			systemConnection = this.m_systemConnection;

		}


		/// <summary>
		/// Fills serialConnection[i] with 1 or 0 from serial row i + 1. The array length sets how
		/// many rows are read, so it must not exceed 4.
		/// </summary>
		private void GetSerialGridCheckStatusFXV(uint[] serialConnection)
		{
			for (int i = 0; i < serialConnection.Length; i++)
			{
				serialConnection[i] = (serialGrid.GetCellCheck((i + 1), ColSerialConnection) == CheckEnum.Checked) ? 1u : 0u;
			}
		}

		//接続台数監視外のユーザー接続をシステム接続へ移す
		private void ConvertUserConnToSysConnForCPU(ref uint[] userConnection, ref uint[] sysConnection)
        {
            // Moves user bits above m_MaxCPUConnectionCount into the system array in order,
            // clearing them on the user side, and stops when the 32 system entries are full. With
            // max 16, user bits 16..47 fill system 0..31 and user bits 48..127 are cleared but not
            // copied.
            int index = 0;

			for (int i = 0; i < userConnection.Length; i++)
			{
				// Zero-based i is outside the user range once i + 1 exceeds the maximum, so for
				// max 16 the first moved index is 16.
				if (m_MaxCPUConnectionCount < i + 1)
				{
					sysConnection[index] = userConnection[i];
					index++;
					userConnection[i] = 0;
					// Stops after 32 copies; later user bits stay as they were.
					if (index >= sysConnection.Length)
					{
						break;
					}
				}
			}
        }
		//ユーザー接続の先頭をシリアル接続へ移し、残りを前に詰める
		private void ConvertUserConnToSerialForCPUFXV(ref uint[] userConnection, ref uint[] serialConnection)
		{
			// tempBeforeConversion ends up as the same array as userConnection, so the second loop
			// shifts in place. It reads index i + 16 before writing index i, so every value is
			// read before being overwritten.
			uint[] tempBeforeConversion = new uint[userConnection.Length];
			tempBeforeConversion =	userConnection;

			int servoEtcCounter = 0;

			// Copies bits 0..3 into the serial array. The counter still advances to 16, skipping
			// user bits 4..15.
			for (int i = 0; i < SerialToUserConnectionCopyUnitFXV; i++)
			{
				if (serialConnection.Length > i)
				{
					serialConnection[i] = tempBeforeConversion[servoEtcCounter];
				}
				servoEtcCounter++;
			}

			for (int i = 0; i < userConnection.Length; i++)
			{
				// Row i takes old bit i + 16 while i is below the CPU maximum. With max 16, old
				// bits 16..31 become rows 1..16 and every other entry becomes 0. If the maximum is
				// not below the array length, every entry is cleared.
				if ((i < m_MaxCPUConnectionCount) 
					&&  (m_MaxCPUConnectionCount < userConnection.Length))
				{
					userConnection[i] = tempBeforeConversion[servoEtcCounter];
				}
				else
				{
					userConnection[i] = 0;//接続台数監視外
				}
				servoEtcCounter++;
			}
		}


		//システム接続を接続台数監視外のユーザー接続へ戻す
		private void ConvertSysConnToUserConnForCPU(ref uint[] userConnection, ref uint[] sysConnection)
        {
            // Puts system entries 0..31 back at user positions m_MaxCPUConnectionCount onwards and
            // zeros each system entry. The user array must have room for max + 32 entries; with
            // 128 entries that allows max up to 96.
            int index = m_MaxCPUConnectionCount;

            for (int i = 0; i < sysConnection.Length; i++)
            {
                userConnection[index] = sysConnection[i];
                index++;
                sysConnection[i] = 0;
            }
        }

		
		/// <summary>
		/// シリアルポートのコネクションから、ユーザーコネクションへ値をコピーする。
		/// 接続台数監視外は0で初期化する。
		/// </summary>
		/// <param name="userConnection"></param>
		/// <param name="serialConnection"></param>
		private void ConvertSerialToUserConnForCPUFXV(ref uint[] userConnection, ref uint[] serialConnection)
		{
			// Builds a fresh 128-entry array. Serial bits go to positions 0..3 and are zeroed in
			// the serial array, positions 4..15 stay 0, and user entries 0..max-1 land at 16
			// onwards. This inverts ConvertUserConnToSerialForCPUFXV.
			uint[] tempBeforeConversion = new uint[userConnection.Length];
			int userConectionCounter = 0;

			for (int ret = 0; ret < SerialToUserConnectionCopyUnitFXV; ret++)
			{
				if (serialConnection.Length > ret)//予期せぬ領域を作らないように念の為。
				{
					tempBeforeConversion[userConectionCounter] = serialConnection[ret];
					serialConnection[ret] = 0;//接続台数監視外
				}
				userConectionCounter++;
			}

			// Example with max 16: user entry 0 goes to position 16 and entry 15 to position 31.
			// Each source entry is zeroed, but the source array is replaced below anyway.
			for (int ret = 0; ret < m_MaxCPUConnectionCount; ret++)
			{
				if (tempBeforeConversion.Length > userConectionCounter)
				{
					tempBeforeConversion[userConectionCounter] = userConnection[ret];
				}
				userConectionCounter++;
				userConnection[ret] = 0;//接続台数監視外
			}

			// Rebinds the caller's variable through ref; the old array is no longer referenced by
			// GetParameterFXV.
			userConnection = tempBeforeConversion;
		}
		/// <summary>
		/// KeyPreview is on, so Escape (character 27) closes the form from any focused control
		/// without touching DialogResult.
		/// </summary>
		private void DetailRemotePasswordESC_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 27)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Information box titled with the common application name; used for the empty-selection
        /// error.
        /// </summary>
        private void ShowErrorMessage(string errorMessage)
        {
            StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);

            String text = stringTable.GetString((GXW3StringID)GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME);

            MessageBox.Show(errorMessage, text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Yes/No warning with No as the default button, so pressing Enter declines.
        /// </summary>
        private DialogResult ShowCoutionMessage(string coutionMessage)
        {
            StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);

            String text = stringTable.GetString((GXW3StringID)3000015);

            return MessageBox.Show(coutionMessage, text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Refuses to close when no user bit and no system bit is set. The system scan covers all
        /// 32 entries of m_systemConnection, including unmapped bits kept from SetParameter.
        /// </summary>
        private void buttonSettingCompletion_Click(object sender, EventArgs e)
        {
            StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);
            int ethernetConnCntTable = 0;
            int systemConnCntTable = 0;
            uint[] userConnectionValue = new uint[MaxUserConnectionRowCount];
            uint[] systemConnectionValue = new uint[SysBitDataCount];


            // This writes the current rows into m_systemConnection as a side effect, the same
            // update GetParameter performs later.
            GetGridCheckStatus(ref userConnectionValue, ref systemConnectionValue);

            // ethernet接続数
            for (int i = 0; i < userConnectionValue.Length; i++)
            {
                if (1 == userConnectionValue[i])
                {
                    ethernetConnCntTable = 1;
                }
            }

            // システム接続数
            for (int i = 0; i < systemConnectionValue.Length; i++)
            {
                if (1 == systemConnectionValue[i])
                {
                    systemConnCntTable = 1;
                }
            }

            // Each counter is only a 0/1 flag of whether any bit is set, not a real count.
            if ((0 == ethernetConnCntTable) && (0 == systemConnCntTable))
            {
                // 設定完了ボタン押下時、ユーザー接続もしくはシステム接続のどちらかは一つ以上選択していなかったらエラー
                String strErrorMessage = stringTable.GetString((GXW3StringID)3000011);
                ShowErrorMessage(strErrorMessage);
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		/// <summary>
		/// Serial-aware completion. At least one user, system or serial bit must be set. If both
		/// serial and system bits are set, the user must confirm the warning before the dialog
		/// closes.
		/// </summary>
		private void buttonSettingCompletionFXV_Click(object sender, EventArgs e)
		{
			StringTable stringTable = StringTable.CreateStringTable<DetailRemotePasswordForm>(this);
			int ethernetConnCntTable = 0;
			int systemConnCntTable = 0;
			int serialConnCntTable = 0;

			uint[] userConnectionValue = new uint[MaxUserConnectionRowCount];
			uint[] systemConnectionValue = new uint[SysBitDataCount];
			uint[] serialConnectionValue = new uint[MaxSerialConnectionPortCountFXVCpu];

			GetGridCheckStatusFXV(ref userConnectionValue, ref systemConnectionValue);
			GetSerialGridCheckStatusFXV(serialConnectionValue);

			// ethernet接続数
			for (int i = 0; i < userConnectionValue.Length; i++)
			{
				if (1 == userConnectionValue[i])
				{
					ethernetConnCntTable = 1;
				}
			}

			// システム接続数
			for (int i = 0; i < systemConnectionValue.Length; i++)
			{
				if (1 == systemConnectionValue[i])
				{
					systemConnCntTable = 1;
				}
			}

			//シリアル接続数　  
			for (int i = 0; i < serialConnectionValue.Length; i++)
			{
				if (1 == serialConnectionValue[i])
				{
					serialConnCntTable = 1;
				}
			}

			if ((0 == ethernetConnCntTable) && (0 == systemConnCntTable) && (0 == serialConnCntTable))
			{
				// 設定完了ボタン押下時、いずれの接続も選択していなかったらエラー
				String strErrorMessage = stringTable.GetString((GXW3StringID)3000011);
				ShowErrorMessage(strErrorMessage);
				return;
			}

			// Answering No leaves the dialog open with DialogResult unchanged, so the user can
			// adjust the rows.
			if ((1 == serialConnCntTable) && (1 == systemConnCntTable))
			{
				String strErrorMessageWarning = stringTable.GetString((GXW3StringID)3000014);
				System.Windows.Forms.DialogResult chkResult = ShowCoutionMessage(strErrorMessageWarning);

				if (DialogResult.Yes == chkResult)
				{
					this.DialogResult = DialogResult.OK;
					this.Close();
					return;
				}
			}
			else
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Sets Cancel explicitly so the caller ignores the grid state.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Applies the port-1 box state to all its user rows: rows 1..64 for Ethernet, rows
        /// 1..m_userConnectionCount otherwise. The end index is exclusive. The black color clears
        /// any gray mixed-state mark.
        /// </summary>
        private void checkBoxUserPort1_Click(object sender, EventArgs e)
        {
            int startIndex = 1; // 開始行
            int endIndex = 0; // 終了行

            if (m_unitType == (int)UnitType.EthernetUnit)
            {
                // ポート1分の終了行
                endIndex = PortItem;
            }
            else
            {
                endIndex = m_userConnectionCount + 1;
            }

            if (checkBoxUserPort1.Checked)
            {
                UserCheckBoxChecked(startIndex, endIndex);
            }
            else
            {
                UserCheckBoxUnChecked(startIndex, endIndex);
            }
            checkBoxUserPort1.ForeColor = Color.Black;
        }

        /// <summary>
        /// Port 2 is used only by Ethernet: rows 65..128, since the end of 129 is exclusive.
        /// </summary>
        private void checkBoxUserPort2_Click(object sender, EventArgs e)
        {
            // ポート2分の開始行
            int startIndex = PortItem;
            // ポート2分の終了行
            int endIndex = (UserGridPort2End + 1);

            if (checkBoxUserPort2.Checked)
            {
                UserCheckBoxChecked(startIndex, endIndex);
            }
            else
            {
                UserCheckBoxUnChecked(startIndex, endIndex);
            }
            checkBoxUserPort2.ForeColor = Color.Black;
        }

        /// <summary>
        /// Sets rows from startIndex up to endIndex - 1. Callers must keep endIndex within
        /// Rows.Count.
        /// </summary>
        private void UserCheckBoxChecked(int startIndex, int endIndex)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                ConnectionGrid.SetCellCheck(i, 0, CheckEnum.Checked);
            }
        }
        private void UserCheckBoxUnChecked(int startIndex, int endIndex)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                ConnectionGrid.SetCellCheck(i, 0, CheckEnum.Unchecked);
            }
        }
        /// <summary>
        /// Default range rows 1..5 (end 6 exclusive). IENextG and TSN+ compute the same end from
        /// their own constants.
        /// </summary>
        private void checkBoxSysPort1_Click(object sender, EventArgs e)
        {
            int startIndex = 1; // 開始行
            int endIndex = 6; // 終了行

            if (m_unitType == (int)UnitType.IENextGUnit) //SLMP判定
            {
                // ポート1分の終了行(SLMP)
                endIndex = SysGridPort1EndSLMP + 1;
            }
            else if (m_unitType == (int)UnitType.TSNPlusUnit)
            {
                // ポート1分の終了行(TSNPlus)
                startIndex = 1;
                endIndex = SysGridPort1EndTSNPlus + 1;
            }

            // The FXV CPU system grid has only 5 rows (header plus 4), so the end of 6 is clamped
            // to 5 and rows 1..4 are set.
            if (m_functionPattern == 1)
            {
                //最終行が行数を超えないように修正する。
                if (SystemGrid.Rows.Count < endIndex)
                {
                    endIndex = SystemGrid.Rows.Count;
                }
            }


            if (checkBoxSysPort1.Checked)
            {
                SystemCheckBoxChecked(startIndex, endIndex);
            }
            else
            {
                SystemCheckBoxUnChecked(startIndex, endIndex);
            }
            checkBoxSysPort1.ForeColor = Color.Black;
        }

        /// <summary>
        /// Port-2 system rows 6..10 by default, and 6..8 for TSN+.
        /// </summary>
        private void checkBoxSysPort2_Click(object sender, EventArgs e)
        {
            int startIndex = 6; // 開始行
            int endIndex = 11; // 終了行

            if (m_unitType == (int)UnitType.IENextGUnit) //SLMP判定
            {
                // ポート2分の終了行(SLMP)
                startIndex = 6;
                endIndex = SysGridPort2EndSLMP + 1;
            }

            if (m_unitType == (int)UnitType.TSNPlusUnit)
            {
                startIndex = 6;
                endIndex = SysGridPort2EndTSNPlus + 1;
            }

            if (checkBoxSysPort2.Checked)
            {
                SystemCheckBoxChecked(startIndex, endIndex);
            }
            else
            {
                SystemCheckBoxUnChecked(startIndex, endIndex);
            }
            checkBoxSysPort2.ForeColor = Color.Black;
        }
        /// <summary>
        /// Sets SystemGrid rows startIndex..endIndex-1 to checked, with the same bounds rule as the
        /// user helpers.
        /// </summary>
        private void SystemCheckBoxChecked(int startIndex, int endIndex)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                SystemGrid.SetCellCheck(i, 0, CheckEnum.Checked);
            }
        }
        private void SystemCheckBoxUnChecked(int startIndex, int endIndex)
        {
            for (int i = startIndex; i < endIndex; i++)
            {
                SystemGrid.SetCellCheck(i, 0, CheckEnum.Unchecked);
            }
        }
        /// <summary>
        /// Applies the master box to serial rows 1..4.
        /// </summary>
        private void checkBoxSerialConnection_Click(object sender, EventArgs e)
		{
			int startIndex = 1; // 開始行
			int endIndex = 5; // 終了行

			if (checkBoxSerialConnection.Checked)
			{
				SerialCheckBoxChecked(startIndex, endIndex);
			}
			else
			{
				SerialCheckBoxUnChecked(startIndex, endIndex);
			}
			checkBoxSerialConnection.ForeColor = Color.Black;
		}
		private void SerialCheckBoxChecked(int startIndex, int endIndex)
		{
			for (int i = startIndex; i < endIndex; i++)
			{
				serialGrid.SetCellCheck(i, 0, CheckEnum.Checked);
			}
		}
		private void SerialCheckBoxUnChecked(int startIndex, int endIndex)
		{
			for (int i = startIndex; i < endIndex; i++)
			{
				serialGrid.SetCellCheck(i, 0, CheckEnum.Unchecked);
			}
		}
		/// <summary>
		/// Passes 64 as the last port-1 row, which CheckBoxForColerGlayOut reads as the user grid
		/// because it differs from the system port-1 end of 5.
		/// </summary>
		private void ConnectionGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            CheckBoxForColerGlayOut(e, ConnectionGrid, checkBoxUserPort1, checkBoxUserPort2, PortItemIndex);
        }

        /// <summary>
        /// Every system layout ends port 1 at row 5, so 5 both splits the ports and tells
        /// CheckBoxForColerGlayOut that this is the system grid.
        /// </summary>
        private void SystemGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            int index = 0;
            index = 5;              //ポート1個数をEVENT用に5とする
            CheckBoxForColerGlayOut(e, SystemGrid, checkBoxSysPort1, checkBoxSysPort2, index);
        }

		/// <summary>
		/// Re-evaluates the serial master box after a row edit.
		/// </summary>
		private void SerialGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			CheckBoxForColerGlayOutSerial(e, serialGrid, checkBoxSerialConnection);

		}

		/// <summary>
		/// Scans serial rows 1..4. Mixed rows leave the box's checked state as is but gray it. All
		/// checked checks it and turns it black. All unchecked unchecks it and turns it black,
		/// overriding the gray set just before.
		/// </summary>
		private void CheckBoxForColerGlayOutSerial(C1.Win.C1FlexGrid.RowColEventArgs e, C1.Win.C1FlexGrid.C1FlexGrid gridObj, CheckBox checkBoxObj)
		{
			bool allOn = true;
			bool allOff = true;

			if (gridObj.GetCellCheck(e.Row, ColSerialConnection) == CheckEnum.Unchecked)
			{
				checkBoxObj.ForeColor = System.Drawing.Color.Gray;
			}

			// endSerial is exclusive, so the loop covers rows 1..4.
			int startSerial = 1;
			int endSerial = 5;

			// グレーを適用するかの判定
			for (int i = endSerial, ii = startSerial; ii < i; ++ii)
			{
				if (gridObj.GetCellCheck(ii, ColSerialConnection) == CheckEnum.Unchecked)
				{
					allOn = false;
				}
				else
				{
					allOff = false;
				}
			}
			// Example: rows 1 and 3 checked, 2 and 4 not. allOn and allOff are both false, so the
			// box is grayed and its check state is left unchanged.
			if (!allOn)
			{
				checkBoxObj.ForeColor = System.Drawing.Color.Gray;
			}
			else
			{
				checkBoxObj.Checked = true;
				checkBoxObj.ForeColor = System.Drawing.Color.Black;
			}
			if (allOff)
			{
				checkBoxObj.Checked = false;
				checkBoxObj.ForeColor = System.Drawing.Color.Black;
			}

		}
		/// <summary>
		/// Recolors the master box for the port that owns the edited row. It picks the row range
		/// from indexRow (5 means the system grid, otherwise the user grid). Gray marks a port
		/// whose rows are mixed, and an all-on or all-off port sets the box state and black color.
		/// </summary>
		private void CheckBoxForColerGlayOut(C1.Win.C1FlexGrid.RowColEventArgs e, C1.Win.C1FlexGrid.C1FlexGrid gridObj, CheckBox checkBoxPort1Obj, CheckBox checkBoxPort2Obj, int indexRow)
        {
            bool allOn = true;
            bool allOff = true;
            int startIndex;
            int endIndex;

            if ((m_unitType == (int)UnitType.EthernetUnit) || (m_unitType == (int)UnitType.IENextGUnit) || (m_unitType == (int)UnitType.TSNPlusUnit))
            {

                int sysPort1End = 0;
                int sysPort2Start = 0;
                int sysPort2End = 0;

                if (m_unitType == (int)UnitType.IENextGUnit)
                {
                    sysPort1End = SysGridPort1EndSLMP;
                    sysPort2Start = SysGridPort2StartSLMP;
                    sysPort2End = SysGridPort2EndSLMP;
                }
                else if (m_unitType == (int)UnitType.TSNPlusUnit)
                {
                    sysPort1End = SysGridPort1EndTSNPlus;
                    sysPort2Start = SysGridPort2StartTSNPlus;
                    sysPort2End = SysGridPort2EndTSNPlus;
                }
                else
                {
                    sysPort1End = SysGridPort1End;
                    sysPort2Start = SysGridPort2Start;
                    sysPort2End = SysGridPort2End;
                }
                // Rows up to indexRow belong to port 1, and later rows to port 2.
                if (e.Row <= indexRow)
                {
                    if (gridObj.GetCellCheck(e.Row, ColSystemConnection) == CheckEnum.Unchecked)
                    {
                        checkBoxPort1Obj.ForeColor = System.Drawing.Color.Gray;
                    }

                    // どちらのポートにグレーを適用するかの判定
                    if (indexRow == sysPort1End)//システム接続
                    {
                        // The system range ends at row 5 for every two-port unit: rows 1..5, end
                        // exclusive at 6.
                        startIndex = SysGridPort1Start;
                        endIndex = sysPort1End + 1;
                    }
                    else //ユーザー接続
                    {
                        startIndex = UserGridPort1Start;
                        endIndex = (int)PortItem;
                    }

                    for (int i = startIndex; i < endIndex; i++)
                    {
                        if (gridObj.GetCellCheck(i, ColSystemConnection) == CheckEnum.Unchecked)
                        {
                            allOn = false;
                        }
                        else
                        {
                            allOff = false;
                        }
                    }
                    // When every row is unchecked, both branches run: first gray, then the all-off
                    // branch resets the color to black and unchecks the box.
                    if (!allOn)
                    {
                        checkBoxPort1Obj.ForeColor = System.Drawing.Color.Gray;
                    }
                    else
                    {
                        checkBoxPort1Obj.Checked = true;
                        checkBoxPort1Obj.ForeColor = System.Drawing.Color.Black;
                    }
                    if (allOff)
                    {
                        checkBoxPort1Obj.Checked = false;
                        checkBoxPort1Obj.ForeColor = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    if (gridObj.GetCellCheck(e.Row, ColSystemConnection) == CheckEnum.Unchecked)
                    {
                        checkBoxPort2Obj.ForeColor = System.Drawing.Color.Gray;
                    }
                    // どちらのポートにグレーを適用するかの判定
                    if (indexRow == sysPort1End)//システム接続
                    {
                        startIndex = sysPort2Start;
                        endIndex = sysPort2End + 1;
                    }
                    else//ユーザー接続
                    {
                        startIndex = UserGridPort2Start;
                        endIndex = UserGridPort2End + 1;
                    }
                    for (int i = startIndex; i < endIndex; i++)
                    {
                        if (gridObj.GetCellCheck(i, ColSystemConnection) == CheckEnum.Unchecked)
                        {
                            allOn = false;
                        }
                        else
                        {
                            allOff = false;
                        }
                    }
                    if (!allOn)
                    {
                        checkBoxPort2Obj.ForeColor = System.Drawing.Color.Gray;
                    }
                    else
                    {
                        checkBoxPort2Obj.Checked = true;
                        checkBoxPort2Obj.ForeColor = System.Drawing.Color.Black;
                    }
                    if (allOff)
                    {
                        checkBoxPort2Obj.Checked = false;
                        checkBoxPort2Obj.ForeColor = System.Drawing.Color.Black;
                    }
                }
            }
            else
            {
                if (gridObj.GetCellCheck(e.Row, ColSystemConnection) == CheckEnum.Unchecked)
                {
                    checkBoxPort1Obj.ForeColor = System.Drawing.Color.Gray;
                }
                // どちらのポートにグレーを適用するかの判定
                if (indexRow == SysGridPort1End)
                {
                    // Single-port units check system rows 1..5. On pattern-1 forms the grid may
                    // have only 5 rows, so the end is clamped to Rows.Count.
                    startIndex = SysGridPort1Start;
                    endIndex = SysGridPort1End + 1;

                    //最終行が行数を超えないように修正する。
                    if (m_functionPattern == 1)
                    {
                        if (SystemGrid.Rows.Count < endIndex)
                        {
                            endIndex = SystemGrid.Rows.Count;
                        }
                    }
                }
                else
                {
                    // The user grid on single-port units spans rows 1..m_userConnectionCount.
                    startIndex = UserGridPort1Start;
                    endIndex = m_userConnectionCount + 1;
                }

                for (int i = startIndex; i < endIndex; i++)
                {
                    if (gridObj.GetCellCheck(i, ColSystemConnection) == CheckEnum.Unchecked)
                    {
                        allOn = false;
                    }
                    else
                    {
                        allOff = false;
                    }
                }
                if (!allOn)
                {
                    checkBoxPort1Obj.ForeColor = System.Drawing.Color.Gray;
                }
                else
                {
                    checkBoxPort1Obj.Checked = true;
                    checkBoxPort1Obj.ForeColor = System.Drawing.Color.Black;
                }
                if (allOff)
                {
                    checkBoxPort1Obj.Checked = false;
                    checkBoxPort1Obj.ForeColor = System.Drawing.Color.Black;
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the default layout shared by all unit types: user group with ConnectionGrid,
        /// system group with SystemGrid, two buttons and a guide label. It also wires the click,
        /// AfterEdit and Escape-key handlers. InitializeForm and InitializeFormFXV later resize,
        /// relabel or remove these controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.ConnectionGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.SystemGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBoxConnectionNo = new System.Windows.Forms.GroupBox();
            this.checkBoxUserPort2 = new System.Windows.Forms.CheckBox();
            this.checkBoxUserPort1 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.groupBoxSystemConnection = new System.Windows.Forms.GroupBox();
            this.checkBoxSysPort2 = new System.Windows.Forms.CheckBox();
            this.checkBoxSysPort1 = new System.Windows.Forms.CheckBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.buttonSettingCompletion = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.lblGuidTop = new System.Windows.Forms.Label();
            this.groupBoxConnectionNo.SuspendLayout();
            this.groupBoxSystemConnection.SuspendLayout();
            this.KeyPreview = true;
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(DetailRemotePasswordESC_KeyPress);
            this.SuspendLayout();
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            // 
            // groupBoxConnectionNo
            // 
            this.groupBoxConnectionNo.Controls.Add(this.checkBoxUserPort2);
            this.groupBoxConnectionNo.Controls.Add(this.checkBoxUserPort1);
            this.groupBoxConnectionNo.Controls.Add(this.textBox1);
            this.groupBoxConnectionNo.ForeColor = System.Drawing.Color.Blue;
            this.groupBoxConnectionNo.Location = new System.Drawing.Point(13, 61);
            this.groupBoxConnectionNo.Name = "groupBoxConnectionNo";
            this.groupBoxConnectionNo.Size = new System.Drawing.Size(366, 224);
            this.groupBoxConnectionNo.TabIndex = 9;
            this.groupBoxConnectionNo.TabStop = false;
            this.groupBoxConnectionNo.Controls.Add(this.ConnectionGrid);
            // 
            // checkBoxUserPort2
            // 
            this.checkBoxUserPort2.AutoSize = true;
            this.checkBoxUserPort2.Location = new System.Drawing.Point(177, 18);
            this.checkBoxUserPort2.Name = "checkBoxUserPort2";
            this.checkBoxUserPort2.Size = new System.Drawing.Size(80, 16);
            this.checkBoxUserPort2.TabIndex = 8;
            this.checkBoxUserPort2.UseVisualStyleBackColor = true;
            this.checkBoxUserPort2.Click += new System.EventHandler(this.checkBoxUserPort2_Click);
            // 
            // checkBoxUserPort1
            // 
            this.checkBoxUserPort1.AutoSize = true;
            this.checkBoxUserPort1.Location = new System.Drawing.Point(11, 18);
            this.checkBoxUserPort1.Name = "checkBoxUserPort1";
            this.checkBoxUserPort1.Size = new System.Drawing.Size(80, 16);
            this.checkBoxUserPort1.TabIndex = 7;
            this.checkBoxUserPort1.UseVisualStyleBackColor = true;
            this.checkBoxUserPort1.Click += new System.EventHandler(this.checkBoxUserPort1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(11, 165);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(337, 44);
            this.textBox1.TabIndex = 9;
            // 
            // groupBoxSystemConnection
            // 
            this.groupBoxSystemConnection.Controls.Add(this.checkBoxSysPort2);
            this.groupBoxSystemConnection.Controls.Add(this.checkBoxSysPort1);
            this.groupBoxSystemConnection.Controls.Add(this.textBox2);
            this.groupBoxSystemConnection.ForeColor = System.Drawing.Color.Blue;
            this.groupBoxSystemConnection.Location = new System.Drawing.Point(12, 289);
            this.groupBoxSystemConnection.Name = "groupBoxSystemConnection";
            this.groupBoxSystemConnection.Size = new System.Drawing.Size(367, 325);
            this.groupBoxSystemConnection.TabIndex = 10;
            this.groupBoxSystemConnection.TabStop = false;
            this.groupBoxSystemConnection.Controls.Add(this.SystemGrid);
            // 
            // ConnectionGrid
            // 
            this.ConnectionGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.ConnectionGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.ConnectionGrid.AutoGenerateColumns = false;
            this.ConnectionGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.ConnectionGrid.Dock = System.Windows.Forms.DockStyle.None;
            this.ConnectionGrid.Location = new System.Drawing.Point(5, 40);
            this.ConnectionGrid.Margin = new System.Windows.Forms.Padding(0);
            this.ConnectionGrid.Name = "ConnectionGrid";
            this.ConnectionGrid.Rows.Count = 9;
            this.ConnectionGrid.Rows.DefaultSize = 18;
            this.ConnectionGrid.Size = new System.Drawing.Size(355, 112);
            this.ConnectionGrid.ExtendLastCol = true;
            this.ConnectionGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.ConnectionGrid_AfterEdit);
            // 
            // SystemGrid
            // 
            this.SystemGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.SystemGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.SystemGrid.AutoGenerateColumns = false;
            this.SystemGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
            this.SystemGrid.Dock = System.Windows.Forms.DockStyle.None;
            this.SystemGrid.Location = new System.Drawing.Point(5, 43);
            this.SystemGrid.Margin = new System.Windows.Forms.Padding(10);
            this.SystemGrid.Name = "SystemGrid";
            this.SystemGrid.Rows.Count = 6;
            this.SystemGrid.Rows.DefaultSize = 18;
            this.SystemGrid.Size = new System.Drawing.Size(355, 112);
            this.SystemGrid.ExtendLastCol = true;
            this.SystemGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.SystemGrid_AfterEdit);
            // 
            // checkBoxSysPort2
            // 
            this.checkBoxSysPort2.AutoSize = true;
            this.checkBoxSysPort2.Location = new System.Drawing.Point(178, 21);
            this.checkBoxSysPort2.Name = "checkBoxSysPort2";
            this.checkBoxSysPort2.Size = new System.Drawing.Size(80, 16);
            this.checkBoxSysPort2.TabIndex = 11;
            this.checkBoxSysPort2.UseVisualStyleBackColor = true;
            this.checkBoxSysPort2.Click += new System.EventHandler(this.checkBoxSysPort2_Click);
            // 
            // checkBoxSysPort1
            // 
            this.checkBoxSysPort1.AutoSize = true;
            this.checkBoxSysPort1.Location = new System.Drawing.Point(12, 21);
            this.checkBoxSysPort1.Name = "checkBoxSysPort1";
            this.checkBoxSysPort1.Size = new System.Drawing.Size(80, 16);
            this.checkBoxSysPort1.TabIndex = 10;
            this.checkBoxSysPort1.UseVisualStyleBackColor = true;
            this.checkBoxSysPort1.Click += new System.EventHandler(this.checkBoxSysPort1_Click);
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(12, 157);
            this.textBox2.Multiline = true;
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new System.Drawing.Size(341, 158);
            this.textBox2.TabIndex = 12;
            // 
            // buttonSettingCompletion
            // 
            this.buttonSettingCompletion.Location = new System.Drawing.Point(215, 626);
            this.buttonSettingCompletion.Name = "buttonSettingCompletion";
            this.buttonSettingCompletion.Size = new System.Drawing.Size(75, 26);
            this.buttonSettingCompletion.TabIndex = 13;
            this.buttonSettingCompletion.UseVisualStyleBackColor = true;
            this.buttonSettingCompletion.Click += new System.EventHandler(this.buttonSettingCompletion_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(296, 626);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // lblGuidTop
            // 
            this.lblGuidTop.AutoSize = true;
            this.lblGuidTop.Location = new System.Drawing.Point(22, 9);
            this.lblGuidTop.Name = "lblGuidTop";
            this.lblGuidTop.Size = new System.Drawing.Size(35, 12);
            this.lblGuidTop.TabIndex = 8;
            // 
            // DetailRemotePasswordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(389, 665);
            this.Controls.Add(this.lblGuidTop);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSettingCompletion);
            this.Controls.Add(this.groupBoxSystemConnection);
            this.Controls.Add(this.groupBoxConnectionNo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailRemotePasswordForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBoxConnectionNo.ResumeLayout(false);
            this.groupBoxConnectionNo.PerformLayout();
            this.groupBoxSystemConnection.ResumeLayout(false);
            this.groupBoxSystemConnection.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
