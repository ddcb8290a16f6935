namespace Mileria.GXW3.Dialog.Online.OnlineOperation.AddOnManagement.Managed {

    /// <summary>
    /// EEのチェックを行った際のMessageBoxを独自に作成し表示する。
    /// </summary>
    /// <remarks>
    /// </remarks>
    public partial class EssentialExclusiveCheckMessage : System.Windows.Forms.Form {

        #region private/protectedメンバ変数
        /// <summary>
        /// SrtingTableアクセサクラスインスタンス
        /// </summary>
        private Mileria.GXW3.Resource.StringTable.Managed.StringTable m_stringTable;

        /// <summary>
        /// Addonに関する制御を行うクラスのインスタンス
        /// </summary>
        private IAddOnManagementModel m_AddOnManagementModel;

        /// <summary>
        /// メッセージ戻り値
        /// </summary>
        private AddOnManagementDialogDefine.EeCheckType m_MessageResult;

        /// <summary>
        /// ロード完了フラグ
        /// </summary>
        /// <remarks>
        /// Falseの場合はConrol操作時の処理メソッド内に処理を記述していても
        /// 実行されない。
        /// </remarks>
        private bool m_FinishedLoad;
        #endregion

        #region public/internalメンバ関数

        /// @brief EssentialExclusiveCheckMessageクラスのコンストラクタ
        /// @attention
        /// @param なし
        /// @throw なし
        /// @note
        public EssentialExclusiveCheckMessage() {
            InitializeComponent();
        }

        /// @brief ダイアログの初期化処理
        /// @attention
        /// @param addOnManagementModel IAddOnManagementModelのインスタンス
        /// @param labelText ダイアログに表示する文字列
        /// @return なし
        /// @note
        /// ダイアログに各種設定を行う
        internal void Initialize(IAddOnManagementModel addOnManagementModel, string labelText) {
            // Must be called before the dialog is shown.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable<EssentialExclusiveCheckMessage>(this);
            m_AddOnManagementModel = addOnManagementModel;

            // The label is AutoSize, so its text must be set before SetDialogSize measures it.
            SetDialogResource(labelText);
            SetDialogSize();

            // Cancel also has TabIndex 0, so by default neither confirming button has focus.
            m_cancelButton.Focus();
        }

        /// @brief ダイアログリソースの設定
        /// @attention
        /// @param labelText ダイアログに表示する文字列
        /// @return なし
        /// @throw なし
        /// @note
        /// リソース情報の設定を行う
        private void SetDialogResource(string labelText) {
            // set font
            string fontName = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_NAME);
            float fontSize = float.Parse(m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_FONT_SIZE));
            System.Drawing.Font font = new System.Drawing.Font(fontName, fontSize);
            this.Font = font;

            // label text
            m_dialogTextLabel.Text = labelText;

            // button text
            m_allYesButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_EECHECK_ALLYESBUTTON);
            m_yesButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_EECHECK_YESBUTTON);
            m_noButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_EECHECK_NOBUTTON);
            m_cancelButton.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_DLG_AOMANAGE_EECHECK_CANCELBUTTON);

            // dialog title
            this.Text = m_stringTable.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)StringID.IDS_MESSAGEBOX_TITLE);
        }

        /// @brief ダイアログサイズの設定
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        /// 表示する文字列の長さや改行の個数によってダイアログのサイズ変更を行う
        private void SetDialogSize() {
            // ダイアログと表示されているテキスト部分の大きさの差を計算する
            int labelWidth = m_dialogTextLabel.Width +
                                m_dialogTextLabel.Location.X + 30;
            // Thirty pixels of margin are kept right of and below the label. For example, a label
            // at (90, 9) with width 600 gives 720, so the form and panel grow by 120 over the
            // 600-wide panel. Height 12 gives 51, which is below 150, so the height is unchanged.
            int labelHeight = m_dialogTextLabel.Height +
                                m_dialogTextLabel.Location.Y + 30;
            int widthSub = labelWidth - m_panel.Width;
            int heightSub = labelHeight - m_panel.Height;

            // 差がマイナスの場合は何もしない
            if (0 < widthSub) {
                this.Width += widthSub;
                m_panel.Width += widthSub;
            }

            // 差がマイナスの場合は何もしない
            if (0 < heightSub) {
                this.Height += heightSub;
                m_panel.Height += heightSub;
                // Buttons move down by the same amount so they stay below the enlarged panel.
                m_allYesButton.Top += heightSub;
                m_yesButton.Top += heightSub;
                m_noButton.Top += heightSub;
                m_cancelButton.Top += heightSub;
            }
        }
        #endregion

        #region public/internalメンバ関数
        /// @brief 結果メッセージを取得する
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        public AddOnManagementDialogDefine.EeCheckType GetResultMessage() {
            // If the dialog is closed without a button, for example from the title bar, this
            // returns the enum's default value.
            return m_MessageResult;
        }

        /// @brief 押下ボタンを次に移動する
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        /// 現在Focusがあたっているボタンの次のボタン(AllYes→Yes→No→Cancel→AllYes)にFocusを移動する
        private void FocusNext() {
            // If no button has focus, focus does not move.
            if (m_allYesButton.Focused) {
                m_yesButton.Focus();
                return;
            }

            if (m_yesButton.Focused) {
                m_noButton.Focus();
                return;
            }

            if (m_noButton.Focused) {
                m_cancelButton.Focus();
                return;
            }

            if (m_cancelButton.Focused) {
                m_allYesButton.Focus();
                return;
            }
        }

        /// @brief 押下ボタンを前に移動する
        /// @attention
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        /// 現在Focusがあたっているボタンの前のボタン(AllYes←Yes←No←Cancel←AllYes)にFocusを移動する
        private void FocusPrev() {
            if (m_allYesButton.Focused) {
                m_cancelButton.Focus();
                return;
            }

            if (m_yesButton.Focused) {
                m_allYesButton.Focus();
                return;
            }

            if (m_noButton.Focused) {
                m_yesButton.Focus();
                return;
            }

            if (m_cancelButton.Focused) {
                m_noButton.Focus();
                return;
            }
        }

        #endregion

        #region イベントハンドラ
        /// @brief ダイアログ　ロード時の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        private void EssentialExclusiveCheckMessage_Load(object sender, System.EventArgs e) {
            // 初期化が終了したのでこれ以降は処理を続行。
            m_FinishedLoad = true;

            return;

        }

        /// @brief AllYesボタンが押下された場合の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        private void m_allYesButton_Click(object sender, System.EventArgs e) {
            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                // Clicks before Load completes leave the result unchanged.
                return;
            }

            // EEの結果を格納する
            m_MessageResult = AddOnManagementDialogDefine.EeCheckType.AllYes;

            // 終了する
            this.Close();
        }

        /// @brief Yesボタンが押下された場合の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        private void m_yesButton_Click(object sender, System.EventArgs e) {
            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                return;
            }

            // EEの結果を格納する
            m_MessageResult = AddOnManagementDialogDefine.EeCheckType.Yes;

            // 終了する
            this.Close();
        }

        /// @brief Noボタンが押下された場合の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        private void m_noButton_Click(object sender, System.EventArgs e) {
            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                return;
            }

            // EEの結果を格納する
            m_MessageResult = AddOnManagementDialogDefine.EeCheckType.No;

            // 終了する
            this.Close();
        }

        /// @brief Cancelボタンが押下された場合の処理
        /// @attention 
        /// @param なし
        /// @return なし
        /// @throw なし
        /// @note
        private void m_cancelButton_Click(object sender, System.EventArgs e) {
            // ロード中は処理を行わない
            if (!m_FinishedLoad) {
                return;
            }

            // EEの結果を格納する
            m_MessageResult = AddOnManagementDialogDefine.EeCheckType.Cancel;

            // 終了する
            this.Close();
        }
        

        /// @brief キーを押下した時に実行される処理
        /// @attention
        /// @param KeyEventArgs キーを押下した場合に行われるイベント
        /// @return なし
        /// @throw  なし
        /// @note
        /// 左右カーソルキーを押下された場合は押下キーボタンを移動する
        private void EssentialExclusiveCheckMessage_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // KeyPreview is on, so the form sees arrow keys before the focused button. Left and
            // Right wrap around the four buttons.
            switch (e.KeyCode) {
            case System.Windows.Forms.Keys.Left:    // 左キー押下時
                FocusPrev();
                return;
            case System.Windows.Forms.Keys.Right:   // 右キー押下時
                FocusNext();
                return;
            }
        }

        #endregion

    }
}
