using System;
using System.Collections.Generic;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// Instruction search
    /// </summary>
    public interface IInstructionSearch : System.IDisposable
    {
        /// <summary>
        /// Set Search Direction
        /// </summary>
        int SearchDirection { set; }

        /// <summary>
        /// singe search
        /// </summary>
        void Search(ref Tuple<IResultRecord, string> result, string searchForInst, string searchForArgs, ulong searchForElemId, string startPos, string endPos);

        /// <summary>
        /// Search All
        /// </summary>
        void SearchAll(ref List<Tuple<ulong, string, string>> resultList, string searchForInst, string searchForArgs, List<ulong> searchForElemIds);
    }

    /// <summary>
    /// Instruction search generator
    /// </summary>
    public interface IInstructionSearchGenerator : Mileria.GXW3.ServiceBus.Managed.IService, Mileria.GXW3.AppEnvironment.Managed.IVersionable
    {
        /// <summary>
        /// Generate Instruction Search object
        /// </summary>
        IInstructionSearch Generate();
    }
}
