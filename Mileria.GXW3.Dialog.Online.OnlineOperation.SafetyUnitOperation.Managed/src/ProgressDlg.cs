/*
 * Shows a modeless progress dialog for a long operation that runs on the UI thread, disabling the
 * owner form until the dialog is closed. The caller calls ShowWindow, then SetProgressData
 * repeatedly, then CompleteProgress and Close. Each SetProgressData call refreshes the labels and
 * the bar, then pumps pending messages so a Cancel click can register; its return value tells the
 * caller whether to stop. Unit labels are laid out differently when the dialog is built for SIL3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
	public class ProgressDlg : Form
	{
		private const GXW3StringID TitleStringId = (GXW3StringID)30000;

		private const GXW3StringID CancelButtonStringId = (GXW3StringID)30002;

		private const GXW3StringID UnitNameStringId = (GXW3StringID)11000;

		private const GXW3StringID StationNoStringId = (GXW3StringID)11001;

		private const GXW3StringID BaseStringId = (GXW3StringID)11002;

		private const GXW3StringID SlotNoStringId = (GXW3StringID)11003;

		private const GXW3StringID SafetyStationNoStringId = (GXW3StringID)11007;

		public ProgressDlg(bool bIsSIL3)
		{
			m_bIsSIL3 = bIsSIL3;
			InitializeComponent();
			Text = MessageManager.Instance.GetString(TitleStringId);
			button_Cancel.Text = MessageManager.Instance.GetString(CancelButtonStringId);
			Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, MessageManager.Instance.GetAppFontName());
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// Starts from the base parameters and ORs in one extra class style bit, so every
				// style the base form sets is kept.
				CreateParams createParams = base.CreateParams;
				createParams.ClassStyle |= 512;
				return createParams;
			}
		}

		public bool ShowWindow(Form owner, CommandType command, int minimum, int maximum)
		{
			Owner = owner;
			// Owner is already assigned at this point, but on a rejected range the owner form
			// stays enabled and the dialog is never shown.
			if (maximum < minimum)
			{
				return false;
			}
			owner.Enabled = false;
			progressBar.Maximum = maximum;
			progressBar.Minimum = minimum;
			UpdateWindowTitle(command);
			Show(owner);
			m_bShowWindow = true;
			return true;
		}

		public bool SetProgressData(int value, string szStationNo, string szBase, string szSlotNo, string unitName)
		{
			if (!m_bShowWindow)
			{
				return true;
			}
			// Values below Minimum are also set to Maximum, not Minimum; for example, with range
			// 0..10 a value of -1 is shown as 10.
			if (progressBar.Maximum < value || progressBar.Minimum > value)
			{
				value = progressBar.Maximum;
			}
			UpdateUnitInformation(szStationNo, szBase, szSlotNo, unitName);
			UpdatePercentText(value);
			UpdateProgressBar(value);
			// Returns true once Cancel has been clicked, and the caller is expected to stop its
			// work.
			return CheckStopStatus();
		}

		public void CompleteProgress()
		{
			if (!m_bShowWindow)
			{
				return;
			}
			label_Excuting.Text = "";
			UpdateUnitInformation("", "", "", "");
			UpdatePercentText(progressBar.Maximum);
			UpdateProgressBar(progressBar.Maximum);
			Application.DoEvents();
		}

		internal bool CheckStopStatus()
		{
			if (!m_bShowWindow)
			{
				return false;
			}
			// Lets the window process queued input, so button_Cancel_Click can run in the middle
			// of the caller's loop before the flag is read.
			Application.DoEvents();
			return m_bCancelStatus;
		}

		public bool Close()
		{
			if (!m_bShowWindow)
			{
				return true;
			}
			// Re-enables the owner that ShowWindow disabled, before the dialog is disposed.
			if (Owner != null)
			{
				Owner.Enabled = true;
			}
			Dispose(true);
			return true;
		}

		private void button_Cancel_Click(object sender, EventArgs e)
		{
			m_bCancelStatus = true;
		}

		private void ProgressDlg_Load(object sender, EventArgs e)
		{
			if (Owner != null)
			{
				// Centers the dialog over its owner; for example, an owner 600 wide at X 100 and a
				// dialog 400 wide give X = 100 + (600 - 400) / 2 = 200.
				Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
			}
			Activate();
		}

		private void UpdateWindowTitle(CommandType command)
		{
			string text = "";
			string text2 = "";
			MessageManager.Instance.GetProgressTitleString(command, ref text, ref text2, m_bIsSIL3);
			Text = text;
			label_Excuting.Text = text2;
		}

		private void UpdateUnitInformation(string szStationNo = "", string szBase = "", string szSlotNo = "", string unitName = "")
		{
			// Non-SIL3 mode puts each value on its own label, and the slot text is appended
			// without a separator.
			if (!m_bIsSIL3)
			{
				label_StationNo.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
				{
					MessageManager.Instance.GetString(StationNoStringId),
					szStationNo
				});
				label_Base.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
				{
					MessageManager.Instance.GetString(BaseStringId),
					szBase
				});
				label_SlotNo.Text = MessageManager.Instance.GetString(SlotNoStringId) + szSlotNo;
				label_UnitName.Text = unitName;
				return;
			}
			// SIL3 mode shifts the values: the station label shows the base, the base label shows
			// the slot, the slot label shows the safety station number, and the unit name gets a
			// caption.
			label_StationNo.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
			{
				MessageManager.Instance.GetString(BaseStringId),
				szBase
			});
			label_Base.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
			{
				MessageManager.Instance.GetString(SlotNoStringId),
				szSlotNo
			});
			label_SlotNo.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
			{
				MessageManager.Instance.GetString(SafetyStationNoStringId),
				szStationNo
			});
			label_UnitName.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} : {1}", new object[]
			{
				MessageManager.Instance.GetString(UnitNameStringId),
				unitName
			});
		}

		private void UpdatePercentText(int value)
		{
			label_Percent.Text = string.Format(Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo, "{0} / {1}", new object[]
			{
				value,
				progressBar.Maximum
			});
		}

		private void UpdateProgressBar(int value)
		{
			if (value < progressBar.Maximum)
			{
				// Sets the value one step higher and then back to the target.
				progressBar.Value = value + 1;
				progressBar.Value = value;
				return;
			}
			// Value may not go above Maximum, so Maximum is raised for the moment; for example,
			// with Maximum 10 and value 10 it becomes 11, Value is set to 11 and then to 10, and
			// Maximum goes back to 10.
			progressBar.Maximum++;
			progressBar.Value = value + 1;
			progressBar.Value = value;
			progressBar.Maximum--;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			label_UnitName = new Label();
			progressBar = new ProgressBar();
			label_Percent = new Label();
			button_Cancel = new Mileria.GXW3.Standard.Managed.ButtonEx();
			label_Excuting = new Label();
			label_StationNo = new Label();
			label_Base = new Label();
			label_SlotNo = new Label();
			SuspendLayout();
			label_UnitName.AutoSize = true;
			label_UnitName.Location = new Point(70, 103);
			label_UnitName.Name = "label_UnitName";
			label_UnitName.Size = new Size(0, 13);
			label_UnitName.TabIndex = 5;
			progressBar.Location = new Point(46, 154);
			progressBar.Name = "progressBar";
			progressBar.Size = new Size(290, 25);
			progressBar.Step = 1;
			progressBar.Style = ProgressBarStyle.Continuous;
			progressBar.TabIndex = 7;
			label_Percent.Location = new Point(34, 134);
			label_Percent.Name = "label_Percent";
			label_Percent.Size = new Size(316, 14);
			label_Percent.TabIndex = 6;
			label_Percent.TextAlign = ContentAlignment.TopCenter;
			button_Cancel.Location = new Point(141, 192);
			button_Cancel.Name = "button_Cancel";
			button_Cancel.Size = new Size(100, 26);
			button_Cancel.TabIndex = 0;
			button_Cancel.UseVisualStyleBackColor = true;
			button_Cancel.Click += button_Cancel_Click;
			label_Excuting.Location = new Point(34, 17);
			label_Excuting.Name = "label_Excuting";
			label_Excuting.Size = new Size(315, 16);
			label_Excuting.TabIndex = 1;
			label_Excuting.TextAlign = ContentAlignment.MiddleCenter;
			label_StationNo.AutoSize = true;
			label_StationNo.Location = new Point(70, 47);
			label_StationNo.Name = "label_StationNo";
			label_StationNo.Size = new Size(0, 12);
			label_StationNo.TabIndex = 2;
			label_Base.AutoSize = true;
			label_Base.Location = new Point(70, 65);
			label_Base.Name = "label_Base";
			label_Base.Size = new Size(0, 12);
			label_Base.TabIndex = 3;
			label_SlotNo.AutoSize = true;
			label_SlotNo.Location = new Point(70, 83);
			label_SlotNo.Name = "label_SlotNo";
			label_SlotNo.Size = new Size(0, 12);
			label_SlotNo.TabIndex = 4;
			AcceptButton = button_Cancel;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(384, 231);
			Controls.Add(label_SlotNo);
			Controls.Add(label_Base);
			Controls.Add(label_StationNo);
			Controls.Add(button_Cancel);
			Controls.Add(label_Percent);
			Controls.Add(progressBar);
			Controls.Add(label_Excuting);
			Controls.Add(label_UnitName);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "ProgressDlg";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Load += ProgressDlg_Load;
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Set by the Cancel button and never cleared, so every later check reports a stop.
		/// </summary>
		private bool m_bCancelStatus;

		/// <summary>
		/// True only after a successful ShowWindow; until then, the update, check and close methods
		/// return without touching the form.
		/// </summary>
		private bool m_bShowWindow;

		private bool m_bIsSIL3;

		private IContainer components;

		private Label label_Excuting;

		private Label label_StationNo;

		private Label label_Base;

		private Label label_SlotNo;

		private Label label_UnitName;

		private Label label_Percent;

		private ProgressBar progressBar;

		private Mileria.GXW3.Standard.Managed.ButtonEx button_Cancel;
	}
}
