/*
 * Shows a modal notice with an information icon and two check boxes that must both be ticked
 * before the close button is enabled; all captions come from the string table in the constructor.
 * Closing first writes the inverted state of checkBox_NextDisp into the project's "Common" option
 * under "ShowSafetyOnlineCompleteMessage", then runs the help handler, then closes the form.
 * SetOptionDataBoolValue reaches that option through the project entity tree and writes nothing if
 * any level of it is missing.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.ServiceBus.Managed;

using STRINGID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View
{
	/// <summary>
	/// オンライン完了ダイアログ用クラス
	/// </summary>
	public class SafetyCompleteDlg : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button button_Manual;
		private System.Windows.Forms.Button button_Close;
		private System.Windows.Forms.Label label_Message;
		private System.Windows.Forms.PictureBox pictureBox_Icon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.CheckBox checkBox_NextDisp;

		/// <summary>
		/// オンライン完了ダイアログ用コンストラクタ
		/// </summary>
		public SafetyCompleteDlg()
		{
			InitializeComponent();

			using (StringTable stringTable = StringTable.CreateStringTable(this))
			{
				this.Text = stringTable.GetString((GXW3StringID)STRINGID.IDS_COMMON_APPNAME);

				label_Message.Text = stringTable.GetString((GXW3StringID)3000105);
				label1.Text = stringTable.GetString((GXW3StringID)3000109);
				label2.Text = stringTable.GetString((GXW3StringID)3000110);
				checkBox1.Text = stringTable.GetString((GXW3StringID)3000107);
				checkBox2.Text = stringTable.GetString((GXW3StringID)3000108);
				button_Manual.Text = stringTable.GetString((GXW3StringID)2000600);
				button_Close.Text = stringTable.GetString((GXW3StringID)2000601);
				checkBox_NextDisp.Text = stringTable.GetString((GXW3StringID)2000652);

				// The icon is drawn into a bitmap the size of the picture box (69x50 in the
				// designer); the Graphics is disposed right after drawing, while the bitmap lives
				// on as the picture box's image.
				System.Drawing.Bitmap img = new System.Drawing.Bitmap(pictureBox_Icon.Width, pictureBox_Icon.Height);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(img);
				g.DrawIcon(System.Drawing.SystemIcons.Information, 0, 0);
				g.Dispose();
				pictureBox_Icon.Image = img;

				// Fonts are changed after every caption is set and while the string table is still
				// open, since its font name is read here.
				Mileria.GXW3.Standard.Managed.FontSizeAdjustment.ChangeFontInControl(this, stringTable.GetFontName());
			}

		}
		/// <summary>
		/// Every failure ends in a message. A false result with text shows that text. A false
		/// result with no text, or a missing controller, throws, and the catch shows the exception.
		/// So no error leaves this handler.
		/// </summary>
		private void Manual_Click(object sender, EventArgs e)
		{
			string errMessage = "";
			try
			{
				ServiceProvider sp = new ServiceProvider();
				Mileria.GXW3.Controller.Help.Managed.EManualController.IEManualController helpctrl = null;
				sp.ProvideService(out helpctrl);
				if (null != helpctrl)
				{
					if (helpctrl.DispHelpID("2C4C", out errMessage) == false)
					{
						if (false == String.IsNullOrEmpty(errMessage))
						{		// エラーメッセージが返ってきた
							PLCDataOperationMessage.Instance.ShowMessage(errMessage);
						}
						else
						{
							throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
						}
					}
				}
				else
				{
					throw new Mileria.GXW3.Exception.Managed.Gxw3SystemException();
				}
			}
			catch (System.Exception exc)
			{
				// ヘルプの表示に失敗したので異常時の処理
				PLCDataOperationMessage.Instance.ShowMessage(exc);
			}
		}

		private void Close_Click(object sender, EventArgs e)
		{
			// Stores the negation of the box, so a ticked box writes false and an unticked one
			// writes true.
			SetOptionDataBoolValue("ShowSafetyOnlineCompleteMessage", !checkBox_NextDisp.Checked);

			Manual_Click(sender, e);

			Close();
		}

		/// <summary>
		/// Enables button_Close only when both boxes are ticked, and disables it as soon as either
		/// is cleared. checkBox2_CheckedChanged mirrors this, so the order of ticking does not
		/// matter; the designer starts the button disabled.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (true == this.checkBox1.Checked)
			{
				if(true == this.checkBox2.Checked)
				{
					this.button_Close.Enabled = true;
				}
			}
			else
			{
				this.button_Close.Enabled = false;
			}
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (true == this.checkBox2.Checked)
			{
				if (true == this.checkBox1.Checked)
				{
					this.button_Close.Enabled = true;
				}
			}
			else
			{
				this.button_Close.Enabled = false;
			}
		}

		protected override System.Windows.Forms.CreateParams CreateParams
		{
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ClassStyle |= 0x00000200;
				return cp;
			}
		}

		/// <summary>
		/// Walks from the "Project" root to its first option folder, then to that folder's "Common"
		/// child, and assigns bSetValue under szKey; if the root, folder or child is null, nothing
		/// is written.
		/// </summary>
		internal static bool SetOptionDataBoolValue(string szKey, bool bSetValue)
		{
			bool bRet = false;

			using (var entity = new EntityProvider())
			{
				IRoot prjroot = entity.FindRoot("Project");

				if (null != prjroot)
				{
					ProjectInfo.Option.IOptionFolder folder = (ProjectInfo.Option.IOptionFolder)prjroot.FindFirstDescendant(ProjectInfo.Option.Types.OptionFolder);

					if (null != folder)
					{
						ProjectInfo.Option.IOption option = (ProjectInfo.Option.IOption)folder.FindChild("Common");
						if (null != option)
						{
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

		/// <summary>
		/// button_Close starts disabled and button_Manual hidden, and the window has no control
		/// box, so the close button is the dialog's own way out once both boxes are ticked.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_Manual = new System.Windows.Forms.Button();
			this.button_Close = new System.Windows.Forms.Button();
			this.label_Message = new System.Windows.Forms.Label();
			this.pictureBox_Icon = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.checkBox_NextDisp = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Manual
			// 
			this.button_Manual.Location = new System.Drawing.Point(386, 165);
			this.button_Manual.Name = "button_Manual";
			this.button_Manual.Size = new System.Drawing.Size(126, 26);
			this.button_Manual.TabIndex = 1;
			this.button_Manual.Text = "button1";
			this.button_Manual.UseVisualStyleBackColor = true;
			this.button_Manual.Visible = false;
			this.button_Manual.Click += new System.EventHandler(this.Manual_Click);
			// 
			// button_Close
			// 
			this.button_Close.Enabled = false;
			this.button_Close.Location = new System.Drawing.Point(531, 165);
			this.button_Close.Name = "button_Close";
			this.button_Close.Size = new System.Drawing.Size(75, 26);
			this.button_Close.TabIndex = 0;
			this.button_Close.Text = "button2";
			this.button_Close.UseVisualStyleBackColor = true;
			this.button_Close.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.button_Close.Click += new System.EventHandler(this.Close_Click);
			// 
			// label_Message
			// 
			this.label_Message.CausesValidation = false;
			this.label_Message.Location = new System.Drawing.Point(87, 24);
			this.label_Message.Name = "label_Message";
			this.label_Message.Size = new System.Drawing.Size(519, 42);
			this.label_Message.TabIndex = 2;
			this.label_Message.Text = "label1";
			// 
			// pictureBox_Icon
			// 
			this.pictureBox_Icon.Location = new System.Drawing.Point(12, 35);
			this.pictureBox_Icon.Name = "pictureBox_Icon";
			this.pictureBox_Icon.Size = new System.Drawing.Size(69, 50);
			this.pictureBox_Icon.TabIndex = 3;
			this.pictureBox_Icon.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(87, 73);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 4;
			this.label1.Text = "label1";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(87, 114);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "label2";
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new System.Drawing.Point(188, 69);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(15, 14);
			this.checkBox1.TabIndex = 6;
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new System.Drawing.Point(188, 103);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(15, 14);
			this.checkBox2.TabIndex = 7;
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// checkBox_NextDisp
			// 
			this.checkBox_NextDisp.AutoSize = true;
			this.checkBox_NextDisp.Location = new System.Drawing.Point(12, 177);
			this.checkBox_NextDisp.Name = "checkBox_NextDisp";
			this.checkBox_NextDisp.Size = new System.Drawing.Size(15, 14);
			this.checkBox_NextDisp.TabIndex = 8;
			this.checkBox_NextDisp.UseVisualStyleBackColor = true;
			// 
			// SafetyCompleteDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(644, 205);
			this.Controls.Add(this.checkBox_NextDisp);
			this.Controls.Add(this.checkBox2);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox_Icon);
			this.Controls.Add(this.label_Message);
			this.Controls.Add(this.button_Close);
			this.Controls.Add(this.button_Manual);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ControlBox = false;
			this.Name = "SafetyCompleteDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SafetyCompleteDlg";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox_Icon)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
