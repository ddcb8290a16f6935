/*
 * Runs a Windows Forms dialog that writes offset and gain temperature values to the eight channels
 * of an RD8G or TD8G temperature unit. Initialize reads each channel's range switch into
 * m_aryChRangeMode and shifts the unit into offset/gain mode. Load then starts the error watch,
 * clears any pending unit error and shows each channel's range text. Typed values are filtered per
 * key and normalised to one fraction digit on Leave. A set button forces that Leave, checks the
 * selected channels against their switch's range row and asks for confirmation. It then sends the
 * values in tenths with a channel bit mask and reads the unit's error code.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Dialog.UnitTool.Common.Managed;
using GXW3StringID = Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.OffsetGainTypeR
{
    using Common = Mileria.GXW3.Resource.Common;

    /// <summary>
    ///  温度入力ユニット用ダイアログ
    /// </summary>
    public class OffsetGainTIDlg : OffsetGainDlg
    {
        #region 列挙型定義

        /// <summary>
        /// OFFSET/GAIN 設定モードの列挙型宣言
        /// </summary>
        public enum OFFSETGAIN_SETMODE : int
        {
            /// <summary>
            /// Passed to CheckRange and GetInputRange only to choose between the offset and gain
            /// input columns; both compare it after a cast to int.
            /// </summary>
            OFFSETGAIN_SETMODE_OFFSET,                  // OFFSET設定モード
            /// <summary>
            /// Takes the implicit value 1. The two methods that take this enum only test for
            /// equality with OFFSETGAIN_SETMODE_OFFSET, so this member selects the gain input
            /// column, and so would any other value that is not 0.
            /// </summary>
            OFFSETGAIN_RESULT_GAIN,                     // GAIN設定モード
        }

        #endregion

        #region 構造体定義

        /// <summary>
        /// レンジモード、表示文字列、範囲の構造体宣言
        /// </summary>
        public struct ST_RANGE_DEF
        {
            /// <summary>
            /// One row per range-switch setting of a channel. usSwitchType is matched against the
            /// value read into m_aryChRangeMode, fMinVal and fMaxVal are inclusive input limits,
            /// and szHintStr is the text shown in the range column and the guidance label.
            /// </summary>
            public ushort usSwitchType;            // レンジモード：スイッチ
            public string szSwitchTypeStr;         // レンジモード：表示文字列
            /// <summary>
            /// Lower bound for this switch setting, compared with the value as the user typed it,
            /// before GetInputRange scales it to tenths; for example, a row bound of -270.0
            /// corresponds to -2700 in the array sent to the unit.
            /// </summary>
            public float fMinVal;                  // レンジモード：最小値
            /// <summary>
            /// Upper bound for the same row. The widest value in either table is 1820.0, which
            /// GetInputRange turns into 18200, well inside the short range of the values handed to
            /// the set calls.
            /// </summary>
            public float fMaxVal;                  // レンジモード：最大値
            public string szHintStr;               // レンジモード：ヒント

            // 温度Ｉ／Ｆユニットのレンジスイッチに取り得るチャンネル毎の
            //   スイッチ種類/最小値/最大値/案内文表示 を設定
            public ST_RANGE_DEF(ushort usSwitchType,
                                string szSwitchTypeStr,
                                float fMinVal,
                                float fMaxVal,
                                string szHintStr)
            {
                // C# requires a struct constructor to assign every field before it returns, so all
                // five are set here even though CheckRange reads only the switch value and the two
                // bounds.
                this.usSwitchType = usSwitchType;
                this.szSwitchTypeStr = szSwitchTypeStr;
                this.fMinVal = fMinVal;
                this.fMaxVal = fMaxVal;
                this.szHintStr = szHintStr;
            }
        }

        #endregion

        /// <summary>
        /// ステータス表示コントロール格納用配列
        /// 指定された入力レンジ値(temporary)を文字列格納
        /// </summary>
        private string[] m_aryszOffsetTempVal = null;
        /// <summary>
        /// ステータス表示コントロール格納用配列
        /// 指定されたゲイン倍率(temporary)を文字列格納
        /// </summary>
        private string[] m_aryszGainTempVal = null;
        /// <summary>
        /// レンジモード格納用配列
        /// 　[0]： CH1 切替スイッチ（ch 8 まで）
        /// </summary>
        private ushort[] m_aryChRangeMode = null;

        /// <summary>
        /// Builds and localises the form but does not contact the unit; reading the range switches
        /// and shifting the mode happen in Initialize, and the first error read happens in Load.
        /// </summary>
        public OffsetGainTIDlg()
        {

            // The form font is chosen before the controls are created. No control sets its own
            // Font, so all of them follow the form's. The ko-KR and zh-TW cultures are fixed at 8
            // point.
            m_stringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable.CreateStringTable(this);
            // Runs before the culture check below. That check rebuilds the font from the current
            // this.Font name, style and character set, so it changes only the size and keeps
            // whatever name this step left on the form.
            FontSizeAdjustment.ChangeFontName(this, m_stringTable.GetFontName());

            if ("ko-KR" == m_stringTable.GetCulture() || "zh-TW" == m_stringTable.GetCulture())
            {
                int iFontSize = 8;
                // Only the size changes; name, style, GDI character set and vertical flag are
                // copied from the current font. GraphicsUnit.Point makes 8 a point size rather
                // than a pixel count.
                this.Font = new Font(this.Font.Name, iFontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // InitializeComponent creates every control, so all the control accesses below must
            // come after it. The designer sets AutoScaleMode.None, so the font chosen above does
            // not rescale the fixed positions and sizes given there.
            InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // Created stopped, since a new System.Windows.Forms.Timer is not enabled. Its Tick is
            // raised on the UI thread, so OnTimer cannot run while a set handler is blocking that
            // thread in a synchronous call.
            m_timer = new Timer(); 
            m_timer.Tick += new System.EventHandler(OnTimer); 
            // These inherited fields are pointed at this form's own controls, so base code that
            // works through them reaches the boxes and buttons created above. Assigning them
            // before InitializeComponent would store nulls.
            m_mfcUnitName = m_unitNameTextBox;
            m_mfcErrCode = m_errCodeTextBox;
            m_mfcUnitErrDetails = m_errDetailsButton;
            m_mfcErrClear = m_errClearButton;
            m_mfcClose = m_closeButton;

            // ユニット名 / エラーコードにReadOnly属性追加
            m_unitNameTextBox.ReadOnly = true;
            // ReadOnly boxes keep their enabled look, and their text can still be selected and
            // copied. The designer also sets TabStop false on them, so Tab skips them.
            m_errCodeTextBox.ReadOnly = true;

            //状態表示_現在設定中のレンジ表示ReadOnly属性追加
            m_RangeSetCh1TextBox.ReadOnly = true;
            // The range column is filled by DispRangeMode during Load. ReadOnly keeps the text
            // from being edited while leaving it readable, which a disabled box would grey out.
            m_RangeSetCh2TextBox.ReadOnly = true;
            m_RangeSetCh3TextBox.ReadOnly = true;
            m_RangeSetCh4TextBox.ReadOnly = true;
            m_RangeSetCh5TextBox.ReadOnly = true;
            m_RangeSetCh6TextBox.ReadOnly = true;
            m_RangeSetCh7TextBox.ReadOnly = true;
            m_RangeSetCh8TextBox.ReadOnly = true;

            // オフセット ReadOnly属性追加
            m_offsetCh1TextBox.ReadOnly = true;
            // The offset status column is written only by SetStatusDisp after a write whose error
            // code reads back as zero. Making it read-only keeps that column a record of what the
            // dialog sent, not something the user can type over.
            m_offsetCh2TextBox.ReadOnly = true;
            m_offsetCh3TextBox.ReadOnly = true;
            m_offsetCh4TextBox.ReadOnly = true;
            m_offsetCh5TextBox.ReadOnly = true;
            m_offsetCh6TextBox.ReadOnly = true;
            m_offsetCh7TextBox.ReadOnly = true;
            m_offsetCh8TextBox.ReadOnly = true;

            // ゲイン ReadOnly属性追加
            m_gainCh1TextBox.ReadOnly = true;
            // The gain status column follows the same rule as the offset column, written by
            // SetStatusDisp("m_gainCh") after a clean gain write.
            m_gainCh2TextBox.ReadOnly = true;
            m_gainCh3TextBox.ReadOnly = true;
            m_gainCh4TextBox.ReadOnly = true;
            m_gainCh5TextBox.ReadOnly = true;
            m_gainCh6TextBox.ReadOnly = true;
            m_gainCh7TextBox.ReadOnly = true;
            m_gainCh8TextBox.ReadOnly = true;

            // Every caption comes from the string table. This replaces designer placeholder texts,
            // such as the "aaa" on the column headers, before the form is shown.
            Text = m_stringTable.GetString( StringID.IDS_OSGN_DLG );
            m_headlineLabel.Text = m_stringTable.GetString( StringID.IDS_OSGN_HEADLINE );
            m_unitNameLabel.Text = m_stringTable.GetString( StringID.IDS_COMMON_UNITNAME );
            m_errCodeLabel.Text = m_stringTable.GetString( StringID.IDS_COMMON_ERRCODE );
            m_errDetailsButton.Text = m_stringTable.GetString( StringID.IDS_COMMON_DETAIL_BTN );
            m_errClearButton.Text = m_stringTable.GetString( StringID.IDS_COMMON_CLEAR_BTN );
            m_groupBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_DLG );
            m_chSelectLabel.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHSELECT );
            m_offsetStateLabel.Text = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETSTATE );
            m_gainStateLabel.Text = m_stringTable.GetString( StringID.IDS_OSGN_GAINSTATE );

            // The loops in this file find these check boxes by Name, never by caption, so the
            // localised text here can be any length or wording without affecting channel
            // selection.
            m_offsetCh1CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL1 );
            m_offsetCh2CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL2 );
            m_offsetCh3CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL3 );
            m_offsetCh4CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL4 );
            m_offsetCh5CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL5 );
            m_offsetCh6CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL6 );
            m_offsetCh7CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL7 );
            m_offsetCh8CheckBox.Text = m_stringTable.GetString( StringID.IDS_OSGN_CHANNEL8 );

            m_offsetButton.Text = m_stringTable.GetString( StringID.IDS_OSGN_SETOFFSET );
            m_gainButton.Text = m_stringTable.GetString( StringID.IDS_OSGN_SETGAIN );
            
            m_description.Text = m_stringTable.GetString(StringID.IDS_OSGN_DES_OSGN_TI);
            
            m_closeButton.Text = m_stringTable.GetString( StringID.IDS_OSGN_CLOSEBTN );

            m_rangeModeLabel.Text    = m_stringTable.GetString(StringID.IDS_OSGN_RANGEMODE);
            m_offsetTempValueLabel.Text = m_stringTable.GetString(StringID.IDS_OSGN_OFFSET_TEMP_VALUE);
            m_gainTempValueLabel.Text   = m_stringTable.GetString(StringID.IDS_OSGN_GAIN_TEMP_VALUE);
            // Only the first guidance line is fixed here. m_guidance2Label has no designer text
            // and stays empty until an input box is entered and ChangeGuidance fills it for that
            // channel.
            m_guidance1Label.Text    = m_stringTable.GetString(StringID.IDS_OSGN_CH_SETTING_GUIDANCE_1);
            // Each of the three arrays has one slot per channel, with index 0 for channel 1; the
            // loops and Leave handlers assume exactly eight.
            m_aryChRangeMode = new ushort[8];

            // These hold the last accepted text per channel. A null slot means nothing has been
            // accepted yet.
            m_aryszOffsetTempVal = new string[8];
            m_aryszGainTempVal = new string[8];

        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <returns></returns>
        public new bool Initialize()
        {
            // The order is base setup with 2, then the range switches, then the mode shift, then
            // OnInitDialog. The switches are read here because DispRangeMode in Load and every
            // CheckRange index m_aryChRangeMode. Any step that fails returns false at once, so the
            // module is not shifted when reading the switches fails.
            if (!base.Initialize(2))
            {
                // The base setup runs first, and nothing else in this method has run yet, so
                // returning false here leaves the range array all zeros and the unit's mode
                // unchanged.
                return false;
            }

            //レンジモード取得
            if (!m_handler.GetRangeMode(ref m_aryChRangeMode))
            {
                // GetRangeMode receives the array by ref, so it writes into the eight-slot array
                // allocated in the constructor or may replace it. Every later reader indexes slots
                // 0 to 7, so whatever is left there must still hold eight entries.
                return false;
            }

            //OFFSET/GAIN設定モードに移行
            if (!shiftMode())
            {
                return false;
            }
            // OnInitDialog is reached only after the range switches were read and the unit is in
            // offset/gain mode, so anything it does can rely on both.
            OnInitDialog();
            return true;
        }


        /// <summary>
        /// 資源開放処理
        /// </summary>
        /// <returns></returns>
        public new void Dispose()
        {
            // The new keyword hides the base Dispose instead of overriding it, so this version
            // runs only when called through an OffsetGainTIDlg reference. The client is released
            // first and the handler nulled, so a second call skips it.
            if (m_handler != null)
            {
                m_handler.DisposeDzClient();
                m_handler = null;
            }
            base.Dispose();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Only objects registered in components are disposed here. InitializeComponent in this
            // file never assigns the field, so the check finds null and skips the call. The
            // controls themselves are disposed by the Form base through its Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// OFFSET/GAIN設定モード開始
        /// </summary>
        private bool shiftMode()
        {
            // Returns true when the module is already in offset/gain mode or has been shifted into
            // it. An unknown mode refuses to continue, and the standard mode asks first.
            // Declining, or any failure, makes Initialize return false.
            OffsetGainCabHandler.OFFSETGAIN_RESULT result = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // Starts as UNKNOWN, so if GetMode reports success but does not write the mode, the
            // unknown-mode branch below is taken and the dialog refuses to continue.
            OffsetGainCabHandler.OFFSETGAIN_MODE mode = OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN;


            //OFFSET/GAIN設定モードかどうかを確認 未知のモードの場合は、処理を終了する
            result = m_handler.GetMode(ref mode);
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
            {
                // A failed mode query returns false with no message here, unlike the unknown-mode
                // case just below, which tells the user before giving up.
                return false;
            }
            string strMsg = "";
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_UNKNOWN == mode)
            {
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_INITERROR );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                // Leaves the unit in whatever mode it reported, since no shift has been requested
                // yet.
                return false;
            }

            //OFFSET/GAIN設定モードでない場合は、OFFSET/GAIN設定モードに移行
            if (OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_STANDARD == mode)
            {
                // The prompt depends on the unit family; each _QMODE code shares its family's
                // text.
                if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
                {
                    strMsg = m_stringTable.GetString(StringID.IDS_OSGN_SHIFTMODE_QUESTION_RD8G);
                }
                else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
                {
                    strMsg = m_stringTable.GetString(StringID.IDS_OSGN_SHIFTMODE_QUESTION_TD8G);
                }

                // The default is No, so the mode changes only on an explicit Yes.
                DialogResult dialogRes = MessageBox.Show(
                                                            strMsg,
                                                            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                                            MessageBoxButtons.YesNo,
                                                            MessageBoxIcon.Exclamation,
                                                            MessageBoxDefaultButton.Button2
                                                            );
                // A No answer ends the sequence. Initialize then returns false without calling
                // OnInitDialog, and no request to change mode is ever sent to the unit.
                if (DialogResult.Yes != dialogRes)
                {
                    return false;
                }

                // ※ 引数に2(温度入力ユニットExtension)を設定すること
                result = m_handler.ShiftMode(OffsetGainCabHandler.OFFSETGAIN_MODE.OFFSETGAIN_MODE_OFFSETGAIN, 2);
                // Only a timeout gets a message; any other failure returns false with no message
                // here.
                if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != result)
                {
                    if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == result)
                    {
                        strMsg = m_stringTable.GetString( StringID.IDS_OSGN_BUSYERROR );
                        MessageBox.Show(
                                        strMsg,
                                        m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk
                                        );
                    }
                    return false;
                }
            }
            // Reached after a successful shift, or straight away when the reported mode is neither
            // UNKNOWN nor STANDARD. In the second case no prompt is shown and no shift is
            // requested.
            return true;
        }


        /// <summary>
        /// エラークリアボタンを押した場合の処理
        /// </summary>
        private void OnErrorClear()
        {
            // The handler is passed by reference with 5000. A false result disables the set and
            // error buttons and leaves only Close. Load also calls this, with the watch already
            // started.
            if (!ClearError(ref m_handler, 5000))
            {
                KillButtonEnable();
            }
        }

        /// <summary>
        /// ユニットにアクセスできない場合にコントロールを使用不能にする
        /// </summary>
        /// <param name="chGroup">チャンネルグループ</param>
        private void SetCHControl(int chGroup)
        {
            // chGroup is the number of channels in use, and channels chGroup+1 to 8 are disabled.
            // chGroup 4 disables channels 5 to 8, chGroup 8 disables none, and values outside 1 to
            // 8 do nothing.
            if ((0 >= chGroup) || (8 < chGroup))
            {
                return;
            }

            int iNo = 0;
            // Six controls are looked up for each unused channel: the selection box, the offset
            // and gain status boxes, the range box, and the two input boxes. All six must exist
            // under these exact names inside m_groupBox.
            System.Windows.Forms.CheckBox checkBoxOffsetCH = null;
            System.Windows.Forms.TextBox textBoxOffsetCH = null;
            System.Windows.Forms.TextBox textBoxGainCH = null;
            System.Windows.Forms.TextBox textBoxRangeSetCH = null;
            System.Windows.Forms.TextBox textBoxTempVOffsetCH = null;
            System.Windows.Forms.TextBox textBoxTempGainCH = null;

            // The count of unused channels: with chGroup 6, 8 - 6 = 2, so the loop disables
            // channels 7 and 8.
            iNo = (8) - chGroup;

            // Nothing in this file sets these controls back to Enabled, so once disabled a channel
            // stays disabled for the life of the form. Load is the only caller here, and it passes
            // 8, so the loop body does not run on that path.
            for (int nCh = 0; nCh < iNo; ++nCh)
            {
                // The string indexer of Control.ControlCollection matches Name without regard to
                // case and returns null when nothing matches. A missing name therefore turns into
                // a null after the cast, and the Enabled assignment below throws.
                checkBoxOffsetCH = (System.Windows.Forms.CheckBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + nCh) + "CheckBox"];
                textBoxOffsetCH = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_offsetCh" + (chGroup + 1 + nCh) + "TextBox"];
                textBoxGainCH = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_gainCh" + (chGroup + 1 + nCh) + "TextBox"];
                textBoxRangeSetCH = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_RangeSetCh" + (chGroup + 1 + nCh) + "TextBox"];
                textBoxTempVOffsetCH = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_offsetTempCh" + (chGroup + 1 + nCh) + "TextBox"];
                textBoxTempGainCH = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_gainTempCh" + (chGroup + 1 + nCh) + "TextBox"];


                // チェックボックス制御
                checkBoxOffsetCH.Enabled = false;
                // オフセット制御
                textBoxOffsetCH.Enabled = false;
                // ゲイン制御
                textBoxGainCH.Enabled = false;
                // レンジテキストBox制御
                textBoxRangeSetCH.Enabled = false;
                // オフセット時、設定するレンジ制御
                textBoxTempVOffsetCH.Enabled = false;
                // ゲイン時、設定するレンジ制御
                textBoxTempGainCH.Enabled = false;
            }
        }


        /// <summary>
        /// KillButtonを使用不能に
        /// </summary>
        public override void KillButtonEnable()
        {
            // Leaves Close as the only button enabled here. Focus moves to Close because the
            // button that had focus may just have been disabled.
            m_offsetButton.Enabled  = false;
            // Only the four action buttons are turned off. The channel check boxes and input boxes
            // stay usable, so the user can still read and edit values, but nothing can be sent
            // until the buttons come back.
            m_gainButton.Enabled    = false;
            m_errClearButton.Enabled  = false;
            m_errDetailsButton.Enabled  = false;
            m_closeButton.Focus();

        }


        /// <summary>
        /// CH選択チェックボックスの状態より、動作対象CHをビット形式で取得
        /// </summary>
        /// <returns>ビット形式化された動作対象CH情報</returns>
        private ushort GetChSelectInfo()
        {
            // Channel n sets bit n-1: channels 1 and 3 give 0x0005, and all eight give 0x00FF.
            // Zero means nothing is selected, which both set handlers reject before contacting the
            // module. Check boxes are found by their designer Name, so a renamed box makes the
            // indexer return null and the property access after the cast throw.
            ushort usRetCh = 0x0000;

            // ＣＨ選択チェックボックスのチェック有無より、動作対象ＣＨを取得
            for (int nCh = 1; nCh <= 8; ++nCh)
            {
                // The shifted value is an int and is cast back to ushort. With nCh at most 8 the
                // highest bit is 0x80, so the cast never drops a bit and the mask never exceeds
                // 0x00FF.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + (nCh) + "CheckBox"]).Checked)
                {
                    // bitON
                    usRetCh |= (ushort)(1 << (nCh - 1));
                }
            }
            return usRetCh;
        }


        /// <summary>
        /// ステータス状態を"ー"で表示
        /// </summary>
        /// <param name="controlID">ステータス表示エリアのコントロールの名前</param>
        private void SetStatusDisp(string controlID)
        {
            // controlID is the name prefix of a status column, "m_offsetCh" or "m_gainCh"; the
            // channel number and "TextBox" are appended. Only checked channels are overwritten;
            // the others keep their previous status.
            string strTmp = "";

            // Every checked channel gets the same text, so it is fetched once before the loop
            // instead of once per channel.
            strTmp = m_stringTable.GetString( StringID.IDS_OSGN_CHSIGH );
            for (int nCh = 1; nCh <= 8; ++nCh)
            {
                // The selection is read from the check boxes at call time, not from the mask that
                // was sent. Both set handlers call this straight after the error-code read with no
                // prompt in between, so the two match.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + (nCh) + "CheckBox"]).Checked)
                {
                    ((TextBox)m_groupBox.Controls[controlID + (nCh) + "TextBox"]).Text = strTmp;
                }
            }
        }


        /// <summary>
        /// OFFSET設定ボタンに対する処理
        /// </summary>
        private void OnSetOffset()
        {
            // The order matters. The error flag is checked first, while the watch is still
            // running, so that exit has nothing to restart. The error watch is stopped next so the
            // timer does not poll during the exchange. Then come the channel selection, the range
            // check and the confirmation. Every exit after the watch stops restarts it with 5000,
            // except the two communication failures: these set m_commErr and leave the watch
            // stopped with the buttons disabled.
            Cursor.Current = Cursors.WaitCursor; // 砂時計

            // Every return path below sets Cursor.Current back to Default, including the early
            // ones taken before the error watch is stopped.
            string strMsg = "";
            // Eight slots in channel order, matching bit n-1 of the mask for channel n.
            // GetInputRange fills them in tenths only after the confirmation prompt is accepted.
            short[] arysTempVal = new short[8];


            // エラーフラグが上がっている場合はエラー表示
            if (GetErrFlg())
            {
                // Refused while the error flag is set; clear the module error first.
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETERROR );
                // This message is the same text shown after a write that comes back with a nonzero
                // error code. The user is refused before any selection, range check or prompt
                // takes place.
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk
                                );

                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // タイマーコントロールの停止：エラー状態の常時監視を停止する
            StopErrorWatch();


            // CH選択CBの状態情報取得
            // ステータス表示コントロール格納用配列を初期化, offset入力値取得
            ushort usSetTargetCH = 0x0000;
            // Tested before CheckRange so an empty selection gets its own message instead of
            // passing the range check with nothing to check.
            if ((usSetTargetCH = GetChSelectInfo()) == 0)
            {
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETNOCH );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk
                                );

                // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(5000);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // Text that reaches this check has either passed CheckDetailFormat on Leave or is
            // empty, because the input boxes start with no designer text and a rejected entry is
            // reset. CheckRange refuses empty text before it tries to parse.
            if (!this.CheckRange(OFFSETGAIN_SETMODE.OFFSETGAIN_SETMODE_OFFSET))
            {
                // The offset and gain paths use different range messages: this one for offset,
                // IDS_OSGN_RANGE_ERROR_GAIN for gain. The focused box is already the offending
                // one, because CheckRange moved focus there.
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_RANGE_ERROR);
                MessageBox.Show(
                    strMsg,
                    m_stringTable.GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk
                    );

                StartErrorWatch(5000);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // The confirmation text depends on the unit family in the same way as the mode prompt
            // in shiftMode. Each _QMODE code shares the text of its family.
            if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
            {
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_QUESTION_RD8G);
            }
            else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
            {
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_QUESTION_TD8G);
            }

            // The default button is No (Button2), so pressing Enter on the prompt cancels the
            // write.
            DialogResult dialogRes = MessageBox.Show(
                                                        strMsg,
                                                        m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                        System.Windows.Forms.MessageBoxDefaultButton.Button2
                                                        );

            if (DialogResult.Yes != dialogRes)
            {
                // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(5000);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // Read after the confirmation, so the values sent are those that passed CheckRange;
            // the prompt is modal, so the boxes cannot change in between.
            GetInputRange(ref arysTempVal, OFFSETGAIN_SETMODE.OFFSETGAIN_SETMODE_OFFSET);

            //ステータスを初期化
            m_progress_Label.Text = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETSETTING );
            // Refresh paints the progress text now. The set call below is synchronous and blocks
            // the UI thread, so without Refresh the label would not appear until the call returns.
            m_progress_Label.Refresh();

            OffsetGainCabHandler.OFFSETGAIN_RESULT hrCom;
            // Example: channels 1 and 3 checked, holding "25.0" and "-5.5", go out as mask 0x0005
            // and values {250, 0, -55, 0, 0, 0, 0, 0}. The call blocks until the handler returns a
            // result.
            hrCom = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;
            // OFFSET値設定要求（同期呼出し）
            hrCom = m_handler.SetOffsetTI(usSetTargetCH, arysTempVal);

            // FAILURE is treated as lost communication: no message, the watch stays stopped and
            // the buttons are disabled. TIMEOUT, handled next, is recoverable and restarts the
            // watch. Any other result goes on to the error-code read.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == hrCom)
            {
                // エラー状態の常時監視を停止：ErrStatus()に設定されているタイマをストップする
                m_commErr = true;

                // Detailボタン CLOSEボタン以外を不使用とする
                KillButtonEnable();
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                // m_commErr is an inherited field that this file only ever sets to true. Because
                // StartErrorWatch is not called on this path, no further polling happens, and
                // Close is the only action left.
                return;
            }
            else if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == hrCom)
            {
                // On timeout the status column and the settings flag are left as they were. The
                // watch is restarted below, so the user can try the same write again.
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETTIMEOUT );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk
                                );

                // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(5000);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // エラー情報の更新 エラーがなければ画面ステータスを上書きする
            ushort usErrCode = 0x0000;

            // The write result alone is not enough; the module's error code, read afterwards,
            // decides whether the status column changes.
            hrCom = m_handler.GetErrorCode(ref usErrCode);

            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != hrCom)
            {
                // エラー状態の常時監視を停止：ErrStatus()に設定されているタイマをストップする
                m_commErr = true;

                // Detailボタン CLOSEボタン以外を不使用とする
                KillButtonEnable();
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // A nonzero code leaves the status column and the settings flag untouched. Only a
            // clean code marks the selected channels and sets the flag.
            if (usErrCode != 0)
            {
                // エラーに応じたエラーコントロールの変更
                ChangeErrorControls(usErrCode, true);

                // ユニットのCHOFFSET状態上書き
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETERROR );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk
                                );
            }
            else
            {
                // エラーに応じたエラーコントロールの変更
                ChangeErrorControls(usErrCode, false);

                // 指定CHを"？"で上書き
                SetStatusDisp("m_offsetCh");

                // 設定済みフラグON
                SetSettingFlg(true);
            }

            //ステータスを初期化
            m_progress_Label.Text = "";
            // Refresh is called again so the cleared label is painted at once, before the watch
            // restarts and the cursor returns to normal.
            m_progress_Label.Refresh();

            // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
            StartErrorWatch(5000);
            // カーソルを元に戻す  砂時計復元
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// GAIN設定ボタンに対する処理
        /// </summary>
        private void OnSetGain()
        {
            // Same sequence as OnSetOffset, but using the gain input column, the gain prompts and
            // SetGainTI.
            Cursor.Current = Cursors.WaitCursor;

            string strMsg = "";
            short[] arysTempVal = new short[8];


            // エラーフラグが上がっている場合はエラー表示
            if (GetErrFlg())
            {
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETERROR );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // タイマーコントロールの停止：エラー状態の常時監視を停止する
            StopErrorWatch();

            // CH選択CBの状態情報取得
            // ステータス表示コントロール格納用配列を初期化, GAIN入力値取得
            ushort usSetTargetCH = 0x0000;
            if ((usSetTargetCH = GetChSelectInfo()) == 0)
            {
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETNOCH );

                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk
                                );

                // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // Passing the gain member makes CheckRange read the m_gainTempCh boxes. The bounds
            // come from the same table rows as for offset, so a gain value must also lie inside
            // the channel's range.
            if (!this.CheckRange(OFFSETGAIN_SETMODE.OFFSETGAIN_RESULT_GAIN))
            {
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_RANGE_ERROR_GAIN);
                MessageBox.Show(
                    strMsg,
                    m_stringTable.GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk
                    );

                StartErrorWatch(5000);
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
            {
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_QUESTION_GAIN_RD8G);
            }
            else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
            {
                strMsg = m_stringTable.GetString(StringID.IDS_OSGN_QUESTION_GAIN_TD8G);
            }

            DialogResult dialogRes = MessageBox.Show(
                                                        strMsg,
                                                        m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                                        System.Windows.Forms.MessageBoxButtons.YesNo,
                                                        System.Windows.Forms.MessageBoxIcon.Exclamation,
                                                        System.Windows.Forms.MessageBoxDefaultButton.Button2
                                                        );

            if (DialogResult.Yes != dialogRes)
            {
                // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(5000);

                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // Gain values go through the same tenths conversion as offset, so "1200.0" in a gain
            // box is sent as 12000.
            GetInputRange(ref arysTempVal, OFFSETGAIN_SETMODE.OFFSETGAIN_RESULT_GAIN);

            //ステータスを初期化
            m_progress_Label.Text = m_stringTable.GetString( StringID.IDS_OSGN_GAINSETTING );
            m_progress_Label.Refresh();

            OffsetGainCabHandler.OFFSETGAIN_RESULT hrCom;
            hrCom = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            // SetGainTI receives the same mask and eight-slot array layout as SetOffsetTI. Only
            // the gain column's values and the prompt chosen above differ.
            hrCom = m_handler.SetGainTI(usSetTargetCH, arysTempVal);

            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE == hrCom)
            {
                // エラー状態の常時監視を停止：ErrStatus()に設定されているタイマをストップする
                m_commErr = true;

                // Detailボタン CLOSEボタン以外を不使用とする
                KillButtonEnable();
                // カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }

            // This is a plain if rather than the else-if used in OnSetOffset. Since a FAILURE
            // result has already returned, the two branches behave the same way.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_TIMEOUT == hrCom)
            {
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_GAINTIMEOUT );
                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
		
		        // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
                StartErrorWatch(5000);
				// カーソルを元に戻す  砂時計復元
                Cursor.Current = Cursors.Default;
                return;
            }


            // エラー情報の更新 エラーがなければ画面ステータスを上書きする
            ushort usErrCode = 0;
            hrCom = m_handler.GetErrorCode(ref usErrCode);

            // From here on the sequence matches OnSetOffset. A failed error-code read leaves the
            // watch stopped with only Close enabled, and a nonzero code leaves the gain status
            // column untouched.
            if (OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS != hrCom)
            {
                m_commErr = true;
                KillButtonEnable();
                Cursor.Current = Cursors.Default;
                return;
            }

            if (usErrCode != 0)
            {
                // エラーに応じたエラーコントロールの変更
                ChangeErrorControls(usErrCode, true);

                // ユニットのCHGAIN状態上書き
                strMsg = m_stringTable.GetString( StringID.IDS_OSGN_OFFSETERROR );

                MessageBox.Show(
                                strMsg,
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk
                                );
            }
            else
            {
                // エラーに応じたエラーコントロールの変更
                ChangeErrorControls(usErrCode, false);

                // 指定CHを"？"で上書き
                SetStatusDisp("m_gainCh");

                // 設定済みフラグON
                SetSettingFlg(true);
            }

            //ステータスを初期化
            m_progress_Label.Text = "";
            m_progress_Label.Refresh();

            // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
            StartErrorWatch(5000);
            // カーソルを元に戻す  砂時計復元
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// 入力レンジと切り替えレンジのチェック
        /// </summary>
        /// <param name="OFFSETGAIN_SETMODE">Gainモード</param>
        /// <returns>チェック結果</returns>
        private bool CheckRange(OFFSETGAIN_SETMODE OFFSETGAIN_SETMODE)
        {
            // The two tables below are repeated in DispRangeMode and ChangeGuidance. A change to a
            // switch value, bound or hint must be made in all three copies, or the hint shown and
            // the range enforced will differ. RD8G unit codes use only the first table, and TD8G
            // codes use only the second.
            float fVal = 0;
            // Example: on a TD8G unit whose channel 2 switch reads 2, the row is -210.0 to 1200.0,
            // so "1200.0" passes and "1200.1" fails. On an RD8G unit with switch 4 the row is 0.0
            // to 200.0, so "-0.1" fails.
            ushort usRangeMode = 0;
            // ST_RANGE_DEF配列定義 レンジモード：スイッチ レンジモード：表示文字列 レンジモード：最小値 レンジモード：最大値 レンジモード：ヒント
            //上位側ST_RANGE_DEFの配列内容は、R60RD8-G対応分の各レンジモードの定義
            //下位は、R60TD8-G
            //上位側レンジ定義
            ST_RANGE_DEF[] stRD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE),               -200.0f,    850.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE),                -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE),     -180.0f,    600.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE), -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE),               0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE),                  0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE_HINT)),
                    new ST_RANGE_DEF(8, m_stringTable.GetString(StringID.IDS_RD8G_OFF),                   -60.0f,    250.0f,  m_stringTable.GetString(StringID.IDS_RD8G_OFF_HINT)),
                    new ST_RANGE_DEF(9, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE), -200.0f, 650.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE_HINT)),
                };
            //下位側レンジ定義
            ST_RANGE_DEF[] stTD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE), -270.0f, 1370.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE), -270.0f, 1000.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE), -210.0f, 1200.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE), -270.0f,  400.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE),    0.0f, 1820.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE_HINT)),
                    new ST_RANGE_DEF(6, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE_HINT)),
                    new ST_RANGE_DEF(7, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE), -270.0f, 1300.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE_HINT)),
                };


            // Only channels whose selection box is checked are examined. The first failing channel
            // ends the check and takes the focus, so later channels are not looked at until it is
            // corrected. With no channel checked the result is true, which is why both set
            // handlers test the selection first.
            for (int nCh = 0; nCh < 8; ++nCh)
            {
                // nCh runs from 0 to 7 while the control names use nCh + 1. The slot read from
                // m_aryChRangeMode is therefore the one for the channel named by the box.
                if (((CheckBox)m_groupBox.Controls["m_offsetCh" + (nCh + 1) + "CheckBox"]).Checked)
                {
                    string strInput = "";
                    TextBox TempBox;

                    // 入力された文字列を取得
                    if ((int)OFFSETGAIN_SETMODE == (int)OFFSETGAIN_SETMODE.OFFSETGAIN_SETMODE_OFFSET)
                    {
                        TempBox = (TextBox)m_groupBox.Controls["m_offsetTempCh" + (nCh + 1) + "TextBox"];
                    }
                    else
                    {
                        TempBox = (TextBox)m_groupBox.Controls["m_gainTempCh" + (nCh + 1) + "TextBox"];
                    }
                    // The offset and gain columns share this check; the mode argument only chooses
                    // which text box supplies the value.
                    strInput = TempBox.Text;

                    // 入力されていない場合は無条件に該当コントロールにFocus
                    if ("" == strInput)
                    {
                        // An empty box fails here even though CheckDetailFormat accepts empty
                        // text, so a selected channel cannot be written without a value.
                        TempBox.Focus();
                        return false;
                    }

                    // 変更前の温度センサ切替用レンジ範囲取得
                    fVal = Convert.ToSingle(strInput, NumberFormat.DefaultInfo);
                    // The channel's range switch selects the table row. Bounds are inclusive, so a
                    // value equal to fMinVal or fMaxVal passes. If the switch value has no row in
                    // this unit's table (6 or 7 on the RD8G table, for example), the loop finds
                    // nothing and the value is accepted without a bound check. The same happens
                    // for a unit code outside the four handled ones.
                    usRangeMode = m_aryChRangeMode[nCh];
                    // 仕様比較 ユニット別
                    if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode)||(INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
                    {
                        // 上位 RD8G の場合
                        for (int index = 0; index < stRD8G_RANGE_DEF.Length; index++)
                        {
                            // The inner loop stops at the first row whose switch value matches. If
                            // two rows shared a value, only the earlier row's bounds would be
                            // applied.
                            if (usRangeMode == stRD8G_RANGE_DEF[index].usSwitchType)
                            {
                                // 入力値 Check
                                if (fVal > stRD8G_RANGE_DEF[index].fMaxVal || fVal < stRD8G_RANGE_DEF[index].fMinVal)
                                {
                                    // 入力中断 該当コントロールにFocus
                                    TempBox.Focus();
                                    return false;
                                }
                                break;
                            }
                        }
                    }
                    else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
                    {
                        // 下位 TD8G の場合
                        for (int index = 0; index < stTD8G_RANGE_DEF.Length; index++)
                        {
                            // TD8G switch values run from 0 to 7 without gaps, so only a switch
                            // reading above 7 finds no row here and skips the bound check.
                            if (usRangeMode == stTD8G_RANGE_DEF[index].usSwitchType)
                            {
                                // 入力値 Check
                                if (fVal > stTD8G_RANGE_DEF[index].fMaxVal || fVal < stTD8G_RANGE_DEF[index].fMinVal)
                                {
                                    // 入力中断 該当コントロールにFocus
                                    TempBox.Focus();
                                    return false;
                                }
                                break;
                            }
                        }
                    }

                }
            }
            // True means every checked channel has non-empty text that is either inside its row's
            // bounds or has no matching row to check against.
            return true;
        }


        /// <summary>
        /// 入力レンジを取得
        /// </summary>
        /// <param name="arysTempVal">ステータス最小値</param>
        /// <param name="OFFSETGAIN_MODE">Gainモード</param>
        private void GetInputRange(ref short[] arysTempVal, OFFSETGAIN_SETMODE OFFSETGAIN_MODE)
        {
            // 格納先配列が未定義の場合は処理終了
            if (arysTempVal == null)
            {
                // A null array returns without filling anything.
                return;
            }

            // Only the four unit codes shown fill the array. Any other unit code returns early and
            // leaves the caller's array as allocated, all zeros.
            int maxCh = 0;
            // Example: "-270.0" becomes "-2700" and then -2700, and the TD8G row maximum of 1820.0
            // becomes 18200. Both fit in a short.
            short sChTempVal = 0;

            //対象ユニットの確認 
            if (INTELLIOFFSETGAIN_UNITCODE_R60RD8G  == m_unitCode
             || INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode
             || INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode
             || INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode)
            {
                //CH数を更新 
                maxCh = 8;
            }
            else
            {
                // エラー情報（コードが違うなど)           
                return;
            }


            System.Windows.Forms.TextBox textTempBox = null;

            // Each selected box must already hold the normalised text with exactly one fraction
            // digit. The decimal point is dropped and the digits are read as a whole number of
            // tenths: "123.4" becomes 1234, "-270.0" becomes -2700, "1370.0" becomes 13700. Text
            // without the point would lose the scale ("12" would give 12, not 120).
            // Convert.ToInt16 throws on anything outside -32768 to 32767, so CheckRange has to
            // pass before this runs.
            for (int nCh = 0; nCh < maxCh; ++nCh)
            {
                // ＣＨ選択チェックボックスのチェック有無より、値取得
                if (((System.Windows.Forms.CheckBox)m_groupBox.Controls["m_offsetCh" + (nCh + 1) + "CheckBox"]).Checked)
                {
                    if ((int)OFFSETGAIN_MODE == (int)OFFSETGAIN_SETMODE.OFFSETGAIN_SETMODE_OFFSET)
                    {
                        textTempBox = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_offsetTempCh" + (nCh + 1) + "TextBox"];
                    }
                    else
                    {
                        textTempBox = (System.Windows.Forms.TextBox)m_groupBox.Controls["m_gainTempCh" + (nCh + 1) + "TextBox"];
                    }

                    // 小数点を取り除いた値を設定する 
                    sChTempVal = System.Convert.ToInt16(textTempBox.Text.Replace(".", ""));

                    // Index nCh is the channel number minus one, the same position as bit nCh in
                    // the mask from GetChSelectInfo.
                    arysTempVal[nCh] = sChTempVal;
                }
                else
                {
                    // Unselected channels are written as 0 so all eight slots are defined. The
                    // channel selection itself travels separately in the bit mask from
                    // GetChSelectInfo.
                    arysTempVal[nCh] = 0;
                }
            }
        }

        /// <summary>
        /// レンジモード表示
        /// </summary>
        private void DispRangeMode()
        {
            // ST_RANGE_DEF配列定義 レンジモード：スイッチ レンジモード：表示文字列 レンジモード：最小値 レンジモード：最大値 レンジモード：ヒント
            //上位側ST_RANGE_DEFの配列内容は、R60RD8-G対応分の各レンジモードの定義
            //下位は、R60TD8-G
            //上位側レンジ定義
            ST_RANGE_DEF[] stRD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE),               -200.0f,    850.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE),                -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE),     -180.0f,    600.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE), -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE),               0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE),                  0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE_HINT)),
                    new ST_RANGE_DEF(8, m_stringTable.GetString(StringID.IDS_RD8G_OFF),                      -60.0f,  250.0f,  m_stringTable.GetString(StringID.IDS_RD8G_OFF_HINT)),
                    new ST_RANGE_DEF(9, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE), -200.0f, 650.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE_HINT)),
                };
            //下位側レンジ定義
            ST_RANGE_DEF[] stTD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE), -270.0f, 1370.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE), -270.0f, 1000.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE), -210.0f, 1200.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE), -270.0f,  400.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE),    0.0f, 1820.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE_HINT)),
                    new ST_RANGE_DEF(6, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE_HINT)),
                    new ST_RANGE_DEF(7, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE), -270.0f, 1300.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE_HINT)),
                };

            //表示処理
            for (int nCh = 0; nCh < 8; ++nCh)
            {
                // A switch value with no table row leaves the box unchanged, which for channel 1
                // is the sample text from the designer.
                ushort usRangeMode = m_aryChRangeMode[nCh];
                // 仕様比較 ユニット別
                if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode) ||( INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
                {
                    // 上位 RD8G の場合
                    for (int index = 0; index < stRD8G_RANGE_DEF.Length; index++)
                    {
                        // The range column shows the hint string, not szSwitchTypeStr.
                        if (usRangeMode == stRD8G_RANGE_DEF[index].usSwitchType)
                        {
                            ((System.Windows.Forms.TextBox)m_groupBox.Controls["m_RangeSetCh" + (nCh + 1) + "TextBox"]).Text = stRD8G_RANGE_DEF[index].szHintStr;
                            // Stops at the first matching row. Each channel is looked up on its
                            // own, so a channel without a match does not affect the others.
                            break;
                        }
                    }
                }
                else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
                {
                    // 下位 TD8G の場合
                    for (int index = 0; index < stTD8G_RANGE_DEF.Length; index++)
                    {
                        // The TD8G switch values are 0 to 7, while the RD8G table has 0 to 5, 8
                        // and 9. A channel whose switch reads outside its unit's list keeps its
                        // previous range text.
                        if (usRangeMode == stTD8G_RANGE_DEF[index].usSwitchType)
                        {
                            ((System.Windows.Forms.TextBox)m_groupBox.Controls["m_RangeSetCh" + (nCh + 1) + "TextBox"]).Text = stTD8G_RANGE_DEF[index].szHintStr;
                            // For a unit code outside the four handled ones, both branches are
                            // skipped, so every range box keeps its designer text.
                            break;
                        }
                    }
                }
                
            }
        }


        /// <summary>
        /// 入力値の確認
        /// </summary>
        /// <param name="sender">入力先テキストボックス</param>
        /// <param name="e">キー入力イベントパラメータ</param>
        private bool KeyCheck(ref object sender, ref System.Windows.Forms.KeyPressEventArgs e)
        {
            // Filters single keystrokes only. e.Handled decides whether the character is accepted;
            // the KeyPress handlers do not read the return value. Control characters pass, so text
            // pasted with Ctrl+V is not filtered here and is left to CheckDetailFormat on Leave.
            TextBox TempBox = (TextBox)sender;

            // keypressイベントをキャンセルしない
            if (char.IsControl(e.KeyChar) == true)
            {
                // Backspace arrives as a control character, so deleting is never blocked. The same
                // goes for the Ctrl+C, Ctrl+V and Ctrl+X characters.
                e.Handled = false;
                return true;
            }
            // 数値の入力の場合 入力可とする
            if (char.IsDigit(e.KeyChar) == true)
            {
                // char.IsDigit is true for any Unicode decimal digit, not only 0 to 9. The boxes
                // have ImeMode.Disable, and whatever gets through is judged again by
                // CheckDetailFormat on Leave.
                e.Handled = false;
                return true;
            }
            // 小数点の入力の場合 
            if (e.KeyChar == '.' && TempBox.Text.IndexOf('.') < 0)
            {
                // 一度も小数点の入力がされていないものは入力可とする
                e.Handled = false;
                // Only the presence of a point is checked, not its position. An existing point
                // inside the selection still blocks a new one, even though typing would replace
                // it.
                return false;
            }
            // -の入力の場合 
            if (e.KeyChar == '-' && TempBox.Text.IndexOf('-') < 0)
            {
                // 一度も-の入力がされていないものは入力可とする
                e.Handled = false;
                // '-' is allowed once at any position, so "12-" can be typed and is refused later
                // by CheckDetailFormat.
                return false;
            }
            // 入力された字が数値と.を含めた下記の範囲の文字ではない場合イベント破棄
            e.Handled = true;
            // Letters, spaces, commas and every other character are swallowed.
            return false;
        }
		
        /// <summary>
        /// レンジモードに合わせて、案内文を取得
        /// </summary>
        private void ChangeGuidance(int iCH)
        {
            // ST_RANGE_DEF配列定義 レンジモード：スイッチ レンジモード：表示文字列 レンジモード：最小値 レンジモード：最大値 レンジモード：ヒント
            //上位側ST_RANGE_DEFの配列内容は、R60RD8-G対応分の各レンジモードの定義
            //下位は、R60TD8-G
            //上位側レンジ定義
            ST_RANGE_DEF[] stRD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE),               -200.0f,    850.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_3WIRE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE),                -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RTD_2WIRE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE),     -180.0f,    600.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_KTYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE), -20.0f,    120.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_R_S_N_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE),               0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_RESISTANCE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE),                  0.0f,    200.0f,  m_stringTable.GetString(StringID.IDS_RD8G_VOLTAGE_HINT)),
                    new ST_RANGE_DEF(8, m_stringTable.GetString(StringID.IDS_RD8G_OFF),                      -60.0f,  250.0f,  m_stringTable.GetString(StringID.IDS_RD8G_OFF_HINT)),
                    new ST_RANGE_DEF(9, m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE), -200.0f, 650.0f,  m_stringTable.GetString(StringID.IDS_RD8G_THERMOCOUPLE_EJLBTUAD_TYPE_HINT)),
                };
            //下位側レンジ定義
            ST_RANGE_DEF[] stTD8G_RANGE_DEF = new ST_RANGE_DEF[]{
                    new ST_RANGE_DEF(0, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE), -270.0f, 1370.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_K_TYPE_HINT)),
                    new ST_RANGE_DEF(1, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE), -270.0f, 1000.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_E_TYPE_HINT)),
                    new ST_RANGE_DEF(2, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE), -210.0f, 1200.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_T_TYPE_HINT)),
                    new ST_RANGE_DEF(3, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE), -270.0f,  400.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_B_TYPE_HINT)),
                    new ST_RANGE_DEF(4, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE),    0.0f, 1820.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_R_TYPE_HINT)),
                    new ST_RANGE_DEF(5, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_S_TYPE_HINT)),
                    new ST_RANGE_DEF(6, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE),  -50.0f, 1760.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_J_TYPE_HINT)),
                    new ST_RANGE_DEF(7, m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE), -270.0f, 1300.0f,  m_stringTable.GetString(StringID.IDS_TD8G_THERMOCOUPLE_N_TYPE_HINT)),
                };

            // iCH is the channel number 1 to 8, read through index iCH-1, so 0 or 9 would throw.
            // Both input columns call this from their Enter handlers, so the guidance follows
            // whichever box has focus.
            ushort usRangeMode = m_aryChRangeMode[iCH-1];
            // 仕様比較 ユニット別
            if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode))
            {
                // 上位 RD8G の場合
                for (int index = 0; index < stRD8G_RANGE_DEF.Length; index++)
                {
                    // Example: on an RD8G unit with the channel's switch at 1, the label shows the
                    // common guidance, a line break, then the IDS_RD8G_RTD_2WIRE_HINT text. The
                    // label is looked up by name in the group box and is the same control as the
                    // m_guidance2Label field.
                    if (usRangeMode == stRD8G_RANGE_DEF[index].usSwitchType)
                    {
                        ((System.Windows.Forms.Label)m_groupBox.Controls["m_guidance2Label"]).Text = m_stringTable.GetString(StringID.IDS_OSGN_CH_SETTING_GUIDANCE_2)
                            + "\n" + stRD8G_RANGE_DEF[index].szHintStr;
                        break;
                    }
                }
            }
            else if ((INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
            {
                // 下位 TD8G の場合
                for (int index = 0; index < stTD8G_RANGE_DEF.Length; index++)
                {
                    // The TD8G text puts IDS_OSGN_CH_SETTING_GUIDANCE_3 between the common
                    // guidance and the hint; the RD8G text goes straight to the hint.
                    if (usRangeMode == stTD8G_RANGE_DEF[index].usSwitchType)
                    {
                        ((System.Windows.Forms.Label)m_groupBox.Controls["m_guidance2Label"]).Text = m_stringTable.GetString(StringID.IDS_OSGN_CH_SETTING_GUIDANCE_2)
                            + m_stringTable.GetString(StringID.IDS_OSGN_CH_SETTING_GUIDANCE_3)
                            + "\n" + stTD8G_RANGE_DEF[index].szHintStr;
                        // If no row matches, or the unit code is none of the four, the label keeps
                        // the text from the last box that was entered. Before any box has been
                        // entered it is empty.
                        break;
                    }
                }
            }
            
        }

        /// <summary>
        /// 入力値フォーマットのチェック処理
        /// </summary>
        /// <param name="szCheckStr">チェック対象文字列</param>
        /// <returns>false:入力値不正、true：入力値入力可</returns>
        private bool CheckDetailFormat(ref string szCheckStr)
        {
            // Returns true, possibly with the text rewritten through the ref argument, or false
            // after showing the format error. For the four handled unit codes nLimit is 1, so
            // accepted text always ends with exactly one fraction digit: "25" becomes "25.0",
            // "25.37" is cut to "25.3" (truncated, not rounded), and "-5.5" stays. Any other unit
            // code uses three digits, so "25" becomes "25.000".
            int nChCnt = 0;
            int nPointCnt = 0;
            int nPointIndex = 0;
            int nLimit = 0;
            // Only the parse target. Its value is not read after TryParse; the checks below work
            // on the string itself.
            double doubleTest;

            // 何も入力されていない場合 
            if ("" == szCheckStr)
            {
                // Empty text passes unchanged so an unused channel can stay blank; CheckRange
                // refuses it later only if that channel is selected.
                return true;
            }

            // 入力された値が不正の場合 
            if (!double.TryParse(szCheckStr, System.Globalization.NumberStyles.AllowLeadingSign |
                                           System.Globalization.NumberStyles.AllowDecimalPoint,
                                           NumberFormat.DefaultInfo, out doubleTest))
            {
                // Only a leading sign and a decimal point are allowed, so leading or trailing
                // spaces and exponent forms fail here. Pasted text such as " 12" or "1e3" is
                // refused with the format message.
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME  ),
            MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // 末尾が.の場合
            if ((szCheckStr.EndsWith(".")) || (szCheckStr.StartsWith("-.")))
            {
                // The number has already parsed, so what remains are shapes that the parse
                // tolerates but this dialog refuses: a trailing point as in "12." and a sign
                // followed directly by a point as in "-.5".
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME  ),
            MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // -が中途に入っている場合
            if (0 < (int)szCheckStr.IndexOf("-"))
            {
                // KeyCheck lets a single '-' be typed at any position, so a sign after the first
                // character, as in "12-", is refused here.
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME  ),
            MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // IndexOf returns -1 when there is no point. The padding step below treats -1 as
            // "append the whole fraction", and any other index as "top up the digits already
            // typed".
            nPointIndex = szCheckStr.IndexOf(".");
            // A point as the first character, as in ".5", is refused; the user has to type "0.5".
            if (nPointIndex == 0)
            {
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
                                m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME ),
                                MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // 省略前の長さと省略後の長さの差分から小数点の数を取得
            nPointCnt = szCheckStr.Length - szCheckStr.Replace(".", "").Length;
            // The point count is the number of characters lost by removing every '.': "1.2.3"
            // loses 2.
            if (nPointCnt > 1)
            {
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME  ),
            MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }
            // -チェック
            nChCnt = szCheckStr.Length - szCheckStr.Replace("-", "").Length;
            if (nChCnt > 1)
            {
                MessageBox.Show(m_stringTable.GetString( StringID.IDS_OSGN_INPUT_FORMAT_ERROR ),
            m_stringTable.GetString( (GXW3StringID)Common.StringID.IDS_COMMON_APPNAME  ),
            MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // 小数点以下の入力桁数を取得
            // 上位ユニットの場合、小数点第一位までNG
            // 下位ユニットの場合、小数点第三位までNG
            uint unitCode = m_unitCode;
            if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == unitCode)
             || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G == unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == unitCode))
            {
                nLimit = 1;
            }
            else
            {
                nLimit = 3;
            }

            // 指定より多い小数点以下の入力であれば切り捨て
            if ((-1 < nPointIndex) && (nLimit < (szCheckStr.Length - nPointIndex - 1)))
            {
                // Extra fraction digits are dropped, not rounded. With nLimit 1 and "12.345", the
                // point is at index 2 and Remove(4) leaves "12.3".
                szCheckStr = szCheckStr.Remove(nPointIndex + nLimit + 1);
            }

            // No point was typed, so zeros are appended to reach the required fraction width, but
            // only while the result stays within the eight-character MaxLength of the input boxes.
            // With nLimit 1, up to six characters are padded ("-270" to "-270.0", "123456" to
            // "123456.0"); seven or more are refused. With nLimit 3 the limit is four characters
            // ("1234" to "1234.000").
            if (0 > nPointIndex)
            {
                //小数点の下の桁数が0もしくは小数点以降の入力値が0の不足桁数に応じて"0"を付与
                if (3 == nLimit)
                {
                    // Example with three digits: "-12" has length 3 and becomes "-12.000". That is
                    // eight characters, exactly the MaxLength of the input boxes.
                    if (4 >= szCheckStr.Length)
                    {
                        szCheckStr = szCheckStr + ".000";
                    }else if(5 <= szCheckStr.Length)
                    {
                        MessageBox.Show(m_stringTable.GetString(StringID.IDS_OSGN_INPUT_FORMAT_ERROR),
m_stringTable.GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME),
MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
                else if (1 == nLimit)
                {
                    // Example with one digit: "-2700" has length 5 and becomes "-2700.0".
                    // "1234567" has length 7 and is refused with the format message.
                    if (6 >= szCheckStr.Length)
                    {
                        szCheckStr = szCheckStr + ".0";
                    }else if(7 <= szCheckStr.Length)
                    {
                        MessageBox.Show(m_stringTable.GetString(StringID.IDS_OSGN_INPUT_FORMAT_ERROR),
m_stringTable.GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME),
MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }
            else
            {
                // A point with fewer than three fraction digits is padded to three: "1.5" becomes
                // "1.500" and "1.25" becomes "1.250". Each padding brings the count to three, so
                // at most one of the three checks applies.
                if (3 == nLimit)
                {
                    if (2 == szCheckStr.Length - (nPointIndex + 1))
                    {
                        szCheckStr = szCheckStr + "0";
                    }
                    if (1 == szCheckStr.Length - (nPointIndex + 1))
                    {
                        szCheckStr = szCheckStr + "00";
                    }
                    if (0 == szCheckStr.Length - (nPointIndex + 1))
                    {
                        szCheckStr = szCheckStr + "000";
                    }
                }
                else if (1 == nLimit)
                {
                    if (0 == szCheckStr.Length - (nPointIndex + 1))
                    {
                        szCheckStr = szCheckStr + "0";
                    }
                }
            }
            // On true, szCheckStr holds the text that the Leave handler writes back. When a point
            // is present and nLimit is 1, no length test runs, so an entry such as "12345.6" is
            // kept as typed.
            return true;
        }

        // ------------------------------------------------ UI Event  START
        #region UI Event

        /// <summary>
        /// タイマコントロールイベント
        /// エラー状態常時監視クラスの起動
        /// </summary>
        /// <param name="sender">timer Object</param>
        /// <param name="e">EventArgs</param>
        private void OnTimer(object sender, EventArgs e)
        {
            // エラー状態の常時監視：UnitErrWatch()をコールしてエラー状態の確認および更新を行う
            TimerBase(ref m_handler, 5000);
        }


        /// <summary>
        /// ダイアログロード
        /// ctor → this.Load → this.Activated の流れなので状態遷移は基本これに従う
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void OffsetGainTIDlg_Load(object sender, EventArgs e)
        {

            // Runs after Initialize has read the range switches and shifted the mode. The error
            // watch starts before the first error read. If that read fails the dialog closes at
            // once, and because m_formLoading is still true, OnCancel skips CancelBase. A module
            // that already reports an error on opening is cleared before anything is shown.
            OffsetGainCabHandler.OFFSETGAIN_RESULT hrCom = OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_FAILURE;

            m_formLoading = true;

            // エラー状態の常時監視を開始：ErrStart()に設定されているタイマをスタートする
            StartErrorWatch(INTELLIOFFSETGAIN_TIMER_VAL_AD);

            //----ユニットのエラー状態を調べる----
            ushort usErrCode = 0x0000;

            // Uses m_handler and m_unitCode exactly as Initialize left them. The range boxes are
            // not filled until after this read and any error clear.
            hrCom = m_handler.GetErrorCode(ref usErrCode);
            if (hrCom != OffsetGainCabHandler.OFFSETGAIN_RESULT.OFFSETGAIN_RESULT_SUCCESS)
            {
                Close();
                return;
            }
            // 通知されたコードがエラー有りの場合
            if (usErrCode != 0)
            {
                // エラークリア要求
                OnErrorClear();
            }


            SetUnitName();

            // All four handled codes have eight channels. For any other unit code SetCHControl is
            // not called, so every channel stays enabled, while DispRangeMode below leaves the
            // range boxes unchanged.
            if ((INTELLIOFFSETGAIN_UNITCODE_R60RD8G == m_unitCode)||(INTELLIOFFSETGAIN_UNITCODE_R60TD8G == m_unitCode)
            || (INTELLIOFFSETGAIN_UNITCODE_R60RD8G_QMODE == m_unitCode) || (INTELLIOFFSETGAIN_UNITCODE_R60TD8G_QMODE == m_unitCode))
            {
                // With 8 every channel stays enabled; a smaller count would disable the channels
                // above it.
                SetCHControl(8);
            }

            // Depends on m_aryChRangeMode, which Initialize filled.
            DispRangeMode();

            // Cleared only on the normal path; after the early Close the flag stays true.
            m_formLoading = false;

            return;
        }


        /// <summary>
        /// ダイアログクローズ Xボタンクリック処理
		/// 当ダイアログを閉じる前に通信を停止する
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">FormClosingEventArgs</param>
        private void OnCancel(object sender, FormClosingEventArgs e)
        {
            // Skipped while loading, so the Close in Load does not reach CancelBase. Otherwise the
            // closing arguments are passed through with 2 and 5000.
            if (m_formLoading != true)
            {
                // m_handler is passed by ref, so CancelBase can change the field itself. The
                // Dispose above checks the field for null before using it. e is passed through, so
                // CancelBase sees the same closing arguments the form raised.
                CancelBase(ref m_handler, 2, 5000, e);
            }
            return;
        }


        /// <summary>
        /// OFFSETボタンクリック時の処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void OffsetButton_Click(object sender, EventArgs e)
        {
            // Focusを当コントロールを基準に設定
            if (this.ActiveControl != m_offsetButton)
            {
                // Moving focus to the button first makes the temperature box that had focus raise
                // Leave, whose handler normalises or rejects its text. A rejected entry pulls
                // focus back to that box, so ActiveControl is not the button and the click is
                // dropped before OnSetOffset can read unchecked text. Keep this step ahead of
                // OnSetOffset, because GetInputRange depends on the one-decimal form that only the
                // Leave handlers produce.
                m_offsetButton.Focus();
                // When the button is pressed from the keyboard it already has focus, so this block
                // is skipped. In that case the Leave of the last edited box ran when focus first
                // moved to the button.
                if (this.ActiveControl != m_offsetButton)
                {
                    // Focusが当コントロールに移らなかった場合は処理を抜ける
                    // OnGainSet()が処理中の可能性有り(Focusコントロールが消えるのでその場合に該当)
                    return;
                }
            }

            // 設定処理
            OnSetOffset();
            return;
        }


        /// <summary>
        /// GAINボタンクリック時処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void GainButton_Click(object sender, EventArgs e)
        {
            // Focusを当コントロールを基準に設定
            if (this.ActiveControl != m_gainButton)
            {
                // Same focus step as the offset button. The Leave handler of the box being left
                // runs first, and if it rejects the entry and refocuses that box, the gain write
                // is skipped.
                m_gainButton.Focus();
                if (this.ActiveControl != m_gainButton)
                {
                    // Focusが当コントロールに移らなかった場合は処理を抜ける
                    // OnOffsetSet()が処理中の可能性有り(Focusコントロールが消えるのでその場合に該当)
                    return;
                }
            }

            // 設定処理
            OnSetGain();
            return;
        }


        /// <summary>
        /// エラー詳細表示ボタンクリック時処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ErrDetailsButton_Click(object sender, EventArgs e)
        {
            // OnUnitErrorDetails comes from the base. The button starts disabled in the designer
            // and is turned off again by KillButtonEnable.
            OnUnitErrorDetails();
        }


        /// <summary>
        /// エラークリアボタンクリック時処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ErrClearButton_Click(object sender, EventArgs e)
        {
            // This is the same path Load takes when the unit reports an error at start. The button
            // starts disabled in the designer, so it can only be pressed after something enables
            // it.
            OnErrorClear();
        }


        /// <summary>
        /// 閉じるボタンクリック時処理
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            // m_closeButton is also the form's CancelButton, so Esc clicks it. Both routes, and
            // the title-bar close, raise FormClosing and pass through OnCancel.
            this.Close();
        }

        /// <summary>
        /// 指定したOFFSET値入力エリアにFocusがあたった際に発生するイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_offsetTempCh1TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(1);
        }

        /// <summary>
        /// Each Enter handler passes its own channel number to ChangeGuidance. A wrong number here
        /// would show another channel's range while this box has focus.
        /// </summary>
        private void m_offsetTempCh2TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(2);
        }

        private void m_offsetTempCh3TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(3);
        }

        private void m_offsetTempCh4TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(4);
        }

        private void m_offsetTempCh5TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(5);
        }

        private void m_offsetTempCh6TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(6);
        }

        private void m_offsetTempCh7TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(7);
        }

        private void m_offsetTempCh8TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(8);
        }


        /// <summary>
        /// 指定したGAIN倍率入力エリアにFocusがあたった際に発生するイベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void m_gainTempCh1TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(1);
        }

        /// <summary>
        /// The gain boxes show the same per-channel range text as the offset boxes, because both
        /// columns are checked against the same table rows.
        /// </summary>
        private void m_gainTempCh2TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(2);
        }

        private void m_gainTempCh3TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(3);
        }

        private void m_gainTempCh4TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(4);
        }

        private void m_gainTempCh5TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(5);
        }

        private void m_gainTempCh6TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(6);
        }

        private void m_gainTempCh7TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(7);
        }

        private void m_gainTempCh8TextBox_Enter(object sender, EventArgs e)
        {
            // 該当チャンネルのレンジ情報
            ChangeGuidance(8);
        }

        #endregion
        // ------------------------------------------------ UI Event  END

        /// <summary>
        /// 入力値チェック及び小数点以下の桁数を強制的に調整
        /// </summary>
        private void m_offsetTempCh1TextBox_Leave(object sender, EventArgs e)
        {
            // Runs whenever focus leaves the box, including when a set button takes focus.
            // Accepted text is written back in normalised form and remembered in
            // m_aryszOffsetTempVal. Rejected text is replaced by the last accepted value for this
            // channel (null before any has been accepted), and focus is pulled back, which is what
            // makes the set button clicks abort.
            string strChkTargetStr = m_offsetTempCh1TextBox.Text;
            // CheckDetailFormat works on a local copy, so the box text changes only through the
            // assignment below. A rejected entry is never partly rewritten.
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh1TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[0] = strChkTargetStr;
            }
            else
            {
                // The format message has already been shown inside CheckDetailFormat, so this
                // branch only restores the last accepted text and pulls focus back.
                m_offsetTempCh1TextBox.Text = m_aryszOffsetTempVal[0];
                m_offsetTempCh1TextBox.Focus();
            }
            // Repaints at once, so the normalised or restored text is visible before a set handler
            // that follows starts its blocking call.
            m_offsetTempCh1TextBox.Refresh();
        }

        private void m_offsetTempCh2TextBox_Leave(object sender, EventArgs e)
        {
            // Slot 1 belongs to channel 2; every Leave handler must use its own channel's slot, or
            // a rejection restores another channel's value.
            string strChkTargetStr = m_offsetTempCh2TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh2TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[1] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh2TextBox.Text = m_aryszOffsetTempVal[1];
                m_offsetTempCh2TextBox.Focus();
            }
            m_offsetTempCh2TextBox.Refresh();
        }

        private void m_offsetTempCh3TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh3TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh3TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[2] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh3TextBox.Text = m_aryszOffsetTempVal[2];
                m_offsetTempCh3TextBox.Focus();
            }
            m_offsetTempCh3TextBox.Refresh();
        }

        private void m_offsetTempCh4TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh4TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh4TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[3] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh4TextBox.Text = m_aryszOffsetTempVal[3];
                m_offsetTempCh4TextBox.Focus();
            }
            m_offsetTempCh4TextBox.Refresh();
        }

        private void m_offsetTempCh5TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh5TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh5TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[4] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh5TextBox.Text = m_aryszOffsetTempVal[4];
                m_offsetTempCh5TextBox.Focus();
            }
            m_offsetTempCh5TextBox.Refresh();
        }

        private void m_offsetTempCh6TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh6TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh6TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[5] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh6TextBox.Text = m_aryszOffsetTempVal[5];
                m_offsetTempCh6TextBox.Focus();
            }
            m_offsetTempCh6TextBox.Refresh();
        }

        private void m_offsetTempCh7TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh7TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh7TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[6] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh7TextBox.Text = m_aryszOffsetTempVal[6];
                m_offsetTempCh7TextBox.Focus();
            }
            m_offsetTempCh7TextBox.Refresh();
        }

        private void m_offsetTempCh8TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_offsetTempCh8TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_offsetTempCh8TextBox.Text = strChkTargetStr;
                m_aryszOffsetTempVal[7] = strChkTargetStr;
            }
            else
            {
                m_offsetTempCh8TextBox.Text = m_aryszOffsetTempVal[7];
                m_offsetTempCh8TextBox.Focus();
            }
            m_offsetTempCh8TextBox.Refresh();
        }

        /// <summary>
        /// 入力値チェック及び小数点以下の桁数を強制的に調整
        /// </summary>
        private void m_gainTempCh1TextBox_Leave(object sender, EventArgs e)
        {
            // Same as the offset boxes, with the last accepted gain text kept in
            // m_aryszGainTempVal.
            string strChkTargetStr = m_gainTempCh1TextBox.Text;
            // Gain text goes through the same CheckDetailFormat as offset text, so gain values are
            // also cut or padded to one fraction digit for the four handled unit codes.
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh1TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[0] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh1TextBox.Text = m_aryszGainTempVal[0];
                m_gainTempCh1TextBox.Focus();
            }
            m_gainTempCh1TextBox.Refresh();
        }

        private void m_gainTempCh2TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh2TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh2TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[1] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh2TextBox.Text = m_aryszGainTempVal[1];
                m_gainTempCh2TextBox.Focus();
            }
            m_gainTempCh2TextBox.Refresh();
        }

        private void m_gainTempCh3TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh3TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh3TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[2] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh3TextBox.Text = m_aryszGainTempVal[2];
                m_gainTempCh3TextBox.Focus();
            }
            m_gainTempCh3TextBox.Refresh();
        }

        private void m_gainTempCh4TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh4TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh4TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[3] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh4TextBox.Text = m_aryszGainTempVal[3];
                m_gainTempCh4TextBox.Focus();
            }
            m_gainTempCh4TextBox.Refresh();
        }

        private void m_gainTempCh5TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh5TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh5TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[4] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh5TextBox.Text = m_aryszGainTempVal[4];
                m_gainTempCh5TextBox.Focus();
            }
            m_gainTempCh5TextBox.Refresh();
        }

        private void m_gainTempCh6TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh6TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh6TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[5] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh6TextBox.Text = m_aryszGainTempVal[5];
                m_gainTempCh6TextBox.Focus();
            }
            m_gainTempCh6TextBox.Refresh();
        }

        private void m_gainTempCh7TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh7TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh7TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[6] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh7TextBox.Text = m_aryszGainTempVal[6];
                m_gainTempCh7TextBox.Focus();
            }
            m_gainTempCh7TextBox.Refresh();
        }

        private void m_gainTempCh8TextBox_Leave(object sender, EventArgs e)
        {
            string strChkTargetStr = m_gainTempCh8TextBox.Text;
            if (CheckDetailFormat(ref strChkTargetStr))
            {
                m_gainTempCh8TextBox.Text = strChkTargetStr;
                m_aryszGainTempVal[7] = strChkTargetStr;
            }
            else
            {
                m_gainTempCh8TextBox.Text = m_aryszGainTempVal[7];
                m_gainTempCh8TextBox.Focus();
            }
            m_gainTempCh8TextBox.Refresh();
        }


        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyCheck sets e.Handled on the event object the text box receives. The box reads
            // that flag after this handler returns, and a true value suppresses the character.
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh5TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh6TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh7TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_offsetTempCh8TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh1TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh2TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh3TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh4TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh5TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh6TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh7TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        private new void m_gainTempCh8TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyCheck(ref sender, ref e);
        }


        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_closeButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Up) ||
                 (keyValue == Keys.Down) ||
                 (keyValue == Keys.Left) || (keyValue == Keys.Right)))
            {
                // Setting IsInputKey makes the arrow keys count as input for this button instead
                // of focus navigation, so the arrows do not move focus away from Close.
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_offsetCh1CheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Left) || (keyValue == Keys.Up)))
            {
                // On the first check box only Left and Up are kept from navigating, and on channel
                // 8 only Right and Down. The same pairing is used on the offset/gain buttons and
                // the error buttons.
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_offsetCh8CheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Right) || (keyValue == Keys.Down)))
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_offsetButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Left) || (keyValue == Keys.Up)))
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_gainButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Right) || (keyValue == Keys.Down)))
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_errDetailsButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Left) || (keyValue == Keys.Up)))
            {
                e.IsInputKey = true;
            }
        }
        /// <summary>
        ///  イベント 
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">パラメータ</param>
        private void m_errClearButton_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            Keys keyValue = e.KeyCode;
            if (((keyValue == Keys.Right) || (keyValue == Keys.Down)))
            {
                e.IsInputKey = true;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// InitializeComponent never assigns this field, so Dispose(bool) finds it null and relies
        /// on the Form base to dispose the controls.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label m_description;
        private System.Windows.Forms.Label m_errCodeLabel;
        private System.Windows.Forms.TextBox m_unitNameTextBox;
        private System.Windows.Forms.TextBox m_errCodeTextBox;
        private System.Windows.Forms.Button m_errDetailsButton;
        private System.Windows.Forms.Label m_unitNameLabel;
        private System.Windows.Forms.Button m_gainButton;
        /// <summary>
        /// Both set buttons sit inside m_groupBox. Their TabIndex values, 25 and 26, come after the
        /// sixteen input boxes (9 to 24), so tabbing reaches them last.
        /// </summary>
        private System.Windows.Forms.Button m_offsetButton;
        private System.Windows.Forms.Label m_headlineLabel;
        /// <summary>
        /// Offset status boxes share the m_offsetCh prefix with the channel check boxes. That is
        /// why every lookup appends the full "TextBox" or "CheckBox" suffix after the channel
        /// number.
        /// </summary>
        private System.Windows.Forms.TextBox m_offsetCh7TextBox;
        private System.Windows.Forms.TextBox m_offsetCh5TextBox;
        private System.Windows.Forms.Button m_errClearButton;
        private System.Windows.Forms.TextBox m_offsetCh8TextBox;
        private System.Windows.Forms.TextBox m_offsetCh6TextBox;
        private System.Windows.Forms.TextBox m_offsetCh4TextBox;
        private System.Windows.Forms.TextBox m_offsetCh3TextBox;
        private System.Windows.Forms.TextBox m_offsetCh2TextBox;
        /// <summary>
        /// Every per-channel control lives in this group box and is found by Name through its
        /// Controls collection. A control that is renamed or moved out of the group is no longer
        /// found.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBox;
        /// <summary>
        /// Gain status boxes, written by SetStatusDisp("m_gainCh") and disabled by SetCHControl for
        /// unused channels.
        /// </summary>
        private System.Windows.Forms.TextBox m_gainCh8TextBox;
        private System.Windows.Forms.TextBox m_gainCh7TextBox;
        private System.Windows.Forms.TextBox m_gainCh6TextBox;
        private System.Windows.Forms.TextBox m_gainCh5TextBox;
        private System.Windows.Forms.TextBox m_gainCh4TextBox;
        private System.Windows.Forms.TextBox m_gainCh3TextBox;
        private System.Windows.Forms.TextBox m_gainCh2TextBox;
        private System.Windows.Forms.TextBox m_gainCh1TextBox;
        private System.Windows.Forms.TextBox m_offsetCh1TextBox;
        /// <summary>
        /// The check boxes have TabIndex 1 to 8 in channel order. Only channels 1 and 8 have
        /// PreviewKeyDown handlers.
        /// </summary>
        private System.Windows.Forms.CheckBox m_offsetCh8CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh7CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh6CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh5CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh4CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh3CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh2CheckBox;
        private System.Windows.Forms.CheckBox m_offsetCh1CheckBox;
        private System.Windows.Forms.Label m_gainStateLabel;
        private System.Windows.Forms.Label m_offsetStateLabel;
        private System.Windows.Forms.Label m_chSelectLabel;
        /// <summary>
        /// Close has TabIndex 0 and DialogResult Cancel, and it is the form's CancelButton.
        /// KillButtonEnable moves focus here when the other buttons are disabled.
        /// </summary>
        private System.Windows.Forms.Button m_closeButton;
        /// <summary>
        /// Range column boxes, filled by DispRangeMode with each channel's hint text. Channel 1
        /// carries sample designer text until then.
        /// </summary>
        private System.Windows.Forms.TextBox m_RangeSetCh8TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh7TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh6TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh5TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh4TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh3TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh2TextBox;
        private System.Windows.Forms.TextBox m_RangeSetCh1TextBox;
        /// <summary>
        /// Offset input boxes: MaxLength 8 and IME disabled. Each has Enter, KeyPress and Leave
        /// handlers wired in InitializeComponent to the matching channel's methods.
        /// </summary>
        private System.Windows.Forms.TextBox m_offsetTempCh8TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh7TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh6TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh5TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh4TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh3TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh2TextBox;
        private System.Windows.Forms.TextBox m_offsetTempCh1TextBox;
        /// <summary>
        /// Gain input boxes, set up the same way as the offset input boxes. Their last accepted
        /// text is kept in m_aryszGainTempVal.
        /// </summary>
        private System.Windows.Forms.TextBox m_gainTempCh8TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh7TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh6TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh5TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh4TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh3TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh2TextBox;
        private System.Windows.Forms.TextBox m_gainTempCh1TextBox;
        private System.Windows.Forms.Label m_rangeModeLabel;
        private System.Windows.Forms.Label m_offsetTempValueLabel;
        private System.Windows.Forms.Label m_gainTempValueLabel;
        /// <summary>
        /// Filled only by ChangeGuidance, which reaches it through the group box by Name.
        /// </summary>
        private System.Windows.Forms.Label m_guidance2Label;
        private System.Windows.Forms.Label m_guidance1Label;
        /// <summary>
        /// The progress label is added to the form rather than to m_groupBox, so it is only reached
        /// through this field and never by name lookup.
        /// </summary>
        private System.Windows.Forms.Label m_progress_Label;

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_description = new System.Windows.Forms.Label();
            this.m_errCodeLabel = new System.Windows.Forms.Label();
            this.m_unitNameTextBox = new System.Windows.Forms.TextBox();
            this.m_errCodeTextBox = new System.Windows.Forms.TextBox();
            this.m_errDetailsButton = new System.Windows.Forms.Button();
            this.m_unitNameLabel = new System.Windows.Forms.Label();
            this.m_gainButton = new System.Windows.Forms.Button();
            this.m_offsetButton = new System.Windows.Forms.Button();
            this.m_headlineLabel = new System.Windows.Forms.Label();
            this.m_offsetCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_errClearButton = new System.Windows.Forms.Button();
            this.m_offsetCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_rangeModeLabel = new System.Windows.Forms.Label();
            this.m_offsetTempValueLabel = new System.Windows.Forms.Label();
            this.m_gainTempValueLabel = new System.Windows.Forms.Label();
            this.m_guidance2Label = new System.Windows.Forms.Label();
            this.m_guidance1Label = new System.Windows.Forms.Label();
            this.m_offsetTempCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetTempCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainTempCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_RangeSetCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh8TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh7TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh6TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh5TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh4TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh3TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh2TextBox = new System.Windows.Forms.TextBox();
            this.m_gainCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh1TextBox = new System.Windows.Forms.TextBox();
            this.m_offsetCh8CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh7CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh6CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh5CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh4CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh3CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh2CheckBox = new System.Windows.Forms.CheckBox();
            this.m_offsetCh1CheckBox = new System.Windows.Forms.CheckBox();
            this.m_gainStateLabel = new System.Windows.Forms.Label();
            this.m_offsetStateLabel = new System.Windows.Forms.Label();
            this.m_chSelectLabel = new System.Windows.Forms.Label();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_progress_Label = new System.Windows.Forms.Label();
            this.m_groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_description
            // 
            this.m_description.AutoSize = true;
            this.m_description.Location = new System.Drawing.Point(10, 426);
            this.m_description.Name = "m_description";
            this.m_description.Size = new System.Drawing.Size(0, 12);
            this.m_description.TabIndex = 0;
            // 
            // m_errCodeLabel
            // 
            this.m_errCodeLabel.AutoSize = true;
            this.m_errCodeLabel.Location = new System.Drawing.Point(710, 37);
            this.m_errCodeLabel.Name = "m_errCodeLabel";
            this.m_errCodeLabel.Size = new System.Drawing.Size(59, 12);
            this.m_errCodeLabel.TabIndex = 0;
            this.m_errCodeLabel.Text = "エラーコード";
            // 
            // m_unitNameTextBox
            // 
            this.m_unitNameTextBox.Location = new System.Drawing.Point(120, 34);
            this.m_unitNameTextBox.Name = "m_unitNameTextBox";
            this.m_unitNameTextBox.Size = new System.Drawing.Size(194, 19);
            this.m_unitNameTextBox.TabIndex = 0;
            this.m_unitNameTextBox.TabStop = false;
            this.m_unitNameTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errCodeTextBox
            // 
            this.m_errCodeTextBox.Location = new System.Drawing.Point(775, 34);
            this.m_errCodeTextBox.Name = "m_errCodeTextBox";
            this.m_errCodeTextBox.Size = new System.Drawing.Size(79, 19);
            this.m_errCodeTextBox.TabIndex = 0;
            this.m_errCodeTextBox.TabStop = false;
            this.m_errCodeTextBox.Text = "---";
            this.m_errCodeTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errDetailsButton
            // 
            this.m_errDetailsButton.Enabled = false;
            this.m_errDetailsButton.Location = new System.Drawing.Point(860, 32);
            this.m_errDetailsButton.Name = "m_errDetailsButton";
            this.m_errDetailsButton.Size = new System.Drawing.Size(97, 23);
            this.m_errDetailsButton.TabIndex = 2;
            this.m_errDetailsButton.UseVisualStyleBackColor = true;
            this.m_errDetailsButton.Click += new System.EventHandler(this.ErrDetailsButton_Click);
            this.m_errDetailsButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errDetailsButton_PreviewKeyDown);
            // 
            // m_unitNameLabel
            // 
            this.m_unitNameLabel.AutoSize = true;
            this.m_unitNameLabel.Location = new System.Drawing.Point(39, 37);
            this.m_unitNameLabel.Name = "m_unitNameLabel";
            this.m_unitNameLabel.Size = new System.Drawing.Size(0, 12);
            this.m_unitNameLabel.TabIndex = 0;
            // 
            // m_gainButton
            // 
            this.m_gainButton.Location = new System.Drawing.Point(815, 72);
            this.m_gainButton.Name = "m_gainButton";
            this.m_gainButton.Size = new System.Drawing.Size(118, 23);
            this.m_gainButton.TabIndex = 26;
            this.m_gainButton.UseVisualStyleBackColor = true;
            this.m_gainButton.Click += new System.EventHandler(this.GainButton_Click);
            this.m_gainButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_gainButton_PreviewKeyDown);
            // 
            // m_offsetButton
            // 
            this.m_offsetButton.AllowDrop = true;
            this.m_offsetButton.Location = new System.Drawing.Point(815, 43);
            this.m_offsetButton.Name = "m_offsetButton";
            this.m_offsetButton.Size = new System.Drawing.Size(118, 23);
            this.m_offsetButton.TabIndex = 25;
            this.m_offsetButton.UseCompatibleTextRendering = true;
            this.m_offsetButton.UseVisualStyleBackColor = true;
            this.m_offsetButton.Click += new System.EventHandler(this.OffsetButton_Click);
            this.m_offsetButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetButton_PreviewKeyDown);
            // 
            // m_headlineLabel
            // 
            this.m_headlineLabel.AutoSize = true;
            this.m_headlineLabel.Location = new System.Drawing.Point(13, 13);
            this.m_headlineLabel.Name = "m_headlineLabel";
            this.m_headlineLabel.Size = new System.Drawing.Size(0, 12);
            this.m_headlineLabel.TabIndex = 0;
            // 
            // m_offsetCh7TextBox
            // 
            this.m_offsetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh7TextBox.Location = new System.Drawing.Point(493, 172);
            this.m_offsetCh7TextBox.Name = "m_offsetCh7TextBox";
            this.m_offsetCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh7TextBox.TabIndex = 0;
            this.m_offsetCh7TextBox.TabStop = false;
            this.m_offsetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh5TextBox
            // 
            this.m_offsetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh5TextBox.Location = new System.Drawing.Point(493, 130);
            this.m_offsetCh5TextBox.Name = "m_offsetCh5TextBox";
            this.m_offsetCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh5TextBox.TabIndex = 0;
            this.m_offsetCh5TextBox.TabStop = false;
            this.m_offsetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_errClearButton
            // 
            this.m_errClearButton.Enabled = false;
            this.m_errClearButton.Location = new System.Drawing.Point(775, 61);
            this.m_errClearButton.Name = "m_errClearButton";
            this.m_errClearButton.Size = new System.Drawing.Size(182, 23);
            this.m_errClearButton.TabIndex = 3;
            this.m_errClearButton.UseVisualStyleBackColor = true;
            this.m_errClearButton.Click += new System.EventHandler(this.ErrClearButton_Click);
            this.m_errClearButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_errClearButton_PreviewKeyDown);
            // 
            // m_offsetCh8TextBox
            // 
            this.m_offsetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh8TextBox.Location = new System.Drawing.Point(493, 193);
            this.m_offsetCh8TextBox.Name = "m_offsetCh8TextBox";
            this.m_offsetCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh8TextBox.TabIndex = 0;
            this.m_offsetCh8TextBox.TabStop = false;
            this.m_offsetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh6TextBox
            // 
            this.m_offsetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh6TextBox.Location = new System.Drawing.Point(493, 151);
            this.m_offsetCh6TextBox.Name = "m_offsetCh6TextBox";
            this.m_offsetCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh6TextBox.TabIndex = 0;
            this.m_offsetCh6TextBox.TabStop = false;
            this.m_offsetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh4TextBox
            // 
            this.m_offsetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh4TextBox.Location = new System.Drawing.Point(493, 109);
            this.m_offsetCh4TextBox.Name = "m_offsetCh4TextBox";
            this.m_offsetCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh4TextBox.TabIndex = 0;
            this.m_offsetCh4TextBox.TabStop = false;
            this.m_offsetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh3TextBox
            // 
            this.m_offsetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh3TextBox.Location = new System.Drawing.Point(493, 88);
            this.m_offsetCh3TextBox.Name = "m_offsetCh3TextBox";
            this.m_offsetCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh3TextBox.TabIndex = 0;
            this.m_offsetCh3TextBox.TabStop = false;
            this.m_offsetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh2TextBox
            // 
            this.m_offsetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh2TextBox.Location = new System.Drawing.Point(493, 67);
            this.m_offsetCh2TextBox.Name = "m_offsetCh2TextBox";
            this.m_offsetCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh2TextBox.TabIndex = 0;
            this.m_offsetCh2TextBox.TabStop = false;
            this.m_offsetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_rangeModeLabel);
            this.m_groupBox.Controls.Add(this.m_offsetTempValueLabel);
            this.m_groupBox.Controls.Add(this.m_gainTempValueLabel);
            this.m_groupBox.Controls.Add(this.m_guidance2Label);
            this.m_groupBox.Controls.Add(this.m_guidance1Label);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetTempCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainTempCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_RangeSetCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_gainButton);
            this.m_groupBox.Controls.Add(this.m_offsetButton);
            this.m_groupBox.Controls.Add(this.m_offsetCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh8TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh7TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh6TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh5TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh4TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh3TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh2TextBox);
            this.m_groupBox.Controls.Add(this.m_gainCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1TextBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh8CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh7CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh6CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh5CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh4CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh3CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh2CheckBox);
            this.m_groupBox.Controls.Add(this.m_offsetCh1CheckBox);
            this.m_groupBox.Controls.Add(this.m_gainStateLabel);
            this.m_groupBox.Controls.Add(this.m_offsetStateLabel);
            this.m_groupBox.Controls.Add(this.m_chSelectLabel);
            this.m_groupBox.Location = new System.Drawing.Point(12, 87);
            this.m_groupBox.Name = "m_groupBox";
            this.m_groupBox.Size = new System.Drawing.Size(942, 327);
            this.m_groupBox.TabIndex = 1;
            this.m_groupBox.TabStop = false;
            // 
            // m_rangeModeLabel
            // 
            this.m_rangeModeLabel.AutoSize = true;
            this.m_rangeModeLabel.Location = new System.Drawing.Point(193, 17);
            this.m_rangeModeLabel.Name = "m_rangeModeLabel";
            this.m_rangeModeLabel.Size = new System.Drawing.Size(85, 12);
            this.m_rangeModeLabel.TabIndex = 0;
            this.m_rangeModeLabel.Text = "設定レンジモード";
            // 
            // m_offsetTempValueLabel
            // 
            this.m_offsetTempValueLabel.AutoSize = true;
            this.m_offsetTempValueLabel.Location = new System.Drawing.Point(385, 17);
            this.m_offsetTempValueLabel.Name = "m_offsetTempValueLabel";
            this.m_offsetTempValueLabel.Size = new System.Drawing.Size(23, 12);
            this.m_offsetTempValueLabel.TabIndex = 0;
            this.m_offsetTempValueLabel.Text = "aaa";
            // 
            // m_gainTempValueLabel
            // 
            this.m_gainTempValueLabel.AutoSize = true;
            this.m_gainTempValueLabel.Location = new System.Drawing.Point(599, 17);
            this.m_gainTempValueLabel.Name = "m_gainTempValueLabel";
            this.m_gainTempValueLabel.Size = new System.Drawing.Size(23, 12);
            this.m_gainTempValueLabel.TabIndex = 0;
            this.m_gainTempValueLabel.Text = "aaa";
            // 
            // m_guidance2Label
            // 
            this.m_guidance2Label.AutoSize = true;
            this.m_guidance2Label.Location = new System.Drawing.Point(170, 289);
            this.m_guidance2Label.Name = "m_guidance2Label";
            this.m_guidance2Label.Size = new System.Drawing.Size(0, 12);
            this.m_guidance2Label.TabIndex = 0;
            // 
            // m_guidance1Label
            // 
            this.m_guidance1Label.AutoSize = true;
            this.m_guidance1Label.Location = new System.Drawing.Point(170, 226);
            this.m_guidance1Label.Name = "m_guidance1Label";
            this.m_guidance1Label.Size = new System.Drawing.Size(0, 12);
            this.m_guidance1Label.TabIndex = 0;
            // 
            // m_offsetTempCh8TextBox
            // 
            this.m_offsetTempCh8TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh8TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh8TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh8TextBox.Location = new System.Drawing.Point(387, 193);
            this.m_offsetTempCh8TextBox.MaxLength = 8;
            this.m_offsetTempCh8TextBox.Name = "m_offsetTempCh8TextBox";
            this.m_offsetTempCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh8TextBox.TabIndex = 16;
            this.m_offsetTempCh8TextBox.Enter += new System.EventHandler(this.m_offsetTempCh8TextBox_Enter);
            this.m_offsetTempCh8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh8TextBox_KeyPress);
            this.m_offsetTempCh8TextBox.Leave += new System.EventHandler(this.m_offsetTempCh8TextBox_Leave);
            // 
            // m_offsetTempCh7TextBox
            // 
            this.m_offsetTempCh7TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh7TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh7TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh7TextBox.Location = new System.Drawing.Point(387, 172);
            this.m_offsetTempCh7TextBox.MaxLength = 8;
            this.m_offsetTempCh7TextBox.Name = "m_offsetTempCh7TextBox";
            this.m_offsetTempCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh7TextBox.TabIndex = 15;
            this.m_offsetTempCh7TextBox.Enter += new System.EventHandler(this.m_offsetTempCh7TextBox_Enter);
            this.m_offsetTempCh7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh7TextBox_KeyPress);
            this.m_offsetTempCh7TextBox.Leave += new System.EventHandler(this.m_offsetTempCh7TextBox_Leave);
            // 
            // m_offsetTempCh6TextBox
            // 
            this.m_offsetTempCh6TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh6TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh6TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh6TextBox.Location = new System.Drawing.Point(387, 151);
            this.m_offsetTempCh6TextBox.MaxLength = 8;
            this.m_offsetTempCh6TextBox.Name = "m_offsetTempCh6TextBox";
            this.m_offsetTempCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh6TextBox.TabIndex = 14;
            this.m_offsetTempCh6TextBox.Enter += new System.EventHandler(this.m_offsetTempCh6TextBox_Enter);
            this.m_offsetTempCh6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh6TextBox_KeyPress);
            this.m_offsetTempCh6TextBox.Leave += new System.EventHandler(this.m_offsetTempCh6TextBox_Leave);
            // 
            // m_offsetTempCh5TextBox
            // 
            this.m_offsetTempCh5TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh5TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh5TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh5TextBox.Location = new System.Drawing.Point(387, 130);
            this.m_offsetTempCh5TextBox.MaxLength = 8;
            this.m_offsetTempCh5TextBox.Name = "m_offsetTempCh5TextBox";
            this.m_offsetTempCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh5TextBox.TabIndex = 13;
            this.m_offsetTempCh5TextBox.Enter += new System.EventHandler(this.m_offsetTempCh5TextBox_Enter);
            this.m_offsetTempCh5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh5TextBox_KeyPress);
            this.m_offsetTempCh5TextBox.Leave += new System.EventHandler(this.m_offsetTempCh5TextBox_Leave);
            // 
            // m_offsetTempCh4TextBox
            // 
            this.m_offsetTempCh4TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh4TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh4TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh4TextBox.Location = new System.Drawing.Point(387, 109);
            this.m_offsetTempCh4TextBox.MaxLength = 8;
            this.m_offsetTempCh4TextBox.Name = "m_offsetTempCh4TextBox";
            this.m_offsetTempCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh4TextBox.TabIndex = 12;
            this.m_offsetTempCh4TextBox.Enter += new System.EventHandler(this.m_offsetTempCh4TextBox_Enter);
            this.m_offsetTempCh4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh4TextBox_KeyPress);
            this.m_offsetTempCh4TextBox.Leave += new System.EventHandler(this.m_offsetTempCh4TextBox_Leave);
            // 
            // m_offsetTempCh3TextBox
            // 
            this.m_offsetTempCh3TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh3TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh3TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh3TextBox.Location = new System.Drawing.Point(387, 88);
            this.m_offsetTempCh3TextBox.MaxLength = 8;
            this.m_offsetTempCh3TextBox.Name = "m_offsetTempCh3TextBox";
            this.m_offsetTempCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh3TextBox.TabIndex = 11;
            this.m_offsetTempCh3TextBox.Enter += new System.EventHandler(this.m_offsetTempCh3TextBox_Enter);
            this.m_offsetTempCh3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh3TextBox_KeyPress);
            this.m_offsetTempCh3TextBox.Leave += new System.EventHandler(this.m_offsetTempCh3TextBox_Leave);
            // 
            // m_offsetTempCh2TextBox
            // 
            this.m_offsetTempCh2TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh2TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh2TextBox.Location = new System.Drawing.Point(387, 67);
            this.m_offsetTempCh2TextBox.MaxLength = 8;
            this.m_offsetTempCh2TextBox.Name = "m_offsetTempCh2TextBox";
            this.m_offsetTempCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh2TextBox.TabIndex = 10;
            this.m_offsetTempCh2TextBox.Enter += new System.EventHandler(this.m_offsetTempCh2TextBox_Enter);
            this.m_offsetTempCh2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh2TextBox_KeyPress);
            this.m_offsetTempCh2TextBox.Leave += new System.EventHandler(this.m_offsetTempCh2TextBox_Leave);
            // 
            // m_offsetTempCh1TextBox
            // 
            this.m_offsetTempCh1TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_offsetTempCh1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_offsetTempCh1TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_offsetTempCh1TextBox.Location = new System.Drawing.Point(387, 46);
            this.m_offsetTempCh1TextBox.MaxLength = 8;
            this.m_offsetTempCh1TextBox.Name = "m_offsetTempCh1TextBox";
            this.m_offsetTempCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetTempCh1TextBox.TabIndex = 9;
            this.m_offsetTempCh1TextBox.Enter += new System.EventHandler(this.m_offsetTempCh1TextBox_Enter);
            this.m_offsetTempCh1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_offsetTempCh1TextBox_KeyPress);
            this.m_offsetTempCh1TextBox.Leave += new System.EventHandler(this.m_offsetTempCh1TextBox_Leave);
            // 
            // m_gainTempCh8TextBox
            // 
            this.m_gainTempCh8TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh8TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh8TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh8TextBox.Location = new System.Drawing.Point(601, 193);
            this.m_gainTempCh8TextBox.MaxLength = 8;
            this.m_gainTempCh8TextBox.Name = "m_gainTempCh8TextBox";
            this.m_gainTempCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh8TextBox.TabIndex = 24;
            this.m_gainTempCh8TextBox.Enter += new System.EventHandler(this.m_gainTempCh8TextBox_Enter);
            this.m_gainTempCh8TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh8TextBox_KeyPress);
            this.m_gainTempCh8TextBox.Leave += new System.EventHandler(this.m_gainTempCh8TextBox_Leave);
            // 
            // m_gainTempCh7TextBox
            // 
            this.m_gainTempCh7TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh7TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh7TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh7TextBox.Location = new System.Drawing.Point(601, 172);
            this.m_gainTempCh7TextBox.MaxLength = 8;
            this.m_gainTempCh7TextBox.Name = "m_gainTempCh7TextBox";
            this.m_gainTempCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh7TextBox.TabIndex = 23;
            this.m_gainTempCh7TextBox.Enter += new System.EventHandler(this.m_gainTempCh7TextBox_Enter);
            this.m_gainTempCh7TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh7TextBox_KeyPress);
            this.m_gainTempCh7TextBox.Leave += new System.EventHandler(this.m_gainTempCh7TextBox_Leave);
            // 
            // m_gainTempCh6TextBox
            // 
            this.m_gainTempCh6TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh6TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh6TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh6TextBox.Location = new System.Drawing.Point(601, 151);
            this.m_gainTempCh6TextBox.MaxLength = 8;
            this.m_gainTempCh6TextBox.Name = "m_gainTempCh6TextBox";
            this.m_gainTempCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh6TextBox.TabIndex = 22;
            this.m_gainTempCh6TextBox.Enter += new System.EventHandler(this.m_gainTempCh6TextBox_Enter);
            this.m_gainTempCh6TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh6TextBox_KeyPress);
            this.m_gainTempCh6TextBox.Leave += new System.EventHandler(this.m_gainTempCh6TextBox_Leave);
            // 
            // m_gainTempCh5TextBox
            // 
            this.m_gainTempCh5TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh5TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh5TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh5TextBox.Location = new System.Drawing.Point(601, 130);
            this.m_gainTempCh5TextBox.MaxLength = 8;
            this.m_gainTempCh5TextBox.Name = "m_gainTempCh5TextBox";
            this.m_gainTempCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh5TextBox.TabIndex = 21;
            this.m_gainTempCh5TextBox.Enter += new System.EventHandler(this.m_gainTempCh5TextBox_Enter);
            this.m_gainTempCh5TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh5TextBox_KeyPress);
            this.m_gainTempCh5TextBox.Leave += new System.EventHandler(this.m_gainTempCh5TextBox_Leave);
            // 
            // m_gainTempCh4TextBox
            // 
            this.m_gainTempCh4TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh4TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh4TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh4TextBox.Location = new System.Drawing.Point(601, 109);
            this.m_gainTempCh4TextBox.MaxLength = 8;
            this.m_gainTempCh4TextBox.Name = "m_gainTempCh4TextBox";
            this.m_gainTempCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh4TextBox.TabIndex = 20;
            this.m_gainTempCh4TextBox.Enter += new System.EventHandler(this.m_gainTempCh4TextBox_Enter);
            this.m_gainTempCh4TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh4TextBox_KeyPress);
            this.m_gainTempCh4TextBox.Leave += new System.EventHandler(this.m_gainTempCh4TextBox_Leave);
            // 
            // m_gainTempCh3TextBox
            // 
            this.m_gainTempCh3TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh3TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh3TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh3TextBox.Location = new System.Drawing.Point(601, 88);
            this.m_gainTempCh3TextBox.MaxLength = 8;
            this.m_gainTempCh3TextBox.Name = "m_gainTempCh3TextBox";
            this.m_gainTempCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh3TextBox.TabIndex = 19;
            this.m_gainTempCh3TextBox.Enter += new System.EventHandler(this.m_gainTempCh3TextBox_Enter);
            this.m_gainTempCh3TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh3TextBox_KeyPress);
            this.m_gainTempCh3TextBox.Leave += new System.EventHandler(this.m_gainTempCh3TextBox_Leave);
            // 
            // m_gainTempCh2TextBox
            // 
            this.m_gainTempCh2TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh2TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh2TextBox.Location = new System.Drawing.Point(601, 67);
            this.m_gainTempCh2TextBox.MaxLength = 8;
            this.m_gainTempCh2TextBox.Name = "m_gainTempCh2TextBox";
            this.m_gainTempCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh2TextBox.TabIndex = 18;
            this.m_gainTempCh2TextBox.Enter += new System.EventHandler(this.m_gainTempCh2TextBox_Enter);
            this.m_gainTempCh2TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh2TextBox_KeyPress);
            this.m_gainTempCh2TextBox.Leave += new System.EventHandler(this.m_gainTempCh2TextBox_Leave);
            // 
            // m_gainTempCh1TextBox
            // 
            this.m_gainTempCh1TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_gainTempCh1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_gainTempCh1TextBox.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.m_gainTempCh1TextBox.Location = new System.Drawing.Point(601, 46);
            this.m_gainTempCh1TextBox.MaxLength = 8;
            this.m_gainTempCh1TextBox.Name = "m_gainTempCh1TextBox";
            this.m_gainTempCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainTempCh1TextBox.TabIndex = 17;
            this.m_gainTempCh1TextBox.Enter += new System.EventHandler(this.m_gainTempCh1TextBox_Enter);
            this.m_gainTempCh1TextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_gainTempCh1TextBox_KeyPress);
            this.m_gainTempCh1TextBox.Leave += new System.EventHandler(this.m_gainTempCh1TextBox_Leave);
            // 
            // m_RangeSetCh8TextBox
            // 
            this.m_RangeSetCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh8TextBox.Location = new System.Drawing.Point(99, 193);
            this.m_RangeSetCh8TextBox.Name = "m_RangeSetCh8TextBox";
            this.m_RangeSetCh8TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh8TextBox.TabIndex = 0;
            this.m_RangeSetCh8TextBox.TabStop = false;
            this.m_RangeSetCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh7TextBox
            // 
            this.m_RangeSetCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh7TextBox.Location = new System.Drawing.Point(99, 172);
            this.m_RangeSetCh7TextBox.Name = "m_RangeSetCh7TextBox";
            this.m_RangeSetCh7TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh7TextBox.TabIndex = 0;
            this.m_RangeSetCh7TextBox.TabStop = false;
            this.m_RangeSetCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh6TextBox
            // 
            this.m_RangeSetCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh6TextBox.Location = new System.Drawing.Point(99, 151);
            this.m_RangeSetCh6TextBox.Name = "m_RangeSetCh6TextBox";
            this.m_RangeSetCh6TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh6TextBox.TabIndex = 0;
            this.m_RangeSetCh6TextBox.TabStop = false;
            this.m_RangeSetCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh5TextBox
            // 
            this.m_RangeSetCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh5TextBox.Location = new System.Drawing.Point(99, 130);
            this.m_RangeSetCh5TextBox.Name = "m_RangeSetCh5TextBox";
            this.m_RangeSetCh5TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh5TextBox.TabIndex = 0;
            this.m_RangeSetCh5TextBox.TabStop = false;
            this.m_RangeSetCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh4TextBox
            // 
            this.m_RangeSetCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh4TextBox.Location = new System.Drawing.Point(99, 109);
            this.m_RangeSetCh4TextBox.Name = "m_RangeSetCh4TextBox";
            this.m_RangeSetCh4TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh4TextBox.TabIndex = 0;
            this.m_RangeSetCh4TextBox.TabStop = false;
            this.m_RangeSetCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh3TextBox
            // 
            this.m_RangeSetCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh3TextBox.Location = new System.Drawing.Point(99, 88);
            this.m_RangeSetCh3TextBox.Name = "m_RangeSetCh3TextBox";
            this.m_RangeSetCh3TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh3TextBox.TabIndex = 0;
            this.m_RangeSetCh3TextBox.TabStop = false;
            this.m_RangeSetCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh2TextBox
            // 
            this.m_RangeSetCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh2TextBox.Location = new System.Drawing.Point(99, 67);
            this.m_RangeSetCh2TextBox.Name = "m_RangeSetCh2TextBox";
            this.m_RangeSetCh2TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh2TextBox.TabIndex = 0;
            this.m_RangeSetCh2TextBox.TabStop = false;
            this.m_RangeSetCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_RangeSetCh1TextBox
            // 
            this.m_RangeSetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_RangeSetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_RangeSetCh1TextBox.Location = new System.Drawing.Point(99, 46);
            this.m_RangeSetCh1TextBox.Name = "m_RangeSetCh1TextBox";
            this.m_RangeSetCh1TextBox.Size = new System.Drawing.Size(282, 19);
            this.m_RangeSetCh1TextBox.TabIndex = 0;
            this.m_RangeSetCh1TextBox.TabStop = false;
            this.m_RangeSetCh1TextBox.Text = "K Thermocouple:-270.0 to 1370.0C(-200.0 to 1200.0C)\t";
            this.m_RangeSetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh8TextBox
            // 
            this.m_gainCh8TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh8TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh8TextBox.Location = new System.Drawing.Point(709, 193);
            this.m_gainCh8TextBox.Name = "m_gainCh8TextBox";
            this.m_gainCh8TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh8TextBox.TabIndex = 0;
            this.m_gainCh8TextBox.TabStop = false;
            this.m_gainCh8TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh7TextBox
            // 
            this.m_gainCh7TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh7TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh7TextBox.Location = new System.Drawing.Point(709, 172);
            this.m_gainCh7TextBox.Name = "m_gainCh7TextBox";
            this.m_gainCh7TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh7TextBox.TabIndex = 0;
            this.m_gainCh7TextBox.TabStop = false;
            this.m_gainCh7TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh6TextBox
            // 
            this.m_gainCh6TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh6TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh6TextBox.Location = new System.Drawing.Point(709, 151);
            this.m_gainCh6TextBox.Name = "m_gainCh6TextBox";
            this.m_gainCh6TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh6TextBox.TabIndex = 0;
            this.m_gainCh6TextBox.TabStop = false;
            this.m_gainCh6TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh5TextBox
            // 
            this.m_gainCh5TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh5TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh5TextBox.Location = new System.Drawing.Point(709, 130);
            this.m_gainCh5TextBox.Name = "m_gainCh5TextBox";
            this.m_gainCh5TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh5TextBox.TabIndex = 0;
            this.m_gainCh5TextBox.TabStop = false;
            this.m_gainCh5TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh4TextBox
            // 
            this.m_gainCh4TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh4TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh4TextBox.Location = new System.Drawing.Point(709, 109);
            this.m_gainCh4TextBox.Name = "m_gainCh4TextBox";
            this.m_gainCh4TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh4TextBox.TabIndex = 0;
            this.m_gainCh4TextBox.TabStop = false;
            this.m_gainCh4TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh3TextBox
            // 
            this.m_gainCh3TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh3TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh3TextBox.Location = new System.Drawing.Point(709, 88);
            this.m_gainCh3TextBox.Name = "m_gainCh3TextBox";
            this.m_gainCh3TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh3TextBox.TabIndex = 0;
            this.m_gainCh3TextBox.TabStop = false;
            this.m_gainCh3TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh2TextBox
            // 
            this.m_gainCh2TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh2TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh2TextBox.Location = new System.Drawing.Point(709, 67);
            this.m_gainCh2TextBox.Name = "m_gainCh2TextBox";
            this.m_gainCh2TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh2TextBox.TabIndex = 0;
            this.m_gainCh2TextBox.TabStop = false;
            this.m_gainCh2TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_gainCh1TextBox
            // 
            this.m_gainCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_gainCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_gainCh1TextBox.Location = new System.Drawing.Point(709, 46);
            this.m_gainCh1TextBox.Name = "m_gainCh1TextBox";
            this.m_gainCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_gainCh1TextBox.TabIndex = 0;
            this.m_gainCh1TextBox.TabStop = false;
            this.m_gainCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh1TextBox
            // 
            this.m_offsetCh1TextBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_offsetCh1TextBox.ForeColor = System.Drawing.Color.Blue;
            this.m_offsetCh1TextBox.Location = new System.Drawing.Point(493, 46);
            this.m_offsetCh1TextBox.Name = "m_offsetCh1TextBox";
            this.m_offsetCh1TextBox.Size = new System.Drawing.Size(100, 19);
            this.m_offsetCh1TextBox.TabIndex = 0;
            this.m_offsetCh1TextBox.TabStop = false;
            this.m_offsetCh1TextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_offsetCh8CheckBox
            // 
            this.m_offsetCh8CheckBox.AutoSize = true;
            this.m_offsetCh8CheckBox.Location = new System.Drawing.Point(21, 195);
            this.m_offsetCh8CheckBox.Name = "m_offsetCh8CheckBox";
            this.m_offsetCh8CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh8CheckBox.TabIndex = 8;
            this.m_offsetCh8CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh8CheckBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetCh8CheckBox_PreviewKeyDown);
            // 
            // m_offsetCh7CheckBox
            // 
            this.m_offsetCh7CheckBox.AutoSize = true;
            this.m_offsetCh7CheckBox.Location = new System.Drawing.Point(21, 174);
            this.m_offsetCh7CheckBox.Name = "m_offsetCh7CheckBox";
            this.m_offsetCh7CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh7CheckBox.TabIndex = 7;
            this.m_offsetCh7CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh6CheckBox
            // 
            this.m_offsetCh6CheckBox.AutoSize = true;
            this.m_offsetCh6CheckBox.Location = new System.Drawing.Point(21, 153);
            this.m_offsetCh6CheckBox.Name = "m_offsetCh6CheckBox";
            this.m_offsetCh6CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh6CheckBox.TabIndex = 6;
            this.m_offsetCh6CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh5CheckBox
            // 
            this.m_offsetCh5CheckBox.AutoSize = true;
            this.m_offsetCh5CheckBox.Location = new System.Drawing.Point(21, 132);
            this.m_offsetCh5CheckBox.Name = "m_offsetCh5CheckBox";
            this.m_offsetCh5CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh5CheckBox.TabIndex = 5;
            this.m_offsetCh5CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh4CheckBox
            // 
            this.m_offsetCh4CheckBox.AutoSize = true;
            this.m_offsetCh4CheckBox.Location = new System.Drawing.Point(21, 111);
            this.m_offsetCh4CheckBox.Name = "m_offsetCh4CheckBox";
            this.m_offsetCh4CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh4CheckBox.TabIndex = 4;
            this.m_offsetCh4CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh3CheckBox
            // 
            this.m_offsetCh3CheckBox.AutoSize = true;
            this.m_offsetCh3CheckBox.Location = new System.Drawing.Point(21, 90);
            this.m_offsetCh3CheckBox.Name = "m_offsetCh3CheckBox";
            this.m_offsetCh3CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh3CheckBox.TabIndex = 3;
            this.m_offsetCh3CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh2CheckBox
            // 
            this.m_offsetCh2CheckBox.AutoSize = true;
            this.m_offsetCh2CheckBox.Location = new System.Drawing.Point(21, 69);
            this.m_offsetCh2CheckBox.Name = "m_offsetCh2CheckBox";
            this.m_offsetCh2CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh2CheckBox.TabIndex = 2;
            this.m_offsetCh2CheckBox.UseVisualStyleBackColor = true;
            // 
            // m_offsetCh1CheckBox
            // 
            this.m_offsetCh1CheckBox.AutoSize = true;
            this.m_offsetCh1CheckBox.Location = new System.Drawing.Point(21, 48);
            this.m_offsetCh1CheckBox.Name = "m_offsetCh1CheckBox";
            this.m_offsetCh1CheckBox.Size = new System.Drawing.Size(15, 14);
            this.m_offsetCh1CheckBox.TabIndex = 1;
            this.m_offsetCh1CheckBox.UseVisualStyleBackColor = true;
            this.m_offsetCh1CheckBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_offsetCh1CheckBox_PreviewKeyDown);
            // 
            // m_gainStateLabel
            // 
            this.m_gainStateLabel.AutoSize = true;
            this.m_gainStateLabel.Location = new System.Drawing.Point(707, 17);
            this.m_gainStateLabel.Name = "m_gainStateLabel";
            this.m_gainStateLabel.Size = new System.Drawing.Size(23, 12);
            this.m_gainStateLabel.TabIndex = 0;
            this.m_gainStateLabel.Text = "aaa";
            // 
            // m_offsetStateLabel
            // 
            this.m_offsetStateLabel.AutoSize = true;
            this.m_offsetStateLabel.Location = new System.Drawing.Point(496, 17);
            this.m_offsetStateLabel.Name = "m_offsetStateLabel";
            this.m_offsetStateLabel.Size = new System.Drawing.Size(23, 12);
            this.m_offsetStateLabel.TabIndex = 0;
            this.m_offsetStateLabel.Text = "aaa";
            // 
            // m_chSelectLabel
            // 
            this.m_chSelectLabel.AutoSize = true;
            this.m_chSelectLabel.Location = new System.Drawing.Point(19, 18);
            this.m_chSelectLabel.Name = "m_chSelectLabel";
            this.m_chSelectLabel.Size = new System.Drawing.Size(0, 12);
            this.m_chSelectLabel.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_closeButton.Location = new System.Drawing.Point(847, 437);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(106, 23);
            this.m_closeButton.TabIndex = 0;
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.CloseButton_Click);
            this.m_closeButton.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.m_closeButton_PreviewKeyDown);
            // 
            // m_progress_Label
            // 
            this.m_progress_Label.AutoSize = true;
            this.m_progress_Label.Location = new System.Drawing.Point(288, 63);
            this.m_progress_Label.Name = "m_progress_Label";
            this.m_progress_Label.Size = new System.Drawing.Size(0, 12);
            this.m_progress_Label.TabIndex = 0;
            // 
            // OffsetGainTIDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_closeButton;
            this.ClientSize = new System.Drawing.Size(965, 472);
            this.Controls.Add(this.m_progress_Label);
            this.Controls.Add(this.m_description);
            this.Controls.Add(this.m_errCodeLabel);
            this.Controls.Add(this.m_unitNameTextBox);
            this.Controls.Add(this.m_errCodeTextBox);
            this.Controls.Add(this.m_errDetailsButton);
            this.Controls.Add(this.m_unitNameLabel);
            this.Controls.Add(this.m_headlineLabel);
            this.Controls.Add(this.m_errClearButton);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OffsetGainTIDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Tag = "";
            this.Text = "OffsetGainTIDlg";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnCancel);
            this.Load += new System.EventHandler(this.OffsetGainTIDlg_Load);
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
