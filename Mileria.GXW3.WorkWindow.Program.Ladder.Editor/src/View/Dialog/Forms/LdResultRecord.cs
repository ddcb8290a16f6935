using System;
using System.Collections.Generic;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// Mutable record with no validation, so any property other than HitArgs may be null. Only this class can assign
    /// HitArgs.
    /// </summary>
    public class LdResultRecord : IResultRecord
    {
        public LdResultRecord()
        {
            HitArgs = new List<string>();
        }

        public string SearchFor { get; set; }
        public string ReplaceWith { get; set; }
        public UInt64 SearchForElementId { get; set; }
        public string SymbolPosition { get; set; }
        public string Target { get; set; }
        public int RecordType { get; set; }
        public string ErrorDescription { get; set; }
        public List<string> HitArgs { get; private set; }
        public string RawSearchFor { get; set; }
        public string RawReplaceWith { get; set; }
    }
}
