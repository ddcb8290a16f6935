/*
 * Lets the user edit a device label, and then optionally its device comment, in modal edit boxes
 * placed over the grid's current cell in screen coordinates. ShowForm runs the sequence: first the
 * label dialog, then the comment dialog only when the label was closed with Tab, comments are
 * shown, the argument is not a note statement and the platform adapter allows a comment for the
 * label. After the dialogs, callers read the results through getLabelDeviceString and
 * getDeviceCommentString. Each edit method builds a new LDArgmentEditBox, so GetEditResult and
 * HideAutoComplete act on the box from the most recent edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.IF;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Utility;


using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;


namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
	/// <summary>
	/// LDEditorEnitArgment
	/// </summary>
	internal class LDEditorEditArgment : IEditArgmentCommand
	{

		/// <summary>
		/// In auto-scale mode this is scaled by the zoom's DispScale to give the gap between the
		/// horizontal line and the comment box.
		/// </summary>
		private const int DEFAULT_SYMBOL_HEIGHT = 7;

		/// <summary>
		/// デバイスラベル
		/// </summary>
		private string m_deviceLabelString;

		/// <summary>
		/// デバイスコメント
		/// </summary>
		private string m_deviceCommentString;

		/// <summary>
		/// プラットフォームアダプタ
		/// </summary>
		private PlatformAdapter m_platFormAdapter;

		/// <summary>
		/// Grdi Current Cell
		/// </summary>
		private GridCurrentCell m_currentcell;

		/// <summary>
		/// セットアップのある行を退避するプロパティ
		/// </summary>
		private int m_topCordinate;

		/// <summary>
		/// セットアップのある行を退避するプロパティ
		/// </summary>
		private int m_bottomCordinate;

		/// <summary>
		/// LDArgmentEditBox
		/// </summary>
		private LDArgmentEditBox m_argEditBox;

		/// <summary>
		/// LDEditorStringFONTとLDEditorStringColorを保持する。
		/// </summary>
		private LDEditorFontColor m_fontcolor;

		/// <summary>
		/// Used with the edited label to ask the platform adapter whether a comment can be
		/// registered.
		/// </summary>
		private UInt64 m_pouId;

		/// ユーザーオプション
		private LDEditorOpitonData m_optionData;

		/// <summary>
		/// 引数ラベル編集コントロールを表示..
		/// </summary>
		/// <param name="deviceLabelName">対象デバイス名</param>
		/// <param name="deviceCommentName">Device comment</param>
		/// <param name="editarg">編集引数</param>
		public void ShowForm(string deviceLabelName, string deviceCommentName, EDIT_ARGMENT editarg, uint commentType = 0 )
		{
			// OutOfMemoryException, ArgumentException and InvalidOperationException from the
			// dialogs or layout are rethrown as LDSystemException codes.
			try
			{
				DialogResult diaRes;

				diaRes = this.EditDeviceLabelName(deviceLabelName, deviceCommentName, editarg);
				if (DialogResult.Cancel == diaRes)
				{
					// On cancel both results go back to the caller's original strings, so
					// EditDeviceLabelName's capture of the typed text is discarded.
					m_deviceLabelString = deviceLabelName;
					m_deviceCommentString = deviceCommentName;
					return;
				}
				else if (DialogResult.OK == diaRes)
				{
					// The comment editor opens only when all four checks pass, in this order. The
					// adapter query runs last and uses the label just entered.
					if (LDArgmentEditBox.EditResult.EnterTab == m_argEditBox.DeviceLabelEditResult
						&& m_optionData.IsDeviceCommentVisible
						&& EDIT_ARGMENT.NoteStatement != editarg
						&& m_platFormAdapter.IsCanRegComment(m_pouId, m_deviceLabelString))
					{
						// The return below skips the else branch, so a confirmed comment edit
						// keeps the text read back by EditDeviceComment.
						diaRes = this.EditDeviceComment(deviceCommentName, commentType);
						if (DialogResult.Cancel == diaRes)
						{
							// A cancelled comment edit keeps the new label but restores the
							// original comment.
							m_deviceCommentString = deviceCommentName;
						}
						return ;
					}
                    else
                    {
                        // Without a comment edit, the comment result is reset to the value passed
                        // in.
                        m_deviceCommentString = deviceCommentName;
                    }
				}
			}
			catch (OutOfMemoryException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.OUT_OF_MEMORY_ERROR);
			}
			catch (ArgumentException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			catch (InvalidOperationException)
			{
				throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
			}
			return;
		}

		/// <summary>
		/// LDEditorEditArgmentコンストラクタ
		/// </summary>
		/// <param name="currentcell">currentcell</param>
		/// <param name="topCordinate">topCordinate</param>
		/// <param name="bottomCordinate">bottomCordinate</param>
		/// <param name="fontcolor">fontcolor</param>
		/// <param name="optionData">optionData</param>
		/// <param name="platFormAdapter">platFormAdapter</param>
		public LDEditorEditArgment(GridCurrentCell currentcell, int topCordinate, int bottomCordinate, LDEditorFontColor fontcolor, LDEditorOpitonData optionData, PlatformAdapter platFormAdapter,
			UInt64 pouId )
		{
			m_currentcell = currentcell;
			m_fontcolor = fontcolor;
			m_optionData = optionData;

			m_platFormAdapter = platFormAdapter;

			m_deviceLabelString = String.Empty;
			m_deviceCommentString = String.Empty;
			m_topCordinate = topCordinate;
			m_bottomCordinate = bottomCordinate;

			m_pouId = pouId;

			// This first box, with autocomplete set up, is what GetEditResult and HideAutoComplete
			// see before any edit method replaces it.
			m_argEditBox = new LDArgmentEditBox(true);

			// Autocomplete is configured only when a platform adapter was supplied.
			if (m_platFormAdapter != null && m_argEditBox != null)
			{
				// 自動Complete機能で現在のエレメントID値を持つEditor値の情報のみ使用する
				ulong elementId = m_platFormAdapter.GetElementID();
				m_argEditBox.SetElementID(elementId);

				m_argEditBox.InitializeAutoComplete(platFormAdapter);
			}
		}

		/// <summary>
		/// 文字列編集
		/// </summary>
		/// <param name="deviceLabelName">編集前文字列</param>
		/// <param name="deviceCommentName">Device comment</param>
		/// <returns>Dialog結果</returns>
		public DialogResult EditDeviceLabelName(string deviceLabelName, string deviceCommentName, EDIT_ARGMENT editarg)
		{
			// A new box is built on every call, so multiline and max-length settings from an
			// earlier comment edit do not carry over.
			m_argEditBox = new LDArgmentEditBox(true);

			if (m_platFormAdapter != null && m_argEditBox != null)
			{
				// 自動Complete機能で現在のエレメントID値を持つEditor値の情報のみ使用する
				ulong elementId = m_platFormAdapter.GetElementID();
				m_argEditBox.SetElementID(elementId);

                m_argEditBox.InitializeAutoComplete(m_platFormAdapter);
			}

			// Cell bounds are in grid client coordinates. The corner is converted to screen
			// coordinates because the box is shown as a separate dialog.
			Rectangle bounds = m_currentcell.Renderer.GetCellBoundsCore(m_currentcell.RowIndex, m_currentcell.ColIndex);
			Point ptLeftTop = m_currentcell.Renderer.Grid.PointToScreen(new Point(bounds.X, bounds.Y));

			// エディットの上端座標セット
			this.SetEditControlTopCordinate(editarg, ptLeftTop);

			m_argEditBox.Left = ptLeftTop.X;
			m_argEditBox.MaxEditLength = 0;

			using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
			{
				m_argEditBox.Font = font;

				if (!string.IsNullOrEmpty(deviceLabelName))
				{
					// The height comes from the measured label text plus 2, for example text
					// measured at 15 px high gives 17. An empty label uses the font height
					// instead.
					m_argEditBox.Height = (TextRenderer.MeasureText(deviceLabelName, font).Height) + 2;
				}
				else
				{
					m_argEditBox.Height = (font.Height) + 2;
				}

				// Made one pixel narrower than the cell.
				m_argEditBox.Width = bounds.Width - 1;

				m_argEditBox.ControlText = deviceLabelName;
				m_argEditBox.StringFont = font;

				// Runs after the font and text are set, and makes note statements multiline and
				// left-aligned.
				this.SetEditBoxProperty(editarg);

				DialogResult diaRes = m_argEditBox.ShowDialog();

				// The text is read back whatever the dialog result is. ShowForm overwrites it on
				// cancel.
				m_deviceLabelString = m_argEditBox.ControlText;

				return diaRes;
			}
		}

		/// <summary>
		/// デバイスラベルウィンドウの終了をハンドル
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_argEditBox_FormClosedForDevLabel(object sender, FormClosedEventArgs e)
		{
			m_deviceLabelString = m_argEditBox.ControlText;
		}

		/// <summary>
		/// EmitBoxを編集引数によって設定する
		/// </summary>
		/// <param name="editarg">編集引数</param>
		/// <returns>無し</returns>
		private void SetEditBoxProperty(EDIT_ARGMENT editarg)
		{
			m_argEditBox.StringColor = Color.Black;

			// Only the Mask_Low bits are compared, so extra high flags on a note-statement
			// argument still select multiline.
			if ((editarg & EDIT_ARGMENT.Mask_Low) == EDIT_ARGMENT.NoteStatement)
			{
				m_argEditBox.Multiline = true;
				m_argEditBox.Alignment = HorizontalAlignment.Left;
			}
		}

		/// <summary>
		/// 引数の編集コントロールの上部座標をセットアップする
		/// </summary>
		/// <param name="editarg">引数の編集種別</param>
		/// <param name="startPoint">ラベルが作る矩形の左上座標</param>
		/// <returns>なし</returns>
		private void SetEditControlTopCordinate(EDIT_ARGMENT editarg, Point startPoint)
		{
			// Only these three edit kinds can sit at the cell's top edge. They do so when devices
			// are shown; otherwise, like every other kind, they fall through to the offset below.
			switch (editarg)
			{
				case EDIT_ARGMENT.DeviceName:    /* device or xy スキャン値 編集 */
				case EDIT_ARGMENT.ForList:    /* list フォーカス領域 編集 */
				case EDIT_ARGMENT.ForListStep:    /* list フォーカス領域 編集 */
					// デバイスコメント表示かつ、ラベルを表示する場合、ラベルの上端
					// デバイスコメント非表示の場合、本関数で算出しない
					if (m_optionData.IsDeviceVisible)
					{
						m_argEditBox.Top = startPoint.Y;
						return;
					}
					break;
			}
			// For example, a cell top at screen Y 300 with m_topCordinate 20 places the box at Y
			// 320.
			m_argEditBox.Top = startPoint.Y + m_topCordinate;
			return;
		}

		/// <summary>
		/// デバイスコメント編集
		/// </summary>
		/// <param name="deviceCommentName">編集前文字列</param>
		/// <param name="commentType">デバイスコメント分割数</param>
		/// <returns>Dialog結果</returns>
		public DialogResult EditDeviceComment(string deviceCommentName, uint commentType)
		{
			// エディットコントロールのクリア
			m_argEditBox = new LDArgmentEditBox();

			// Comment boxes are always multiline and left-aligned, whatever the edit argument.
			m_argEditBox.Multiline = true;
			m_argEditBox.Alignment = HorizontalAlignment.Left;

			Rectangle bounds = m_currentcell.Renderer.GetCellBoundsCore(m_currentcell.RowIndex, m_currentcell.ColIndex);
			Point ptLeftBottom = m_currentcell.Renderer.Grid.PointToScreen(new Point(bounds.X, bounds.Bottom));

			// PLCのコメント文字列を取得。
			m_argEditBox.MaxEditLength = m_platFormAdapter.DeviceCommentOptionAccessor.MaxDevCmntLength;

			using (Font font = new Font(m_fontcolor.StringFontName, m_fontcolor.StringFontSize, m_fontcolor.StringFontStyle))
			{
				// With auto-scale, the top is the cell's screen top plus the unfolded HLine
				// height, the scaled symbol height and 1. For example, 300 + 10 + 14 + 1 gives
				// 325.
				if (m_optionData.IsAutoScaleFontSize)
				{
					Point ptTopLeft = m_currentcell.Renderer.Grid.PointToScreen(new Point(bounds.X, bounds.Y));

					int height = ptTopLeft.Y + this.GetHLineHeight(false);

					int diff = ScaleUtility.CalculateSize(DEFAULT_SYMBOL_HEIGHT,
						m_platFormAdapter.GetZoomInfo().DispScale);

					float td = height + diff + 1;

					m_argEditBox.Top = (int)td;
				}
				else
				{
					// Otherwise the box is anchored to the cell bottom. For example, bottom 340
					// with m_bottomCordinate 0, a 12 px font and 2 comment lines gives 340 − 24 =
					// 316.
					m_argEditBox.Top = ptLeftBottom.Y + m_bottomCordinate - (int)(font.GetHeight() * m_optionData.DeviceCommentLines);
				}

				m_argEditBox.Left = ptLeftBottom.X;
				m_argEditBox.StringFont = font;
				// Sized for DeviceCommentLines rows of the font plus 1, for example 2 × 12 + 1 =
				// 25.
				m_argEditBox.Height = (int)(font.GetHeight() * m_optionData.DeviceCommentLines) + 1;
				m_argEditBox.Width = bounds.Width - 1;
				m_argEditBox.ControlText = deviceCommentName;
				m_argEditBox.StringColor = Color.Black;

				DialogResult result = m_argEditBox.ShowDialog();

				// As with the label, the text is captured regardless of the result, and ShowForm
				// decides whether to keep it.
				m_deviceCommentString = m_argEditBox.ControlText;

				return result;
			}
		}

		/// <summary>
		/// GetDeviceComment
		/// </summary>
		/// <returns>return</returns>
		public string getDeviceCommentString()
		{
			return m_deviceCommentString;
		}

		/// <summary>
		/// GetLabels
		/// </summary>
		/// <returns>return</returns>
		public string getLabelDeviceString()
		{
			return m_deviceLabelString;
		}

		/// <summary>
		/// Hide set option
		/// </summary>
		/// <param name="bAutoComplete">bAutoComplete</param>
		public void HideAutoComplete(bool bAutoComplete)
		{
			// Applies only to the current box, which the next edit call replaces.
			m_argEditBox.bHide = bAutoComplete;
		}

		/// <summary>
		/// Editを閉じる直前の状態
		/// </summary>
		/// <returns>return</returns>
		public LDArgmentEditBox.EditResult GetEditResult()
		{
			// Reports how the most recent box was closed. ShowForm checks this for EnterTab before
			// opening the comment editor.
			return m_argEditBox.DeviceLabelEditResult;
		}


		/// <summary>
		/// IF DESC以外のHLineの高さを取得する。
		/// </summary>
		/// <param name="isFolded">IF DESCの折り畳みかどうかのフラグ</param>
		/// <returns>HLine高さ</returns>
		public int GetHLineHeight(bool isFolded)
		{
			// IF DESCの折り畳みかどうかで、HLineの高さが変わる
			if (isFolded)
			{
				// The folded height is used only when the caller asks for it. EditDeviceComment
				// always passes false.
				return m_optionData.HLineHeightInFold;
			}

			return m_optionData.HLineHeight;
		}
	}
}
