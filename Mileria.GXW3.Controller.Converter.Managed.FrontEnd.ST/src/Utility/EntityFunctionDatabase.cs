/*
 * Function database subclass that keeps a CompileOption for its root name, a fixed list of four
 * function names and a private flags enum.
 */
using System.Collections.Generic;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Translator;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator.CodeGeneration;

namespace Mileria.GXW3.Controller.Converter.Managed.FrontEnd.ST.Utility
{
    internal class EntityFunctionDatabase : global::Mileria.GXW3.Utility.Managed.Storage.Base.EntityFunctionDatabase
    {
        public EntityFunctionDatabase(global::Mileria.GXW3.Utility.Managed.Storage.Base.AdapterFactory factory, string szRootName)
            : base(factory, szRootName)
        {
            // Replaces the option built by the field initializer, which runs before the base
            // constructor; two CompileOption objects are therefore created, each querying the
            // hardware info service for the optimization level.
            option = new CompileOption(szRootName);
        }

        private CompileOption option = new CompileOption("Project");

        private static readonly List<string> IoReturnFuns = new List<string>()
        {
            "SET_BIT_OF_INT","SET_BIT_OF_INT_E","CPY_BIT_OF_INT","CPY_BIT_OF_INT_E"
        };

        /// <summary>
        /// FlagOn is bit 0, and the three values named unused take bits 1 to 3.
        /// </summary>
        [System.Flags]
        private enum FlagForOptimizeLevel2
        {
            None = 0x00,
            FlagOn       = 0x01,
            UnusedFlag1  = 0x02,
            UnusedFlag2  = 0x04,
            UnusedFlag3  = 0x08,
        }
    }
}
