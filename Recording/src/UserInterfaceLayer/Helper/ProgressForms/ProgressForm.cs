/*
 * A progress dialog that, once shown, runs the Invoker delegate on a worker thread, stores its
 * return in TaskResult and then calls Finish. A ProgressSetting given to SettingChange drives the
 * title, label, bar and message boxes through its events. Every handler re-invokes itself on the
 * UI thread before touching controls. Closing is intercepted: unless a UserActionBeginning handler
 * returns false, the close is cancelled and the user is asked to confirm, and ProgressCanceled is
 * raised on Yes. Finish unsubscribes from the setting and calls Close, which passes through the
 * same closing handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
	public class ProgressForm : Form
	{
		/// <summary>
		/// Font chosen by UI culture name; any culture not listed uses Tahoma.
		/// </summary>
		private static readonly Dictionary<string, string> CultureNameFontMap = new Dictionary<string, string>
			{
				{ "ja-JP", "MS UI Gothic" },
				{ "en-US", "Tahoma" },
				{ "zh-CN", "SimSun" },
			};

		/// <summary>
		/// マイクロ進捗率から進捗率への変換係数
		/// </summary>
		private const int COEFFICIENT = 10000;

		private IContainer components;
		protected Button cancelButton;
		protected ProgressBar progressBar1;
		protected Label overview;

		/// <summary>
		/// Written on the worker thread just before Finish runs.
		/// </summary>
		internal Procedure.Result TaskResult;
		internal ProgressSetting setting = null;
		internal delegate Procedure.Result Task();
		internal Task Invoker { get; set; }
		/// <summary>
		/// Defaults to the apartment of the thread that constructs the form; STA makes
		/// ProgressFormShown start a dedicated STA thread.
		/// </summary>
		public ApartmentState InvokerApartmentState { get; set; } = Thread.CurrentThread.GetApartmentState();
		/// <summary>
		/// Closing votes: every subscriber is asked, and any false lets the form close.
		/// </summary>
		public delegate bool PollingEventHandler(object sender, EventArgs e);
		public event PollingEventHandler UserActionBeginning;
		public event EventHandler UserActionEnded;
		public event EventHandler ProgressCanceled;

		protected const float FontSize = 9.0f;

		public ProgressForm()
		{
			this.InitializeComponent();
			string cultureName = Thread.CurrentThread.CurrentUICulture.Name ?? "en-US";
			string fontFamilyName = "Tahoma";
			if (CultureNameFontMap.ContainsKey(cultureName))
			{
				fontFamilyName = CultureNameFontMap[cultureName];
			}

			this.Font = new Font(fontFamilyName, FontSize);
			this.Shown += this.ProgressFormShown;
		}

		private void CancelButton_Click(object sender, EventArgs e)
		{
			// Goes through FormClosing, so the button asks for confirmation rather than closing
			// directly.
			this.Close();
		}
		public virtual void SettingChange(ProgressSetting setting)
		{
			if (setting == null)
			{
				return;
			}

			if (this.InvokeRequired)
			{
				// Re-enters on the UI thread; Invoke blocks the caller until it finishes.
				this.Invoke(new Action<ProgressSetting>(this.SettingChange), setting);
			}
			else
			{
				// Detaches from the previous setting so it stops updating this form.
				if (this.setting != null)
				{
					this.setting.ProgressStyleChanged -= this.ProgressStyleChanged;
					this.setting.ProgressVisibleChanged -= this.ProgressVisibleChanged;
					this.setting.LabelChanged -= this.LabelChanged;
					this.setting.ValueChanged -= this.ValueChanged;
					this.setting.RequestWarningMessage -= this.LocalSetting_RequestWarningMessage;
					this.setting.RequestInformationMessage -= this.LocalSetting_RequestInformationMessage;
				}
				this.setting = setting;
				this.Text = this.setting.ProgressFormTitle;
				this.overview.Text = this.setting.Overview;
				this.progressBar1.Style = this.setting.ProgressBarStyle;
				this.progressBar1.Maximum = COEFFICIENT;
				// Maps the ratio onto 0..10000, e.g. Value 3 of Maximum 8 gives 3750; a zero
				// maximum shows 0.
				this.progressBar1.Value = 0 == this.setting.MaximumValue ? 0 : Convert.ToInt32((this.setting.Value / this.setting.MaximumValue) * 10000);
				this.cancelButton.Text = this.setting.ProgressFormButton;
				this.setting.ProgressStyleChanged += this.ProgressStyleChanged;
				this.setting.ProgressVisibleChanged += this.ProgressVisibleChanged;
				this.setting.LabelChanged += this.LabelChanged;
				this.setting.ValueChanged += this.ValueChanged;
				this.setting.RequestWarningMessage += this.LocalSetting_RequestWarningMessage;
				this.setting.RequestInformationMessage += this.LocalSetting_RequestInformationMessage;
			}
		}
		private void LocalSetting_RequestWarningMessage(object sender, Events.ShowMessageEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, Events.ShowMessageEventArgs>(this.LocalSetting_RequestWarningMessage), sender, e);
			}
			else
			{
				// The answer is stored in the event args so the setting's ShowWarningMessage can
				// return it to the worker thread that asked.
				e.Result = MessageHelper.ShowWarningMessage(this, e.Message, e.Buttons);
			}
		}
		private void LocalSetting_RequestInformationMessage(object sender, Events.ShowMessageEventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, Events.ShowMessageEventArgs>(this.LocalSetting_RequestInformationMessage), sender, e);
			}
			else
			{
				MessageHelper.ShowInformationMessage(this, e.Message);
			}
		}
		private void Finish()
		{
			if (this.InvokeRequired)
			{
				// Reached from the worker thread, so the unsubscribe and Close are marshalled to
				// the UI thread.
				this.Invoke(new Action(this.Finish));
			}
			else
			{
				this.setting.ProgressStyleChanged -= this.ProgressStyleChanged;
				this.setting.ProgressVisibleChanged -= this.ProgressVisibleChanged;
				this.setting.LabelChanged -= this.LabelChanged;
				this.setting.ValueChanged -= this.ValueChanged;
				this.Close();
			}
		}

		protected virtual void ProgressFormShown(object sender, EventArgs e)
		{
			// An STA invoker gets a new thread set to STA; otherwise the work runs through a
			// TaskFactory.
			if (ApartmentState.STA == this.InvokerApartmentState)
			{
				Thread thread = new Thread(
					() =>
					{
						if (this.Invoker != null)
						{
							this.TaskResult = this.Invoker.Invoke();
						}
						this.Finish();
					});
				thread.SetApartmentState(ApartmentState.STA);
				thread.Start();
			}
			else
			{
				TaskFactory taskFactory = new TaskFactory();
				// The default scheduler runs the work on a thread-pool thread.
				TaskScheduler sta = TaskScheduler.Default;
				taskFactory.StartNew(
					() =>
					{
						if (this.Invoker != null)
						{
							this.TaskResult = this.Invoker.Invoke();
						}
						this.Finish();
					},
					CancellationToken.None,
					TaskCreationOptions.None,
					sta);
			}
		}
		protected void ProgressStyleChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, EventArgs>(this.ProgressStyleChanged), sender, e);
			}
			else
			{
				this.progressBar1.Style = this.setting.ProgressBarStyle;
			}
		}
		public virtual void ProgressVisibleChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, EventArgs>(this.ProgressVisibleChanged), sender, e);
			}
			else
			{
				this.progressBar1.Visible = this.setting.ProgressVisible;
			}
		}
		public virtual void LabelChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, EventArgs>(this.LabelChanged), sender, e);
			}
			else
			{
				this.overview.Text = this.setting.Overview;
			}
		}
		protected virtual void ValueChanged(object sender, EventArgs e)
		{
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<object, EventArgs>(this.ValueChanged), sender, e);
			}
			else
			{
				this.progressBar1.Value = 0 == this.setting.MaximumValue ? 0 : Convert.ToInt32((this.setting.Value / this.setting.MaximumValue) * 10000);
			}
		}
		protected virtual void ProgressFormFormClosing(object sender, FormClosingEventArgs e)
		{
			bool execute = true;
			if (this.UserActionBeginning != null)
			{
				foreach (var handler in this.UserActionBeginning.GetInvocationList())
				{
					// &= does not short-circuit, so every handler runs even after one returns
					// false.
					execute &= ((PollingEventHandler)handler).Invoke(sender, e);
				}
			}
			if (execute)
			{
				// The close is cancelled whenever all handlers agree (or none exist);
				// ProgressCanceled only signals the request.
				e.Cancel = true;
				if (this.cancelButton.Enabled)
				{
					// Disabling the button while the confirmation box is open prevents a second
					// prompt; after Yes it stays disabled.
					this.cancelButton.Enabled = false;
					if (DialogResult.Yes == MessageBox.Show(this, this.setting.ProgressFormMessageDialogText, this.setting.ProgressFormMessageDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2))
					{
						this.ProgressCanceled?.Invoke(sender, e);
					}
					else
					{
						this.cancelButton.Enabled = true;
					}
				}
			}
			// Raised whether or not the close was allowed.
			if (this.UserActionEnded != null)
			{
				this.UserActionEnded.Invoke(sender, e);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				if (this.setting != null)
				{
					// Detaches the bar and label handlers so the setting no longer references this
					// disposed form.
					this.setting.ProgressStyleChanged -= this.ProgressStyleChanged;
					this.setting.ProgressVisibleChanged -= this.ProgressVisibleChanged;
					this.setting.LabelChanged -= this.LabelChanged;
					this.setting.ValueChanged -= this.ValueChanged;
					this.setting = null;
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Fixed layout; cancelButton is also the form's CancelButton, so Esc takes the same
		/// confirmation path as a click.
		/// </summary>
		private void InitializeComponent()
		{
			this.cancelButton = new Button();
			this.progressBar1 = new ProgressBar();
			this.overview = new Label();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.Location = new Point(280, 161);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "XXX";
			this.cancelButton.UseVisualStyleBackColor = true;
			this.cancelButton.Click += this.CancelButton_Click;
			// 
			// progressBar1
			// 
			this.progressBar1.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right);
			this.progressBar1.Location = new Point(12, 115);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new Size(343, 23);
			this.progressBar1.Style = ProgressBarStyle.Continuous;
			this.progressBar1.TabIndex = 1;
			// 
			// overview
			// 
			this.overview.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right);
			this.overview.AutoEllipsis = true;
			this.overview.Location = new Point(13, 13);
			this.overview.Name = "overview";
			this.overview.Size = new Size(342, 68);
			this.overview.TabIndex = 2;
			this.overview.Text = "XXX";
			// 
			// ProgressForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(367, 196);
			this.Controls.Add(this.overview);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProgressForm";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ShowInTaskbar = false;
			this.Text = "Form1";
			this.FormClosing += this.ProgressFormFormClosing;
			this.ResumeLayout(false);
		}
	}
}
