/*
 * Builds a yes/no confirmation whose text lists the categories of data about to be written, chosen
 * from the Kind of each entry in the passed item list. CreateStringWriteConfirm maps groups of
 * Kind values to string-table lines and adds each line at most once. For each added line it makes
 * the label 12 pixels taller, moves both buttons 12 pixels down and enlarges the form by the same
 * amount. The YES and NO buttons carry DialogResult.Yes and DialogResult.No, which the caller
 * reads after the dialog closes. Fonts are adjusted only after the text and layout are set.
 */
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using System;
using System.Drawing;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;

using STRINGID = Mileria.GXW3.Resource.Common.StringID;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.PLCDataOperation.View
{
	/// <summary>
	/// 書込確認ダイアログ
	/// </summary>
	public class WriteConfirmDlg : Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button button_YES;
		private System.Windows.Forms.Label label_WRITECONFIRM;
		private System.Windows.Forms.Button button_NO;

		/// <summary>
		/// 書込確認ダイアログ用コンストラクタ
		/// </summary>
		/// <param name="stPcReadWriteItemDataList">書込/読出用データパケットと関連アイテムリスト</param>
		public WriteConfirmDlg(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList)
		{
			InitializeComponent();

			using (StringTable stringTable = StringTable.CreateStringTable(this))
			{
				this.Text = stringTable.GetString((GXW3StringID)STRINGID.IDS_COMMON_APPNAME);

				// CreateStringWriteConfirm resizes and moves controls and the form as a side
				// effect, so it must run after InitializeComponent and before the font change
				// below.
				label_WRITECONFIRM.Text = CreateStringWriteConfirm(stringTable, stPcReadWriteItemDataList);
				this.button_YES.Text = stringTable.GetString((GXW3StringID)2000512);
				this.button_NO.Text = stringTable.GetString((GXW3StringID)2000513);
			}

			PLCDataOperationMessage.Instance.ChangeFontInControl(this);
		}

		private string CreateStringWriteConfirm(StringTable resourceTable, Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.PcReadWriteItemDataList stPcReadWriteItemDataList)
		{
			// The header string begins the text; each category line is appended after it and ends
			// in "\n".
			string szWriteConfirf = resourceTable.GetString((GXW3StringID)3000350);

			// One flag per category keeps its line from being added twice when several items fall
			// into the same category.
			bool bIdsProgram = false;
			bool bIdsOldestData = false;
			bool bIdsParameter = false;
			bool bIdsLatch = false;
			bool bIdsStopByWrite = false;
			bool bIdsStopPRJ = false;
			bool bIdsLogData = false;
			bool bIdsFileData = false;
			bool bIdsSFC = false;
			bool bIdsRTC = false;
			bool bIdsDevice = false;
			bool bIdsDeviceData = false;
			bool bIdsAllClear = false;
			bool bIdsArea = false;
			// Counts the appended lines; every size and position change after the loop is derived
			// from it.
			int  nDispLine = 0;

			// Each item is tested against every group, so lines appear in the order of the first
			// item that hits each category. Kinds in no group add nothing. An empty list leaves
			// only the header and causes no resize.
			foreach (var itemData in stPcReadWriteItemDataList.ItemDataList)
			{
				// Any of these seventeen Kind values adds the same single line.
				if (7 == itemData.Kind ||
					8 == itemData.Kind ||
					9 == itemData.Kind ||
					10 == itemData.Kind ||
					11 == itemData.Kind ||
					40 == itemData.Kind ||
					41 == itemData.Kind ||
					63 == itemData.Kind ||
					64 == itemData.Kind ||
					69 == itemData.Kind ||
					68 == itemData.Kind ||
					62 == itemData.Kind ||
					59 == itemData.Kind ||
					55 == itemData.Kind ||
					53 == itemData.Kind ||
					38 == itemData.Kind ||
					24 == itemData.Kind)
				{
					if (false == bIdsProgram)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000045) + "\n";
						bIdsProgram = true;
						nDispLine++;
					}
				}
				if (61 == itemData.Kind ||
					65 == itemData.Kind)
				{
					if (false == bIdsFileData)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000650) + "\n";
						bIdsFileData = true;
						nDispLine++;
					}
				}
				if (67 == itemData.Kind)
				{
					if (false == bIdsLatch)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000654) + "\n";
						bIdsLatch = true;
						nDispLine++;
					}
				}

				if (13 == itemData.Kind ||
					43 == itemData.Kind ||
					46 == itemData.Kind ||
					35 == itemData.Kind)
				{
					if (false == bIdsLogData)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000046) + "\n";
						bIdsLogData = true;
						nDispLine++;
					}
				}
				if (26 == itemData.Kind)
				{
					if (false == bIdsDeviceData)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000122) + "\n";
						bIdsDeviceData = true;
						nDispLine++;
					}
				}				
				if (28 == itemData.Kind)
				{
					if (false == bIdsSFC)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000123) + "\n";
						bIdsSFC = true;
						nDispLine++;
					}
				}
				if (5 == itemData.Kind ||
					48 == itemData.Kind)
				{
					if (false == bIdsArea)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000047) + "\n";
						bIdsArea = true;
						nDispLine++;
					}
				}				
				if (16 == itemData.Kind ||
					36 == itemData.Kind ||
					49 == itemData.Kind ||
					50 == itemData.Kind)
				{
					if (false == bIdsRTC)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000048) + "\n";
						bIdsRTC = true;
						nDispLine++;
					}
				}
				if (18 == itemData.Kind)
				{
					if (false == bIdsParameter)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000049) + "\n";
						bIdsParameter = true;
						nDispLine++;
					}
				}
				if (34 == itemData.Kind)
				{
					if (false == bIdsDevice)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000138) + "\n";
						bIdsDevice = true;
						nDispLine++;
					}
				}
				if (58 == itemData.Kind)
				{
					if (false == bIdsStopByWrite)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000518) + "\n";
						bIdsStopByWrite = true;
						nDispLine++;
					}
				}
				if (20 == itemData.Kind)
				{
					if (false == bIdsStopPRJ)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000050) + "\n";
						bIdsStopPRJ = true;
						nDispLine++;
					}
				}
				if (21 == itemData.Kind)
				{
					if (false == bIdsOldestData)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000051) + "\n";
						bIdsOldestData = true;
						nDispLine++;
					}
				}
				if (23 == itemData.Kind)
				{
					if (false == bIdsAllClear)
					{
						szWriteConfirf = szWriteConfirf + resourceTable.GetString((GXW3StringID)2000115) + "\n";
						bIdsAllClear = true;
						nDispLine++;
					}
				}
			}
			// Example: kinds 7, 9 and 13 give two lines, because kind 9 finds its flag already
			// set. nDispLine is then 2, so everything grows or moves by 24: the label goes from 51
			// to 75 high and the buttons from Y 83 to Y 107.
			int nAddHeight = 12;
			Size size;
			size = new Size(label_WRITECONFIRM.Size.Width, label_WRITECONFIRM.Size.Height + (nDispLine * nAddHeight));
			label_WRITECONFIRM.Size = size;

			Point spoint;
			spoint = new Point(button_YES.Location.X, button_YES.Location.Y + (nDispLine * nAddHeight));
			button_YES.Location = spoint;
			spoint = new Point(button_NO.Location.X, button_NO.Location.Y + (nDispLine * nAddHeight));
			button_NO.Location = spoint;

			// Size is read from the form at this point, so the growth is added to whatever size
			// the designer settings and size limits produced.
			size = new Size(Size.Width, Size.Height + (nDispLine * nAddHeight));
			// MaximumSize is raised before Size is set so the larger size is not clamped by the
			// old maximum; MinimumSize is then set to match, fixing the form at the new size.
			this.MaximumSize = size;
			this.Size = size;
			this.MinimumSize = size;

			return szWriteConfirf;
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
		/// [YES]ボタン押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_YES_Click(object sender, EventArgs e)
		{
			// The button's DialogResult has already been set to Yes on the form before Click is
			// raised, so closing keeps that result for the caller.
			Close();
		}

		/// <summary>
		/// [NO]ボタン押下時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void button_NO_Click(object sender, EventArgs e)
		{
			// Likewise the form already holds DialogResult.No when this closes it.
			Close();
		}

		/// <summary>
		/// Walks from the "Project" root to its first option folder, then to its "Common" child,
		/// and assigns bSetValue under szKey; a null at any step skips the write.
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
		/// The Fixed3D border and equal minimum and maximum sizes of 275x160 give a fixed starting
		/// size, which CreateStringWriteConfirm later replaces with a taller one.
		/// </summary>
		private void InitializeComponent()
		{
			this.button_YES = new System.Windows.Forms.Button();
			this.label_WRITECONFIRM = new System.Windows.Forms.Label();
			this.button_NO = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button_YES
			// 
			this.button_YES.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.button_YES.Location = new System.Drawing.Point(38, 83);
			this.button_YES.Name = "button_YES";
			this.button_YES.Size = new System.Drawing.Size(90, 26);
			this.button_YES.TabIndex = 0;
			this.button_YES.Text = "button_YES";
			this.button_YES.UseVisualStyleBackColor = true;
			this.button_YES.Click += new System.EventHandler(this.button_YES_Click);
			// 
			// label_WRITECONFIRM
			// 
			this.label_WRITECONFIRM.Location = new System.Drawing.Point(12, 9);
			this.label_WRITECONFIRM.Name = "label_WRITECONFIRM";
			this.label_WRITECONFIRM.Size = new System.Drawing.Size(237, 51);
			this.label_WRITECONFIRM.TabIndex = 2;
			this.label_WRITECONFIRM.Text = "label1";
			// 
			// button_NO
			// 
			this.button_NO.DialogResult = System.Windows.Forms.DialogResult.No;
			this.button_NO.Location = new System.Drawing.Point(150, 83);
			this.button_NO.Name = "button_NO";
			this.button_NO.Size = new System.Drawing.Size(90, 26);
			this.button_NO.TabIndex = 3;
			this.button_NO.Text = "button_NO";
			this.button_NO.UseVisualStyleBackColor = true;
			this.button_NO.Click += new System.EventHandler(this.button_NO_Click);
			// 
			// WriteConfirmDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(265, 127);
			this.Controls.Add(this.button_NO);
			this.Controls.Add(this.label_WRITECONFIRM);
			this.Controls.Add(this.button_YES);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(275, 160);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(275, 160);
			this.Name = "WriteConfirmDlg";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
