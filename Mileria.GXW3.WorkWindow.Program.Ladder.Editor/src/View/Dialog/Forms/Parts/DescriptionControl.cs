/*
 * Shows the title and text of one instruction description in a read-only box, with previous and
 * next buttons for stepping through several. The owner fills DescriptionList and DescriptionIndex,
 * then calls UpdateDescription to draw the current entry. A button click moves the index with
 * wrap-around and redraws the entry. It then reports the entry's instruction ID through
 * InstructChg, if set, and then DescriptChg. Failures inside the click handler go to ErrorRet
 * rather than being thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Controller;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts
{
	/// <summary>
	/// SearchOptionFormTabPageの OptionGroupBoxで使用する
	/// 選択している命令の説明が表示するコントロール
	/// </summary>
	internal class DescriptionControl : UserControl
	{
		/// <summary>
		/// エディタの幅とコントロールの幅とのずれ
		/// </summary>
		private const int widthMargin = 13;	

		/// <summary>
		/// デザイナ変数
		/// </summary>
		private IContainer components;
		private RichTextBox descriptionDetail;
		private Button prevButton;
		private Button nextButton;
		private Label descriptionTitle;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		internal DescriptionControl()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// 説明を表示させるメソッド
		/// </summary>
		internal void UpdateDescription()
		{
			//　ラベルの初期化
			prevButton.Enabled = false;
			nextButton.Enabled = false;
			
			descriptionTitle.Text = string.Empty;
			descriptionDetail.Text = string.Empty;

			// Only null and negative values are rejected here; an index past the last entry fails
			// at the dictionary lookup below.
			if ((null == DescriptionList) || (0 > DescriptionIndex))
			{
				//　プログラミングエラーの場合
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}

			//　説明が割り当てられていない場合
			if (0 >= DescriptionList.Count)
			{
				// With no entries the title and text stay blank and both buttons stay disabled.
				return;
			}

			//　説明が複数ある場合前へ、次へのボタンを押せるようにする
			if (1 < DescriptionList.Count)
			{
				// A single entry gets no counter prefix and leaves the buttons disabled, so the
				// click handler runs only when there are two or more entries.
				prevButton.Enabled = true;
				nextButton.Enabled = true;

				//　説明の番号とその数を表示させる
				descriptionTitle.Text = "[" + (DescriptionIndex + 1).ToString() + "/" + DescriptionList.Count.ToString() + "] ";
			}

			// The index is used as a dictionary key, so the keys must run from 0 to Count-1 for
			// every entry to be reachable.
			DescriptionTable description = DescriptionList[DescriptionIndex];
			// 説明のタイトルの表示
			descriptionTitle.Text += description.Title;
			// 説明を表示させる
			descriptionDetail.Text = description.Comment;

			descriptionDetail.Enabled = true;
		}

		#region デリゲード宣言及びプロパティ

		/// <summary>
		///  説明の変更を通知するデリゲード
		/// </summary>
		/// <param name="InstructionID">命令のインストラクションID</param>
		internal delegate void DescriptionChange(int InstructionID);
		internal DescriptionChange DescriptChg
		{
			set;
			get;
		}

		/// <summary>
		///  命令の変更を通知するデリゲード
		/// </summary>
		/// <param name="InstructionID">命令のインストラクションID</param>
		internal delegate void InstructionChange(int InstructionID);
		internal InstructionChange InstructChg
		{
			set;
			get;
		}

		/// <summary>
		///  エラーの通知を通知するデリゲード
		/// </summary>
		/// <param name="ErrorCode">エラーコード</param>
		internal delegate void OnError(LDSystemException.ErrorCode ErrorCode);
		internal OnError ErrorRet
		{
			set;
			get;
		}

		/// <summary>
		/// 命令の説明のテーブルのコンテナ
		/// </summary>
		internal Dictionary<int, DescriptionTable> DescriptionList
		{
			set;
			get;
		}

		/// <summary>
		/// Zero-based position of the shown entry; the counter displays it plus one, so index 0 of
		/// 3 shows "[1/3] ".
		/// </summary>
		internal int DescriptionIndex
		{
			set;
			get;
		}

		/// <summary>
		/// 命令の説明のテーブル
		/// </summary>
		internal struct DescriptionTable
		{
			public int InstructionID;
			public string Title;
			public string Comment;
		}
		#endregion

		#region イベント

		/// <summary>
		/// 説明を変更するために前へ、次へのボタンにバインドしてあるメソッド
		/// </summary>
		/// <param name="sender">
		/// </param>
		/// <param name="e">
		/// </param>
		private void OnButtonClicked(object sender, EventArgs e)
		{
			int instructionID = 0;

			try
			{
				// The check comes before ChangeDescriptElement, so a missing handler leaves the
				// index unchanged.
				if (null == DescriptChg)
				{
					ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
					return;
				}

				//　説明を任意に変化させる、明示しているテーブル等が表示されるので
				//　ここでは直接フロントエンドへアクセスさせない
				ChangeDescriptElement(sender);

				// A missing key or a non-Button sender throws inside this try, and the catch turns
				// it into a PROGRAMMING_ERROR report instead.
				DescriptionTable description = DescriptionList[DescriptionIndex];

				// 説明のタイトルの表示
				descriptionTitle.Text =
					"[" + (DescriptionIndex + 1).ToString() + "/" + DescriptionList.Count.ToString() + "] " + description.Title;
				// 説明を表示させる
				descriptionDetail.Text = description.Comment;

				// The ID is kept outside the try so both notifications below can use it after the
				// redraw succeeds.
				instructionID = description.InstructionID;
			}
			catch
			{
				ErrorRet(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
				return;
			}
			
			//　オブジェクトブラウザから説明が変更された場合
			//　オプションダイアログにある命令のリストボックスの結果も選択された命令へ変更させる
			if (null != InstructChg)
			{
				InstructChg(instructionID);
			}

			//　先に、オプションダイアログを通知してから説明を通知しなければならない
			DescriptChg(instructionID);
		}

		/// <summary>
		/// 次の説明、もしくは前の説明へ移動させる
		/// </summary>
		/// <param name="sender">
		/// 呼び出し元のオブジェクト</param>
		private void ChangeDescriptElement(object sender)
		{
			// The buttons are told apart by Name, so any sender not named like nextButton is
			// treated as previous.
			if (nextButton.Name == ((Button)sender).Name)
			{
				//　最後の説明から進もうとした場合
				if ((DescriptionList.Count - 1) == DescriptionIndex)
				{
					// Wraps forward: with 3 entries, next from index 2 goes to 0.
					DescriptionIndex = 0;
					return;
				}

				DescriptionIndex += 1;
				return;
			}

			//　最初の説明から戻ろうとした場合
			if (0 == DescriptionIndex)
			{
				// Wraps backward: with 3 entries, previous from index 0 goes to 2.
				DescriptionIndex = (DescriptionList.Count - 1);
				return;
			}

			DescriptionIndex -= 1;
		}

		/// <summary>
		/// ダイアログにこの説明コントロールが配置された時のリサイズ
		/// </summary>
		/// <param name="width">
		/// 引き伸ばし後の幅</param>
		internal void UIResizing(int width)
		{
			// Widths of 13 or less are ignored, which keeps the result positive; a width of 500
			// gives 487.
			if (widthMargin >= width)
			{
				//　仕様上、起こり得ない
				return;
			}

			this.Width = (width - widthMargin);
		}
		#endregion

		#region コンポーネント

		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (null != components))
			{
				// Releases the designer container before the base class disposes the child
				// controls.
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DescriptionControl));
			this.descriptionDetail = new RichTextBox();
			this.descriptionTitle = new Label();
			this.nextButton = new Button();
			this.prevButton = new Button();
			this.SuspendLayout();
			// 
			// descriptionDetail
			// 
			this.descriptionDetail.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
			this.descriptionDetail.BackColor = SystemColors.Control;
			this.descriptionDetail.BorderStyle = BorderStyle.FixedSingle;
			this.descriptionDetail.Location = new Point(0, 21);
			this.descriptionDetail.Name = "descriptionDetail";
			this.descriptionDetail.ReadOnly = true;
			this.descriptionDetail.ScrollBars = RichTextBoxScrollBars.ForcedVertical;
			this.descriptionDetail.Size = new Size(484, 60);
			this.descriptionDetail.TabIndex = 3;
			this.descriptionDetail.Text = "";
			// 
			// descriptionTitle
			// 
			this.descriptionTitle.AccessibleRole = AccessibleRole.ButtonDropDownGrid;
			this.descriptionTitle.AutoSize = true;
			this.descriptionTitle.Location = new Point(60, 4);
			this.descriptionTitle.Name = "descriptionTitle";
			this.descriptionTitle.Size = new Size(0, 12);
			this.descriptionTitle.TabIndex = 3;
			// 
			// nextButton
			// 
			this.nextButton.Enabled = false;
			this.nextButton.Image = ((Image)(resources.GetObject("nextButton.Image")));
			this.nextButton.Location = new Point(27, -1);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new Size(27, 21);
			this.nextButton.TabIndex = 2;
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new EventHandler(this.OnButtonClicked);
			// 
			// prevButton
			// 
			this.prevButton.Enabled = false;
			this.prevButton.Image = ((Image)(resources.GetObject("prevButton.Image")));
			this.prevButton.Location = new Point(1, -1);
			this.prevButton.Name = "prevButton";
			this.prevButton.Size = new Size(27, 21);
			this.prevButton.TabIndex = 1;
			this.prevButton.UseVisualStyleBackColor = true;
			this.prevButton.Click += new EventHandler(this.OnButtonClicked);
			// 
			// DescriptionControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.descriptionTitle);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.prevButton);
			this.Controls.Add(this.descriptionDetail);
			this.Name = "DescriptionControl";
			this.Size = new Size(485, 81);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
