/*
 * Holds one output-window entry: the message text, its message type, an object to jump to, and the
 * arguments meant to be embedded in the text. The entry stores these values and hands them back
 * unchanged, doing no formatting itself. A second class holds uint message ID constants, read
 * through static fields.
 */
using System;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// SOLNORIAOutWndMessageViewerで使用する出力ｳｨﾝﾄﾞｳ用データ
    /// </summary>
    public class SOLNORIAOutputWindowData
    {
        #region Conctructer
        /// <summary>
        /// SOLNORIAOutputWindowData Conctructer
        /// </summary>
        /// <param name="strMessage">Output ｳｨﾝﾄﾞｳに表示する文字列</param>
        /// <param name="messageType">Output ｳｨﾝﾄﾞｳのメッセージタイプ</param>
        /// <param name="objJumpTarget">誘導先リンク先</param>
        /// <param name="argList">strMessageに埋め込む要素</param>
        /// <overloads>overload</overloads>
        public SOLNORIAOutputWindowData(string strMessage ,
                                   SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType messageType,
                                   Object objJumpTarget,
                                   params Object[] argList)
        {
            m_strMessage = strMessage;
            // Array assignment keeps a reference, so a caller who passes an existing array rather
            // than separate arguments shares it with this entry, and later edits to it show
            // through GetArgList.
            m_ArgList = argList;
            // The message type is kept under the error-type field and is read and written through
            // the eErrorType property.
            m_eErrorType = messageType;
            m_objJumpTarget = objJumpTarget;
        } 
        #endregion

        #region Private Field
        private string m_strMessage = string.Empty;
        private SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType m_eErrorType;
        private Object m_objJumpTarget = null;
        /// <summary>
        /// No setter exists, so this is set only by the constructor; with no trailing arguments
        /// params yields an empty array, and it is null only if the caller passes null explicitly.
        /// </summary>
        private Object[] m_ArgList = null;
        #endregion

        #region Public Method
        /// <summary>
        /// Message
        /// </summary>
        public string Message
        {
            set { m_strMessage = value; }
            get { return m_strMessage; }
        }
        
        /// <summary>
        /// エラータイプ
        /// </summary>
        public SOLNORIAOutWndMessageViewer.SOLNORIAOutputWindowMessageType eErrorType
        {
            set { m_eErrorType = value; }
            get { return m_eErrorType; }
        }

        /// <summary>
        /// ジャンプ先リンクオブジェクト
        /// </summary>
        public object objJumpTarget
        {
            set { m_objJumpTarget = value; }
            get { return m_objJumpTarget; }
        }

        /// <summary>
        /// ArgListを返します。
        /// </summary>
        /// <returns>ArgList</returns>
        public Object[] GetArgList()
        {
            // Returns the stored array itself, not a copy, so callers can change its elements in
            // place.
            return m_ArgList;

        }
        #endregion
    }

    /// <summary>
    /// 出力ｳｨﾝﾄﾞｳ用メッセージID　MNC内共通IDとします。
    /// 同一メッセージIDで同一の引数があった場合、重複メッセージとみなされます。
    /// </summary>
    public class SOLNORIAOutWndMessageID
    {
        #region Constructor
        /// <summary>
        /// Protected, so only this class and subclasses can create instances; callers use the
        /// static ID fields without an instance.
        /// </summary>
        protected SOLNORIAOutWndMessageID()
        {
        }
        #endregion

        #region Public Field
        /// <summary>
        /// メッセージ共通IDサンプル
        /// </summary>
        public static readonly uint OUTWNDMSGID_00010001 = 0x00010001;
        /// <summary>
        /// 枝番号発番失敗
        /// </summary>
        public static readonly uint OUTWNDMSGID_00010002 = 0x00010002;
        /// <summary>
        /// XML編集失敗
        /// </summary>
        public static readonly uint OUTWNDMSGID_00010004 = 0x00010004;
        /// <summary>
        /// XMLエレメント取得エラー
        /// </summary>
        public static readonly uint OUTWNDMSGID_00010005 = 0x00010005;
        /// <summary>
        /// XML属性値取得エラー
        /// </summary>
        public static readonly uint OUTWNDMSGID_00010006 = 0x00010006;
        #endregion

	}
}
