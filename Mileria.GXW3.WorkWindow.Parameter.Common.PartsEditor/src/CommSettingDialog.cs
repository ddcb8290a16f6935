/*
 * Edits a protocol struct's timeout, retry count, error monitoring time and receive-area clear
 * flag in a modal WinForms dialog. SetData copies the struct into three NumericTextBox fields and
 * two radio buttons. It also keeps the interval in m_wInterval for later cross checks. The OK
 * click runs CheckCommSetting: it checks each box's own range first, then compares the timeout
 * against the stored interval and against the monitoring time converted to milliseconds. On
 * failure, the handler reports the first box in m_TextBoxList whose ErrorValue is set, focuses
 * that box and keeps the dialog open; GetData writes the edited values back into a ref struct.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
	/// <summary>
	/// 通信設定のダイアログ画面
	/// </summary>
	public  class CommSettingDialog : PrtclSettingChildDialogShortcutsMenu
	{
		/// <summary>
		/// 設定値のエラー
		/// </summary>
		private enum ErrorValue
		{
			/// <summary>
			/// The OK handler casts NumericTextBox.ErrorType to this enum by numeric value, so each
			/// member here must keep the same underlying number as its ErrorType counterpart.
			/// </summary>
			Succeed,					// 問題なし
			OutOfRange,					// 範囲外
			Empty,						// 未入力
			TimeoutUnderInterval,		// タイムアウトがインターバルタイマより小さいエラー
			TimeoutOverErrListenTime,	// タイムアウトがエラー時相手機器の監視時間を超えているエラー
		}

		/// <summary>
		/// どの項目でエラーなのか
		/// </summary>
		private enum Item
		{
			TimeoutTime,	// タイムアウト時間
			RetryCount,		// 再試行回数
			ErrListenTime,	// エラー時相手機器の監視時間
		}

		#region メンバフィールド
        /// <summary>
        /// Set only when SetData sees trigger 0x01 and otherwise stays 0, which turns off the
        /// interval cross check in CheckCommSetting.
        /// </summary>
        private ushort                      m_wInterval;
		private IContainer					components;
		private Button						button_OK;
		private Button						button_Cancel;
		private GroupBox					groupBox_TimeoutSetting;
		private GroupBox					groupBox_ReceiveSystemAreaClear;
		private NumericTextBox				textBox_TimeoutTime;
		private NumericTextBox				textBox_RetryCount;
		private NumericTextBox				textBox_ErrListenTime;
		private Label						label_TimeoutTime;
		private Label						label_TimeoutTimeUnit;
		private Label						label_TimeoutTimeRange;
		private Label						label_RetryCount;
		private Label						label_RetryCountUnit;
		private Label						label_RetryCountRange;
		private Label						label_ErrListenTime;
		private Label						label_ErrListenTimeUnit;
		private Label						label_ErrListenTimeRange;
		private RadioButton					radioButton_Clear;
		private RadioButton					radioButton_NotClear;
		/// <summary>
		/// Its order decides which box's error is shown and focused when more than one box is
		/// wrong.
		/// </summary>
		private List<NumericTextBox>		m_TextBoxList	= new List<NumericTextBox>();
		#endregion

		public CommSettingDialog()
		{
			// Must come before InitializeControlString, which sets Text on the controls created
			// here.
			InitializeComponent();
			InitializeControlString();

			// 全項目のテキストボックスコントロールのリスト化
			if ( m_TextBoxList.Count == 0 )
			{
				// The order is timeout, then retry count, then monitoring time, which is the order
				// in which button_OK_Click scans for errors.
				m_TextBoxList.Add( textBox_TimeoutTime );
				m_TextBoxList.Add( textBox_RetryCount );
				m_TextBoxList.Add( textBox_ErrListenTime );
			}
		}

		#region コントロールの文字列を初期化
		/// <summary>
		/// コントロールの文字列を初期化
		/// </summary>
		private void InitializeControlString()
		{
			// さらに詳しく...ダイアログ
			this.Text									= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_MORE );
			// OKボタン
			this.button_OK.Text							= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_OK );
			// キャンセルボタン
			this.button_Cancel.Text						= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.COMMON_CANCEL );
			// タイムアウト設定
			this.groupBox_TimeoutSetting.Text			= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_TIMEOUT_SETTING );
			// システムエリアのクリア
			this.groupBox_ReceiveSystemAreaClear.Text	= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.RECEIVE_SYSTEM_AREA_CLEAR_GPB );
			// タイムアウト時間
			this.label_TimeoutTime.Text					= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_TIMEOUT_TIME );
			// タイムアウト時間の単位
			this.label_TimeoutTimeUnit.Text				= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_MS );
			// タイムアウト時間の範囲
			this.label_TimeoutTimeRange.Text			= String.Format( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DEVSETTING_VALIDVALUE ), 10, 65535, "" );
			// 再試行回数
			this.label_RetryCount.Text					= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_RETRY_COUNT );
			// 再試行回数の単位
			this.label_RetryCountUnit.Text				= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_NOTATION_KAI );
			// 再試行回数の範囲
			this.label_RetryCountRange.Text				= String.Format( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DEVSETTING_VALIDVALUE ), 0, 255, "" );
			// エラー時相手機器の監視時間
			this.label_ErrListenTime.Text				= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_ERRLISTENTIME );
			// エラー時相手機器の監視時間の単位
			this.label_ErrListenTimeUnit.Text			= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_SECOND );
			// エラー時相手機器の監視時間の範囲
			this.label_ErrListenTimeRange.Text			= String.Format( StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.DEVSETTING_VALIDVALUE ), 1, 300, "" );
			// クリアする
			this.radioButton_Clear.Text					= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_CLEAR );
			// クリアしない
			this.radioButton_NotClear.Text				= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ITEMS_NOT_CLEAR );
		}
		#endregion

		#region 設定値
		#region ダイアログの初期化
		/// <summary>
		/// ダイアログに表示するデータの設定
		/// </summary>
		/// <param name="stProtocol">プロトコル設定</param>
		public void SetData( ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocol )
        {
            // Each ushort is shown as a plain decimal string that CheckCommSetting and GetData
            // later parse back.
            textBox_TimeoutTime.Text    = stProtocol.wTimeout.ToString();
            textBox_RetryCount.Text     = stProtocol.wRetryTimes.ToString();
            textBox_ErrListenTime.Text  = stProtocol.wMonitoringTimeAtError.ToString();

            // Only 0x00 and 0x01 are handled; any other trigger value leaves the monitoring box
            // editable and the interval at 0.
            switch(stProtocol.byteTrigger)
            {
                case 0x00:
                    // A read-only monitoring box also makes CheckCommSetting skip the
                    // timeout-versus-monitoring-time cross check.
                    textBox_ErrListenTime.ReadOnly = true;
                    textBox_ErrListenTime.Text = "0";
                    break;
                case 0x01:
                    // With trigger 0x01, the interval is later compared against the entered
                    // timeout.
                    m_wInterval = stProtocol.wInterval;
                    break;
            }

            // The two radio buttons share a group box, so checking one unchecks the other.
            if ( stProtocol.bClearReceiveBuffer )
            {
                radioButton_Clear.Checked    = true;
            }
            else
            {
                radioButton_NotClear.Checked = true;
            }
		}
		#endregion

		#region ダイアログからのデータを取得
		/// <summary>
		/// ダイアログからのデータを取得
		/// </summary>
		/// <param name="stProtocol">プロトコル設定</param>
		public void GetData( ref ST_PARAM_SIM_DEV_COMM_PROTOCOL stProtocol )
		{
			// On a parse failure, ushort.TryParse writes 0 into the field, and GetData does no
			// range check of its own. Only the listed fields are written; byteTrigger and
			// wInterval keep their values from the caller's struct.
			ushort.TryParse( textBox_TimeoutTime.Text, out stProtocol.wTimeout );
			ushort.TryParse( textBox_RetryCount.Text, out stProtocol.wRetryTimes );
			// When trigger is 0x00, this reads back the "0" that SetData put in the read-only box.
			ushort.TryParse( textBox_ErrListenTime.Text, out stProtocol.wMonitoringTimeAtError );
			stProtocol.bClearReceiveBuffer = radioButton_Clear.Checked ? true : false;
		}
		#endregion
		#endregion

		#region 設定値のチェック
		#region 設定値をチェック
		/// <summary>
		/// 通信設定の各値をチェック
		/// </summary>
		/// <returns>true: エラーなし/false: 1つ以上エラーあり</returns>
		private bool CheckCommSetting()
		{
			// 自身のチェック
			if ( !textBox_TimeoutTime.CheckValue( 65535, 10 ) ||
				!textBox_RetryCount.CheckValue( 255, 0 ) ||
				!textBox_ErrListenTime.CheckValue( 300, 1 ) )
			{
				// Any single range failure stops the check; the OK handler then finds the failing
				// box through its ErrorValue. These limits match the ranges shown in the labels.
				return false;
			}

			// エラー時相手機器の監視時間は特定条件下では無効扱いとなるため、
			// 関連するパラメータの整合性チェックを行う際は、注意が必要
			uint wTimeoutTime= uint.Parse( textBox_TimeoutTime.Text );
			// The values are parsed only after the range checks pass. uint leaves room for the
			// seconds-to-milliseconds product, for example 300 s × 1000 = 300000.
			uint wErrListenTime= uint.Parse( textBox_ErrListenTime.Text );

			// 相互チェック
			if ( m_wInterval != 0 && m_wInterval > wTimeoutTime )
			{
				// Example: with an interval of 500 and a timeout of 300, 500 > 300 gives this
				// error on the timeout box.
				textBox_TimeoutTime.ErrorValue = NumericTextBox.ErrorType.TimeoutUnderInterval;
				return false;
			}
			
			// The timeout must be strictly below the monitoring time in milliseconds: a timeout of
			// 5000 with a monitoring time of 5 gives 5000 >= 5000, which is an error.
			if ( !textBox_ErrListenTime.ReadOnly &&
				 wTimeoutTime >= ( wErrListenTime * 1000 ) )
			{
				// Both cross-check errors are put on the timeout box, so that box gets focus.
				textBox_TimeoutTime.ErrorValue = NumericTextBox.ErrorType.TimeoutOverErrListenTime;
				return false;
			}

			return true;
		}
		#endregion

		#region エラーを表示
		/// <summary>
		/// エラーだった項目を表示する
		/// </summary>
		/// <remarks>
		/// ここに来る時点でどれか一つのエラーは出ているので、ブレイスは記述しない
		/// </remarks>
		private void DisplayError( ErrorValue error )
		{
			string szTitle		= StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.CAPTION );
			// Succeed has no branch and would leave the message empty; the OK handler only calls
			// this method for boxes whose error is not Succeed.
			string szErrorMsg	= "";
			// switch-caseのネストが深くなるので、if-elseを使用
			if ( error == ErrorValue.OutOfRange )
			{
				szErrorMsg = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ERROR_OUTOFRANGE );							// 数値が正しくありません。\n半角数字で入力してください。
			}
			else if ( error == ErrorValue.Empty )
			{
				szErrorMsg = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ERROR_EMPTY );								// 空欄があります。
			}
			else if ( error == ErrorValue.TimeoutUnderInterval )
			{
				szErrorMsg = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ERROR_TIMEOUTUNDERINTERVALTIME );			// タイムアウト時間にインターバルタイマよりも小さい値が設定されています。
			}
			else if ( error == ErrorValue.TimeoutOverErrListenTime )
			{
				szErrorMsg = StringResource.Instance.GetString( Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ERROR_TIMEOUTOVERERRLISTENTIME ); 		// タイムアウト時間にエラー時相手機器の監視時間よりも大きい値が設定されています。
			}

			// The caption comes from the CAPTION resource; the message box has a single OK button.
			MessageBox.Show( szErrorMsg, szTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );											// [OK]
		}
		#endregion
		#endregion

		#region ダイアログクローズ
		#region OKボタンクリック時の処理
		/// <summary>
		/// OKボタンクリック時の処理
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void button_OK_Click( object sender, EventArgs e )
		{
			// コントロールの値にエラーがあった場合は
			// これ以後実行が行われないことに注意する
			if ( !CheckCommSetting() )
			{
				// m_TextBoxListの登録順にエラーがあるかをチェック
				foreach ( NumericTextBox txtBox in m_TextBoxList )
				{
					// The first box in list order with an error wins; later errors are not
					// reported in the same click.
					if ( txtBox.ErrorValue != NumericTextBox.ErrorType.Succeed )
					{
						// エラーを表示する
						DisplayError( (ErrorValue)txtBox.ErrorValue );
						// エラーだった項目にフォーカスをあてる
						txtBox.Focus();
						// OKボタンによるダイアログクローズを無効にする
						this.DialogResult = DialogResult.None;
						// Setting DialogResult to None overrides the OK value set on button_OK, so
						// the form stays open for correction.
						return;
					}
				}
			}
		}
		#endregion

		#region Disposeメソッド
		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">disposing</param>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container before the base form releases its own resources.
			if ( disposing && ( components != null ) ) components.Dispose();
			base.Dispose( disposing );
		}
		#endregion
		#endregion

        #region ダイアログコンポーネント
        /// <summary>
        /// ダイアログコンポーネントの初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.radioButton_Clear = new System.Windows.Forms.RadioButton();
            this.radioButton_NotClear = new System.Windows.Forms.RadioButton();
            this.groupBox_TimeoutSetting = new System.Windows.Forms.GroupBox();
            this.label_ErrListenTimeRange = new System.Windows.Forms.Label();
            this.label_RetryCountRange = new System.Windows.Forms.Label();
            this.label_TimeoutTimeRange = new System.Windows.Forms.Label();
            this.label_ErrListenTimeUnit = new System.Windows.Forms.Label();
            this.label_RetryCountUnit = new System.Windows.Forms.Label();
            this.label_TimeoutTimeUnit = new System.Windows.Forms.Label();
            this.textBox_TimeoutTime = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
            this.textBox_RetryCount = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
            this.textBox_ErrListenTime = new Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.NumericTextBox();
            this.label_TimeoutTime = new System.Windows.Forms.Label();
            this.label_RetryCount = new System.Windows.Forms.Label();
            this.label_ErrListenTime = new System.Windows.Forms.Label();
            this.groupBox_ReceiveSystemAreaClear = new System.Windows.Forms.GroupBox();
            this.groupBox_TimeoutSetting.SuspendLayout();
            this.groupBox_ReceiveSystemAreaClear.SuspendLayout();
            this.SuspendLayout();
            //
            // button_OK
            //
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(388, 241);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(93, 26);
            this.button_OK.TabIndex = 17;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            //
            // button_Cancel
            //
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(501, 241);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(93, 26);
            this.button_Cancel.TabIndex = 18;
            this.button_Cancel.UseVisualStyleBackColor = true;
            //
            // radioButton_Clear
            //
            this.radioButton_Clear.AutoSize = true;
            this.radioButton_Clear.Checked = true;
            this.radioButton_Clear.Location = new System.Drawing.Point(158, 24);
            this.radioButton_Clear.Name = "radioButton_Clear";
            this.radioButton_Clear.Size = new System.Drawing.Size(42, 16);
            this.radioButton_Clear.TabIndex = 15;
            this.radioButton_Clear.TabStop = true;
            this.radioButton_Clear.UseVisualStyleBackColor = true;
            //
            // radioButton_NotClear
            //
            this.radioButton_NotClear.AutoSize = true;
            this.radioButton_NotClear.Location = new System.Drawing.Point(394, 24);
            this.radioButton_NotClear.Name = "radioButton_NotClear";
            this.radioButton_NotClear.Size = new System.Drawing.Size(52, 16);
            this.radioButton_NotClear.TabIndex = 16;
            this.radioButton_NotClear.TabStop = false;
            this.radioButton_NotClear.UseVisualStyleBackColor = true;
            //
            // groupBox_TimeoutSetting
            //
            this.groupBox_TimeoutSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_TimeoutSetting.Controls.Add(this.label_ErrListenTimeRange);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_RetryCountRange);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_TimeoutTimeRange);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_ErrListenTimeUnit);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_RetryCountUnit);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_TimeoutTimeUnit);
            this.groupBox_TimeoutSetting.Controls.Add(this.textBox_TimeoutTime);
            this.groupBox_TimeoutSetting.Controls.Add(this.textBox_RetryCount);
            this.groupBox_TimeoutSetting.Controls.Add(this.textBox_ErrListenTime);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_TimeoutTime);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_RetryCount);
            this.groupBox_TimeoutSetting.Controls.Add(this.label_ErrListenTime);
            this.groupBox_TimeoutSetting.Location = new System.Drawing.Point(13, 17);
            this.groupBox_TimeoutSetting.Name = "groupBox_TimeoutSetting";
            this.groupBox_TimeoutSetting.Size = new System.Drawing.Size(581, 123);
            this.groupBox_TimeoutSetting.TabIndex = 1;
            this.groupBox_TimeoutSetting.TabStop = false;
            //
            // label_ErrListenTimeRange
            //
            this.label_ErrListenTimeRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ErrListenTimeRange.AutoSize = true;
            this.label_ErrListenTimeRange.Location = new System.Drawing.Point(373, 90);
            this.label_ErrListenTimeRange.Name = "label_ErrListenTimeRange";
            this.label_ErrListenTimeRange.Size = new System.Drawing.Size(125, 12);
            this.label_ErrListenTimeRange.TabIndex = 13;
            //
            // label_RetryCountRange
            //
            this.label_RetryCountRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RetryCountRange.AutoSize = true;
            this.label_RetryCountRange.Location = new System.Drawing.Point(373, 58);
            this.label_RetryCountRange.Name = "label_RetryCountRange";
            this.label_RetryCountRange.Size = new System.Drawing.Size(125, 12);
            this.label_RetryCountRange.TabIndex = 9;
            //
            // label_TimeoutTimeRange
            //
            this.label_TimeoutTimeRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TimeoutTimeRange.AutoSize = true;
            this.label_TimeoutTimeRange.Location = new System.Drawing.Point(373, 28);
            this.label_TimeoutTimeRange.Name = "label_TimeoutTimeRange";
            this.label_TimeoutTimeRange.Size = new System.Drawing.Size(143, 12);
            this.label_TimeoutTimeRange.TabIndex = 5;
            //
            // label_ErrListenTimeUnit
            //
            this.label_ErrListenTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_ErrListenTimeUnit.AutoSize = true;
            this.label_ErrListenTimeUnit.Location = new System.Drawing.Point(321, 90);
            this.label_ErrListenTimeUnit.Name = "label_ErrListenTimeUnit";
            this.label_ErrListenTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.label_ErrListenTimeUnit.TabIndex = 12;
            //
            // label_RetryCountUnit
            //
            this.label_RetryCountUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_RetryCountUnit.AutoSize = true;
            this.label_RetryCountUnit.Location = new System.Drawing.Point(321, 58);
            this.label_RetryCountUnit.Name = "label_RetryCountUnit";
            this.label_RetryCountUnit.Size = new System.Drawing.Size(17, 12);
            this.label_RetryCountUnit.TabIndex = 8;
            //
            // label_TimeoutTimeUnit
            //
            this.label_TimeoutTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label_TimeoutTimeUnit.AutoSize = true;
            this.label_TimeoutTimeUnit.Location = new System.Drawing.Point(321, 28);
            this.label_TimeoutTimeUnit.Name = "label_TimeoutTimeUnit";
            this.label_TimeoutTimeUnit.Size = new System.Drawing.Size(20, 12);
            this.label_TimeoutTimeUnit.TabIndex = 4;
            //
            // textBox_TimeoutTime
            //
            this.textBox_TimeoutTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_TimeoutTime.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_TimeoutTime.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_TimeoutTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_TimeoutTime.Location = new System.Drawing.Point(211, 25);
            this.textBox_TimeoutTime.Name = "textBox_TimeoutTime";
            this.textBox_TimeoutTime.Size = new System.Drawing.Size(104, 19);
            this.textBox_TimeoutTime.TabIndex = 3;
            this.textBox_TimeoutTime.KeyDown += new System.Windows.Forms.KeyEventHandler( this.OnKeyDown );
            //
            // textBox_RetryCount
            //
            this.textBox_RetryCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_RetryCount.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_RetryCount.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_RetryCount.Location = new System.Drawing.Point(211, 55);
            this.textBox_RetryCount.Name = "textBox_RetryCount";
            this.textBox_RetryCount.Size = new System.Drawing.Size(104, 19);
            this.textBox_RetryCount.TabIndex = 7;
            this.textBox_RetryCount.KeyDown += new System.Windows.Forms.KeyEventHandler( this.OnKeyDown );
            //
            // textBox_ErrListenTime
            //
            this.textBox_ErrListenTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ErrListenTime.ContextMenuStrip = this.contextMenuStrip1;
            this.textBox_ErrListenTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textBox_ErrListenTime.Location = new System.Drawing.Point(211, 87);
            this.textBox_ErrListenTime.Name = "textBox_ErrListenTime";
            this.textBox_ErrListenTime.Size = new System.Drawing.Size(104, 19);
            this.textBox_ErrListenTime.TabIndex = 11;
            this.textBox_ErrListenTime.KeyDown += new System.Windows.Forms.KeyEventHandler( this.OnKeyDown );
            //
            // label_TimeoutTime
            //
            this.label_TimeoutTime.AutoSize = true;
            this.label_TimeoutTime.Location = new System.Drawing.Point(40, 28);
            this.label_TimeoutTime.Name = "label_TimeoutTime";
            this.label_TimeoutTime.Size = new System.Drawing.Size(106, 12);
            this.label_TimeoutTime.TabIndex = 2;
            //
            // label_RetryCount
            //
            this.label_RetryCount.AutoSize = true;
            this.label_RetryCount.Location = new System.Drawing.Point(40, 58);
            this.label_RetryCount.Name = "label_RetryCount";
            this.label_RetryCount.Size = new System.Drawing.Size(61, 12);
            this.label_RetryCount.TabIndex = 6;
            //
            // label_ErrListenTime
            //
            this.label_ErrListenTime.AutoSize = true;
            this.label_ErrListenTime.Location = new System.Drawing.Point(40, 90);
            this.label_ErrListenTime.Name = "label_ErrListenTime";
            this.label_ErrListenTime.Size = new System.Drawing.Size(89, 12);
            this.label_ErrListenTime.TabIndex = 10;
            //
            // groupBox_ReceiveSystemAreaClear
            //
            this.groupBox_ReceiveSystemAreaClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_ReceiveSystemAreaClear.Controls.Add(this.radioButton_NotClear);
            this.groupBox_ReceiveSystemAreaClear.Controls.Add(this.radioButton_Clear);
            this.groupBox_ReceiveSystemAreaClear.Location = new System.Drawing.Point(12, 159);
            this.groupBox_ReceiveSystemAreaClear.Name = "groupBox_ReceiveSystemAreaClear";
            this.groupBox_ReceiveSystemAreaClear.Size = new System.Drawing.Size(582, 56);
            this.groupBox_ReceiveSystemAreaClear.TabIndex = 14;
            this.groupBox_ReceiveSystemAreaClear.TabStop = false;
            //
            // CommSettingDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.ClientSize = new System.Drawing.Size(606, 279);
            this.Controls.Add(this.groupBox_ReceiveSystemAreaClear);
            this.Controls.Add(this.groupBox_TimeoutSetting);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.AcceptButton = this.button_OK;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommSettingDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.groupBox_TimeoutSetting.ResumeLayout(false);
            this.groupBox_TimeoutSetting.PerformLayout();
            this.groupBox_ReceiveSystemAreaClear.ResumeLayout(false);
            this.groupBox_ReceiveSystemAreaClear.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
