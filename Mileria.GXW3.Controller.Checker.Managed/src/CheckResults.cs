using System.Collections.Generic;

namespace Mileria.GXW3.Controller.Checker.Managed
{
    #region Define resource Id

    // define the result of operation.
    /// <summary>
    /// operation result.
    /// </summary>
    public class CheckResults
    {
        /// <summary>
        /// Error codes and resource ids sit in separate lists with no link between them, so an
        /// index into one matches an index into the other only if callers add to both in the same
        /// order.
        /// </summary>
        private List<int> m_errCode = new List<int>();

        private List<int> m_resouceIdList = new List<int>();

        /// <summary>
        /// Message arguments are collected here, but no member of this class ever reads them back.
        /// </summary>
        private List<string> m_szErrMessage = new List<string>();

        /// <summary>
        /// operation result.
        /// </summary>
        public CheckResults()
        {
        }

        /// <summary>
        /// GetSize
        /// </summary>
        /// <returns></returns>
        public int GetSize()
        {
            // The size counts error codes only; resource ids or message arguments may number
            // differently.
            return m_errCode.Count;
        }

        /// <summary>
        /// GetErrorCode
        /// </summary>
        /// <returns></returns>
        public int GetErrorCode(int iIndex)
        {
            // An index outside 0 to GetSize() - 1 throws ArgumentOutOfRangeException from the
            // list.
            return m_errCode[iIndex];
        }

        /// <summary>
        /// AddErrorCode
        /// </summary>
        /// <param name="iErrorCode"></param>
        public void AddErrorCode(int iErrorCode)
        {
            m_errCode.Add(iErrorCode);
        }

        /// <summary>
        /// AddErrMessageArgument
        /// </summary>
        /// <param name="szErrorstring"></param>
        public void AddErrMessageArgument(string szErrorstring)
        {
            m_szErrMessage.Add(szErrorstring);
        }

        /// <summary>
        /// GetResourceId
        /// </summary>
        /// <param name="iIndex"></param>
        /// <returns></returns>
        public int GetResourceId(int iIndex)
        {
            return m_resouceIdList[iIndex];
        }

        /// <summary>
        /// set Resource id.
        /// </summary>
        /// <param name="resouceId"></param>
        public void SetResourceId(int resouceId)
        {
            // Each call adds another id rather than replacing the last one, so repeated calls grow
            // the list.
            m_resouceIdList.Add(resouceId);
        }
    }
    #endregion
}
