/*
 * A WinForms user control that shows one read-only, multiline text box docked inside a panel that
 * fills the control. The constructor stores the event transfer and builds that layout. Initialize
 * is an overridable hook that reports success, and Terminate shuts down the base editor control,
 * runs the subclass event cleanup, then disposes the text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Media;
using Mileria.GXW3.ServiceBus;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Controller.Preprocessor.CallGraphOperator.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Parameter.Managed.SDCL;

namespace Mileria.GXW3.WorkWindow.Parameter.Common
{
	public class HighSpeedIOSubDialogEditor_DialogEditControl : UserControl
	{
		protected TextBox FlexGrid_PosCtrl = null;
		protected EventTransfer m_EventTransferInstance = null;
		public event EventHandler<EventArgs> NotifyApplicationEventHandler = delegate { };
		protected UserControl m_BaseEditorCtrl = null;
		protected Dictionary<Int32, Object> m_SearchInfo = new Dictionary<Int32, Object>();
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;

		public HighSpeedIOSubDialogEditor_DialogEditControl(EventTransfer EventTransferInstance)
		{
			m_EventTransferInstance = EventTransferInstance;
			m_BaseEditorCtrl = null;
			InitializeComponent();
		}
		public virtual bool Initialize(UInt64 llDataElementID)
		{
			return true;
		}
		/// <summary>
		/// Needs m_BaseEditorCtrl set to an IBaseEditorControl before the call, because the
		/// constructor leaves it null; returns 1 in every case.
		/// </summary>
		public virtual int Terminate()
		{
			((IBaseEditorControl)(object)(m_BaseEditorCtrl)).TerminateControl();
			// Subclass cleanup runs after the base editor terminates but before the text box is
			// cleared and disposed.
			ClearEvent();
			FlexGrid_PosCtrl.Controls.Clear();
			FlexGrid_PosCtrl.Dispose();
			return 1;
		}

		protected virtual void ClearEvent()
		{
		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates components, so only the base disposal runs here.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended while both controls are configured, then resumed once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			panel1 = new System.Windows.Forms.Panel();
			FlexGrid_PosCtrl = new System.Windows.Forms.TextBox();
			panel1.SuspendLayout();
			this.SuspendLayout();
			panel1.Controls.Add(FlexGrid_PosCtrl);
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			panel1.AutoSize = true;
			panel1.TabIndex = 0;
			FlexGrid_PosCtrl.Location = new System.Drawing.Point(0, 0);
			FlexGrid_PosCtrl.Cursor = System.Windows.Forms.Cursors.Default;
			FlexGrid_PosCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			FlexGrid_PosCtrl.Multiline = true;
			FlexGrid_PosCtrl.ReadOnly = true;
			FlexGrid_PosCtrl.Name = "FlexGrid_PosCtrl";
			FlexGrid_PosCtrl.TabIndex = 1;
			this.Controls.Add(panel1);
			this.AutoSize = true;
			this.Name = "HighSpeedIOSubDialogEditor_DialogEditControl";
			this.Size = new System.Drawing.Size(600, 400);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
