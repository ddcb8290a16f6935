/*
 * Supplies function block definitions from a project tree built by an AdapterFactory. The
 * name-based GetDef overloads find the single function block POU whose name matches
 * case-insensitively and resolve its header Id. They open an EntityLabelDatabase on that Id and
 * let FilterLabel sort its labels into lists keyed by FilterCondId; these become the inputs,
 * outputs, in-outs and public members of the returned FunctionBlockDef. The tree is created once
 * in the constructor, and every method, including add, remove, reset and header lookups, works on
 * that same instance. Name lists of function blocks and structure data are read straight from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid;
using Mileria.GXW3.Entity.Managed.Framework;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// ProjectDatabase Û æFB Database
    /// </summary>
    public class EntityFunctionBlockDatabase : AbstractFunctionBlockDatabase
    {
        /// <summary>
        /// Integer keys that pair each predicate in FilterConditions with the list it fills. In
        /// takes In and InOut arguments, Out takes Out and InOut arguments, InOut takes only InOut
        /// arguments, and Public takes members whose access modifier is Public. A label with
        /// IoMode.InOut therefore satisfies the In, Out and InOut predicates.
        /// </summary>
        private enum FilterCondId
        {
            In = 1,
            Out = 2,
            InOut = 3,
            Public = 4,
        }

        /// <summary>
        /// Created once from the root name in the constructor; every lookup and edit below reads or
        /// changes this one tree.
        /// </summary>
        private ITree _tree;

        private AdapterFactory AdapterFactory;

        /// <summary>
        /// §Ţ§á§µ§â§į§µ§Ó§é§ň§Ž§Ź§Ý§Ý§Ý§ß§ą§ß§Ú§Ń
        /// </summary>
        private List<Tuple<EntityLabelDatabase.FilterCondition, int>> FilterConditions = new List<Tuple<EntityLabelDatabase.FilterCondition, int>> {
                new Tuple<EntityLabelDatabase.FilterCondition, int>(
                    info => info is ArgLabelInfo
                        && ((info as ArgLabelInfo).IoMode == IoMode.In 
                            || (info as ArgLabelInfo).IoMode == IoMode.InOut),
                    (int)FilterCondId.In),
                    
                new Tuple<EntityLabelDatabase.FilterCondition, int>(
                    info => info is ArgLabelInfo 
                        && ((info as ArgLabelInfo).IoMode == IoMode.Out
                            || (info as ArgLabelInfo).IoMode == IoMode.InOut),
                    (int)FilterCondId.Out),
                    
                new Tuple<EntityLabelDatabase.FilterCondition, int>(
                    info => info is ArgLabelInfo 
                        && ((info as ArgLabelInfo).IoMode == IoMode.InOut),
                    (int)FilterCondId.InOut),
                    
                new Tuple<EntityLabelDatabase.FilterCondition, int>(
                    info => info is MemberLabelInfo
                            && ((info as MemberLabelInfo).AccessModifier
                                == AccessModifier.Public),
                    (int)FilterCondId.Public)
            };

        /// <summary>
        /// ťĽš¶žńŽ§šŁŞ ProjectDatabase
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="szRootName"></param>
        public EntityFunctionBlockDatabase(AdapterFactory factory, string szRootName)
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
        public override FunctionBlockDef GetDef(string dataName, string szRootName)
        {
            // Both sides are upper-cased with GXW3CultureInfo.CurrentCulture, so Timer1 and TIMER1
            // match. The query is deferred, so Count and First each enumerate GetFbPous again.
            var fbs = _tree.GetFbPous().Where(fb => {
                return fb.Name.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture)
                    .Equals(dataName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture));
            });

            // Zero matches and ambiguous matches both give null. If two blocks differ only in
            // letter case, say Timer1 and TIMER1, a search for timer1 counts two and returns null.
            if (fbs.Count() != 1)
                return null;

            IFbPou fb = fbs.First();
            if (fb == null)
                return null;

            //Project TreeůŢ§· Item ÷ˇ§ăąý§‚§Ż§ÔĘߧ▒Ą§ńÁý§ä§ň
            Id mainId = _tree.HeaderId(fb);
            // A block with no header Id yields null rather than a definition with empty label
            // lists.
            if (mainId == null)
                return null;

            //§»§řťˇ§ß Database §¨ť¦ÔoÉîÍŁÉćü
            EntityLabelDatabase db = new EntityLabelDatabase(mainId, AdapterFactory, szRootName, false);

            Dictionary<int, List<Label>> labelDic = new Dictionary<int, List<Label>>();
            // FilterLabel receives the predicate/key pairs and the empty dictionary to fill. All
            // four keys must be present afterwards, or the indexers below throw
            // KeyNotFoundException.
            db.FilterLabel(FilterConditions, labelDic);

            // The definition's Id is a PouId built from the element's own Id, not from the header
            // Id used to open the label database.
            FunctionBlockDef funBlockDef = new FunctionBlockDef(new PouId((fb as IElement).Id),
                                                (fb as IElement).Name,
                                                labelDic[(int)FilterCondId.In],
                                                labelDic[(int)FilterCondId.Out],
                                                labelDic[(int)FilterCondId.InOut],
                                                labelDic[(int)FilterCondId.Public]);

            funBlockDef.Title = fb.Title;

            // FileName is the name of the element's parent in the tree, not of the block itself.
            funBlockDef.FileName = (fb as IElement).Parent.Name;
            funBlockDef.UseTagFb = fb.UseTagFB;
            funBlockDef.TagType = fb.TagType;
            // LibraryType is cast to short because that is the definition's field type.
            funBlockDef.LibraryType = (short)fb.LibraryType;

            return funBlockDef;
        }

        /// <summary>
        /// Repeats GetDef(string, string) step for step but builds the fully qualified Grid
        /// FunctionBlockDef. A change to matching, filtering or the copied fields in one overload
        /// has to be made in the other too.
        /// </summary>
        public override Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef GetDefStringArg(string dataName, string szRootName)
        {
            var fbs = _tree.GetFbPous().Where(fb =>
            {
                return fb.Name.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture)
                    .Equals(dataName.ToUpper(Mileria.GXW3.Standard.Managed.Globalization.GXW3CultureInfo.CurrentCulture));
            });

            if (fbs.Count() != 1)
                return null;

            IFbPou fb = fbs.First();
            if (fb == null)
                return null;

            //Project TreeůŢ§· Item ÷ˇ§ăąý§‚§Ż§ÔĘߧ▒Ą§ńÁý§ä§ň
            Id mainId = _tree.HeaderId(fb);
            if (mainId == null)
                return null;

            //§»§řťˇ§ß Database §¨ť¦ÔoÉîÍŁÉćü
            EntityLabelDatabase db = new EntityLabelDatabase(mainId, AdapterFactory, szRootName, false);

            Dictionary<int, List<Label>> labelDic = new Dictionary<int, List<Label>>();
            db.FilterLabel(FilterConditions, labelDic);

            Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef funBlockDef = new Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.FunctionBlockDef(new PouId((fb as IElement).Id),
                                                (fb as IElement).Name,
                                                labelDic[(int)FilterCondId.In],
                                                labelDic[(int)FilterCondId.Out],
                                                labelDic[(int)FilterCondId.InOut],
                                                labelDic[(int)FilterCondId.Public]);

            funBlockDef.Title = fb.Title;

            funBlockDef.FileName = (fb as IElement).Parent.Name;
            funBlockDef.UseTagFb = fb.UseTagFB;
            funBlockDef.TagType = fb.TagType;
            funBlockDef.LibraryType = (short)fb.LibraryType;

            return funBlockDef;
        }

        /// <summary>
        /// ÇęÉîąžőŃňěÁ·Ž§†ň¬÷ň§Ô§Ř§Î
        /// </summary>
        /// <param name="elementId"></param>
        /// <returns></returns>
        public override FunctionBlockDef GetDef(Id elementId)
        {
            // Works from an element Id, so there is no name matching and no null check on the
            // header Id. The label database is always opened under the root name Project, whatever
            // root the constructor got. Only Title is copied afterwards; FileName, UseTagFb,
            // TagType and LibraryType are not set here.
            string defName = _tree.GetName(elementId);
            EntityLabelDatabase db = new EntityLabelDatabase(_tree.HeaderId(elementId), AdapterFactory, "Project", false);

            Dictionary<int, List<Label>> labelDic = new Dictionary<int, List<Label>>();
            db.FilterLabel(FilterConditions, labelDic);

            // elementId is passed as given, not wrapped in a PouId as the name-based overloads do.
            FunctionBlockDef funBlockDef = new FunctionBlockDef(elementId,
                                                defName,
                                                labelDic[(int)FilterCondId.In],
                                                labelDic[(int)FilterCondId.Out],
                                                labelDic[(int)FilterCondId.InOut],
                                                labelDic[(int)FilterCondId.Public]);

            funBlockDef.Title = _tree.GetTitle(elementId);

            return funBlockDef;
        }

        /// <summary>
        /// ērśźŌů §ôąŻąĽĘߧÎÍŁ
        /// </summary>
        /// <returns></returns>
        public override List<string> GetDefNameList()
        {
            List<string> names = new List<string>();
            // Names are copied in tree order with no filtering, so names differing only in case
            // both appear, even though GetDef(string, string) returns null for them.
            List<IFbPou> fbs = new List<IFbPou>(_tree.GetFbPous());
            foreach (IFbPou fb in fbs)
            {
                names.Add(fb.Name);
            }

            return names;
        }

        /// <summary>
        /// į¶┤‚ÇŮ╗┴╚ĄŌ▓ßŌ©śĚň▒ż┬©ą┴╗▌½║ĹĘŐŠŘ´ŻĄ
        /// </summary>
        /// <returns></returns>
        public override List<string> GetStructDefNameList()
        {
            List<string> names = new List<string>();
            // Same pattern for structure data: one entry per item the tree returns, in that order.
            List<IStructureData> structDatas = new List<IStructureData>(_tree.GetStructData());
            foreach (IStructureData structData in structDatas)
            {
                names.Add(structData.Name);
            }
            return names;
        }

        /// <summary>
        /// FunctionBlockDef į¶║Ż┴┐║ń
        /// </summary>
        /// <param name="functionBlockDef"></param>
        public override Id AddDef(FunctionBlockDef functionBlockDef)
        {
            // Adding and removing definitions go straight to the tree, so the next GetDef or name
            // list reflects them; this class keeps no cache in between.
            return _tree.AddDef(functionBlockDef);
        }

        /// <summary>
        /// FunctionBlockDef į¶┤‚ÇŮ╗┴╚ÁŌ╝Ü▓Ń╗▌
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
            // Resets the shared tree, and every method of this instance sees the result.
            _tree.Reset();
        }

        /// <summary>
        /// FB įŻą╗ĘĽ´ŻŅ
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override Id HeaderId(Id id)
        {
            // Forwards to the tree; GetDef(Id) relies on the same HeaderId lookup to open its
            // label database.
            return _tree.HeaderId(id);
        }

    }

}
