using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// String Search
    /// </summary>
    public interface IStringSearch : System.IDisposable
    {
        /// <summary>
        /// Set search direction
        /// </summary>
        int SearchDirection { set; }
        /// <summary>
        /// Set Case Sensitive
        /// </summary>
        bool CaseSensitive { set; }
        /// <summary>
        /// Set Word search
        /// </summary>
        bool WordSearch { set; }
        /// <summary>
        /// Set Ignore comment
        /// </summary>
        bool IgnoreComment { set; }
        /// <summary>
        /// Search
        /// </summary>
        void Search(ref Tuple<IResultRecord, string> result, string searchFor, ulong searchForElemId, string startPos, string endPos);

        /// <summary>
        /// Search all
        /// </summary>
        IResultLocalList SearchAll(string searchFor, List<ulong> searchForElemIds);

        /// <summary>
        /// Replace
        /// </summary>
        Tuple<IResultRecord, string> Replace(string searchFor, string replacwith, ulong searchForElemId, string startPos, string endPos);

        /// <summary>
        /// Replace all
        /// </summary>
        IResultLocalList ReplaceAll(string searchFor, string replacewith, List<ulong> searchForElemIds, FindReplaceLangOption replaceOption);

    }

    /// <summary>
    /// String search generator
    /// </summary>
    public interface IStringSearchGenerator : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Generate string search object
        /// </summary>
        IStringSearch Generate();

    }
}
