/*
 * Supplies function definitions from a project tree built by an AdapterFactory. GetDef and
 * GetDefStringArg ask the tree for the function POU by name and resolve its header Id. They open
 * an EntityLabelDatabase on that Id and let FilterLabel split its labels into input and output
 * lists. These lists, with the function's extension label start number, title, parent file name,
 * operator type and argument-check flags, form the returned FunctionDef. The tree is created once
 * in the constructor and shared by every method, including adding, removing, resetting and header
 * lookups.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// ProjectDatabase Û æFUnction Database
    /// </summary>
    public class EntityFunctionDatabase : AbstractFunctionDatabase
    {

        /// <summary>
        /// Dictionary keys for the two predicates in FilterConditions: In is 1 and Out takes the
        /// next value, 2. The In list holds In and InOut arguments. The Out list holds Out, InOut
        /// and Return arguments whose VariableType is not Heap, so a non-Heap InOut argument lands
        /// in both lists. The In predicate does not check for Heap.
        /// </summary>
        private enum FilterCondId
        {
            In = 1,
            Out,
        }

        private ITree _tree;

        /// <summary>
        /// Public field holding the factory that created the tree and is handed to every
        /// EntityLabelDatabase that GetDef opens; assigning it later does not replace the tree.
        /// </summary>
        public AdapterFactory AdapterFactory;

        /// <summary>
        /// §Ţ§á§µ§â§į§µ§Ó§é§ň§Ž§Ź§Ý§Ý§Ý§ß§ą§ß§Ú§Ń
        /// </summary>
        private List<Tuple<EntityLabelDatabase.FilterCondition, int>> FilterConditions = new List<Tuple<EntityLabelDatabase.FilterCondition, int>>
        {
	                    new Tuple<EntityLabelDatabase.FilterCondition, int>(
	                    info => info is ArgLabelInfo &&
	                        (((ArgLabelInfo)info).IoMode == IoMode.In
	                        || ((ArgLabelInfo)info).IoMode == IoMode.InOut),
	                    (int)FilterCondId.In),

	                    new Tuple<EntityLabelDatabase.FilterCondition, int>(
	                    info => info is ArgLabelInfo 
                            && (((ArgLabelInfo)info).VariableType != VariableType.Heap) 
                            && (((ArgLabelInfo)info).IoMode == IoMode.Out
                                || ((ArgLabelInfo)info).IoMode == IoMode.InOut 
                                || ((ArgLabelInfo)info).IoMode == IoMode.Return),
	                    (int)FilterCondId.Out)
	    };

        /// <summary>
        /// ťĽš¶žńŽ§šŁŞ ProjectDatabase
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="szRootName"></param>
        public EntityFunctionDatabase(AdapterFactory factory, string szRootName)
        {
            AdapterFactory = factory;

            _tree = AdapterFactory.CreateTree(szRootName);
        }

        /// <summary>
        /// Project Data ÇęÉîąžőŃňěÁ·Ž§†ň¬÷ň§Ô§Ř§Î
        /// </summary>
        /// <param name="dataName"></param>
        /// <param name="szRootName"></param>
        /// <returns></returns>
        public override FunctionDef GetDef(string dataName, string szRootName)
        {
            // Name matching is left to the tree here, unlike the function block database, which
            // compares upper-cased names itself; a missing function gives null.
            IFunPou fun = _tree.GetFunPou(dataName);
            if (fun == null)
                return null;

            //Project TreeůŢ§· Item ÷ˇ§ăąý§‚§Ż§ÔĘߧ▒Ą§ńÁý§ä§ň
            Id mainId = _tree.HeaderId(fun);
            // A function without a header Id yields null rather than a definition with empty
            // lists.
            if (mainId == null)
                return null;

            //FunDef §őĚřÉ§ıď§ńĘߧ╣
            EntityLabelDatabase db = new EntityLabelDatabase(mainId, AdapterFactory, szRootName, false);

            Dictionary<int, List<Label>> labelDic = new Dictionary<int, List<Label>>();
            // labelDic must end up holding both the In and Out keys, or the indexers below throw
            // KeyNotFoundException.
            db.FilterLabel(FilterConditions, labelDic);

            // Read from the function and passed to the FunctionDef constructor together with the
            // two label lists.
            int extendLabelStartNo = fun.ExtendLabelStartNo;

            FunctionDef funDef = new FunctionDef(new PouId((fun as IElement).Id),
                                                (fun as IElement).Name,
                                                labelDic[(int)FilterCondId.In],
                                                labelDic[(int)FilterCondId.Out],
                                                extendLabelStartNo);

            funDef.Title = fun.Title;

            funDef.FileName = (fun as IElement).Parent.Name;
            // Casting one enum to another converts by underlying number, so each tree OperatorType
            // value maps to the Grid value with the same integer.
            funDef.OperatorType = (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.OperatorType)fun.OperatorType;
            // The return-type inheritance and both argument-check settings are read from the
            // function through method calls each time a definition is built.
            funDef.IsAnyInherited = fun.IsInheritedReturnAnyType();
            funDef.IsCheckArguments = fun.GetCheckArguments();
            funDef.IsUsableCheckArguments = fun.GetUsableCheckArguments();

            return funDef;
        }

        /// <summary>
        /// Same steps as GetDef(string, string), but producing the fully qualified Grid
        /// FunctionDef; keep both overloads in step when changing either.
        /// </summary>
        public override Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef GetDefStringArg(string dataName, string szRootName)
        {
            IFunPou fun = _tree.GetFunPou(dataName);
            if (fun == null)
                return null;

            //Project TreeůŢ§· Item ÷ˇ§ăąý§‚§Ż§ÔĘߧ▒Ą§ńÁý§ä§ň
            Id mainId = _tree.HeaderId(fun);
            if (mainId == null)
                return null;

            //FunDef §őĚřÉ§ıď§ńĘߧ╣
            EntityLabelDatabase db = new EntityLabelDatabase(mainId, AdapterFactory, szRootName, false);

            Dictionary<int, List<Label>> labelDic = new Dictionary<int, List<Label>>();
            db.FilterLabel(FilterConditions, labelDic);

            int extendLabelStartNo = fun.ExtendLabelStartNo;

            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef funDef = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionDef(new PouId((fun as IElement).Id),
                                                (fun as IElement).Name,
                                                labelDic[(int)FilterCondId.In],
                                                labelDic[(int)FilterCondId.Out],
                                                extendLabelStartNo);

            funDef.Title = fun.Title;

            funDef.FileName = (fun as IElement).Parent.Name;
            funDef.OperatorType = (Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.OperatorType)fun.OperatorType;
            funDef.IsAnyInherited = fun.IsInheritedReturnAnyType();
            funDef.IsCheckArguments = fun.GetCheckArguments();
            funDef.IsUsableCheckArguments = fun.GetUsableCheckArguments();

            return funDef;
        }

        /// <summary>
        /// FunctionDef į¶║Ż┴┐║ń
        /// </summary>
        /// <param name="functionDef"></param>
        public override Id AddDef(FunctionDef functionDef)
        {
            // Added and removed definitions go straight to the shared tree, so the next GetDef
            // sees them.
            return _tree.AddDef(functionDef);
        }

        /// <summary>
        /// FunctionDef į¶┤‚ÇŮ╗┴╚ÁŌ╝Ü▓Ń╗▌
        /// </summary>
        /// <param name="dataName"></param>
        public override void RemoveDef(string dataName)
        {
            _tree.RemoveDef(dataName);
        }

        /// <summary>
        /// Tree ▲žş╗ĘĽ╗┘°ę▀
        /// </summary>
        public override void Reset()
        {
            // Resets the tree that every method of this instance uses.
            _tree.Reset();
        }

        /// <summary>
        /// FUN įŻą╗ĘĽ´ŻŅ
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override Id HeaderId(Id id)
        {
            // Forwards to the tree; the same lookup gives GetDef the Id under which the function's
            // labels are opened.
            return _tree.HeaderId(id);
        }

    }
}
