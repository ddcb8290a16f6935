/*
 * Exception carrying a record type and an optional error description, both read back through
 * internal getters. The one-argument constructor leaves the description null, and neither value
 * can change after construction.
 */
using Mileria.GXW3.Exception.Managed;
using System;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Ld
{
    /// <summary>
    /// LDのSymbol Position Exeptionクラス
    /// </summary>
    [Serializable]
    internal class LdSearchEngineException : Gxw3ApplicationException
    {
        internal LdSearchEngineException(int recordType)
        {
            this.m_RecordType = recordType;
        }

        internal LdSearchEngineException(int recordType, string errorDescription)
        {
            this.m_RecordType = recordType;
            this.m_ErrorDescription = errorDescription;
        }
        private int m_RecordType { get; set; }
        private string m_ErrorDescription { get; set; }

        internal int GetRecordType()
        {
            return m_RecordType;
        }

        internal string GetErrorDescription()
        {
            return m_ErrorDescription;
        }
    }
}
