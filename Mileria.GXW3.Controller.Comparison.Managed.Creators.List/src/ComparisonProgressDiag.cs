/*
 * Shows a progress dialog over the process's main window while a long comparison runs on the UI
 * thread, and lets the user cancel it. The caller first calls ShowWindow, which disables the main
 * window, shows this form topmost and centred on it, and sets m_bShowWindow. The caller then calls
 * SetProgressData once per item. Each call clamps an out-of-range value to Maximum, updates the
 * labels and bar, and runs Application.DoEvents so that a Cancel click can set m_bStopStatus. That
 * flag comes back to the caller through the ref bool. CompleteProgress fills the bar, and Close
 * re-enables the main window and disposes the form; until ShowWindow succeeds, all of these
 * methods do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// 照合中プログレスビューの表示
    /// </summary>
    public partial class ComparisonProgressDiag : Form
    {
        #region フィールド
        /// <summary>
        /// 文字列テーブル
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary>
        /// 停止判定。true：停止
        /// </summary>
        private bool m_bStopStatus = false;

        /// <summary>
        /// 親ウィンドウハンドル保持用
        /// </summary>
        private WindowHandle m_ownerHandle;

        /// <summary>
        /// ウィンドウ表示状態
        /// </summary>
        private bool m_bShowWindow = false;

        #endregion

        #region 構造体

        /// <summary>
        /// 矩形情報
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4)]
        private struct RECT
        {
            /// <summary>
            /// Sequential layout with four ints matches the Win32 RECT that GetWindowRect fills in
            /// with screen coordinates.
            /// </summary>
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// ウィンドウ座標取得
        /// </summary>
        /// <param name="hWnd">ウィンドウハンドル</param>
        /// <param name="rect">RECT構造体</param>
        /// <returns>成否を返す</returns>
        [DllImport("User32.Dll")]
        private static extern int GetWindowRect(IntPtr hWnd, out RECT rect);

        /// <summary>
        /// ウィンドウの操作可否設定
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool EnableWindow(IntPtr hWnd, bool bEnable);

        #endregion


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComparisonProgressDiag()
        {
            // This must run first because the lines below set text and images on controls that
            // InitializeComponent creates; it also wires button_Stop.Click to button_Cancel_Click.
            InitializeComponent();

            //初期化
            m_stringTable = StringTable.CreateStringTable<ComparisonProgressDiag>(this);

            //タイトル設定
            this.Text = m_stringTable.GetString(GXW3StringID.DiagComparingResult_Title);

            //文字列設定
            label_Excute.Text = m_stringTable.GetString(GXW3StringID.DiagComparingResult_Execute);
            // The caption comes from a string ID named Cancel, but clicking this button only sets
            // m_bStopStatus; the comparison itself stops only when the caller reads the flag.
            button_Stop.Text = m_stringTable.GetString(GXW3StringID.DiagComparingResult_Cancel);
            label_Attention.Text = m_stringTable.GetString(GXW3StringID.DiagComparingResult_Attention);

            //フォントサイズを言語に合わせて調整
            FontSizeAdjustment.ChangeFontInControl(this, m_stringTable.GetFontName());

            //イメージ設定
            pic_Information.Image = SystemIcons.Information.ToBitmap();
        }

        /// <summary>
        /// プログレスバーウィンドウ生成
        /// </summary>
        /// <param name="minimum">下限上限の下限</param>
        /// <param name="maximum">下限上限の上限</param>
        /// <returns></returns>
        public bool ShowWindow(int minimum, int maximum)
        {
            // An inverted range is rejected before anything changes, so m_bShowWindow stays false
            // and later update calls are ignored; an equal minimum and maximum is accepted.
            if (maximum < minimum)
            {
                //表示を行わない
                return false;
            }

            //最大値、最小値をセット
            progressBar.Maximum = maximum;
            progressBar.Minimum = minimum;

            //親ウィンドウハンドル取得
            m_ownerHandle = new WindowHandle(System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle);

            if (null == m_ownerHandle)
            {
                //親ウィンドウハンドル取得に失敗
                return false;
            }

            //親ウィンドウを操作不能にする
            EnableWindow(m_ownerHandle.Handle, false);

            //親ウィンドウの前面に表示
            TopMost = true;
            // Show is used rather than ShowDialog so the caller's loop keeps running; the owner is
            // blocked by EnableWindow instead of by a modal loop.
            Show(m_ownerHandle);

            //自ウィンドウの 移動 再描
            RECT rect;
            // The form is centred on the owner's window rectangle after Show. For example, with
            // left 100, right 900 and Width 480, x = 100 + (800 - 480) / 2 = 260.
            GetWindowRect(m_ownerHandle.Handle, out rect);
            this.Location = new Point(rect.left + (rect.right - rect.left - this.Width) / 2
                                    , rect.top + (rect.bottom - rect.top - this.Height) / 2);

            //ウィンドウ表示状態をtrueにする
            m_bShowWindow = true;

            // Once this returns true the owner stays disabled until Close is called.
            return true;
        }

        /// <summary>
        /// プログレスバーウィンドウ の下限上限を変更する
        /// </summary>
        /// <param name="minimum">下限</param>
        /// <param name="maximum">上限</param>
        public void SetMinMax(int minimum, int maximum)
        {
            // Unlike ShowWindow, this neither checks the range nor requires the window to be
            // shown; if the new bounds cross, the ProgressBar setters move the other bound.
            progressBar.Maximum = maximum;
            progressBar.Minimum = minimum;
        }

        /// <summary>
        /// プログレスバーウィンドウ 情報更新
        /// </summary>
        /// <param name="dataName">実行データ名称</param>
        /// <param name="value">実行値</param>
        /// <param name="bStoped">停止状態</param>
        public void SetProgressData(string dataName, int value, ref bool bStoped)
        {
            //ウィンドウ表示状態がtrueで無ければ何もしない
            if (false == m_bShowWindow)
            {
                // Nothing happens before ShowWindow succeeds, or after it returns false.
                return;
            }

            //ストップしている場合は何もしない
            if (bStoped)
            {
                // Once the caller's flag is true, the dialog stops updating and stops pumping
                // messages.
                return;
            }

            //受け取った値が想定外の時のチェック
            if (progressBar.Maximum < value || progressBar.Minimum > value)
            {
                //あり得ない。さらに可能性が高そうなのは、最大値を超えてしまうケース。一緒にする。
                value = progressBar.Maximum;
            }

            //データ名を更新
            UpdateDataName(dataName);

            //プログレスバー横の文字更新
            UpdatePercentText(value);

            //プログレスバー更新
            UpdateProgressBar(value);

            //キャンセルボタン押下検査
            bStoped = CheckStopStatus();
        }

        /// <summary>
        /// プログレスバーウィンドウ 進捗限界値に到達したことを表現する
        /// </summary>
        public void CompleteProgress()
        {
            //ウィンドウ表示状態がtrueで無ければ何もしない
            if (false == m_bShowWindow)
            {
                // It clears the data name and shows "( Maximum / Maximum )" with the bar full.
                return;
            }

            //データ名を更新
            UpdateDataName("");

            //プログレスバー横の文字更新
            UpdatePercentText(progressBar.Maximum);

            //プログレスバー更新
            UpdateProgressBar(progressBar.Maximum);
        }

        /// <summary>
        /// 外部のFormクラスからCp.StopStatusを検出できるようにするための引数付きパブリックメソッド
        /// </summary>
        /// <returns>
        /// true:Cancelボタン押下されている
        /// false:Cancelボタン未押下
        /// </returns>
        internal bool CheckStopStatus()
        {
            //ウィンドウ表示状態がtrueで無ければ何もしない
            if (false == m_bShowWindow)
            {
                // When the window is not shown, no messages are pumped, so a cancel can never be
                // seen.
                return false;
            }

            //画面表示の不足を補います
            System.Windows.Forms.Application.DoEvents();

            //停止判定を返します
            return m_bStopStatus;
        }

        /// <summary>
        /// プログレスバー Formを閉じる
        /// </summary>
        public bool Close()
        {
            //ウィンドウ表示状態がtrueで無ければ何もしない
            if (false == m_bShowWindow)
            {
                // A dialog that was never shown has nothing to restore, so this reports success.
                return true;
            }

            // The owner is re-enabled before Dispose so that input returns to the main window even
            // though this form goes away.
            if (null != m_ownerHandle)
            {
                //親ウィンドウを操作可能にする
                EnableWindow(m_ownerHandle.Handle, true);
            }

            //ウィンドウを閉じる
            Dispose(true);

            // Dispose(true) destroys the form, so this instance cannot be shown again.
            return true;
        }

        /// <summary>
        /// キャンセルボタン押下時の動作
        /// </summary>
        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The flag is never reset, so once Cancel is clicked every later CheckStopStatus on
            // this instance returns true.
            m_bStopStatus = true;
        }

        /// <summary>
        /// データ名更新
        /// </summary>
        /// <param name="dataName"></param>
        private void UpdateDataName(string dataName)
        {
            //保持データに合わせ、データを置き換え
            label_dataname.Text = dataName;
        }

        /// <summary>
        /// プログレスバー横の文字更新
        /// </summary>
        /// <param name="value"></param>
        private void UpdatePercentText(int value)
        {
            //進捗文字列設定
            label_Percent.Text = string.Format("( {0} / {1} )", value, this.progressBar.Maximum);
        }

        /// <summary>
        /// プログレスバー更新
        /// </summary>
        /// <param name="value"></param>
        private void UpdateProgressBar(int value)
        {
            //保持データに合わせ、データを置き換え
            if (value < progressBar.Maximum)
            {
                // Setting value + 1 and then value forces the bar to repaint at the exact value.
                // For example, with Maximum 10 and value 4 the bar goes to 5 and then back to 4;
                // value + 1 stays within the range here.
                progressBar.Value = value + 1;
                progressBar.Value = value;//再描
            }
            else
            {
                //最後のアイテムに達したことを表現するにはこうするしか無さそう...
                progressBar.Maximum++;
                // At Maximum, value + 1 would be out of range, so Maximum is raised first. With
                // Maximum 10 the steps are: Maximum 11, Value 11, Value 10, Maximum back to 10.
                progressBar.Value = value + 1;
                progressBar.Value = value;//再描
                progressBar.Maximum--;
            }
        }

    }
    #region Windows フォーム デザイナで生成されたコード

    partial class ComparisonProgressDiag
	{
		#region 変数定義

		/// <summary>
		/// This holds designer components; the Dispose override below releases it when it is
		/// non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// キャンセルボタン
		/// </summary>
		private System.Windows.Forms.Button button_Stop;

        /// <summary>
        /// 実行中・・・ 表示ラベル
        /// </summary>
		private System.Windows.Forms.Label label_Excute;

        /// <summary>
        /// データ名 表示ラベル
        /// </summary>
		private System.Windows.Forms.Label label_dataname;

		/// <summary>
		/// プログレスバーの右横数字表示ラベル
		/// </summary>
		private System.Windows.Forms.Label label_Percent;

        /// <summary>
        /// プログレスバー
        /// </summary>
		private System.Windows.Forms.ProgressBar progressBar;

        /// <summary>
        /// 情報アイコン
        /// </summary>
        private System.Windows.Forms.PictureBox pic_Information;

        /// <summary>
        /// 注意書き
        /// </summary>
        private System.Windows.Forms.Label label_Attention;
		#endregion

		#region Dispose

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on the explicit path, which Close takes through
			// Dispose(true).
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Form then destroys the window handle and its child controls.
			base.Dispose(disposing);
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
		private void InitializeComponent()
		{
			this.button_Stop = new System.Windows.Forms.Button();
			this.label_Excute = new System.Windows.Forms.Label();
			this.label_dataname = new System.Windows.Forms.Label();
			this.label_Percent = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.pic_Information = new System.Windows.Forms.PictureBox();
			this.label_Attention = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pic_Information)).BeginInit();
			this.SuspendLayout();
			// 
			// button_Stop
			// 
			this.button_Stop.Location = new System.Drawing.Point(180, 215);
			this.button_Stop.Name = "button_Stop";
			this.button_Stop.Size = new System.Drawing.Size(105, 29);
			this.button_Stop.TabIndex = 0;
			this.button_Stop.Text = "button1";
			this.button_Stop.UseVisualStyleBackColor = true;
			this.button_Stop.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// label_Excute
			// 
			this.label_Excute.AutoSize = true;
			this.label_Excute.Location = new System.Drawing.Point(25, 23);
			this.label_Excute.Name = "label_Excute";
			this.label_Excute.Size = new System.Drawing.Size(35, 12);
			this.label_Excute.TabIndex = 1;
			this.label_Excute.Text = "label1";
			// 
			// label_dataname
			// 
			this.label_dataname.AutoEllipsis = true;
			this.label_dataname.Location = new System.Drawing.Point(47, 48);
			this.label_dataname.Name = "label_dataname";
			this.label_dataname.Size = new System.Drawing.Size(297, 15);
			this.label_dataname.TabIndex = 2;
			this.label_dataname.Text = "label2";
			// 
			// label_Percent
			// 
			this.label_Percent.AutoSize = true;
			this.label_Percent.Location = new System.Drawing.Point(322, 105);
			this.label_Percent.Name = "label_Percent";
			this.label_Percent.Size = new System.Drawing.Size(35, 12);
			this.label_Percent.TabIndex = 3;
			this.label_Percent.Text = "label3";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(49, 75);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(365, 23);
			this.progressBar.TabIndex = 4;
			// 
			// pic_Information
			// 
			this.pic_Information.ErrorImage = null;
			this.pic_Information.InitialImage = null;
			this.pic_Information.Location = new System.Drawing.Point(21, 136);
			this.pic_Information.Name = "pic_Information";
			this.pic_Information.Size = new System.Drawing.Size(33, 31);
			this.pic_Information.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pic_Information.TabIndex = 5;
			this.pic_Information.TabStop = false;
			// 
			// label_Attention
			// 
			this.label_Attention.Location = new System.Drawing.Point(57, 141);
			this.label_Attention.Name = "label_Attention";
			this.label_Attention.Size = new System.Drawing.Size(384, 51);
			this.label_Attention.TabIndex = 6;
			this.label_Attention.Text = "label1";
			// 
			// ComparisonProgressDiag
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(464, 261);
			this.ControlBox = false;
			this.Controls.Add(this.label_Attention);
			this.Controls.Add(this.pic_Information);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.label_Percent);
			this.Controls.Add(this.label_dataname);
			this.Controls.Add(this.label_Excute);
			this.Controls.Add(this.button_Stop);
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(480, 300);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(310, 180);
			this.Name = "ComparisonProgressDiag";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ComparisonProgressDiag";
			((System.ComponentModel.ISupportInitialize)(this.pic_Information)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion


	}

    #endregion
}
