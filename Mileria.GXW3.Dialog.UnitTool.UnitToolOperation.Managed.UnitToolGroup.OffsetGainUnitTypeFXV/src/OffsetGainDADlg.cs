/*
 * Lets the user step the offset or gain of one channel of a digital-to-analog unit up or down,
 * over a handler inherited from OffsetGainDlg. The constructor localizes the font and texts and
 * wires the timer. Initialize must then run the base setup, switch the unit into the adjustment
 * mode (asking the user first when it is in the standard mode) and fill in the unit info. Load
 * clears any leftover unit error and trims the channel and range lists to the unit code. Plus and
 * minus clicks go through OnSetTuning, which pauses the error watch, validates the step, sends a
 * channel bitmask, a signed step and a range code, then reads the unit's error code and marks that
 * channel's status box.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainUnitTypeFXV
{
	/// <summary>
	/// オフセットゲイン(FXSシリーズ ディジタルアナログインテリジェント特殊ユニット)診断用ダイアログ
	/// </summary>
	public partial class OffsetGainDADlg : OffsetGainDlg
	{
		#region メンバ変数

		/// <summary>
		/// Four characters hold every step from 1 to 3000 and cap typed input at 9999, which still
		/// fits the short that OnSetTuning parses into.
		/// </summary>
		private const int INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN = 4;				//!< 調整値コンボ入力最大文字数
		/// <summary>
		/// Passed by the plus and minus click handlers to OnSetTuning; only MINUS changes the
		/// result there, by negating the step.
		/// </summary>
		private const int TUNING_TYPE_PLUS = 1;									//!< プラス調整
		private const int TUNING_TYPE_MINUS = 2;								//!< マイナス調整
		/// <summary>
		/// Range codes sent with a set request when the range combo text equals the first or second
		/// range string that SetUserRangeCombo added; any other text sends 0.
		/// </summary>
		private const int INTELLIOFFSETGAIN_USER_RANGEVAL_V = 13;				//!< ユーザレンジ設定値（電圧）
		private const int INTELLIOFFSETGAIN_USER_RANGEVAL_I = 14;				//!< ユーザレンジ設定値（電流）

		#endregion	// メンバ変数

		#region 生成・破棄

        /** OffsetGainDADlg コンストラクタ */
		public OffsetGainDADlg()
		{
			// The string table is created first because the font name and the culture-based size
			// choice below both come from it.
			m_stringTable = StringTable.CreateStringTable<OffsetGainDADlg>(this);

            // フォントサイズ統一対応
			FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());
			//-------------------------
			// # 市場問題対策
			{
				// Zero means no size override; only the ko-KR and zh-TW cultures set 8 pt, and
				// every other culture keeps the designer size.
				float fFontSize = 0;
				if (0 == fFontSize)
				{
					// 韓国語と台湾語の場合はフォントサイズを調整する(8pt)
					if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
					{
						fFontSize = 8;
					}
				}
				// 調整の対象
				if (0 != fFontSize)
				{
					// The new Font keeps the current name, style, GDI charset and vertical flag
					// and changes only the size.
					this.Font = new System.Drawing.Font(this.Font.Name, fFontSize,
					this.Font.Style, System.Drawing.GraphicsUnit.Point,
					((System.Byte)(this.Font.GdiCharSet)), this.Font.GdiVerticalFont);
				}
			}
			//-------------------------

			InitializeComponent();

			//文字列をデザイン出力可能な文字かチェック後、設定文字数を超える場合は切り捨てする
			IntelliTextRenderCtrl.ChgTextRender(this.Controls);

			// タイマーの生成
			m_timer = new System.Windows.Forms.Timer();
			// Each tick forwards to TimerBase through OnTimer.
			m_timer.Tick += new EventHandler(OnTimer);

			// ダイアログユニット名テキストボックスコントロールの生成
			m_mfcUnitName = m_unitNameTextBox;

			// ダイアログエラーコードテキストボックスコントロールの生成
			m_mfcErrCode = m_errCodeTextBox;

			// ダイアログユニット異常詳細確認ボタンコントロールの生成
			m_mfcUnitErrDetails = m_errDetailsButton;

			// ダイアログユニット異常履歴消去ボタンコントロールの生成
			m_mfcErrClear = m_errClearButton;

			// ダイアログ閉じるボタンコントロールの生成
			m_mfcClose = m_closeButton;

			//テキストボックスコントロールを読み取り設定にする
			m_unitNameTextBox.ReadOnly = true;
			// Read-only makes the unit, error and per-channel status boxes display-only; in this
			// file only SetStatusDisp writes the channel boxes.
			m_errCodeTextBox.ReadOnly = true;
			m_offsetCh1TextBox.ReadOnly = true;
			m_offsetCh2TextBox.ReadOnly = true;
			m_offsetCh3TextBox.ReadOnly = true;
			m_offsetCh4TextBox.ReadOnly = true;
			m_offsetCh5TextBox.ReadOnly = true;
			m_offsetCh6TextBox.ReadOnly = true;
			m_offsetCh7TextBox.ReadOnly = true;
			m_offsetCh8TextBox.ReadOnly = true;
			m_gainCh1TextBox.ReadOnly = true;
			m_gainCh2TextBox.ReadOnly = true;
			m_gainCh3TextBox.ReadOnly = true;
			m_gainCh4TextBox.ReadOnly = true;
			m_gainCh5TextBox.ReadOnly = true;
			m_gainCh6TextBox.ReadOnly = true;
			m_gainCh7TextBox.ReadOnly = true;
			m_gainCh8TextBox.ReadOnly = true;

			//コンボボックスコントロールを直接入力不可にする
			m_chComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			// DropDownList limits the channel and range combos to listed items, which OnSetTuning
			// relies on when it reads SelectedIndex and compares the range text with table
			// strings; the adjust combo stays editable and is filtered by its KeyPress handler
			// instead.
			m_userRangeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;

			// フォーム名称を設定する
			this.Text = m_stringTable.GetString((GXW3StringID)2000025);

			// ダイアログラベルを設定する
			m_headlineLabel.Text = m_stringTable.GetString((GXW3StringID)2000026);
			m_unitNameLabel.Text = m_stringTable.GetString((GXW3StringID)2000027);
			m_errCodeLabel.Text = m_stringTable.GetString((GXW3StringID)2000028);
			m_errDetailsButton.Text = m_stringTable.GetString((GXW3StringID)2000030);
			m_errClearButton.Text = m_stringTable.GetString((GXW3StringID)2000029);

			m_groupBox.Text = m_stringTable.GetString((GXW3StringID)2000025);
			// CH番号
			m_chNoSelectLabel.Text = m_stringTable.GetString((GXW3StringID)2000049);
			// D/A出力レンジ
			m_userRangeLabel.Text = m_stringTable.GetString((GXW3StringID)2000067);
			m_offsetRadioButton.Text = m_stringTable.GetString((GXW3StringID)2000034);
			m_gainRadioButton.Text = m_stringTable.GetString((GXW3StringID)2000035);
			m_adjustLabel.Text = m_stringTable.GetString((GXW3StringID)2000046);
			m_plusButton.Text = m_stringTable.GetString((GXW3StringID)2000047);
			m_minusButton.Text = m_stringTable.GetString((GXW3StringID)2000048);
			// CH1〜CH8
			m_chNoLabel.Text = m_stringTable.GetString((GXW3StringID)2000050);
			m_offsetStateLabel.Text = m_stringTable.GetString((GXW3StringID)2000032);
			m_gainStateLabel.Text = m_stringTable.GetString((GXW3StringID)2000033);
			m_offsetCh1Label.Text = m_stringTable.GetString((GXW3StringID)2000051);
			m_offsetCh2Label.Text = m_stringTable.GetString((GXW3StringID)2000052);
			m_offsetCh3Label.Text = m_stringTable.GetString((GXW3StringID)2000053);
			m_offsetCh4Label.Text = m_stringTable.GetString((GXW3StringID)2000054);
			m_offsetCh5Label.Text = m_stringTable.GetString((GXW3StringID)2000055);
			m_offsetCh6Label.Text = m_stringTable.GetString((GXW3StringID)2000056);
			m_offsetCh7Label.Text = m_stringTable.GetString((GXW3StringID)2000057);
			m_offsetCh8Label.Text = m_stringTable.GetString((GXW3StringID)2000058);
			m_description.Text = m_stringTable.GetString((GXW3StringID)2000059);
			m_closeButton.Text = m_stringTable.GetString((GXW3StringID)2000036);
		}

		/** 初期化 */
		public bool Initialize()
		{
            // スーパークラスの初期化処理を呼び出し
            if (!base.Initialize(1u)) return false;

			// 調整モードに入る
			if (!shiftMode()) return false;

			// ダイアログユニット情報の設定
			OnInitDialog();

			// Reached only when base setup and the mode switch both succeed; any earlier false
			// skips OnInitDialog.
			return true;
		}

		/** disposeをオーバーライドしてリソースを破棄します */
		public new void Dispose()
		{
			//スーパークラスの破棄処理を呼び出し
			if (null != m_handler)
			{
				// Nulling the field after releasing the client makes a second call skip this
				// block; being declared new, this method runs only when called through this type.
				m_handler.DisposeDzClient();
				m_handler = null;
			}

			base.Dispose();
		}

		#endregion	// 生成・破棄

		#region コントローラからの応答処理
		/** WM_SETTUNINGボタンクリック処理
		 @param[in]		int tuningType		調整タイプ
		 @retval			なし
		 */
		private void OnSetTuning( int tuningType )
		{
			// Wait cursor for the synchronous requests below; each return path resets it to
			// Default.
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			// エラー状態の場合は、処理抜けする
			if (GetErrFlg())
			{
				// A unit error that is already flagged blocks tuning before the error watch is
				// paused.
				MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000004), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

			// エラー監視中止
			StopErrorWatch();

			//現在、画面上に表示されているチャンネルを取得する
			ushort usChSelInfo = 0;
			usChSelInfo = GetChSelectInfo();

			//調整値を取得する
			string strValue = m_adjustComboBox.Text;
			// TryParse leaves sValue at 0 for empty or unparsable text, so the range check rejects
			// that as well as 0 and values above 3000, such as a typed 3500.
			short sValue = 0;
			short.TryParse(strValue, out sValue);
			if ((1 > sValue) || (3000 < sValue))
			{
				MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000001) ,m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				// Selects and focuses the step so the user can retype it at once.
				m_adjustComboBox.SelectAll();
				m_adjustComboBox.Focus();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

			//マイナス調整の場合
			if( TUNING_TYPE_MINUS == tuningType )
			{
				// Step 500 becomes -500 and is sent below as (ushort)-500 = 65036, its
				// two's-complement bit pattern.
				sValue *= -1;
			}

			//ユーザレンジ切替設定を取得する
			ushort usUserRange = 0;
			string strUserRange = m_userRangeComboBox.Text;
			if (m_stringTable.GetString((GXW3StringID)2000068) == strUserRange)
			{
				usUserRange = INTELLIOFFSETGAIN_USER_RANGEVAL_V;
			}
			else if (m_stringTable.GetString((GXW3StringID)2000069) == strUserRange)
			{
				usUserRange = INTELLIOFFSETGAIN_USER_RANGEVAL_I;
			}

			// The offset radio picks both the request and the status box prefix; SetStatusDisp
			// later joins that prefix into names such as m_offsetCh3TextBox.
			bool bOffset = m_offsetRadioButton.Checked;
			string upMesage = "";
			int errMessageId = 0;
			OffsetGainCabHandler.OFFSETGAIN_RESULT status = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

			if (bOffset)
			{
				// 調整値設定（オフセット値）要求
				status = m_handler.SetOffset((uint)usChSelInfo, (ushort)sValue, usUserRange);

				upMesage = "m_offsetCh";
				errMessageId = 2000002;
			}
			else
			{
				// 調整値設定（ゲイン値）要求
				status = m_handler.SetGain((uint)usChSelInfo, (ushort)sValue, usUserRange);

				upMesage = "m_gainCh";
				errMessageId = 2000003;
			}

			// パケット送信エラーの場合
			if( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == status )
			{
				// タイマー監視はしない
				m_commErr = true;

				//ボタンを押せなくする
				KillButtonEnable();
				// After a send failure the watch stays stopped and m_commErr is set;
				// KillButtonEnable disables tuning and error buttons and moves focus to Close.
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

			// 完了報告の待ち合わせでタイムアウト発生のエラー
			if( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == status )
			{
				// A timeout waiting for the completion report shows an offset- or gain-specific
				// message and restarts watching, leaving the buttons usable for a retry.
				MessageBox.Show(m_stringTable.GetString((GXW3StringID)errMessageId), m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK,MessageBoxIcon.Asterisk);

				//エラーの時は、１秒おきに監視する
				StartErrorWatch( INTELLIOFFSETGAIN_TIMER_VAL_DA );
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

			// エラーコード要求を発行する
			ushort	errCode = 0;
			// Read after each completed set to choose between marking the channel done and showing
			// the unit error; a nonzero status is handled like the send failure above.
			status = m_handler.GetErrorCode(ref errCode);
			if( 0 != (int)status )
			{
				// タイマー監視はしない
				m_commErr = true;

				//ボタンを押せなくする
				KillButtonEnable();
				System.Windows.Forms.Cursor.Current = Cursors.Default;
				return;
			}

			// On a unit error the setting flag is left unchanged and the status box is not
			// written.
			if( 0 != errCode )						//ユニットでエラーが発生している
			{
				//コントロールにエラーを反映させる
				ChangeErrorControls( errCode, true );

				MessageBox.Show( m_stringTable.GetString((GXW3StringID)2000004),m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			else
			{
				//設定完了のメッセージを表示する
				SetStatusDisp(upMesage);

				// 設定完了したのでフラグを有効にする
				SetSettingFlg(true);
			}

			//エラー監視を再開する
			StartErrorWatch( INTELLIOFFSETGAIN_TIMER_VAL_DA );

			System.Windows.Forms.Cursor.Current = Cursors.Default;
		}

		/** OnTimerイベントハンドラ
		 @param[in]		sender				(︙)
		 @param[in]		e					(︙)
		 @retval			なし
		 */
		private void OnTimer(object sender, EventArgs e)
		{
			// m_handler is passed by ref, so TimerBase can change the field itself.
			TimerBase( ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_DA);
		}

		#endregion	// コントローラからの応答処理

		#region 各メソッド

		/** チャンネルコンボボックス初期化
		 @param[in]		unitCode			(︙)
		 @retval			なし
		 */
		private void SetCHCombo(uint unitCode)
		{
			// Eight channels by default; the two four-channel unit codes reduce it to 4.
			int iSelectView = 8; // D/A 4Ch:4, 8Ch:8（固定）

			// 形状確認結果に従いチャンネル情報を構築
			if ((INTELLIOFFSETGAIN_UNITCODE_FX5_4DA == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_FX5_4DA_FX3U == unitCode))
			{
				// 4Ch分を表示
				iSelectView = 4; // D/A 4Ch:4, 8Ch:8（固定）
			}
			// Removing from index 7 downward keeps the remaining indexes valid; with 4 it removes
			// CH8, CH7, CH6 and CH5, with 8 nothing.
			for (int iCh = 7; iCh >= iSelectView; iCh--)
			{
				// 使用しないチャンネルをリストから削除
				m_chComboBox.Items.RemoveAt(iCh);
			}
			// Index i of the trimmed combo stays CH(i+1), which GetChSelectInfo and SetStatusDisp
			// both depend on.
			SetCHControl(iSelectView);
			// 先頭のチャンネルを選択状態にする
			m_chComboBox.SelectedIndex = 0;
		}

		/** チャンネルコントロール初期化処理
		 @param[in]		chGroup				(︙)
		 @retval			なし
		 */
		private void SetCHControl(int chGroup)
		{
			// Ch指定がおかしい場合は処理しない
			if ((0 >= chGroup) || (8 < chGroup))
			{
				// Only 1 to 8 channel counts are handled; anything else leaves every control
				// visible.
				return;
			}

			int list = 0;

			// グループ分の使用しないチャンネルのコントロールを使用不可にする
			list = 8 - chGroup;
			// For chGroup 4, list is 4 and i from 0 to 3 names channels 5 to 8, e.g.
			// m_offsetCh5Label; names must match the designer Name values, since the Controls
			// string indexer returns null for an unknown name and the property set would then
			// throw.
			for (int i = 0; i < list; i++)
			{
				// 各チャンネルのCH番号ラベル
				System.Windows.Forms.Label ctrlCHNumLabel = (System.Windows.Forms.Label)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i) + "Label"];
				ctrlCHNumLabel.Enabled = false;
				ctrlCHNumLabel.Visible = false;

				// 各チャンネルの状態（オフセットテキストボックス）
				System.Windows.Forms.TextBox ctrlOffsetStatus = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + i) + "TextBox"];
				ctrlOffsetStatus.Enabled = false;
				ctrlOffsetStatus.Visible = false;

				// 各チャンネルの状態（ゲインテキストボックス）
				System.Windows.Forms.TextBox ctrlGainStatus = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + i) + "TextBox"];
				ctrlGainStatus.Enabled = false;
				ctrlGainStatus.Visible = false;
			}
		}

		/** チャンネル情報取得
		 @param[in]		なし
		 @retval			unsigned short

		 処理概要
				・チャンネルの選択情報を取得する
		 */
		private ushort GetChSelectInfo()
		{
			Int32	iSelIndex = 0;		// チャンネル選択位置
			ushort	usCHSelInfo = 0;		// チャンネル選択情報

			// 選択位置情報を取得
			iSelIndex = m_chComboBox.SelectedIndex;

			// 選んだ位置を反映
			usCHSelInfo = (ushort)( usCHSelInfo | ( 1 << iSelIndex ) );

			// One bit per channel: CH3 at index 2 gives 1 << 2 = 0x0004, and only one bit is ever
			// set.
			return usCHSelInfo;
		}

		/** ユーザレンジコンボボックスコントロール初期化処理
		 @param[in]		unitCode			(︙)
		 @retval			なし
		 */
		private void SetUserRangeCombo(uint unitCode)
		{
			// 適用 FX5-4DA/FX3U-4DA時はユーザレンジの選択肢を追加する
			if ((INTELLIOFFSETGAIN_UNITCODE_FX5_4DA == unitCode ) || (INTELLIOFFSETGAIN_UNITCODE_FX5_4DA_FX3U == unitCode))
			{
				// The two range items are added only for the four-channel unit codes.
				m_userRangeComboBox.Items.Add(m_stringTable.GetString((GXW3StringID)2000068));
				m_userRangeComboBox.Items.Add(m_stringTable.GetString((GXW3StringID)2000069));
			}
			// For four-channel units this selects the first range string, which OnSetTuning maps
			// to code 13.
			m_userRangeComboBox.SelectedIndex = 0;
		}

		/** ボタン操作グレーアウト
		 @param[in]		なし
		 @retval			なし
		 */
		public override void KillButtonEnable()
		{
			// ダイアログ部品を使用禁止にする
			m_minusButton.Enabled = false;
			m_plusButton.Enabled = false;
			m_errClearButton.Enabled = false;				//ユニット異常履歴消去ボタンは設定操作と同時に使用禁止にする
			m_errDetailsButton.Enabled = false;				//通信エラー状態なので、異常詳細は見れなくする

			// 異常詳細ボタンがフォーカスを持っている場合
			// 使用化してしまうと、処置方法参照ボタンにフォーカス入ってしまうため、閉じるボタンにフォーカスを変更する
			m_closeButton.Focus();
		}

		/** 書込準備完了等の状態表示処理
		 @param[in]			controlID	CtrlID
		 @retval			<なし>
		 */
		private void SetStatusDisp(string controlID)
		{
			int iSelIndex = 0;		// CH
			string strOffsetGain = "";		//プログレス文字列

			// The same status string is written for offset and gain; the controlID prefix picks
			// the column, e.g. m_gainCh with index 0 gives m_gainCh1TextBox.
			strOffsetGain = m_stringTable.GetString((GXW3StringID)2000005);

			// CHを取得
			iSelIndex = m_chComboBox.SelectedIndex;

			// 文字列設定
			System.Windows.Forms.TextBox ctrlStatus = (System.Windows.Forms.TextBox)m_groupBox.Controls[controlID + ( iSelIndex + 1 ) + "TextBox"];
			ctrlStatus.Text = strOffsetGain;
		}

		/** 終了処理
		 @param[in]		なし
		 @retval			なし
		 */
		private void OnCancel(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Close() called from Load's failure path runs while m_formLoading is true, so the
			// base cancel processing is skipped then; later closes go through CancelBase.
			if (!m_formLoading)
			{
                // スーパークラスの処理を呼び出し
                CancelBase(ref m_handler, 1, INTELLIOFFSETGAIN_TIMER_VAL_DA, e);
			}
		}
		#endregion	// 各メソッド

		#region 画面コントロールイベント関数

		private void CloseButton_Click(object sender, EventArgs e)
		{
			// Close raises FormClosing and so reaches OnCancel; Esc does too, as this button is
			// the form's CancelButton.
			Close();
		}
		private void ErrDetailsButton_Click(object sender, EventArgs e)
		{
			OnUnitErrorDetails();
		}
		private void ErrClearButton_Click(object sender, EventArgs e)
		{
			// Goes through OnErrorClear, so a failed clear also disables the buttons.
			OnErrorClear();
		}

		private void PlusButton_Click(object sender, EventArgs e)
		{
			// Plus and minus share OnSetTuning and differ only in the sign of the step.
			OnSetTuning(TUNING_TYPE_PLUS);
		}

		private void MinusButton_Click(object sender, EventArgs e)
		{
			OnSetTuning(TUNING_TYPE_MINUS);
		}

		/** WM_ERRCLR_UNIT_STATUSERRCLRボタンクリック
		 @param[in]		なし
		 @retval			なし
		 */
		private void OnErrorClear()
		{
			// セットされているハンドラで処理する
			if (!ClearError(ref m_handler, INTELLIOFFSETGAIN_TIMER_VAL_DA))
			{
				//ボタンを押せなくする
				KillButtonEnable();
			}
		}

		/** KeyPressイベント（文字入力監視）
		 @param[in]		sender				(︙)
		 @param[in]		e					(︙)
		 @retval			なし
		 */
		private void m_adjustComboBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// 数字と BackSpace キー、以外の入力の場合イベントをキャンセル
			if (System.Char.IsDigit(e.KeyChar) || e.KeyChar == (char) Keys.Back)
			{
				// Char.IsDigit also accepts non-ASCII digits; short.TryParse rejects those, so
				// they end in the range message in OnSetTuning.
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
		}
		#endregion	// 画面コントロールイベント関数

		#region Load時の処理

		/** WM_INITDIALOGシステムからの開始処理
		 @param[in]		なし
		 @retval			なし
		 */
		private void OffsetGainDADlg_Load(object sender, EventArgs e)
		{
			OffsetGainCabHandler.OFFSETGAIN_RESULT status = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;	// 調整値結果 ステータス

			// Set before any step that may call Close, so OnCancel skips CancelBase while loading.
			m_formLoading = true; // フォームロード中フラグを立てる

			// エラー監視開始
			StartErrorWatch( INTELLIOFFSETGAIN_TIMER_VAL_DA );

			// ユニットに残っているエラーを確認する
			ushort errCode = 0;
			// A failed error-code read closes the dialog at once; a leftover unit error is instead
			// cleared through OnErrorClear before setup continues.
			status = m_handler.GetErrorCode(ref errCode);
			if( 0 != (int)status )
			{
				//ダイアログを閉じて処理抜け
				Close();
				return;
			}
			else if( 0 != errCode )				//ユニットでエラーが発生している
			{
				OnErrorClear();
			}
			// ユニット名等をセット
			SetUnitName();

			// ユニット情報テキスト取得
			string strHint = "";					// ユニット情報テキスト

			// 形状確認情報毎に設定変更事項を切替える
			if ((INTELLIOFFSETGAIN_UNITCODE_FX5_4DA == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_FX5_4DA_FX3U == m_unitCode))
			{
				// ユニット説明エディットに表示する文字列を設定
				strHint = m_stringTable.GetString((GXW3StringID)2000023);
			}

			// ユニット情報テキスト設定
			m_hintLabel.Text = strHint;
			// チャンネルコンボボックスコントロールの初期化
			SetCHCombo(m_unitCode);

			// ユーザレンジコンボボックスコントロールの初期化
			SetUserRangeCombo(m_unitCode);

			// 調整値コンボボックスの最大長を設定する
			m_adjustComboBox.MaxLength = INTELLIOFFSETGAIN_ADJUSTCOMBO_MAXLEN;

			// 調整値の初期設定
			m_adjustComboBox.SelectedIndex = 0;

			// オフセットラジオボタンのチェック
			m_offsetRadioButton.Checked = true;

			// Cleared only when Load completes; the early return above leaves it set.
			m_formLoading = false; // フォームロード中フラグを下げる
		}

		#endregion	// Load時の処理

		#region 生成・破棄ヘルパーメソッド

		/** 調整モード移行指示を行う
		 @param[in]		なし
		 @retval			bool		処理終了状態
		 */
		private bool shiftMode()
		{
			OffsetGainCabHandler.OFFSETGAIN_RESULT status = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;	// 調整値結果 ステータス
			OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;	// 調整値 モード

			// 現在のモードを取得
			status = m_handler.GetMode(ref mode);

			// 取得エラーの場合はFalseを返す
			if( 0 != (int)status )
			{
				return false;
			}
			// モード不明の場合はFalseを返す
			else if( 0 == (int)mode )
			{
				// A mode value of 0 is treated as unknown and fails Initialize with a message.
				MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000022),m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return false;
			}
			// 通常モードであれば、調整モードへ移行する
			else if( OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode )
			{
				// 調整モード移行の確認のメッセージボックスを出して、YES/NO判断させる
				DialogResult result = MessageBox.Show(
					m_stringTable.GetString((GXW3StringID)2000021),
					m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Exclamation,
					MessageBoxDefaultButton.Button2);
				// NO処理
				if( DialogResult.Yes != result )
				{
					// Button2 as default makes Enter answer No; any answer but Yes keeps the
					// standard mode and fails Initialize.
					return false;
				}

				// モード変更
				status = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 1u);
				if( 0 != (int)status )
				{
					// Only a timeout gets a message; other nonzero statuses fail silently.
					if( OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == status )
					{
						MessageBox.Show(m_stringTable.GetString((GXW3StringID)2000024),m_stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_APPNAME),MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
					}
					return false;
				}
			}

			// Any nonzero mode other than standard is accepted without a shift request.
			return true;
		}
		#endregion	// 生成・破棄ヘルパーメソッド


		#region スペースキー対応
		/// <summary>
		/// Marking arrows as input keys hands them to the button as key input, so the form does not
		/// use them to move focus; the close button claims all four.
		/// </summary>
		private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Up || key == Keys.Left || key == Keys.Right || key == Keys.Down)
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// Left and Up are claimed here, so from this button only Right and Down can move focus.
		/// </summary>
		private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Left || key == Keys.Up)
			{
				e.IsInputKey = true;
			}
		}

		/// <summary>
		/// Right and Down are claimed here, the opposite pair of the details button.
		/// </summary>
		private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Right || key == Keys.Down)
			{
				e.IsInputKey = true;
			}
		}
		/// <summary>
		/// Same Left and Up pair as the details button.
		/// </summary>
		private void m_plusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Left || key == Keys.Up)
			{
				e.IsInputKey = true;
			}
		}
		/// <summary>
		/// Same Right and Down pair as the clear button.
		/// </summary>
		private void m_minusButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			Keys key = e.KeyCode;
			if (key == Keys.Right || key == Keys.Down)
			{
				e.IsInputKey = true;
			}
		}
		#endregion
		
	}
}
