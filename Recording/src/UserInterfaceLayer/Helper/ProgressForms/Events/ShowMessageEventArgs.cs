/*
 * Carries a message and button set from a ProgressSetting to the progress form's handler, and
 * brings the dialog answer back in Result, which stays DialogResult.None unless a handler sets it.
 */
using System;
using System.Windows.Forms;
using Recording.UserInterfaceLayer.View.Helper;

namespace Recording.UserInterfaceLayer.Helper.ProgressForms.Events
{
	class ShowMessageEventArgs : EventArgs
	{
		internal string Message { get; set; }
		internal MessageHelper.ConfirmMessageButtons Buttons { get; set; }
		internal DialogResult Result { get; set; }

		public ShowMessageEventArgs(string message, MessageHelper.ConfirmMessageButtons buttons)
		{
			this.Message = message;
			this.Buttons = buttons;
		}
	}
}
