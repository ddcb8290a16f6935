/*
 * Shows message boxes for the safety data check through one lazily created shared instance, with
 * text taken from a string table. The ID overloads turn an ID into text and pass it to the string
 * overloads. The exception overload maps exact exception types to string IDs and falls back to a
 * general exception message. Every box fetches its title through GetString, which builds the
 * string table on first use; SetFont does nothing until that has happened.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed
{
    /// <summary>
    /// メッセージ集約クラス
    /// </summary>
    internal class SafetyDataChkMsg
    {
        #region フィールド

        /// <summary>
        /// Backing field for Instance, filled on the first read of that property.
        /// </summary>
        private static SafetyDataChkMsg m_me;
        /// <summary>
        /// Stays null until the first GetString call, and SetFont checks it before using it.
        /// </summary>
        private StringTable m_stringTable = null;
        /// <summary>
        /// Pairs of exception type and string ID, searched in list order by ShowMessage(Exception);
        /// set up only in the constructor.
        /// </summary>
        private readonly List<MessageMap> m_listMessage;
        /// <summary>
        /// MessageMap構造体
        /// </summary>
        private struct MessageMap
        {
            public Type exception;
            public GXW3StringID id;

            public MessageMap( Type type, GXW3StringID id )
            {
                exception = type;
                this.id = id;
            }
        }

        #endregion

        #region プロパティ

        public static SafetyDataChkMsg Instance
        {
            get
            {
                // The instance is built on the first access, and later reads return that same
                // object.
                if ( m_me == null )
                {
                    m_me = new SafetyDataChkMsg();
                }

                return m_me;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// SafetyDataChkMsgクラス
        /// </summary>
        private SafetyDataChkMsg()
        {
            // AP_CommonMessageクラスに設定
            m_listMessage = new List<MessageMap>
            {
                new MessageMap( typeof( System.OutOfMemoryException ), StringID.IDS_COMMON_MEMORY_NOT_ENOUGH ),
            };
        }

        #endregion

        #region メソッド

        /// <summary>
        /// メッセージを表示
        /// </summary>
        /// <param name="id">GXW3StringID</param>
        public void ShowMessage( GXW3StringID id )
        {
            this.ShowMessage( GetString( id ) );
        }

        /// <summary>
        /// メッセージの表示
        /// </summary>
        /// <param name="messageStr">表示メッセージ。</param>
        public void ShowMessage( string messageStr )
        {
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            MessageBoxDefaultButton defBtn = MessageBoxDefaultButton.Button1;

            // The title is the application name from the string table, so this call also creates
            // the table if needed.
            MessageBox.Show( messageStr, GetString( StringID.IDS_COMMON_APPNAME ), btn, icon, defBtn );
        }

        /// <summary>
        /// OKCancelダイアログを表示する
        /// </summary>
        /// <param name="id">GXW3StringID</param>
        /// <returns>DialogResult</returns>
        public DialogResult ShowOKCancelDialog( GXW3StringID id )
        {
            return this.ShowOKCancelDialog( GetString( id ) );
        }

        /// <summary>
        /// OKCancelダイアログを表示する
        /// </summary>
        /// <param name="messageStr">表示メッセージ。</param>
        /// <returns>DialogResult</returns>
        public DialogResult ShowOKCancelDialog( string messageStr )
        {
            MessageBoxButtons btn = MessageBoxButtons.OKCancel;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // Button2 is Cancel, so pressing Enter right away returns DialogResult.Cancel, not OK.
            MessageBoxDefaultButton defBtn = MessageBoxDefaultButton.Button2;

            return MessageBox.Show( messageStr, GetString( StringID.IDS_COMMON_APPNAME ), btn, icon, defBtn );
        }


        /// <summary>
        /// Exceptionに対応してメッセージを表示
        /// 検索不可能な場合は例外メッセージを表示
        /// </summary>
        /// <param name="ex">Exception。</param>
        public void ShowMessage( System.Exception ex )
        {
            MessageBoxButtons btn = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Error;
            MessageBoxDefaultButton defBtn = MessageBoxDefaultButton.Button1;

            string msg = "";
            // 一致する場合は、Hold
            foreach ( MessageMap x in m_listMessage )
            {
                // Types must match exactly: an InsufficientMemoryException derives from
                // OutOfMemoryException but does not match it, so it gets the general message. The
                // loop does not stop at a match, so if a type appears twice, its last entry wins.
                if ( ex.GetType().Equals( x.exception ) )
                {
                    msg = GetString( x.id );
                }
            }
            // 一致する物がない場合は、例外種別を表す例外メッセージを表示する
            if ( msg.Length == 0 )
            {
                msg = GetString( StringID.IDS_COMMON_MSG_EXCEPTION );
            }

            MessageBox.Show( msg, GetString( StringID.IDS_COMMON_APPNAME ), btn, icon, defBtn );
        }

        /// <summary>
        /// ソース内で使用する文字列を返す
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString( GXW3StringID id )
        {
            if ( m_stringTable == null )
            {
                // The table is made once, with this instance passed to CreateStringTable, and
                // reused by all later lookups and by SetFont.
                m_stringTable = StringTable.CreateStringTable<SafetyDataChkMsg>( this );
            }

            return m_stringTable.GetString( id );
        }

        /// <summary>
        /// フォント名変更
        /// </summary>
        /// <param name="cFormControl">変更対象のWindowオブジェクト</param>
        public void SetFont( Form cFormControl )
        {
            // If no text has been looked up yet, the form keeps its current font.
            if ( m_stringTable != null )
            {
                FontSizeAdjustment.ChangeFontInControl( cFormControl, m_stringTable.GetFontName() );
            }
        }
        #endregion
    }
}
