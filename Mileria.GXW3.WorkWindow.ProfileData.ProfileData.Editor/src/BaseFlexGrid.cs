/*
 * A base UserControl that fills itself with one C1FlexGrid, for grid editors built on it. Callers
 * supply a DataAccessor and a parent window handle. After data changes, a subclass calls
 * graphDataUpdate, which posts message 1026 to the parent if a handle was set and then repaints.
 * Edited text is checked with CheckValueBetweenMaxMin, which on failure calls
 * ShowErrorMsgAndClearEdit to show a localized message and put the previous text back into the
 * grid editor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
	/// <summary>
	/// 基準描画領域を管理クラス
	/// </summary>
	public class BaseFlexGrid : System.Windows.Forms.UserControl
	{
		#region External Function  

		/// <summary>
		/// Used by graphDataUpdate to queue a message to the parent window without waiting for it
		/// to be handled.
		/// </summary>
		[DllImport("user32.dll",
			EntryPoint = "PostMessage", CharSet = CharSet.Auto)]
		public static extern bool PostMessage(
		IntPtr hWnd, int Msg, IntPtr wParam,
		IntPtr lParam);

		#endregion

		#region メンバ変数

		/// <summary>
		/// Zero means no parent was set, so graphDataUpdate skips posting and only repaints.
		/// </summary>
		protected IntPtr	m_parentHandle = IntPtr.Zero;       // 親ハンドル

		protected DataAccessor	m_dataAccessor = null;          // DataAccessorのポインタ

		protected Color		m_clrEvenRow;                       // 偶数行背景色

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Created in InitializeComponent, docked to fill with dragging and sorting off;
		/// ShowErrorMsgAndClearEdit writes into its Editor.
		/// </summary>
		protected C1.Win.C1FlexGrid.C1FlexGrid FlexGrid;
        
        #endregion

		#region 定数

		// リソース領域
		private static StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();

		// 定数
		protected	double			pi				= Math.PI;	// π

		#endregion

		/// <summary>
		/// FlexGridの初期化
		/// </summary>
		public BaseFlexGrid()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// 偶数行の背景色を作成
			m_clrEvenRow	= Color.FromArgb(227, 234, 255);

			// DataAccessorを初期化
			m_dataAccessor = null;
		}

		/// <summary>
		/// 使用するDataAccessorを設定する
		/// </summary>
		/// <param name="dataAccessor">DataAccessorのポインタ</param>
		public virtual void SetDataAccessor( DataAccessor dataAccessor )
		{
			// DataAccessorのポインタ設定
			m_dataAccessor = dataAccessor;
		}

		/// <summary>
		/// 親ハンドルを設定する
		/// </summary>
		public void SetParentHandle( IntPtr handle )
		{
			m_parentHandle = handle;
		}

		/// <summary>
		/// グラフを更新する
		/// </summary>
		protected void graphDataUpdate( IntPtr wParam )
		{
			// The parent is notified only after SetParentHandle has supplied a handle.
			if( m_parentHandle != IntPtr.Zero )
			{
				// The caller's wParam is passed through, and lParam is always zero.
				PostMessage( m_parentHandle,
					1026,
					wParam, IntPtr.Zero );
			}

			// Repaints this control whether or not a message was posted.
			this.Refresh();
		}

		/// <summary>
		/// グラフを更新する
		/// </summary>
		protected void graphDataUpdate()
		{
			// Same as the other overload, but wParam is zero.
			if(m_parentHandle != IntPtr.Zero)
			{
				PostMessage(m_parentHandle, 1026,
					          IntPtr.Zero, IntPtr.Zero);
			}

			this.Refresh();
		}

		/// <summary>
		/// エディット値がmin値とmax値の間かチェックする
		/// </summary>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		/// <param name="type">入力値の型</param>
		/// <param name="inputStr">入力値</param>
		/// <param name="oldStr">変換前の値</param>
		/// <returns>正常（true）、異常（false）</returns>
		public virtual bool CheckValueBetweenMaxMin(double min, double max, Type type, String inputStr, String oldStr)
		{
			// Convert throws FormatException for non-numeric text and OverflowException past the
			// type's range, and both are reported as range errors.
			try
			{
				// Only int and double are parsed, so any other type returns true unchecked.
				// Example: min 0, max 100, type int, "150" gives 150 > 100, so the message shows,
				// the editor is reset to oldStr, and false is returned.
				if(type == typeof(int))
				{
					int inputInt = Convert.ToInt32(inputStr);

					// 範囲外
					if(inputInt < min || inputInt > max)
					{
						ShowErrorMsgAndClearEdit(ErrorType.RANGE_ERROR, oldStr, min, max);
						return false;
					}
				}
				else if(type == typeof(double))
				{
					double inputDouble = Convert.ToDouble(inputStr);

					// 範囲外
					if(inputDouble < min || inputDouble > max)
					{
						ShowErrorMsgAndClearEdit(ErrorType.RANGE_ERROR, oldStr, min,max);
						return false;
					}
				}
			}
			catch(FormatException fe)
			{
				Console.WriteLine (fe.Message);
				ShowErrorMsgAndClearEdit(ErrorType.RANGE_ERROR, oldStr, min, max);
				return false;
			}
			catch(OverflowException oe)
			{
				Console.WriteLine (oe.Message);
				ShowErrorMsgAndClearEdit(ErrorType.RANGE_ERROR, oldStr, min, max);
				return false;
			}

			return true;
		}
		/// <summary>
		/// エラーメッセージを表示してから入力値をリストアする
		/// </summary>
		/// <param name="errorType">エラータイプ</param>
		/// <param name="oldStr">入力前の値</param>
		/// <param name="min">最小値</param>
		/// <param name="max">最大値</param>
		public virtual void ShowErrorMsgAndClearEdit(ErrorType errorType, String oldStr = "", double min = -1, double max = -1)
		{
			System.Text.StringBuilder errMsg = new System.Text.StringBuilder();
			int nCarryLength = 0;
			int nDecimalLength = 0;
			// The count returned in nCarryLength sets the fraction digits used to show max; min is
			// shown with default formatting.
			profileDataMngNumString.GetNumberLength(max, ref nDecimalLength, ref nCarryLength);
			String sMaxNumText = String.Format("{0:F" + nCarryLength.ToString() + "}", max);
			String caption = m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_ERROR_TITLE);
			switch (errorType)
			{
			case ErrorType.RANGE_ERROR:
				{
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_NUMBER_INPUT_ERROR));
					errMsg.AppendLine(String.Empty);
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_ERR_CAUSE));
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_MIN_MAX_OVER));
					errMsg.AppendLine(String.Empty);
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_ERR_INPUT_RANGE));
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_INPUT_NUM_RANGE));
					errMsg.AppendLine(String.Format("{0} ～ {1}", min, sMaxNumText));
				}
				break;
			case ErrorType.INPUT_ERROR:
				{
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_CORRECT_INPUT));
					errMsg.AppendLine(String.Empty);
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_INTEGER_NUMBER));
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_GREATER_ZERO_INTEGER));
					errMsg.AppendLine(String.Empty);
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_NUMBER_INSERT_ERROR));
					errMsg.AppendLine(m_resourceController.GetString(GXW3StringID.R_PROFILEDATAMNG_MSG_INPUT_NUMBER_ERROR));
				}
				break;
			// This case adds no text, so the box shows only the caption.
			case ErrorType.OTHER_CAL_ERROR:
				{
				}
				break;

			}
			DialogResult ret;
			// While the static closing flag is set, no box is shown and the result counts as OK,
			// so the editor is still restored.
			if (ProfileDataMngMessageBox.m_bIsClosing)
			{//窗口关闭
				ret = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				ret = MessageBox.Show(errMsg.ToString(),
										caption, 
										MessageBoxButtons.OK,
										MessageBoxIcon.Asterisk);
			}

			// The editor is restored only for range and input errors; the box has only an OK
			// button, so a shown box returns OK.
			if (errorType != ErrorType.OTHER_CAL_ERROR)
			{
				if (ret == DialogResult.OK)
				{
					// Replaces the rejected text with oldStr, which is empty when the caller omits
					// it.
					FlexGrid.Editor.Text = oldStr;
				}
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The component container is disposed only on an explicit dispose and only if it was
			// created.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.FlexGrid);
			// 
			// FlexGrid
			// 
			this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.FlexGrid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
			// 
			// BaseFlexGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.FlexGrid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.Name = "C1FlexGridControl";
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
