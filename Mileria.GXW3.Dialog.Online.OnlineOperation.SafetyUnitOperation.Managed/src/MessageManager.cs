/*
 * Holds one shared instance that turns unit states and command types into display text and shows
 * the tool's message boxes. The constructor runs once, through the static field initializer. It
 * opens the string table and builds lookup maps from UnitStatus and CommandType to string IDs,
 * with a separate progress-text map for SIL3 units. The lookup methods return an empty string when
 * a key or the table is missing. Each message box takes its caption from the common
 * application-name string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyUnitOperation.Managed
{
    using Common = Mileria.GXW3.Resource.Common;

    //*****************************************************************************
    //  Class       : MessageManager
    //  Create      : 2010/xx/xx XX.XX
    //  Update      :
    //  Description : メッセージ管理クラス
    //  Store       :
    //  Restriction :
    //  Occurrence : メッセージを一元管理する
	//*****************************************************************************

    public class MessageManager
    {
        // メッセージマネージャーインスタンス
        static private MessageManager m_OwnInstance = new MessageManager();

        // ストリングテーブルアクセサ
        private StringTable m_stringTable;

        // ユニットステータスのストリングIDマップ
        private readonly Dictionary<UnitStatus, GXW3StringID> m_UnitStatusStringID;

        // 実行確認ストリングIDマップ
        private readonly Dictionary<CommandType, GXW3StringID> m_ConfirmExcStringID;

        // プログレスウィンドウストリングIDマップ
        private readonly Dictionary<CommandType, Tuple<GXW3StringID, GXW3StringID, GXW3StringID>> m_ProgressStringID;

        // SIL3ユニット用プログレスウィンドウストリングIDマップ
        private readonly Dictionary<CommandType, Tuple<GXW3StringID, GXW3StringID, GXW3StringID>> m_SIL3ProgressStringID;


        /// <summary>
        /// Callers such as CommunicationMethod reach the maps and message boxes only through this
        /// instance, because the constructor is private.
        /// </summary>
        public static MessageManager Instance { get { return m_OwnInstance; } }

        // コンストラクタ
        private MessageManager()
        {
            // The string table is tied to this instance. GetString and GetAppFontName return "" if
            // it is null, so every text lookup falls back to an empty string.
            m_stringTable = StringTable.CreateStringTable(this);

            // ユニットステータスストリングID対応表
            m_UnitStatusStringID = new Dictionary<UnitStatus, GXW3StringID>
            {{UnitStatus.None, GXW3StringID.ES_STR_STSGRID_NONE},
            {UnitStatus.StopError, GXW3StringID.ES_STR_STSGRID_NONE},
            {UnitStatus.UST_Valid, GXW3StringID.ES_STR_STSGRID_STOP_MES1},
            {UnitStatus.UST_Invalid, GXW3StringID.ES_STR_STSGRID_MASK_MES1},
            {UnitStatus.UST_ResetWaitValid, GXW3StringID.ES_STR_STSGRID_STOP_MES2},
            {UnitStatus.UST_ResetWaitInvalid, GXW3StringID.ES_STR_STSGRID_MASK_MES2},
            {UnitStatus.LED_Executing, GXW3StringID.ES_STR_STSGRID_LED_RUN},
            {UnitStatus.LED_Stopping, GXW3StringID.ES_STR_STSGRID_LED_OFF},
            {UnitStatus.LED_ExecError, GXW3StringID.ES_STR_STSGRID_LED_ERROR},
            {UnitStatus.WAR_Timeout, GXW3StringID.ES_STR_STSGRID_TIMEOUT},
            {UnitStatus.ERR_Unsupported, GXW3StringID.ES_STR_STSGRID_NOT_SUPPORT_MESSAGE},
            {UnitStatus.ERR_Compare, GXW3StringID.ES_STR_STSGRID_MISMATCH_MESSAGE1},
            {UnitStatus.ERR_Validation1, GXW3StringID.ES_STR_STSGRID_ERROR_MESSAGE1},
            {UnitStatus.ERR_Validation2, GXW3StringID.ES_STR_STSGRID_ERROR_MESSAGE2},
            {UnitStatus.ERR_Invalidation1, GXW3StringID.ES_STR_STSGRID_CANCEL_ERROR1},
            {UnitStatus.ERR_Invalidation2, GXW3StringID.ES_STR_STSGRID_CANCEL_ERROR2}};
            
            // 実行確認ストリングID対応表
            m_ConfirmExcStringID = new Dictionary<CommandType, GXW3StringID>
            {{CommandType.Update, GXW3StringID.ES_STR_COMFIRM_UPDATE},
            {CommandType.Valid, GXW3StringID.ES_STR_COMFIRM_VALID},
            {CommandType.Invalid, GXW3StringID.ES_STR_COMFIRM_INVALID},
            {CommandType.LEDStart, GXW3StringID.ES_STR_COMFIRM_OBSERVES},
            {CommandType.LEDStop, GXW3StringID.ES_STR_COMFIRM_NOOBSERVES}};

            // プログレスウィンドウストリングID対応表
            m_ProgressStringID = new Dictionary<CommandType, Tuple<GXW3StringID, GXW3StringID, GXW3StringID>>()
            {
                {CommandType.Update, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE1, GXW3StringID.ES_STR_PROGRESS_UPDATE, GXW3StringID.ES_STR_PROGRESS_MESSAGE1)},
                {CommandType.Valid, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE1, GXW3StringID.ES_STR_PROGRESS_VALID, GXW3StringID.ES_STR_PROGRESS_MESSAGE2)},
                {CommandType.Invalid, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE1, GXW3StringID.ES_STR_PROGRESS_INVALID, GXW3StringID.ES_STR_PROGRESS_MESSAGE3)},
                {CommandType.LEDStart, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE2, GXW3StringID.ES_STR_PROGRESS_LEDSTART, GXW3StringID.ES_STR_PROGRESS_MESSAGE4)},
                {CommandType.LEDStop, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE2, GXW3StringID.ES_STR_PROGRESS_LEDSTOP, GXW3StringID.ES_STR_PROGRESS_MESSAGE5)}
            };
			
			// The SIL3 map has no Invalid entry, so an Invalid command on a SIL3 unit uses the
			// regular progress texts. Only the LED start and stop middle IDs differ from the
			// regular map.
			m_SIL3ProgressStringID = new Dictionary<CommandType, Tuple<GXW3StringID, GXW3StringID, GXW3StringID>>()
            {
                {CommandType.Update, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE1, GXW3StringID.ES_STR_PROGRESS_UPDATE, GXW3StringID.ES_STR_PROGRESS_MESSAGE1)},
                {CommandType.Valid, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE1, GXW3StringID.ES_STR_PROGRESS_VALID, GXW3StringID.ES_STR_PROGRESS_MESSAGE2)},
                {CommandType.LEDStart, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE2, GXW3StringID.ES_STR_PROGRESS_LEDSTART_SIL3, GXW3StringID.ES_STR_PROGRESS_MESSAGE4)},
                {CommandType.LEDStop, new Tuple<GXW3StringID,GXW3StringID,GXW3StringID>(GXW3StringID.ES_STR_PROGRESS_TITLE2, GXW3StringID.ES_STR_PROGRESS_LEDSTOP_SIL3, GXW3StringID.ES_STR_PROGRESS_MESSAGE5)}
            };
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.GetAppFontName
        // 戻 り 値 : string
        // 機能概要 : アプリケーションで使用するフォント名を取得する
        // 引    数 : なし
        // 注意事項 :
        //*****************************************************************************

        public string GetAppFontName()
        {
            // The font name comes from the same string table as the messages.
            if (null == m_stringTable) return "";
            return m_stringTable.GetFontName();
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.GetString
        // 戻 り 値 : string
        // 機能概要 : 指定した文字列IDのメッセージ文字列を文字列テーブルから
        //          : 読み込んで返します
        // 引    数 : GXW3StringID id : 文字列ID
        // 注意事項 : 文字列IDが登録されていない場合は空文字列を返します。
        //*****************************************************************************

        public string GetString(GXW3StringID id)
        {
            // Every string in this class, including the message-box captions, goes through this
            // call.
            if (null == m_stringTable) return "";
            return m_stringTable.GetString(id);
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.GetUnitStatusString
        // 戻 り 値 : string
        // 機能概要 : ユニットステータスのメッセージ文字列を返す
        // 引    数 : UnitStatus status : ユニットステータス
        //          : bool bIsSIL3 : SIL3ユニットかどうか
        // 注意事項 :
        //*****************************************************************************

        public string GetUnitStatusString(UnitStatus status, bool bIsSIL3)
        {
            // A status missing from the map returns "" before the SIL3 check. ERR_Unsupported is
            // mapped, so its SIL3 substitution below is always reachable.
            if (!m_UnitStatusStringID.ContainsKey(status)) return "";
			
            // 文言
			if ((true == bIsSIL3) && (UnitStatus.ERR_Unsupported == status))
			{
				// For SIL3 units only ERR_Unsupported gets its own text; every other status uses
				// the shared map.
				return GetString(GXW3StringID.ES_STR_STSGRID_NOT_SUPPORT_MESSAGE_SIL3);  
			}
			
			// None and StopError both map to the same "none" string, so the grid cannot tell them
			// apart.
			return GetString(m_UnitStatusStringID[status]);
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.GetBaseString
        // 戻 り 値 : string
        // 機能概要 : ベース番号の表示文字列を返します
        // 引    数 : ushort wBaseNo : ベース番号
        // 注意事項 :
        //*****************************************************************************

        public string GetBaseString(ushort wBaseNo)
        {
            string result = "";
           
            // Base 0 gets the CPU label with no number. Any other base gets a prefix followed by
            // the number, formatted with the invariant-style NumberFormat.DefaultInfo, so base 3
            // yields the prefix string followed by "3".
            if (0 == wBaseNo)
            {
                result = GetString(GXW3StringID.ES_STR_BASENO_CPU);
            }
            else
            {
                result = GetString(GXW3StringID.ES_STR_BASENO_NO);
                result += wBaseNo.ToString(NumberFormat.DefaultInfo);
            }
            return result;
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.GetProgressTitleString
        // 戻 り 値 : void
        // 機能概要 : 処理種別のイベント状態を表すメッセージを返す
        // 引    数 : CommandType command : 処理種別
        //          : bool bIsSIL3 : SIL3ユニットかどうか
        // 注意事項 :
        //*****************************************************************************
        public void GetProgressTitleString(CommandType command, ref string szWndTitle, ref string szExcuteString, bool bIsSIL3)
        {
            // An unknown command clears both outputs rather than leaving the caller's values.
            if (!m_ProgressStringID.ContainsKey(command))
            {
	            szWndTitle = "";
	            szExcuteString = "";
            }
            else
            {
				// SIL3ユニットかどうか
				if ((true == bIsSIL3) && m_SIL3ProgressStringID.ContainsKey(command))
				{
                    // Item1 is used as the format string and Item2 fills its placeholder, so the
                    // window title combines a generic title with the command's own text.
                    szWndTitle = string.Format(NumberFormat.DefaultInfo, Instance.GetString(m_SIL3ProgressStringID[command].Item1), Instance.GetString(m_SIL3ProgressStringID[command].Item2));
				}
				else
				{
                    szWndTitle = string.Format(NumberFormat.DefaultInfo, Instance.GetString(m_ProgressStringID[command].Item1), Instance.GetString(m_ProgressStringID[command].Item2));
				}
				// The execution text always comes from the regular map's Item3, even for SIL3
				// units; the shown SIL3 entries carry the same third IDs.
				szExcuteString = Instance.GetString(m_ProgressStringID[command].Item3);
			}
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.ShowMessage
        // 戻 り 値 : void
        // 機能概要 : 指定した文字列IDのメッセージを表示します。
        // 引    数 : GXW3StringID id : 文字列ID
        // 注意事項 :
        //*****************************************************************************

        public void ShowMessage(GXW3StringID id)
        {
            // Asterisk is the normal information icon; it changes only when the requested text is
            // missing.
            string message = GetString(id);
            MessageBoxIcon icon = MessageBoxIcon.Asterisk;

            if (string.IsNullOrEmpty(message))
            {
                // An empty or missing string is replaced by the common exception message with an
                // error icon, so the user still gets a message box.
                message = GetString((GXW3StringID)Common.StringID.IDS_COMMON_MSG_EXCEPTION);
                icon = MessageBoxIcon.Hand;
            }

            ShowMessage(message, icon);
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.ShowMessage
        // 戻 り 値 : void
        // 機能概要 : 指定した文字列のメッセージを表示します。
        // 引    数 : string szMessage : メッセージ文字列
        // 注意事項 :
        //*****************************************************************************

        public void ShowMessage(string szMessage, MessageBoxIcon icon = MessageBoxIcon.Asterisk)
        {
            // An empty message shows nothing. That is why the ID overload substitutes the
            // exception text first; if that text is also empty, no box appears.
            if (string.IsNullOrEmpty(szMessage)) return;
            MessageBox.Show(szMessage, GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.OK, icon);
        }

        //*****************************************************************************
        // 関 数 名 : MessageManager.ShowCommandConfirmMessage
        // 戻 り 値 : DialogResult
        // 機能概要 : 処理種別に応じた実行時の確認メッセージを表示し、ユーザーが選択した
        //          : ボタンを返します。
        // 引    数 : CommandType command : 処理種別
        //          : bool bIsSIL3 : SIL3ユニットかどうか
        // 注意事項 :
        //*****************************************************************************

        public DialogResult ShowCommandConfirmMessage(CommandType command, bool bIsSIL3)
        {
            // An unmapped command answers No without showing anything, so callers treat it as
            // declined.
            if (!m_ConfirmExcStringID.ContainsKey(command)) return DialogResult.No;
            string szConfirm = GetString(m_ConfirmExcStringID[command]);
			// SIL3ユニットの場合はメッセージを変更する
			if (true == bIsSIL3)
			{
                // For SIL3 units only the LED start and stop confirmations change; update, enable
                // and disable keep the shared text.
                if (command == CommandType.LEDStart)
                {
                    szConfirm = GetString(GXW3StringID.ES_STR_COMFIRM_OBSERVES_SIL3);
                }
                else if (command == CommandType.LEDStop)
                {
                    szConfirm = GetString(GXW3StringID.ES_STR_COMFIRM_NOOBSERVES_SIL3);
                }
			}
            // Yes is the default button, and the caller receives the user's choice as a
            // DialogResult.
            return MessageBox.Show(szConfirm, GetString((GXW3StringID)Common.StringID.IDS_COMMON_APPNAME), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
        }
    }
}
