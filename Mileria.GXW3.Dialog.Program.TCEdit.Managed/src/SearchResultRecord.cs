/*
 * Holds one search or replace hit as an IResultRecord. Every member is an explicit interface
 * implementation, so callers set and read it only through an IResultRecord reference.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

namespace Mileria.GXW3.Dialog.Program.TCEdit.Managed
{
    /// <summary>
    /// 1 hit data.
    /// </summary>
    internal class SearchResultRecord : IResultRecord
    {
        #region member variables
        //一致した文字列（引数列）
        private List<string> _hitArgs = new List<string>();
        #endregion

        #region constructors
        /// <summary>
        /// Nothing is set here, so strings start as null, the id as 0 and RecordType as 0 until a
        /// caller assigns them.
        /// </summary>
        internal SearchResultRecord()
        {
        }
        #endregion

        #region IResultRecord Members

        string IResultRecord.SearchFor
        {
            get;
            set;
        }

        string IResultRecord.ReplaceWith
        {
            get;
            set;
        }

        ulong IResultRecord.SearchForElementId
        {
            get;
            set;
        }

        string IResultRecord.SymbolPosition
        {
            get;
            set;
        }

        string IResultRecord.Target
        {
            get;
            set;
        }

        int IResultRecord.RecordType
        {
            get;
            set;
        }

        string IResultRecord.ErrorDescription
        {
            get;
            set;
        }

        string IResultRecord.RawSearchFor
        {
            get;
            set;
        }

        string IResultRecord.RawReplaceWith
        {
            get;
            set;
        }

        /// <summary>
        /// There is no setter, and each read returns the list created with the record. Callers add
        /// to it in place, and it is never null.
        /// </summary>
        List<string> IResultRecord.HitArgs
        {
            get { return _hitArgs; }
        }

        #endregion
    }
}
