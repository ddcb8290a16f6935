using System.Collections.Generic;

using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Domain.Managed.Parameter;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// Abstract Function Block Database
    /// </summary>
    public abstract class AbstractFunctionBlockDatabase
    {
        /// <summary>
        /// GetDef
        /// </summary>
        /// <param name="dataName">dataName</param>
        /// <param name="szRootName">szRootName</param>
        /// <returns>FunctionBlockDef</returns>
        public abstract FunctionBlockDef GetDef(string dataName, string szRootName);

        /// <summary>
        /// GetDefStringArg
        /// </summary>
        /// <param name="dataName">dataName</param>
        /// <param name="szRootName">szRootName</param>
        /// <returns>FunctionBlockDef</returns>
        public abstract Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef GetDefStringArg(string dataName, string szRootName);

        /// <summary>
        /// GetDef
        /// </summary>
        /// <param name="elementId">elementId</param>
        /// <returns>FunctionBlockDef</returns>
        public abstract FunctionBlockDef GetDef(Id elementId);

        /// <summary>
        /// GetDefNameList
        /// </summary>
        /// <returns>List of string</returns>
        public abstract List<string> GetDefNameList();

        /// <summary>
        /// GetStructDefNameList
        /// </summary>
        /// <returns>List of string</returns>
        public abstract List<string> GetStructDefNameList();

        /// <summary>
        /// HeaderId
        /// </summary>
        /// <param name="id">id extended id or leaf id.</param>
        /// <returns>header id</returns>
        public abstract Id HeaderId(Id id);

        /// <summary>
        /// AddDef
        /// </summary>
        /// <param name="functionBlockDef">functionBlockDef</param>
        /// <returns>Id</returns>
        public abstract Id AddDef(FunctionBlockDef functionBlockDef);

        /// <summary>
        /// RemoveDef
        /// </summary>
        /// <param name="dataName">dataName</param>
        public abstract void RemoveDef(string dataName);

        /// <summary>
        /// Reset
        /// </summary>
        public abstract void Reset();
    }
}
