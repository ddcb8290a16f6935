/*
 * Carries one error kind from the arc calculation to its caller and turns that kind into text for
 * the user. The kind is fixed when the exception is built and is read back through GetErrorNo.
 * GetErrorMessage looks the text up only when it is called, through the StringResource singleton,
 * so the string table has to be usable by the time a caller asks for a message. Catching code can
 * switch on the kind or show the message, whichever it needs.
 */
using System;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.Parameter.IntelliParameterDlg
{
    /// <summary>
    /// 円弧計算からスローされる例外
    /// </summary>
    public class ArcCalcException : SystemException
    {
        /// <summary>
        /// エラー種別
        /// </summary>
        public enum ERROR_NO
        {
            /// <summary>
            /// ^＜PATTERN_IS_END＞
            /// </summary>
            PATTERN_IS_END,
            /// <summary>
            /// ^＜FIRST_NOT_MOVE＞
            /// </summary>
            FIRST_NOT_MOVE,
            /// <summary>
            /// ^＜SECOND_NOT_MOVE＞
            /// </summary>
            SECOND_NOT_MOVE,
            /// <summary>
            /// ^＜SAME_STRAIGHT_LINE＞
            /// </summary>
            SAME_STRAIGHT_LINE,
            /// <summary>
            /// ^＜RADIUS_IS_TOO_SMALL＞
            /// </summary>
            RADIUS_IS_TOO_SMALL,
            /// <summary>
            /// ^＜RADIUS_IS_TOO_BIG＞
            /// </summary>
            RADIUS_IS_TOO_BIG,
            /// <summary>
            /// ^＜DIFFERENT_AITE_AXIS＞
            /// </summary>
            DIFFERENT_AITE_AXIS,
            /// <summary>
            /// ^＜ALL_POINTS_ON_SAME_LINE＞
            /// </summary>
            ALL_POINTS_ON_SAME_LINE
        }

        /// <summary>
        /// The only state of the exception; each constructor sets it once and nothing changes it
        /// afterwards, so GetErrorNo and GetErrorMessage always describe the same kind.
        /// </summary>
        private ERROR_NO m_iErrorNo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iErrorNo">エラー種別</param>
        public ArcCalcException(ERROR_NO iErrorNo)
        {
            // No validation: any ERROR_NO value, including an integer cast outside the declared
            // members, is stored as given.
            this.m_iErrorNo = iErrorNo;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="arcCalcException">コピー元</param>
        public ArcCalcException(ArcCalcException arcCalcException)
        {
            // Only the error kind is carried over. There is no explicit base call, so the base is
            // built with its parameterless constructor and the source's message, stack trace and
            // inner exception are not copied.
            if (this != arcCalcException)
            {
                this.m_iErrorNo = arcCalcException.m_iErrorNo;
            }
        }

        /// <summary>
        /// エラーメッセージを返却する
        /// </summary>
        /// <returns>エラーメッセージ</returns>
        public string GetErrorMessage()
        {
            string strErrorMessage = "";
            // Each declared kind maps to its own string ID. A value outside the enum falls to the
            // default branch and returns the empty string set above rather than throwing.
            switch (this.m_iErrorNo)
            {
                case ERROR_NO.PATTERN_IS_END:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20003);
                    break;
                case ERROR_NO.FIRST_NOT_MOVE:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20004);
                    break;
                case ERROR_NO.SECOND_NOT_MOVE:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20005);
                    break;
                case ERROR_NO.SAME_STRAIGHT_LINE:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20006);
                    break;
                case ERROR_NO.RADIUS_IS_TOO_SMALL:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20007);
                    break;
                case ERROR_NO.RADIUS_IS_TOO_BIG:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20008);
                    break;
                case ERROR_NO.DIFFERENT_AITE_AXIS:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20012);
                    break;
                case ERROR_NO.ALL_POINTS_ON_SAME_LINE:
                    strErrorMessage = StringResource.Instance.GetString(GXW3StringID.M_20013);
                    break;
                default:
                    break;
            }
            return strErrorMessage;
        }

        /// <summary>
        /// エラー番号の返却する
        /// </summary>
        /// <returns>エラー番号</returns>
        public ERROR_NO GetErrorNo()
        {
            return this.m_iErrorNo;
        }
    }
}
