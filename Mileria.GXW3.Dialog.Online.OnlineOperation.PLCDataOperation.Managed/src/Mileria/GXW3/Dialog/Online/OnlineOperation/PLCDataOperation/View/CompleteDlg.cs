/*
 * Shows a small fixed-size dialog with a label, an OK button and a checkbox, all with texts loaded
 * from the string table when it is built. Pressing OK writes the inverse of the checkbox to the
 * Boolean option "ShowOnlineCompleteMessage" through the static SetOptionDataBoolValue, then
 * closes. That method walks from the Project root to the first option folder and its Common child
 * before writing.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using STRINGID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View
{
	/// <summary>
	/// オンライン完了ダイアログ用クラス
	/// </summary>
	public class CompleteDlg : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.CheckBox checkBox_SHOWNEXT;
		private System.Windows.Forms.Label label_COMPLETE;

		/// <summary>
		/// オンライン完了ダイアログ用コンストラクタ
		/// </summary>
		public CompleteDlg()
		{
			// InitializeComponent must run first, because the text assignments below use control
			// fields that stay null until it creates them.
			InitializeComponent();

			// The string table lives only inside this block and is disposed once the four texts
			// are read.
			using (StringTable stringTable = StringTable.CreateStringTable(this))
			{
				this.Text = stringTable.GetString((GXW3StringID)STRINGID.IDS_COMMON_APPNAME);
				label_COMPLETE.Text = stringTable.GetString((GXW3StringID)3000011);
				button_OK.Text = stringTable.GetString((GXW3StringID)2000162);
				checkBox_SHOWNEXT.Text = stringTable.GetString((GXW3StringID)2000652);
			}

			// This runs after InitializeComponent, so every control passed to it already exists.
			PLCDataOperationMessage.Instance.ChangeFontInControl(this);
		}

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams cp = base.CreateParams;
				// Adds a class style bit to the window class every time the window handle is
				// created.
				cp.ClassStyle |= 0x00000200;
				return cp;
			}
		}

		/// <summary>
		/// [閉じる]ボタン押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_OK_Click(object sender, EventArgs e)
		{
			// The option records whether to show this dialog, so a checked box stores false. It is
			// written only here; closing the window any other way leaves the option unchanged.
			SetOptionDataBoolValue("ShowOnlineCompleteMessage", !checkBox_SHOWNEXT.Checked);
			Close();
		}

		/// <summary>
		/// Looks up the Project root, then its first option folder, then that folder's Common
		/// child. If any of these is not found, nothing is written and no error is raised.
		/// </summary>
		internal static bool SetOptionDataBoolValue(string szKey, bool bSetValue)
		{
			bool bRet = false;

			using (var entity = new EntityProvider())
			{
				IRoot prjroot = entity.FindRoot("Project");

				if (null != prjroot)
				{
					// A null result passes through the direct cast unchanged, so the null check
					// below covers a missing folder. Only the first option folder found is used.
					ProjectInfo.Option.IOptionFolder folder = (ProjectInfo.Option.IOptionFolder)prjroot.FindFirstDescendant(ProjectInfo.Option.Types.OptionFolder);

					if (null != folder)
					{
						ProjectInfo.Option.IOption option = (ProjectInfo.Option.IOption)folder.FindChild("Common");
						if (null != option)
						{
							// The value goes to the key given by the caller, so every caller in
							// this file writes through this single path.
							option[szKey] = bSetValue;
						}
					}
				}
			} 

			return bRet;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.button_OK = new System.Windows.Forms.Button();
			this.checkBox_SHOWNEXT = new System.Windows.Forms.CheckBox();
			this.label_COMPLETE = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(88, 89);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(90, 26);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "button1";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// checkBox_SHOWNEXT
			// 
			this.checkBox_SHOWNEXT.AutoSize = true;
			this.checkBox_SHOWNEXT.Location = new System.Drawing.Point(15, 52);
			this.checkBox_SHOWNEXT.Name = "checkBox_SHOWNEXT";
			this.checkBox_SHOWNEXT.Size = new System.Drawing.Size(80, 16);
			this.checkBox_SHOWNEXT.TabIndex = 1;
			this.checkBox_SHOWNEXT.Text = "checkBox1";
			this.checkBox_SHOWNEXT.UseVisualStyleBackColor = true;
			// 
			// label_COMPLETE
			// 
			this.label_COMPLETE.Location = new System.Drawing.Point(1, 9);
			this.label_COMPLETE.Name = "label_COMPLETE";
			this.label_COMPLETE.Size = new System.Drawing.Size(256, 25);
			this.label_COMPLETE.TabIndex = 2;
			this.label_COMPLETE.Text = "label1";
			this.label_COMPLETE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CompleteDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(265, 134);
			this.Controls.Add(this.label_COMPLETE);
			this.Controls.Add(this.checkBox_SHOWNEXT);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CompleteDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
