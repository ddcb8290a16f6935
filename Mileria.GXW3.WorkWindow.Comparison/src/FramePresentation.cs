/*
 * Builds the comparison window's main frame as a fixed control layout and hands its parts to other
 * code through internal read-only properties; no event handlers are attached here.
 * InitializeComponent creates every control and builds two context menus. It places a breadcrumb
 * row with a toggle button at the top, a three-row detail grid for the source and destination
 * files beneath it, a message-and-count strip at the bottom, and a tab control filling the rest.
 * Docking follows reverse add order: the navigator row docks first, then the status strip, then
 * the detail panel, and the tabs take what space is left.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Controller.Comparison.Managed.Creators;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.WorkWindow.Comparison.Properties;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.WorkWindow.Comparison
{
	/// <summary>
	/// メイン部分のプレゼンテーションクラス
	/// </summary>
	public class FramePresentation : Mileria.GXW3.Standard.Managed.PAC.Presentation
	{
		/// <summary>
		/// Owns the tooltip and both context menus, which are created with it as their container,
		/// so Dispose can release them together.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Top row of two columns: the navigator in the percentage column and the detail button in
		/// an auto-sized one; unlike the other parts, it has no accessor.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel _navigaterTable;
		private BreadCrumbList _navigator;
		/// <summary>
		/// An 18-by-18 flat button with no text that shows the ArrowHead_Up image and is kept out
		/// of the tab order.
		/// </summary>
		private System.Windows.Forms.Button _detailButton;
		/// <summary>
		/// Bottom strip of one row and four columns with single cell borders: the message label in
		/// column 0, which takes the percentage share, then the diff, only-source and
		/// only-destination count labels in columns 1 to 3.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel _statusTable;
		/// <summary>
		/// AutoEllipsis shortens a long message to fit its column instead of pushing the count
		/// labels aside.
		/// </summary>
		private System.Windows.Forms.Label _statusLabel;
		/// <summary>
		/// The three count labels are centred and have UseMnemonic off, so an ampersand in their
		/// text is shown as typed.
		/// </summary>
		private System.Windows.Forms.Label _diffHeader;
		private System.Windows.Forms.Label _onlySrcHeader;
		private System.Windows.Forms.Label _onlyDestHeader;
		/// <summary>
		/// Fills the space between the detail panel and the status strip; tabs are fixed at 200 by
		/// 22 and show a close button and tooltips.
		/// </summary>
		private Mileria.GXW3.Standard.Managed.ClosableTabControl _tabControl;
		private System.Windows.Forms.ToolTip _toolTip;
		/// <summary>
		/// Value labels in the detail grid use AutoEllipsis without AutoSize, so long text is cut
		/// with an ellipsis instead of widening its column, and UseMnemonic is off so an ampersand
		/// in a path shows as typed.
		/// </summary>
		private System.Windows.Forms.Label _destLabel;
		private System.Windows.Forms.Label _destDataLabel;
		private System.Windows.Forms.Label _destPrjLabel;
		private System.Windows.Forms.Label _destDataHeader;
		private System.Windows.Forms.Label _destPrjHeader;
		private System.Windows.Forms.Label _srcDataLabel;
		private System.Windows.Forms.Label _srcPrjLabel;
		private System.Windows.Forms.Label _srcDataHeader;
		private System.Windows.Forms.Label _srcPrjHeader;
		private System.Windows.Forms.Label _destHeader;
		private System.Windows.Forms.Label _srcLabel;
		private System.Windows.Forms.Label _srcHeader;
		/// <summary>
		/// Four columns by three rows, with headers in columns 0 and 2 and values in columns 1 and
		/// 3; row 0 holds the paths, row 1 the project entries and row 2 the data entries.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel _detailTable;
		/// <summary>
		/// White panel docked at the top that holds the detail grid, which fills it.
		/// </summary>
		private DetailTableBackPanel _detailTableBackPanel;
		/// <summary>
		/// Item order is next and previous diff, then copy and jump, then return to summary, close
		/// detail, close all and display switching, then CSV export, split by three separators;
		/// each item's Text is set to its field name.
		/// </summary>
		private Mileria.GXW3.Standard.Managed.ContextMenuStripEx _frameContextMenu;
		private System.Windows.Forms.ToolStripMenuItem _nextDiff;
		private System.Windows.Forms.ToolStripMenuItem _prevDiff;
		private System.Windows.Forms.ToolStripMenuItem _returnSummary;
		private System.Windows.Forms.ToolStripMenuItem _closeDetail;
		private System.Windows.Forms.ToolStripMenuItem _closeAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem _editCopy;
		private System.Windows.Forms.ToolStripMenuItem _jump;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem _exportCsv;
		/// <summary>
		/// Holds the close-this, close-right, close-left, close-others and close-all items in that
		/// order, split by two separators; like the frame menu, item Text is set to field names.
		/// </summary>
		private Mileria.GXW3.Standard.Managed.ContextMenuStripEx _tabContextMenu;
		private System.Windows.Forms.ToolStripMenuItem _closeThisTab;
		private System.Windows.Forms.ToolStripMenuItem _closeRightTabs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripMenuItem _closeLeftTabs;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem _closeOthersTabs;
		private System.Windows.Forms.ToolStripMenuItem _closeAllTabs;
		private System.Windows.Forms.ToolStripMenuItem _displaySwitching;


		#region 各パーツのプロパティ

		/// <summary>
		/// ナビゲータ（パス表示部）
		/// </summary>
		internal BreadCrumbList Navigator
		{
			get { return this._navigator; }
		}

		/// <summary>
		/// 比較対象ファイルパスのラベル部
		/// </summary>
		internal Label DestLabel
		{
			get { return this._destLabel; }
		}

		/// <summary>
		/// 比較対象ファイルのData（既存データ）部
		/// </summary>
		internal Label DestDataLabel
		{
			get { return this._destDataLabel; }
		}

		/// <summary>
		/// 比較対象ファイルのProject（差分情報）部
		/// </summary>
		internal Label DestPrjLabel
		{
			get { return this._destPrjLabel; }
		}

		/// <summary>
		/// 比較対象ファイルのData（既存データ）ヘッダ部
		/// </summary>
		internal Label DestDataHeader
		{
			get { return this._destDataHeader; }
		}

		/// <summary>
		/// 比較対象ファイルのProject（差分情報）ヘッダ部
		/// </summary>
		internal Label DestPrjHeader
		{
			get { return this._destPrjHeader; }
		}

		/// <summary>
		/// 比較元ファイルのData（既存データ）部
		/// </summary>
		internal Label SrcDataLabel
		{
			get { return this._srcDataLabel; }
		}

		/// <summary>
		/// 比較元ファイルのProject（差分情報）部
		/// </summary>
		internal Label SrcPrjLabel
		{
			get { return this._srcPrjLabel; }
		}

		/// <summary>
		/// 比較元ファイルのData（既存データ）ヘッダ部
		/// </summary>
		internal Label SrcDataHeader
		{
			get { return this._srcDataHeader; }
		}

		/// <summary>
		/// 比較元ファイルのProject（差分情報）ヘッダ部
		/// </summary>
		internal Label SrcPrjHeader
		{
			get { return this._srcPrjHeader; }
		}

		/// <summary>
		/// 比較対象ファイルパスのヘッダ部
		/// </summary>
		internal Label DestHeader
		{
			get { return this._destHeader; }
		}

		/// <summary>
		/// 比較元ファイルパスのラベル部
		/// </summary>
		internal Label SrcLabel
		{
			get { return this._srcLabel; }
		}

		/// <summary>
		/// 比較元ファイルパスのヘッダ部
		/// </summary>
		internal Label SrcHeader
		{
			get { return this._srcHeader; }
		}

		/// <summary>
		/// 詳細情報
		/// </summary>
		internal TableLayoutPanel DetailTable
		{
			get { return this._detailTable; }
		}

		/// <summary>
		/// 詳細情報背後のパネル
		/// </summary>
		internal DetailTableBackPanel DetailTableBackPanel
		{
			// DetailTable is docked to fill this panel, so resizing or hiding the panel governs
			// the grid.
			get { return this._detailTableBackPanel; }
		}

		/// <summary>
		/// ドキュメント表示部
		/// </summary>
		internal ClosableTabControl TabControl
		{
			// The tab control's ImageList is the empty one assigned in the constructor, not one
			// from the designer code.
			get { return this._tabControl; }
		}

		/// <summary>
		/// ファイル情報部（テーブル）
		/// </summary>
		internal TableLayoutPanel StatusTable
		{
			get { return this._statusTable; }
		}
		
		/// <summary>
		///  ファイル情報部（実質的なメッセージ表示部）
		/// </summary>
		internal Label StatusLabel
		{
			get { return this._statusLabel; }
		}

		/// <summary>
		/// 差分件数の表示
		/// </summary>
		internal Label DiffHeader
		{
			get { return this._diffHeader; }
		}

		/// <summary>
		/// Only_Srcにある要素の件数
		/// </summary>
		internal Label OnlySrcHeader
		{
			get { return this._onlySrcHeader; }
		}

		/// <summary>
		/// Only_Destにある要素の件数
		/// </summary>
		internal Label OnlyDestHeader
		{
			get { return this._onlyDestHeader; }
		}

		/// <summary>
		/// ツールチップ
		/// </summary>
		internal ToolTip ToolTip
		{
			get { return this._toolTip; }
		}

		/// <summary>
		/// 詳細情報閉じるボタン
		/// </summary>
		internal Button DetailButton
		{
			// The button sits in the navigator row, beside the breadcrumb, not inside the detail
			// panel.
			get { return this._detailButton; }
		}

		/// <summary>
		/// 詳細情報全体のコンテキストメニュー
		/// </summary>
		internal ContextMenuStripEx FrameContextMenu
		{
			get { return this._frameContextMenu; }
		}

		/// <summary>
		/// 次の差分
		/// </summary>
		internal ToolStripMenuItem NextDiffMenu
		{
			get { return this._nextDiff; }
		}

		/// <summary>
		/// 前の差分
		/// </summary>
		internal ToolStripMenuItem PrevDiffMenu
		{
			get { return this._prevDiff; }
		}

		/// <summary>
		/// コピー
		/// </summary>
		internal ToolStripMenuItem EditCopyMenu
		{
			get { return this._editCopy; }
		}

		/// <summary>
		/// ジャンプ
		/// </summary>
		internal ToolStripMenuItem JumpMenu
		{
			get { return this._jump; }
		}

		// 右クリックメニューの"Return to Summary"項目
		internal ToolStripMenuItem ReturnSummaryMenu
		{
			get { return _returnSummary; }
		}

		// 右クリックメニューの"Close Detail"項目
		internal ToolStripMenuItem CloseDetailMenu
		{
			get { return _closeDetail; }
		}

		// 右クリックメニューの"Close All"項目
		internal ToolStripMenuItem CloseAllMenu
		{
			get { return _closeAll; }
		}

		#region K1.00 Add
		/// <summary>
		/// 表示切替
		/// </summary>
		internal ToolStripMenuItem DisplaySwitchingMenu
		{
			get { return this._displaySwitching; }
		}
		#endregion K1.00 Add

		// 右クリックメニューの"CSVファイル保存"項目
		internal ToolStripMenuItem ExportCsvMenu
		{
			get { return this._exportCsv; }
		}

		// タブ追加
		internal ContextMenuStripEx TabContextMenu
		{
			get { return this._tabContextMenu; }
		}

		// タブ右クリックメニューの"Close This Tab"項目
		internal ToolStripMenuItem CloseThisTabMenu
		{
			get { return this._closeThisTab; }
		}
		// タブ右クリックメニューの"Close Right Tabs"項目
		internal ToolStripMenuItem CloseRightTabsMenu
		{
			get { return this._closeRightTabs; }
		}
		// タブ右クリックメニューの"Close Left Tabs"項目
		internal ToolStripMenuItem CloseLeftTabsMenu
		{
			get { return this._closeLeftTabs; }
		}
		// タブ右クリックメニューの"Close Other Tabs"項目
		internal ToolStripMenuItem CloseOthersTabsMenu
		{
			get { return this._closeOthersTabs; }
		}
		// タブ右クリックメニューの"Close All Tabs"項目
		internal ToolStripMenuItem CloseAllTabsMenu
		{
			get { return this._closeAllTabs; }
		}
		#endregion 各パーツのプロパティ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FramePresentation()
			: base()
		{
			// This must come first, because the next two statements use _tabControl, which stays
			// null until InitializeComponent creates it.
			InitializeComponent();

			// タブコントロールの設定を変えるとBorderで引っ掛かるので、適当なImageListを用意しておく。
			_tabControl.ImageList = new ImageList();

			// Fontを標準のUIに合わせ、サイズも少し小さくしておく
			this.Font = new Font(SystemInformation.MenuFont.Name, 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));

		}

		#region コンポーネントデザイナで生成された
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// components is null only when InitializeComponent has not run; the child controls are
			// not in it and are disposed by the base call through the Controls collection.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Base disposal runs last, after the container has released the tooltip and both
			// menus.
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._navigaterTable = new System.Windows.Forms.TableLayoutPanel();
			this._navigator = new Mileria.GXW3.Standard.Managed.BreadCrumbList();
			this._detailButton = new System.Windows.Forms.Button();
			this._statusTable = new System.Windows.Forms.TableLayoutPanel();
			this._onlyDestHeader = new System.Windows.Forms.Label();
			this._statusLabel = new System.Windows.Forms.Label();
			this._onlySrcHeader = new System.Windows.Forms.Label();
			this._diffHeader = new System.Windows.Forms.Label();
			this._tabControl = new Mileria.GXW3.Standard.Managed.ClosableTabControl();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			this._frameContextMenu = new Mileria.GXW3.Standard.Managed.ContextMenuStripEx(this.components);
			this._nextDiff = new System.Windows.Forms.ToolStripMenuItem();
			this._prevDiff = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this._editCopy = new System.Windows.Forms.ToolStripMenuItem();
			this._jump = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this._returnSummary = new System.Windows.Forms.ToolStripMenuItem();
			this._closeDetail = new System.Windows.Forms.ToolStripMenuItem();
			this._closeAll = new System.Windows.Forms.ToolStripMenuItem();
			this._displaySwitching = new System.Windows.Forms.ToolStripMenuItem(); 		// K1.00 Add		// コンテキストメニューに追加
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this._exportCsv = new System.Windows.Forms.ToolStripMenuItem();
			this._tabContextMenu = new Mileria.GXW3.Standard.Managed.ContextMenuStripEx(this.components);
			this._closeThisTab = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this._closeRightTabs = new System.Windows.Forms.ToolStripMenuItem();
			this._closeLeftTabs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this._closeOthersTabs = new System.Windows.Forms.ToolStripMenuItem();
			this._closeAllTabs = new System.Windows.Forms.ToolStripMenuItem();
			this._detailTableBackPanel = new DetailTableBackPanel();
			this._detailTable = new System.Windows.Forms.TableLayoutPanel();
			this._srcHeader = new System.Windows.Forms.Label();
			this._srcLabel = new System.Windows.Forms.Label();
			this._destHeader = new System.Windows.Forms.Label();
			this._srcPrjHeader = new System.Windows.Forms.Label();
			this._srcDataHeader = new System.Windows.Forms.Label();
			this._srcPrjLabel = new System.Windows.Forms.Label();
			this._srcDataLabel = new System.Windows.Forms.Label();
			this._destPrjHeader = new System.Windows.Forms.Label();
			this._destDataHeader = new System.Windows.Forms.Label();
			this._destPrjLabel = new System.Windows.Forms.Label();
			this._destDataLabel = new System.Windows.Forms.Label();
			this._destLabel = new System.Windows.Forms.Label();
			this._navigaterTable.SuspendLayout();
			this._statusTable.SuspendLayout();
			this._frameContextMenu.SuspendLayout();
			this._tabContextMenu.SuspendLayout();
			this._detailTableBackPanel.SuspendLayout();
			this._detailTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// _navigaterTable
			// 
			this._navigaterTable.BackColor = System.Drawing.Color.White;
			this._navigaterTable.ColumnCount = 2;
			this._navigaterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.15873F));
			this._navigaterTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._navigaterTable.Controls.Add(this._navigator, 0, 0);
			this._navigaterTable.Controls.Add(this._detailButton, 1, 0);
			this._navigaterTable.Dock = System.Windows.Forms.DockStyle.Top;
			this._navigaterTable.Location = new System.Drawing.Point(0, 0);
			this._navigaterTable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this._navigaterTable.Name = "_navigaterTable";
			this._navigaterTable.RowCount = 1;
			this._navigaterTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
			this._navigaterTable.Size = new System.Drawing.Size(404, 18);
			this._navigaterTable.TabIndex = 0;
			// 
			// _navigator
			// 
			this._navigator.AutoSize = false;
			this._navigator.BackColor = System.Drawing.Color.Transparent;
			this._navigator.BreadCrumbClick = null;
			this._navigator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this._navigator.Location = new System.Drawing.Point(0, 0);
			this._navigator.Name = "_navigator";
			this._navigator.Padding = new System.Windows.Forms.Padding(0);
			this._navigator.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this._navigator.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._navigator.ShowItemToolTips = false;
			this._navigator.Size = new System.Drawing.Size(386, 18);
			this._navigator.TabIndex = 1;
			this._navigator.Text = "toolStrip1";
			// 
			// _detailButton
			// 
			this._detailButton.BackColor = System.Drawing.Color.White;
			this._detailButton.Dock = System.Windows.Forms.DockStyle.Top;
			this._detailButton.FlatAppearance.BorderSize = 0;
			this._detailButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this._detailButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this._detailButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this._detailButton.ForeColor = System.Drawing.Color.White;
			this._detailButton.Image = global::Mileria.GXW3.WorkWindow.Comparison.Properties.Resources.ArrowHead_Up;
			this._detailButton.Location = new System.Drawing.Point(386, 0);
			this._detailButton.Margin = new System.Windows.Forms.Padding(0);
			this._detailButton.Name = "_detailButton";
			this._detailButton.Size = new System.Drawing.Size(18, 18);
			this._detailButton.TabIndex = 2;
			this._detailButton.TabStop = false;
			this._detailButton.UseVisualStyleBackColor = false;
			// 
			// _statusTable
			// 
			this._statusTable.AutoSize = true;
			this._statusTable.BackColor = System.Drawing.Color.Transparent;
			this._statusTable.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this._statusTable.ColumnCount = 4;
			this._statusTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80.31496F));
			this._statusTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._statusTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._statusTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._statusTable.Controls.Add(this._onlyDestHeader, 3, 0);
			this._statusTable.Controls.Add(this._statusLabel, 0, 0);
			this._statusTable.Controls.Add(this._onlySrcHeader, 2, 0);
			this._statusTable.Controls.Add(this._diffHeader, 1, 0);
			this._statusTable.Dock = System.Windows.Forms.DockStyle.Bottom;
			this._statusTable.Location = new System.Drawing.Point(0, 144);
			this._statusTable.Margin = new System.Windows.Forms.Padding(0);
			this._statusTable.Name = "_statusTable";
			this._statusTable.RowCount = 1;
			this._statusTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._statusTable.Size = new System.Drawing.Size(404, 14);
			this._statusTable.TabIndex = 1;
			// 
			// _onlyDestHeader
			// 
			this._onlyDestHeader.AutoSize = true;
			this._onlyDestHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this._onlyDestHeader.Location = new System.Drawing.Point(403, 1);
			this._onlyDestHeader.Margin = new System.Windows.Forms.Padding(0);
			this._onlyDestHeader.Name = "_onlyDestHeader";
			this._onlyDestHeader.Size = new System.Drawing.Size(1, 12);
			this._onlyDestHeader.TabIndex = 0;
			this._onlyDestHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._onlyDestHeader.UseMnemonic = false;
			// 
			// _statusLabel
			// 
			this._statusLabel.AutoEllipsis = true;
			this._statusLabel.AutoSize = true;
			this._statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._statusLabel.Location = new System.Drawing.Point(4, 1);
			this._statusLabel.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this._statusLabel.Name = "_statusLabel";
			this._statusLabel.Size = new System.Drawing.Size(396, 12);
			this._statusLabel.TabIndex = 0;
			this._statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// _onlySrcHeader
			// 
			this._onlySrcHeader.AutoSize = true;
			this._onlySrcHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this._onlySrcHeader.Location = new System.Drawing.Point(402, 1);
			this._onlySrcHeader.Margin = new System.Windows.Forms.Padding(0);
			this._onlySrcHeader.Name = "_onlySrcHeader";
			this._onlySrcHeader.Size = new System.Drawing.Size(1, 12);
			this._onlySrcHeader.TabIndex = 0;
			this._onlySrcHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._onlySrcHeader.UseMnemonic = false;
			// 
			// _diffHeader
			// 
			this._diffHeader.AutoSize = true;
			this._diffHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this._diffHeader.Location = new System.Drawing.Point(401, 1);
			this._diffHeader.Margin = new System.Windows.Forms.Padding(0);
			this._diffHeader.Name = "_diffHeader";
			this._diffHeader.Size = new System.Drawing.Size(1, 12);
			this._diffHeader.TabIndex = 0;
			this._diffHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._diffHeader.UseMnemonic = false;
			// 
			// _tabControl
			// 
			this._tabControl.AllowDrop = true;
			this._tabControl.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
			this._tabControl.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
			this._tabControl.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
			this._tabControl.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
			this._tabControl.DisplayStyleProvider.FocusTrack = true;
			this._tabControl.DisplayStyleProvider.HotTrack = true;
			this._tabControl.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._tabControl.DisplayStyleProvider.Opacity = 1F;
			this._tabControl.DisplayStyleProvider.Overlap = 0;

			// Paddingを小さくしてインジケータが見えるようにしておく
			this._tabControl.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);

			this._tabControl.DisplayStyleProvider.Radius = 2;
			this._tabControl.DisplayStyleProvider.ShowTabCloser = true;
			this._tabControl.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
			this._tabControl.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
			this._tabControl.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
			this._tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tabControl.HotTrack = true;
			this._tabControl.ItemSize = new System.Drawing.Size(200, 22);
			this._tabControl.Location = new System.Drawing.Point(0, 82);
			this._tabControl.Name = "_tabControl";
			this._tabControl.SelectedIndex = 0;
			this._tabControl.ShowToolTips = true;
			this._tabControl.Size = new System.Drawing.Size(404, 62);
			this._tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this._tabControl.TabIndex = 0;
			// 
			// _frameContextMenu
			// 
			this._frameContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._nextDiff,
            this._prevDiff,
            this.toolStripSeparator1,
            this._editCopy,
            this._jump,
            this.toolStripSeparator2,
            this._returnSummary,
            this._closeDetail,
            this._closeAll,
            this._displaySwitching,   			// K1.00 Add		ADD
            this.toolStripSeparator3,
            this._exportCsv});
			this._frameContextMenu.Name = "_frameContextMenu";
			this._frameContextMenu.Size = new System.Drawing.Size(178, 220);
			// 
			// _nextDiff
			// 
			this._nextDiff.Name = "_nextDiff";
			this._nextDiff.ShortcutKeyDisplayString = "";
			this._nextDiff.Size = new System.Drawing.Size(177, 22);
			this._nextDiff.Text = "_nextDiff";
			// 
			// _prevDiff
			// 
			this._prevDiff.Name = "_prevDiff";
			this._prevDiff.ShortcutKeyDisplayString = "";
			this._prevDiff.Size = new System.Drawing.Size(177, 22);
			this._prevDiff.Text = "_prevDiff";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(174, 6);
			// 
			// _editCopy
			// 
			this._editCopy.Name = "_editCopy";
			this._editCopy.Size = new System.Drawing.Size(177, 22);
			this._editCopy.Text = "_editCopy";
			// 
			// _jump
			// 
			this._jump.Name = "_jump";
			this._jump.Size = new System.Drawing.Size(177, 22);
			this._jump.Text = "_jump";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(174, 6);
			// 
			// _returnSummary
			// 
			this._returnSummary.Name = "_returnSummary";
			this._returnSummary.Size = new System.Drawing.Size(177, 22);
			this._returnSummary.Text = "_returnSummary";
			// 
			// _closeDetail
			// 
			this._closeDetail.Name = "_closeDetail";
			this._closeDetail.Size = new System.Drawing.Size(177, 22);
			this._closeDetail.Text = "_closeDetail";
			// 
			// _closeAll
			// 
			this._closeAll.Name = "_closeAll";
			this._closeAll.Size = new System.Drawing.Size(177, 22);
			this._closeAll.Text = "_closeAll";
			// 
			// _displaySwitching					// K1.00 Add		Start
			// 
			this._displaySwitching.Name = "_displaySwitching";
			this._displaySwitching.Size = new System.Drawing.Size(177, 22);
			this._displaySwitching.Text = "_displaySwitching";
			//												// K1.00 Add		End
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(174, 6);
			// 
			// _exportCsv
			// 
			this._exportCsv.Name = "_exportCsv";
			this._exportCsv.Size = new System.Drawing.Size(177, 22);
			this._exportCsv.Text = "_exportCsv";
			// 
			// _tabContextMenu
			// 
			this._tabContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._closeThisTab,
            this.toolStripSeparator4,
            this._closeRightTabs,
            this._closeLeftTabs,
            this.toolStripSeparator5,
            this._closeOthersTabs,
            this._closeAllTabs});
			this._tabContextMenu.Name = "contextMenuStrip1";
			this._tabContextMenu.Size = new System.Drawing.Size(194, 126);
			// 
			// _closeThisTab
			// 
			this._closeThisTab.Name = "_closeThisTab";
			this._closeThisTab.Size = new System.Drawing.Size(193, 22);
			this._closeThisTab.Text = "_closeThisTab";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(190, 6);
			// 
			// _closeRightTabs
			// 
			this._closeRightTabs.Name = "_closeRightTabs";
			this._closeRightTabs.Size = new System.Drawing.Size(193, 22);
			this._closeRightTabs.Text = "_closeRightTabs";
			// 
			// _closeLeftTabs
			// 
			this._closeLeftTabs.Name = "_closeLeftTabs";
			this._closeLeftTabs.Size = new System.Drawing.Size(193, 22);
			this._closeLeftTabs.Text = "_closeLeftTabs";
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(190, 6);
			// 
			// _closeOthersTabs
			// 
			this._closeOthersTabs.Name = "_closeOthersTabs";
			this._closeOthersTabs.Size = new System.Drawing.Size(193, 22);
			this._closeOthersTabs.Text = "_closeOthersTabs";
			// 
			// _closeAllTabs
			// 
			this._closeAllTabs.Name = "_closeAllTabs";
			this._closeAllTabs.Size = new System.Drawing.Size(193, 22);
			this._closeAllTabs.Text = "_closeAllTabs";
			// 
			// _detailTableBackPanel
			// 
			this._detailTableBackPanel.BackColor = System.Drawing.Color.White;
			this._detailTableBackPanel.Controls.Add(this._detailTable);
			this._detailTableBackPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._detailTableBackPanel.Location = new System.Drawing.Point(0, 18);
			this._detailTableBackPanel.Name = "_detailTableBackPanel";
			this._detailTableBackPanel.Size = new System.Drawing.Size(404, 74);
			this._detailTableBackPanel.TabIndex = 0;
			// 
			// _detailTable
			// 
			this._detailTable.AutoSize = true;
			this._detailTable.BackColor = System.Drawing.Color.Transparent;
			this._detailTable.ColumnCount = 4;
			this._detailTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._detailTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.63569F));
			this._detailTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._detailTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this._detailTable.Controls.Add(this._srcHeader, 0, 0);
			this._detailTable.Controls.Add(this._srcLabel, 1, 0);
			this._detailTable.Controls.Add(this._destHeader, 2, 0);
			this._detailTable.Controls.Add(this._srcPrjHeader, 0, 1);
			this._detailTable.Controls.Add(this._srcDataHeader, 0, 2);
			this._detailTable.Controls.Add(this._srcPrjLabel, 1, 1);
			this._detailTable.Controls.Add(this._srcDataLabel, 1, 2);
			this._detailTable.Controls.Add(this._destPrjHeader, 2, 1);
			this._detailTable.Controls.Add(this._destDataHeader, 2, 2);
			this._detailTable.Controls.Add(this._destPrjLabel, 3, 1);
			this._detailTable.Controls.Add(this._destDataLabel, 3, 2);
			this._detailTable.Controls.Add(this._destLabel, 3, 0);
			this._detailTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this._detailTable.Location = new System.Drawing.Point(0, 0);
			this._detailTable.Margin = new System.Windows.Forms.Padding(0);
			this._detailTable.Name = "_detailTable";
			this._detailTable.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
			this._detailTable.RowCount = 3;
			this._detailTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._detailTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._detailTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this._detailTable.Size = new System.Drawing.Size(404, 74);
			this._detailTable.TabIndex = 0;
			// 
			// _srcHeader
			// 
			this._srcHeader.AutoSize = true;
			this._srcHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcHeader.ForeColor = System.Drawing.Color.Black;
			this._srcHeader.Margin = new System.Windows.Forms.Padding(3);
			this._srcHeader.Location = new System.Drawing.Point(3, 8);
			this._srcHeader.Name = "_srcHeader";
			this._srcHeader.Size = new System.Drawing.Size(1, 12);
			this._srcHeader.TabIndex = 0;
			this._srcHeader.UseMnemonic = false;
			//
			// _srcLabel
			// 
			this._srcLabel.AutoEllipsis = true;
			this._srcLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcLabel.ForeColor = System.Drawing.Color.Black;
			this._srcLabel.Margin = new System.Windows.Forms.Padding(3);
			this._srcLabel.Location = new System.Drawing.Point(9, 8);
			this._srcLabel.Name = "_srcLabel";
			this._srcLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this._srcLabel.Size = new System.Drawing.Size(172, 12);
			this._srcLabel.TabIndex = 0;
			this._srcLabel.UseMnemonic = false;
			// 
			// _destHeader
			// 
			this._destHeader.AutoSize = true;
			this._destHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._destHeader.ForeColor = System.Drawing.Color.Black;
			this._destHeader.Margin = new System.Windows.Forms.Padding(3);
			this._destHeader.Location = new System.Drawing.Point(187, 8);
			this._destHeader.Name = "_destHeader";
			this._destHeader.Size = new System.Drawing.Size(1, 12);
			this._destHeader.TabIndex = 0;
			this._destHeader.UseMnemonic = false;
			// 
			// _srcPrjHeader
			// 
			this._srcPrjHeader.AutoSize = true;
			this._srcPrjHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcPrjHeader.Location = new System.Drawing.Point(3, 26);
			this._srcPrjHeader.Margin = new System.Windows.Forms.Padding(3);
			this._srcPrjHeader.Name = "_srcPrjHeader";
			this._srcPrjHeader.Size = new System.Drawing.Size(1, 12);
			this._srcPrjHeader.TabIndex = 0;
			this._srcPrjHeader.UseMnemonic = false;
			// 
			// _srcDataHeader
			// 
			this._srcDataHeader.AutoSize = true;
			this._srcDataHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcDataHeader.Location = new System.Drawing.Point(3, 44);
			this._srcDataHeader.Margin = new System.Windows.Forms.Padding(3);
			this._srcDataHeader.Name = "_srcDataHeader";
			this._srcDataHeader.Size = new System.Drawing.Size(1, 12);
			this._srcDataHeader.TabIndex = 0;
			this._srcDataHeader.UseMnemonic = false;
			// 
			// _srcPrjLabel
			// 
			this._srcPrjLabel.AutoEllipsis = true;
			this._srcPrjLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcPrjLabel.Location = new System.Drawing.Point(9, 26);
			this._srcPrjLabel.Margin = new System.Windows.Forms.Padding(3);
			this._srcPrjLabel.Name = "_srcPrjLabel";
			this._srcPrjLabel.Size = new System.Drawing.Size(172, 12);
			this._srcPrjLabel.TabIndex = 0;
			this._srcPrjLabel.UseMnemonic = false;
			// 
			// _srcDataLabel
			// 
			this._srcDataLabel.AutoEllipsis = true;
			this._srcDataLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._srcDataLabel.Location = new System.Drawing.Point(9, 44);
			this._srcDataLabel.Margin = new System.Windows.Forms.Padding(3);
			this._srcDataLabel.Name = "_srcDataLabel";
			this._srcDataLabel.Size = new System.Drawing.Size(172, 12);
			this._srcDataLabel.TabIndex = 0;
			this._srcDataLabel.UseMnemonic = false;
			// 
			// _destPrjHeader
			// 
			this._destPrjHeader.AutoSize = true;
			this._destPrjHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._destPrjHeader.Location = new System.Drawing.Point(187, 26);
			this._destPrjHeader.Margin = new System.Windows.Forms.Padding(3);
			this._destPrjHeader.Name = "_destPrjHeader";
			this._destPrjHeader.Size = new System.Drawing.Size(1, 12);
			this._destPrjHeader.TabIndex = 0;
			this._destPrjHeader.UseMnemonic = false;
			// 
			// _destDataHeader
			// 
			this._destDataHeader.AutoSize = true;
			this._destDataHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this._destDataHeader.Location = new System.Drawing.Point(187, 44);
			this._destDataHeader.Margin = new System.Windows.Forms.Padding(3);
			this._destDataHeader.Name = "_destDataHeader";
			this._destDataHeader.Size = new System.Drawing.Size(1, 12);
			this._destDataHeader.TabIndex = 0;
			this._destDataHeader.UseMnemonic = false;
			// 
			// _destPrjLabel
			// 
			this._destPrjLabel.AutoEllipsis = true;
			this._destPrjLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._destPrjLabel.Location = new System.Drawing.Point(193, 26);
			this._destPrjLabel.Margin = new System.Windows.Forms.Padding(3);
			this._destPrjLabel.Name = "_destPrjLabel";
			this._destPrjLabel.Size = new System.Drawing.Size(208, 12);
			this._destPrjLabel.TabIndex = 0;
			this._destPrjLabel.UseMnemonic = false;
			// 
			// _destDataLabel
			// 
			this._destDataLabel.AutoEllipsis = true;
			this._destDataLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._destDataLabel.Location = new System.Drawing.Point(193, 44);
			this._destDataLabel.Margin = new System.Windows.Forms.Padding(3);
			this._destDataLabel.Name = "_destDataLabel";
			this._destDataLabel.Size = new System.Drawing.Size(208, 12);
			this._destDataLabel.TabIndex = 0;
			this._destDataLabel.UseMnemonic = false;
			// 
			// _destLabel
			// 
			this._destLabel.AutoEllipsis = true;
			this._destLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this._destLabel.Location = new System.Drawing.Point(193, 8);
			this._destLabel.Margin = new System.Windows.Forms.Padding(3);
			this._destLabel.Name = "_destLabel";
			this._destLabel.Size = new System.Drawing.Size(208, 12);
			this._destLabel.TabIndex = 0;
			this._destLabel.UseMnemonic = false;
			// 
			// FramePresentation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.Controls.Add(this._tabControl);
			this.Controls.Add(this._detailTableBackPanel);
			this.Controls.Add(this._statusTable);
			this.Controls.Add(this._navigaterTable);
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "FramePresentation";
			this.Size = new System.Drawing.Size(404, 158);
			this._navigaterTable.ResumeLayout(false);
			this._statusTable.ResumeLayout(false);
			this._statusTable.PerformLayout();
			this._frameContextMenu.ResumeLayout(false);
			this._tabContextMenu.ResumeLayout(false);
			this._detailTableBackPanel.ResumeLayout(false);
			this._detailTableBackPanel.PerformLayout();
			this._detailTable.ResumeLayout(false);
			this._detailTable.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

	
	}
}
