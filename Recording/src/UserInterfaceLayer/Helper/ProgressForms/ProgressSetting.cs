/*
 * A model of what a progress form shows. Each setter for style, visibility, label, maximum and
 * value stores the value and then raises its change event, which a subscribed ProgressForm uses to
 * refresh its controls. Events run on whatever thread sets the property. ShowWarningMessage and
 * ShowInformationMessage let worker code ask the subscribed form for a dialog and, for warnings,
 * get the answer back.
 */
using System;
using System.Windows.Forms;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Events;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms
{
	public class ProgressSetting
	{
		public enum ProgressStyle
		{
			Blocks, Continuous, Marquee
		}
		private bool progressVisible = true;
		private ProgressStyle style;
		private string label;
		private double maximumValue;
		private double progressValue;

		public ProgressStyle Style
		{
			get
			{
				return this.style;
			}
			set
			{
				this.style = value;
				this.ProgressStyleChanged?.Invoke(this, new EventArgs());
			}
		}
		public bool ProgressVisible
		{
			get
			{
				return this.progressVisible;
			}
			set
			{
				this.progressVisible = value;
				this.ProgressVisibleChanged?.Invoke(this, new EventArgs());
			}
		}
		internal event EventHandler ProgressStyleChanged;
		internal event EventHandler ProgressVisibleChanged;
		/// <summary>
		/// Maps the own enum onto the WinForms one; any unlisted value gives Blocks.
		/// </summary>
		public System.Windows.Forms.ProgressBarStyle ProgressBarStyle
		{
			get
			{
				switch (this.style)
				{
					case ProgressStyle.Blocks:
						return ProgressBarStyle.Blocks;
					case ProgressStyle.Continuous:
						return ProgressBarStyle.Continuous;
					case ProgressStyle.Marquee:
						return ProgressBarStyle.Marquee;
					default:
						return ProgressBarStyle.Blocks;
				}
			}
		}
		public string ProgressFormTitle
		{
			get;
			set;
		}
		public string Overview
		{
			get
			{
				return this.label;
			}
			set
			{
				this.label = value;
				this.LabelChanged?.Invoke(this, new EventArgs());
			}
		}
		internal event EventHandler LabelChanged;
		/// <summary>
		/// Stored as double so the form's Value / MaximumValue ratio is not integer division, e.g.
		/// 1 of 3 gives 3333, not 0.
		/// </summary>
		public double MaximumValue
		{
			get
			{
				return this.maximumValue;
			}
			set
			{
				this.maximumValue = value;
				this.MaximumValueChanged?.Invoke(this, new EventArgs());
			}
		}
		internal event EventHandler MaximumValueChanged;
		public double Value
		{
			get
			{
				return this.progressValue;
			}
			set
			{
				this.progressValue = value;
				this.ValueChanged?.Invoke(this, new EventArgs());
			}
		}
		internal event EventHandler ValueChanged;
		public string ProgressFormButton
		{
			get;
			set;
		}
		public string ProgressFormMessageDialogText
		{
			get;
			set;
		}
		public string ProgressFormMessageDialogTitle
		{
			get;
			set;
		}
		internal event EventHandler<ShowMessageEventArgs> RequestWarningMessage;
		/// <summary>
		/// Buttons default to YesNo.
		/// </summary>
		internal DialogResult ShowWarningMessage(string message, MessageHelper.ConfirmMessageButtons buttons = MessageHelper.ConfirmMessageButtons.YesNo)
		{
			ShowMessageEventArgs arg = new ShowMessageEventArgs(message, buttons);
			this.RequestWarningMessage?.Invoke(this, arg);
			// Handlers run synchronously, so Result is already filled here; with no subscriber it
			// is DialogResult.None.
			return arg.Result;
		}
		internal event EventHandler<ShowMessageEventArgs> RequestInformationMessage;
		internal void ShowInformationMessage(string message)
		{
			// The button set is fixed at YesNo; the form's information handler does not use it.
			ShowMessageEventArgs arg = new ShowMessageEventArgs(message, MessageHelper.ConfirmMessageButtons.YesNo);
			this.RequestInformationMessage?.Invoke(this, arg);
		}
	}
}
