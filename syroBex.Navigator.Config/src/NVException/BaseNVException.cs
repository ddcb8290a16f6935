using System;

namespace syroBex.Navigator.Config.NVException
{
    #region クラス（BaseNVException）

    /// <summary>
    /// BaseNVExceptionクラス
    /// </summary>
    public class BaseNVException : ApplicationException
    {
        /// <summary>
        /// プロパティ開始(エラーコード)
        /// </summary>
        #region プロパティ（エラーコード）

        /// <summary>
        /// プロパティ(エラーコード)
        /// </summary>
        private int m_iErrorCode = 0;

        /// <summary>
        /// エラーコード(get/set)
        /// </summary>
        public int ErrorCode
        {
            // The error code is kept separate from the error type, and no constructor or setter
            // checks its range. Callers choose the value, and subclasses such as
            // ExternalNotifyParameterException fix it in their constructor.
            get { return this.m_iErrorCode; }
            set { this.m_iErrorCode = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(エラータイプ)
        /// </summary>
        #region プロパティ（エラータイプ）

        /// <summary>
        /// プロパティ(エラータイプ)
        /// </summary>
        private int m_iErrorNo = 0x00006FFF;

        /// <summary>
        /// エラータイプ(get/set)
        /// </summary>
        public int ErrorNo
        {
            // The error type defaults to 0x00006FFF whenever a constructor does not take an
            // iErrorNo argument, so a value of zero here never means "unset".
            get { return this.m_iErrorNo; }
            set { this.m_iErrorNo = value; }
        }

        #endregion

        /// <summary>
        /// プロパティ開始(リロードフラグ)
        /// </summary>
        #region プロパティ（リロードフラグ）

        /// <summary>
        /// プロパティ(リロードフラグ)
        /// </summary>
        private bool m_bReload = false;

        /// <summary>
        /// リロードフラグ(get/set)
        /// </summary>
        public bool IsReload
        {
            // Reads the reload flag. It starts as false, and no constructor shown here changes it.
            get { return this.m_bReload; }
            set { this.m_bReload = value; }
        }


        #endregion

        #region メソッド開始（コンストラクタ）

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseNVException()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mesasge">メッセージ</param>
        public BaseNVException(string mesasge) : base(mesasge)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="ex">例外</param>
        public BaseNVException(string message, Exception ex) : base(message, ex)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="iErrorNo">エラータイプ</param>
        public BaseNVException(int iErrorCode, int iErrorNo)
        {
            // Both codes are set here without a message. Message therefore falls back to the
            // default text that ApplicationException gives a parameterless construction.
            this.m_iErrorCode = iErrorCode;
            this.m_iErrorNo = iErrorNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="iErrorNo">エラータイプ</param>
        public BaseNVException(string message, int iErrorCode, int iErrorNo) : this(message)
        {
            // The message is chained through this(message) first, so the two codes are assigned
            // only after the base exception has been built with that text.
            this.m_iErrorCode = iErrorCode;
            this.m_iErrorNo = iErrorNo;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <param name="iErrorCode">エラーコード</param>
        /// <param name="iErrorNo">エラータイプ</param>
        /// <param name="ex">例外</param>
        public BaseNVException(string message, int iErrorCode, int iErrorNo, Exception ex) : this(message, ex)
        {
            // The constructor chains through this(message, ex), so InnerException keeps the
            // wrapped exception while both codes are overwritten afterwards.
            this.m_iErrorCode = iErrorCode;
            this.m_iErrorNo = iErrorNo;
        }

        #endregion
    }

    #endregion
}
