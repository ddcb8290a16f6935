/*
 * Shows a modal Windows Forms dialog where the user picks one PC series from a drop-down list,
 * then exposes the chosen series ID. Callers run Initialize before DoModal. Initialize sets
 * localized texts from a string table, reads every series from the product entity, and fills the
 * combo box with ComboBoxItem entries that pair an ID with display text. DoModal shows the form
 * owned by the system monitor's window, or centred on screen when that window handle is zero. The
 * OK button's click handler copies the selected entry's ID into the field that SelectedPCSeriesId
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.Product;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed;
using CommonStringID = Mileria.GXW3.Resource.Common.StringID;
using Product = Mileria.GXW3.Entity.Managed.Base.Product;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PCSeriesSelect.Managed
{


	public class PCSeriesSelectDlg : Form
	{
		#region プロパティ

		/// <summary>
		/// 選択されたシリーズID
		/// </summary>
		public int SelectedPCSeriesId
		{
			get
			{
				// Stays at the int default of 0 until OnOK runs, so after Cancel it still reads 0.
				return m_selectedPCSeriesId;
			}
		}

		#endregion

		#region 定義

		#region MainframeWrapper

		/// <summary>
		/// Lets a raw window handle act as the IWin32Window owner passed to ShowDialog;
		/// Dispose(bool) has an empty body, so disposing leaves the handle untouched.
		/// </summary>
		public class MainframeWrapper : System.Windows.Forms.IWin32Window, System.IDisposable
		{
			private IntPtr _hwnd;

			public MainframeWrapper(IntPtr handle)
			{
				this._hwnd = handle;
			}

			public IntPtr Handle
			{
				get { return _hwnd; }
			}

			public void Dispose()
			{
				Dispose(true);
				System.GC.SuppressFinalize(this);
			}

			~MainframeWrapper()
			{
				Dispose(false);
			}

			protected virtual void Dispose(bool disposing)
			{
			}
		}

		#endregion

		#endregion

		#region 変数

		StringTable m_stringTable;

		private int m_selectedPCSeriesId;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label m_seriesLabel;
		private System.Windows.Forms.ComboBox m_seriesComboBox;
		private System.Windows.Forms.Button m_OKButton;
		private System.Windows.Forms.Button m_CancelButton;

		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PCSeriesSelectDlg()
		{
			InitializeComponent();
		}
		#endregion

		#region 関数

		#region 公開関数
		/// <summary>
		/// 初期化．
		/// </summary>
		public bool Initialize()
		{
			// Failure here throws instead of returning false, because ShowSystemErrorMessage reads
			// its texts from this same table.
			m_stringTable = StringTable.CreateStringTable<PCSeriesSelectDlg>(this);
			if (m_stringTable == null)
			{
				throw new Gxw3SystemException();
			}
			//シリーズ
			this.m_seriesLabel.Text = m_stringTable.GetString(StringID.IDS_LABEL_SERIES);
			//OKボタン
			this.m_OKButton.Text = m_stringTable.GetString((GXW3StringID)CommonStringID.IDS_COMMON_BUTTON_OK);
			//キャンセルボタン
			this.m_CancelButton.Text = m_stringTable.GetString((GXW3StringID)CommonStringID.IDS_COMMON_BUTTON_CANCEL);
			//タイトル
			this.Text = m_stringTable.GetString(StringID.IDS_TITLE);
			//コントロールの初期化
			using (EntityProvider ep = new EntityProvider())
			{
				// PCシリーズ情報エンティティを取得する
				IElement project = ep.FindFirstElement(Product.Types.PCSeries, "Product");
				// Each lookup failure below shows the error box and returns false, leaving the
				// combo box unfilled.
				if (project == null)
				{
					ShowSystemErrorMessage();
					return false;
				}
				IPCSeries iPCSeries = project as IPCSeries;
				if (iPCSeries == null)
				{
					ShowSystemErrorMessage();
					return false;
				}
                // Clearing first keeps a second Initialize call from listing every series twice.
                this.m_seriesComboBox.Items.Clear();
				// 全PCシリーズリストを取得する
				List<stPCSeries> pcSeriesList = new List<stPCSeries>();
				if (iPCSeries.GetAllPCSeriesList(out pcSeriesList) != Results.Success)
				{
					ShowSystemErrorMessage();
					return false;
				}
				// 取得成功⇒PCシリーズを表示する
				foreach (stPCSeries pcSeries in pcSeriesList)
				{
					// The shown name comes from each series' resource ID looked up in the string
					// table, not from a stored name.
					string seriesName = m_stringTable.GetString ((GXW3StringID)pcSeries.iResourceId);
					ComboBoxItem item = new ComboBoxItem(pcSeries.iPcSeriesId, seriesName);
					this.m_seriesComboBox.Items.Add(item);
				}
			}
			// Preselects the first series; with an empty list this assignment throws
			// ArgumentOutOfRangeException.
			m_seriesComboBox.SelectedIndex = 0;
			m_seriesComboBox.Focus();

			//ダイアログ内のフォントサイズを調整する
			FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());

			return true;
		}

		/// <summary>
		/// Modal実行．
		/// </summary>
		public virtual DialogResult DoModal()
		{
			DialogResult result = DialogResult.Cancel;
			try
			{
				IntPtr hWnd = IntPtr.Zero;
				// Check if we can call mainframe
				ISystemMonitorController systemMonitor;
				ServiceProvider serviceProvider = new ServiceProvider();
				serviceProvider.ProvideService<ISystemMonitorController>(out systemMonitor);
				// A zero handle selects the ownerless, screen-centred branch below.
				hWnd = systemMonitor.GetWindowHandle();
				if (IntPtr.Zero != hWnd)
				{
					// Wrap for Win32
					MainframeWrapper win = new MainframeWrapper(hWnd);
					// Dialog start
					result = ShowDialog(win);
				}
				else
				{
					this.StartPosition = FormStartPosition.CenterScreen;
					int screenHeight = Screen.GetWorkingArea(this).Height;
					int screenWidth = Screen.GetWorkingArea(this).Width;
					// Centres within the working area, e.g. a 1920-pixel-wide area and a 390-pixel
					// form give Left = 960 - 195 = 765.
					this.Left = (int)screenWidth / 2 - this.Width / 2;
					this.Top = (int)screenHeight / 2 - this.Height / 2;
					result = ShowDialog();
				}
			}
			catch (System.Exception)
			{
				// Rethrowing keeps the original stack trace and passes any failure to the caller
				// of DoModal.
				throw;
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Reads m_stringTable, so it works only after Initialize has assigned it.
		/// </summary>
		void ShowSystemErrorMessage()
		{
			MessageBox.Show(
					m_stringTable.GetString((GXW3StringID)CommonStringID.IDS_COMMON_MSG_EXCEPTION),
					m_stringTable.GetString((GXW3StringID)CommonStringID.IDS_COMMON_APPNAME),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
		}
		#region プライベート関数
		/// <summary>
		/// OKボタン押下．
		/// </summary>
		void OnOK(object sender, EventArgs e)
		{
			// 選択されたPCシリーズのIDを取得
			ComboBoxItem item = m_seriesComboBox.SelectedItem as ComboBoxItem;
			// Runs on the OK click; the button's DialogResult of OK then closes the dialog, so the
			// ID is stored before ShowDialog returns.
			m_selectedPCSeriesId = item.PCSeriesId;
		}

		/// <summary>
		/// Keydown event process
		/// </summary>
		void OnKeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview lets the form see keys before its controls. KeyData includes modifiers,
			// so only a plain S matches, not Shift+S or Alt+S.
			switch (e.KeyData)
			{
				case Keys.S:
					m_seriesComboBox.Focus();
					break;
			}
		}
		/// <summary>
		/// ComboBox Item
		/// </summary>
		internal class ComboBoxItem
		{
			/// <summary>
			/// PCシリーズID．
			/// </summary>
			public int PCSeriesId { get; set; }
			/// <summary>
			/// テキスト
			/// </summary>
			public string Text { get; set; }
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="pcSeriesId">PCSeriesID</param>
			/// <param name="text">テキスト</param>
			public ComboBoxItem(int pcSeriesId, string text)
			{
				PCSeriesId = pcSeriesId;
				Text = text;
			}
			/// <summary>
			/// ToString Override
			/// </summary>
			/// <returns>表示文字列</returns>
			public override string ToString()
			{
				// The combo box shows each item through ToString, so this text is what the user
				// sees in the list.
				return Text;
			}
		}
		#endregion

		#endregion

		#region Windows フォーム デザイナーで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_seriesLabel = new System.Windows.Forms.Label();
			this.m_seriesComboBox = new System.Windows.Forms.ComboBox();
			this.m_OKButton = new System.Windows.Forms.Button();
			this.m_CancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// m_seriesLabel
			//
			this.m_seriesLabel.AutoSize = true;
			this.m_seriesLabel.Location = new System.Drawing.Point(12, 16);
			this.m_seriesLabel.Name = "m_seriesLabel";
			this.m_seriesLabel.Size = new System.Drawing.Size(29, 12);
			this.m_seriesLabel.TabIndex = 0;
			this.m_seriesLabel.Text = "label";
			//
			// m_seriesComboBox
			//
			this.m_seriesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_seriesComboBox.DropDownWidth = 200;
			this.m_seriesComboBox.FormattingEnabled = true;
			this.m_seriesComboBox.Location = new System.Drawing.Point(12, 33);
			this.m_seriesComboBox.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.m_seriesComboBox.Name = "m_seriesComboBox";
			this.m_seriesComboBox.Size = new System.Drawing.Size(244, 20);
			this.m_seriesComboBox.TabIndex = 1;
			//
			// m_OKButton
			//
			this.m_OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_OKButton.Location = new System.Drawing.Point(289, 11);
			this.m_OKButton.Name = "m_OKButton";
			this.m_OKButton.Size = new System.Drawing.Size(75, 25);
			this.m_OKButton.TabIndex = 2;
			this.m_OKButton.Text = "button1";
			this.m_OKButton.UseVisualStyleBackColor = true;
			this.m_OKButton.Click += new System.EventHandler(this.OnOK);
			//
			// m_CancelButton
			//
			this.m_CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_CancelButton.Location = new System.Drawing.Point(289, 42);
			this.m_CancelButton.Name = "m_CancelButton";
			this.m_CancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_CancelButton.TabIndex = 3;
			this.m_CancelButton.Text = "button2";
			this.m_CancelButton.UseVisualStyleBackColor = true;
			//
			// PCSeriesSelectDlg
			//
			this.AcceptButton = this.m_OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_CancelButton;
			this.ClientSize = new System.Drawing.Size(376, 106);
			this.Controls.Add(this.m_CancelButton);
			this.Controls.Add(this.m_OKButton);
			this.Controls.Add(this.m_seriesComboBox);
			this.Controls.Add(this.m_seriesLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PCSeriesSelectDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "title";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}

	/// <summary>
	/// 置換文字列ID
	/// </summary>
	internal class StringID
	{

		/// <summary>
		/// シリーズ
		/// </summary>
		public const GXW3StringID IDS_LABEL_SERIES = (GXW3StringID)10000;
		/// <summary>
		/// タイトル
		/// </summary>
		public const GXW3StringID IDS_TITLE = (GXW3StringID)10001;
	}
}
