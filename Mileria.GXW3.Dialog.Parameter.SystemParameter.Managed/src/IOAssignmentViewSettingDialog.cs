/*
 * Shows a small modal grid of I/O assignment view settings and keeps the chosen values in
 * m_stViewSetting. The constructor reads a hardware support value into m_iSIPattern. Initialize
 * loads the base mode cell and stores the editor; SetBaseMode and the OK handler need that editor,
 * so Initialize must run first. While the dialog is open, grid events build the base mode
 * drop-down, block edits to the other cells and handle Tab moves. On OK, cell texts are copied
 * into m_stViewSetting, and GetSettingInfo hands that struct out with defaults filled in.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.WorkWindow.Parameter.Common;
using StringResource = Mileria.GXW3.WorkWindow.Parameter.Common.StringResource;

namespace Mileria.GXW3.Dialog.Parameter.SystemParameter.Managed
{
	/// <summary>
	/// IOAssignmentViewSettingDialog
	/// </summary>
	public class IOAssignmentViewSettingDialog : Form
	{
		/// <summary>
		/// Item of Setting Dialog (Col)
		/// </summary>
		private enum ItemCol : uint
		{
			Col_Title = 0,
			Col_Items = 1,
		}

		/// <summary>
		/// Item of Setting Dialog (Row)
		/// </summary>
		private enum ItemRow : uint
		{
			/// <summary>
			/// Row_Items, Row_DetailSetting, Row_MasterCpu and Row_ExtSetting all equal 1, so they
			/// all address the same grid row.
			/// </summary>
			Row_Items = 1,

			Row_DetailSetting = 1,
			Row_MasterCpu = 1,
			Row_ExtSetting = 1,

			/// <summary>
			/// Row 2 is the only editable row: its value cell holds the base mode and is the only
			/// cell that gets a combo list.
			/// </summary>
			Row_BaseMode = 2,
			Row_ViewType = 3,
		}

		#region [Constructor]
		/// <summary>
		/// Constructor of IOAssignmentViewSettingDialog
		/// </summary>
		public IOAssignmentViewSettingDialog()
		{
			IHWInfoProvider	lpHWInfo;
			// The provider is resolved from a new ServiceProvider on each construction. The
			// support value read here is later compared with 1 in SetBaseMode.
			new ServiceProvider().ProvideService( out lpHWInfo );
			m_iSIPattern = lpHWInfo.GetSupportInfo( 1, 0x2A94 );

			// デザイナーでのサポートに必要
			InitializeComponent();

			// Set EditOptions
			C1FlexGridEx.UpdateEditOptions( SettingGrid );

			//フォントの変更
			StringResource.Instance.ChangeFontInControl(this);
		}

		/// <summary>
		/// Initialize
		/// </summary>
		/// <param name="lpEditor">IOAssignmentEditorControl</param>
		public void Initialize( IOAssignmentEditorControl lpEditor )
		{
			// A null base mode means neither SetBaseMode nor GetSettingInfo has stored one yet, so
			// the cell shows string 33750. isBaseModeAuto treats that string as automatic.
			if( null == m_stViewSetting.szBaseMode )
			{
				SettingGrid[ (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items ] = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33750 );
			}
			else
			{
				SettingGrid[ (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items ] = m_stViewSetting.szBaseMode;
			}


			SettingGrid.Select();
			SettingGrid.KeyActionTab = KeyActionEnum.MoveDown;
			CenterToParent();
			// The editor is stored last. SetBaseMode and buttonOK_Click call through m_lpEditor,
			// so calling them before Initialize dereferences null.
			m_lpEditor = lpEditor;
		}

		/// <summary>
		/// Check if base mode is 'automatic' or not
		/// </summary>
		/// <returns>true:true false:false</returns>
		public virtual bool isBaseModeAuto()
		{
			// Automatic is decided by text equality with the current string table entry. A null or
			// manual base mode returns false.
			if( StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33750 ) == m_stViewSetting.szBaseMode )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Overridable hook; this base implementation always reports true.
		/// </summary>
		public virtual bool isDetailSetting()
		{
			return true;
		}
		public virtual bool isMasterCpuSetting()
		{
			return true;
		}
		#endregion


		#region [Public]
		/// <summary>
		/// Set base mode
		/// </summary>
		/// <param name="bAuto">true:auto false:manual</param>
		public void SetBaseMode( bool bAuto )
		{
			if( bAuto )
			{
				m_stViewSetting.szBaseMode = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33750 );
			}
			else
			{
				m_stViewSetting.szBaseMode = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33751 );
			}

			// With pattern 1 the editor label is cleared. Otherwise it becomes "<string
			// 33749>:<mode>", with the colon as the separator.
			if( 1 == m_iSIPattern)
			{
				m_lpEditor.SetBaseModeString( "" );
			}
			else
			{
				m_lpEditor.SetBaseModeString( StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33749 ) + ":" + m_stViewSetting.szBaseMode );
			}

		}

		/// <summary>
		/// Get SettingID
		/// </summary>
		/// <param name="stViewSetting">ST_VIEW_SETTING</param>
		public void GetSettingInfo( ref ST_VIEW_SETTING stViewSetting )
		{
			// Each null field is given a default before the struct is handed out, so callers never
			// receive null strings. The defaults stay in m_stViewSetting.
			if( null == m_stViewSetting.szDetailSetting )
			{
				m_stViewSetting.szDetailSetting = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33816 );
			}
			if( null == m_stViewSetting.szMasterCpu )
			{
				m_stViewSetting.szMasterCpu = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33816 );
			}
			if( null == m_stViewSetting.szBaseMode )
			{
				m_stViewSetting.szBaseMode = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33750 );
			}

			stViewSetting = m_stViewSetting;
		}
		#endregion

		#region [Private]

		/// <summary>
		/// UI Control Event
		/// </summary>
		#region [UI Control Event]
		/// <summary>
		/// Click the OK button
		/// </summary>
		private void buttonOK_Click( object sender, EventArgs e )
		{
			// Row_DetailSetting and Row_MasterCpu are both row 1, so cell (1,1) feeds both fields.
			// A null cell keeps the previous value.
			if( null != SettingGrid[ (int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Items ] )
			{
				m_stViewSetting.szDetailSetting = SettingGrid[ (int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Items ].ToString();
			}
			if( null != SettingGrid[ (int)ItemRow.Row_MasterCpu, (int)ItemCol.Col_Items ] )
			{
				m_stViewSetting.szMasterCpu = SettingGrid[ (int)ItemRow.Row_MasterCpu, (int)ItemCol.Col_Items ].ToString();
			}
			if( null != SettingGrid[ (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items ] )
			{
				m_stViewSetting.szBaseMode = SettingGrid[ (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items ].ToString();
			}

			// Unlike SetBaseMode, this always writes the prefixed label and does not consult
			// m_iSIPattern.
			m_lpEditor.SetBaseModeString( StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33749 ) + ":" + m_stViewSetting.szBaseMode );

			// Setting DialogResult and then closing makes a ShowDialog call return OK.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Click the Cancel button
		/// </summary>
		private void buttonCancel_Click( object sender, EventArgs e )
		{
			// m_stViewSetting is untouched here because grid values are copied only in the OK
			// handler.
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// AfterSelChange of Grid
		/// </summary>
		public void SettingGrid_AfterSelChange( object sender, RangeEventArgs e )
		{
			string szComboBox = "";	// ComboBox for Given cell
			int iRow = 0;
			int iCol = 0;

			// The position is normalised to the top-left cell of any merged range, so a merged
			// cell is reported once.
			GetSelectPosition( ref iRow, ref iCol );

			// No selection
			if( (SettingGrid.Cols.Fixed > iCol) || (SettingGrid.Rows.Fixed > iRow) )
			{
				return;
			}

			// Only column 1
			if( 1 != iCol )
			{
				return;
			}

			// ComboList is set per column, so it must be rebuilt or cleared on every selection
			// change. Otherwise the base mode choices would also appear on row 1.
			if( 2 == iRow )
			{
				CreateComboBox( ComboBoxKind.Kind_BaseMode, ref szComboBox );
				SettingGrid.Cols[ iCol ].ComboList = szComboBox;
			}
			else
			{
				SettingGrid.Cols[ iCol ].ComboList = "";
			}
		}

		/// <summary>
		/// Create Combo Box
		/// </summary>
		/// <param name="uiComboKind">ComboBoxKind</param>
		/// <param name="szComboBox">string of ComboBox</param>
		/// <returns>string of ComboBox</returns>
		private string CreateComboBox( ComboBoxKind uiComboKind, ref string szComboBox )
		{
			// Each name is appended followed by "|", so names A and B turn "" into "A|B|". An
			// unknown kind leaves the input string unchanged.
			List<ST_TYPE_NAME> lsTypeName = new List<ST_TYPE_NAME>();

			switch( uiComboKind )
			{
				case ComboBoxKind.Kind_MasterCpu:
				case ComboBoxKind.Kind_DetailSetting:
				{
					SystemParameterStatic.CreateVisibleStringList( ref lsTypeName );
					break;
				}
				case ComboBoxKind.Kind_BaseMode:
				{
					SystemParameterStatic.CreateBaseModeStringList( ref lsTypeName );
					break;
				}
				default:
				{
					// none;
					break;
				}
			}

			// Create StringList
			foreach( ST_TYPE_NAME stTypeName in lsTypeName )
			{
				string szWork = stTypeName.szName;
				szComboBox = szComboBox + szWork;
				szComboBox = szComboBox + "|";
			}
			return szComboBox;
		}

		/// <summary>
		/// BeforeEdit of Grid
		/// </summary>
		private void SettingGrid_BeforeEdit( object sender, RowColEventArgs e )
		{
			// Title column
			if( (0 == e.Col) || ((e.Row == (int)ItemRow.Row_DetailSetting) && (e.Col == (int)ItemCol.Col_Items)) )
			{
				e.Cancel = true;
			}


			// Row_MasterCpu is also row 1, so this check repeats the one above.
			if( (e.Row == (int)ItemRow.Row_MasterCpu) && (e.Col == (int)ItemCol.Col_Items) )
			{
				e.Cancel = true;
			}
		}


		/// <summary>
		/// Check the current status of Grid
		/// </summary>
		/// <param name="iRow">Row number</param>
		/// <param name="iCol">Column number</param>
		public void GetSelectPosition( ref int iRow, ref int iCol )
		{
			int i;
			iRow = SettingGrid.Row;
			iCol = SettingGrid.Col;

			// The first merged range containing the cursor wins. If none matches, the raw Row and
			// Col are kept.
			for( i = 0; i < SettingGrid.MergedRanges.Count; i++ )
			{
				if( iRow >= SettingGrid.MergedRanges[i].TopRow )
				{
					if( iRow <= SettingGrid.MergedRanges[i].BottomRow )
					{
						if( iCol >= SettingGrid.MergedRanges[i].LeftCol )
						{
							if( iCol <= SettingGrid.MergedRanges[i].RightCol )
							{
								iRow = SettingGrid.MergedRanges[i].TopRow;
								iCol = SettingGrid.MergedRanges[i].LeftCol;
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// PreviewKeyDown of OK button
		/// </summary>
		private void buttonOK_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			// Shift+Tab on OK puts the grid cursor on the base mode value cell, the grid's last
			// editable stop.
			if( Keys.Tab == e.KeyCode && (e.Shift) )
			{
				SettingGrid.Select( (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items );
			}
		}

		/// <summary>
		/// PreviewKeyDown of Cancel button
		/// </summary>
		private void buttonCancel_PreviewKeyDown( object sender, PreviewKeyDownEventArgs e )
		{
			// Tab on Cancel sends the grid cursor to row 1's value cell, wrapping the tab order.
			if( Keys.Tab == e.KeyCode && (!e.Shift) )
			{
				SettingGrid.Select( (int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Items );
			}
		}

		/// <summary>
		/// KeyDown of Grid
		/// </summary>
		private void SettingGrid_KeyDown( object sender, KeyEventArgs e )
		{
			if( Keys.Tab == e.KeyCode )
			{
				int iRow = 0;
				int iCol = 0;
				// Set calling position to local variable
				GetSelectPosition( ref iRow, ref iCol );
				// A cursor in the title column is shifted to the value column, so Tab always lands
				// on column 1.
				if( 0 == iCol )
				{
					iCol ++;
				}

				if( false == e.Shift )
				{
					// active next row(column) control
					if( 2 <= iRow )
					{
						SelectNextControl( SettingGrid, true, true, true, true );
					}
					else
					{
						if( SettingGrid.Rows[iRow+1].IsNode )
						{
							iRow ++;
						}
					}
					// Select runs even after SelectNextControl, so the grid cursor is repositioned
					// when focus has already left.
					SettingGrid.Select( iRow, iCol );
				}
				else
				{
					// back row(column)
					if( 1 >= iRow )
					{
						iRow ++;
						SelectNextControl( SettingGrid, false, true, true, true );
					}
					else
					{
						if( SettingGrid.Rows[iRow-1].IsNode )
						{
							iRow --;
						}
					}
					SettingGrid.Select( iRow, iCol );
					return;
				}
			}
		}
		
		#endregion
		#region [Component Designer]
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		/// <summary>
		/// Public so callers and the handlers can address cells directly.
		/// </summary>
		public C1FlexGridEx SettingGrid;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; base.Dispose handles the child
			// controls.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof ( IOAssignmentViewSettingDialog ) );
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();

			this.SettingGrid = new C1FlexGridEx();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			( (System.ComponentModel.ISupportInitialize ) ( this.SettingGrid ) ).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			// CancelButton
			this.CancelButton = this.buttonCancel;
			this.SuspendLayout();

			this.CenterToParent();
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point( 122, 103 );
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size( 75, 26 );
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_10019 );
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler( this.buttonOK_Click );
			this.buttonOK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.buttonOK_PreviewKeyDown );
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point( 202, 103 );
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size( 75, 26 );
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33783 );
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
			this.buttonCancel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler( this.buttonCancel_PreviewKeyDown );

			// 
			// SettingGrid
			// 
			this.SettingGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			this.SettingGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.SettingGrid.AutoGenerateColumns = false;
			this.SettingGrid.ColumnInfo = "1,1,0,0,0,90,Columns:";
			this.SettingGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.SettingGrid.EditOptions = ( ( C1.Win.C1FlexGrid.EditFlags ) ( ( ( ( C1.Win.C1FlexGrid.EditFlags.CycleOnDoubleClick | C1.Win.C1FlexGrid.EditFlags.MultiCheck )
						| C1.Win.C1FlexGrid.EditFlags.UseNumericEditor )
						| C1.Win.C1FlexGrid.EditFlags.ExitOnLeftRightKeys )
						| C1.Win.C1FlexGrid.EditFlags.EditOnRequest ) );
			this.SettingGrid.ExtendLastCol = true;
			this.SettingGrid.Location = new System.Drawing.Point( 2, 2 );
			this.SettingGrid.Name = "SettingGrid";
			this.SettingGrid.Rows.Count = 1;
			this.SettingGrid.Rows.DefaultSize = 18;
			this.SettingGrid.Size = new System.Drawing.Size( 390, 120 );
			this.SettingGrid.AfterSelChange += new RangeEventHandler( this.SettingGrid_AfterSelChange );
			this.SettingGrid.BeforeEdit += new RowColEventHandler( this.SettingGrid_BeforeEdit );
			this.SettingGrid.KeyDown += new System.Windows.Forms.KeyEventHandler( this.SettingGrid_KeyDown );
			this.tableLayoutPanel1.Controls.Add( this.SettingGrid );

			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point( 0, 0 );
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tableLayoutPanel1.Size = new System.Drawing.Size( 390, 120 );
			this.tableLayoutPanel1.TabStop = true;

			
			// 
			// IOAssignmentViewSettingDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 394, 140 );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "IOAssignmentViewSettingDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33780 );
			this.ResumeLayout( false );
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			( (System.ComponentModel.ISupportInitialize ) ( this.SettingGrid ) ).EndInit();
			this.tableLayoutPanel1.ResumeLayout( false );

			this.Controls.Add( this.buttonCancel );
			this.Controls.Add( this.buttonOK );
			this.Controls.Add( this.tableLayoutPanel1 );
			
			SettingGrid.Cols.Fixed = 0;			// Col Title
			SettingGrid.Rows[0].Height = 0;		// Row Title is unnecessary
			int iGridWidth = ( SettingGrid.Width / 2 ) - 5;

			SettingGrid.Cols.Count = 2;
			SettingGrid.Rows.Count = 3;
			SettingGrid.Cols[0].Width = iGridWidth + 80;
			SettingGrid.Cols[1].Width = iGridWidth - 80;

			SettingGrid[(int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Title] = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33784 );
			SettingGrid[(int)ItemRow.Row_BaseMode,		(int)ItemCol.Col_Title] = StringResource.Instance.GetString( GXW3StringTableData.IDS_STR_33749 );


			CellRange rg;
			// item value cell
			CellStyle stWhiteCell = SettingGrid.Styles.Add( "WhiteCell" );
			stWhiteCell.TextAlign = TextAlignEnum.LeftTop;
			rg = SettingGrid.GetCellRange( 1, 0, SettingGrid.Rows.Count - 1, SettingGrid.Cols.Count - 1 );
			rg.Style = stWhiteCell;

			// tree node
			SettingGrid.Tree.Column = (int)ItemCol.Col_Title;
			SettingGrid.Tree.Style = TreeStyleFlags.Symbols | TreeStyleFlags.Lines | TreeStyleFlags.Leaf;
			// style for column 0
			CellStyle stTreeNodeStyle = SettingGrid.Styles.Add( "BlueCell" );
			stTreeNodeStyle.Font = new Font( Control.DefaultFont, FontStyle.Bold );
			stTreeNodeStyle.BackColor = ColorDefine.BackColor_Control;
			stTreeNodeStyle.Border.Direction = BorderDirEnum.Horizontal;
			stTreeNodeStyle.TextAlign = TextAlignEnum.LeftTop;
			SettingGrid.Rows[ (int)ItemRow.Row_DetailSetting ].IsNode = true;
			rg = SettingGrid.GetCellRange( (int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Title,
												(int)ItemRow.Row_DetailSetting, (int)ItemCol.Col_Items );
			rg.Style = stTreeNodeStyle;


			//Select base mode
			SettingGrid.Select( (int)ItemRow.Row_BaseMode, (int)ItemCol.Col_Items);
			//Initialize Dialog type
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
		}
		#endregion

		#endregion

		#region [Member]
		/// <summary>
		/// Holds strings exactly as shown in the grid, which is why base mode checks compare text.
		/// </summary>
		private ST_VIEW_SETTING m_stViewSetting;
		private IOAssignmentEditorControl m_lpEditor;
		/// <summary>
		/// Support value from the hardware info provider; 1 makes SetBaseMode clear the editor
		/// label.
		/// </summary>
		private int m_iSIPattern;
		#endregion
	}
}
