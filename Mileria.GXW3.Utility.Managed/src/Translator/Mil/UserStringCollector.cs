/*
 * Maps MIL instruction names to related mnemonic names by scanning the shared
 * Mnemonic.MilOperatorToMnemonic table, whose keys are operator argument objects and whose values
 * carry the mnemonic Name. Collect resolves a name to its table entry and passes the key to
 * CollectUserString, which uses dynamic dispatch to reach the _CollectUserString overload for the
 * key's runtime type; each overload decides which table names count as variants of that
 * instruction. GetReplaceInstruction resolves three names the same way and picks the contact or
 * coil variant of the replacement that fits the hit instruction. Most returned names have their
 * "__" suffix cut off by UnderscoreRemover.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Mil;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Translator.Mil
{
    /// <summary>
    /// UserStringCollector
    /// </summary>
    public static class UserStringCollector
    {
        /// <summary>
        /// Collect
        /// </summary>
        /// <param name="mn">instruction</param>
        /// <returns>list of user string</returns>
        public static List<string> Collect(string mn)
        {
            // Table names are compared with ordinal, case-sensitive string.Equals, so the input is
            // upper-cased with the application culture before the lookup.
            string coorectedSrc = mn.ToUpper(GXW3CultureInfo.CurrentCulture);

            var ret = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                       where string.Equals(coorectedSrc, item.Value.Name)
                       select item).FirstOrDefault();

            // FirstOrDefault over key/value pairs yields a default pair with a null Key when no
            // name matches, so an unknown instruction returns null rather than an empty list.
            if (null == ret.Key)
            {
                return null;
            }

            return CollectUserString(ret.Key, ret.Value);
        }

        /// <summary>
        /// CollectUserString without user string extract.
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> CollectUserString(this MilCommandArg arg, Mnemonic.MwAN mn)
        {
            // Casting to dynamic defers overload resolution to run time, so the _CollectUserString
            // overload is chosen by the actual subclass of arg rather than its static
            // MilCommandArg type.
            dynamic dynArg = arg;
            return _CollectUserString(dynArg, mn);
        }

        /// <summary>
        /// CollectUserString
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> _CollectUserString(object arg, Mnemonic.MwAN mn)
        {
            // The dynamic call re-resolves among the overloads using the runtime type of arg.
            dynamic dynArg = arg;
            return _CollectUserString(dynArg, mn);
        }

        /// <summary>
        /// _CollectUserString for Instruction To Userstring Translator except usestring.
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> _CollectUserString(MilMiscCommandArg arg, Mnemonic.MwAN mn)
        {
            // there is nothing here.
            return null;
        }

        /// <summary>
        /// _CollectUserString : Load contact 
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> _CollectUserString(MilLoaContactOperatorArg arg, Mnemonic.MwAN mn)
        {
            // Gathers every table name whose key is a load contact with the same Operator,
            // CondType and argument specs as arg; mn is not used. Each name has its "__" suffix
            // removed, and names that become equal after stripping are all kept.
            return (from item in Mnemonic.MilOperatorToMnemonic.AsParallel() 
                    // need to get parent class instance.
                    let inst = new { item = item, iarg = item.Key as MilLoaContactOperatorArg } 
                    where inst.iarg != null
                    && inst.iarg.Operator == arg.Operator
                    && inst.iarg.CondType == arg.CondType
                    && Compare(inst.iarg.ArgSpecs, arg.ArgSpecs)
                    select UnderscoreRemover(inst.item.Value.Name)).ToList();
        }

        /// <summary>
        /// _CollectUserString : Set contact
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> _CollectUserString(MilSetContactOperatorArg arg, Mnemonic.MwAN mn)
        {
            // !!! Set contact override load contact. !!!
            return new List<string> {UnderscoreRemover(mn.Name)}; 
        }

        /// <summary>
        /// _CollectUserString : Coil
        /// </summary>
        /// <param name="arg">instruction</param>
        /// <param name="mn">mwan</param>
        /// <returns>list of user string</returns>
        public static List<string> _CollectUserString(MilCoilOperatorArg arg, Mnemonic.MwAN mn)
        {
            // Only unconditional coils gather variants: every coil entry with the same Operator
            // and argument specs, whatever its CondType. Any other condition yields just mn.Name,
            // and that name keeps its "__" suffix.
            if (MilCondType.Always == arg.CondType)
            {
                // for OUT Instruciton
                return (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                        // need to get parent class instance.
                        let inst = new { item = item, iarg = item.Key as MilCoilOperatorArg }
                        where inst.iarg != null
                        && inst.iarg.Operator == arg.Operator
                        && Compare(inst.iarg.ArgSpecs, arg.ArgSpecs)
                        select UnderscoreRemover(inst.item.Value.Name)).ToList();
            }
            
            // for Cooperation instruction of OUT Instruction
            return new List<string> { mn.Name };
        }

        /// <summary>
        /// UnderscoreRemover
        /// </summary>
        /// <param name="src">Instruction</param>
        /// <returns>Refactored instructions</returns>
        public static string UnderscoreRemover(string src)
        {
            // Cuts the name at the first double underscore, so "AB__1" becomes "AB", while "A_B"
            // and names without "__" come back unchanged.
            int i = src.IndexOf("__");

            if (-1 == i)
            {
                return src;
            }

            return src.Remove(i);
        }

        /// <summary>
        /// Compare
        /// </summary>
        /// <param name="lhs">lhs</param>
        /// <param name="rhs">rhs</param>
        /// <returns>true if match</returns>
        public static bool Compare(MilArgSpec[] lhs, MilArgSpec[] rhs)
        {
            // Two null spec arrays count as equal; a null on only one side never matches.
            if (lhs == null && rhs == null)
            {
                return true;
            }

            if (lhs == null || rhs == null)
            {
                return false;
            }

            // The length check only short-circuits; SequenceEqual then compares the elements
            // pairwise in order using MilArgSpec's Equals.
            if (lhs.Length != rhs.Length)
            {
                return false;
            }

            return lhs.SequenceEqual(rhs);
        }

        /// <summary>
        /// Collect replace instructions
        /// </summary>
        /// <param name="hitInst">expected hit instruction</param>
        /// <param name="searchInst">serach instruction</param>
        /// <param name="replaceInst">replace instruction</param>
        /// <returns>replace instruction as string.</returns>
        public static string GetReplaceInstruction(string hitInst, string searchInst, string replaceInst)
        {
            // The names are resolved in the order replace, hit, search; if any of them is missing
            // from the table, the upper-cased replacement name is returned as is.
            string replace = replaceInst.ToUpper(GXW3CultureInfo.CurrentCulture);

            var replaceRet = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                       where string.Equals(replace, item.Value.Name)
                       select item).FirstOrDefault();

            if (null == replaceRet.Key)
            {
                return replace;
            }
            
            string hit = hitInst.ToUpper(GXW3CultureInfo.CurrentCulture);

            var hitRet = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                          where string.Equals(hit, item.Value.Name)
                          select item).FirstOrDefault();

            if (null == hitRet.Key)
            {
                return replace;
            }

            string search = searchInst.ToUpper(GXW3CultureInfo.CurrentCulture);

            var searchRet = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                          where string.Equals(search, item.Value.Name)
                          select item).FirstOrDefault();

            if (null == searchRet.Key)
            {
                return replace;
            }

            var replaceArg = replaceRet.Key as MilLoaContactOperatorArg;
            var hitContactArg = hitRet.Key as MilLoaContactOperatorArg;

            // The contact path needs only hit and replace to be load contacts; the resolved search
            // entry plays no part in it.
            if (null != hitContactArg && null != replaceArg)
            {
                return _CollecContacttReplaceString(hitContactArg, replaceArg, replaceInst);
            }

            var hitArg = hitRet.Key as MilCoilOperatorArg;
            var serachArg2 = searchRet.Key as MilCoilOperatorArg;
            var replaceArg2 = replaceRet.Key as MilCoilOperatorArg;

            // The coil path needs all three to be coils. Any other mix returns replaceInst in its
            // original casing, unlike the early returns above, which give the upper-cased form.
            if (null != hitArg && null != serachArg2 && null != replaceArg2)
            {
                return _CollectCoilReplaceString(hitArg, serachArg2, replaceArg2, replaceInst);
            }

            return replaceInst;
        }

        /// <summary>
        /// Returns the name of the replacement contact that carries the hit contact's LoaType, or
        /// replaceInst when there is none.
        /// </summary>
        public static string _CollecContacttReplaceString(MilLoaContactOperatorArg hitArg, MilLoaContactOperatorArg replaceArg, string replaceInst)
        {
            if ((null == hitArg) || (null == replaceArg))
            {
                return replaceInst;
            }

            // The match keeps replaceArg's Operator, CondType and specs but takes LoaType from
            // hitArg, so the replacement inherits the hit instruction's load type.
            string tmp1 = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                               // need to get parent class instance.
                          let inst = new { item = item, iarg = item.Key as MilLoaContactOperatorArg }
                          where inst.iarg != null
                          && inst.iarg.Operator == replaceArg.Operator
                          && inst.iarg.CondType == replaceArg.CondType
                          && Compare(inst.iarg.ArgSpecs, replaceArg.ArgSpecs)
                          && inst.iarg.LoaType == hitArg.LoaType
                          select UnderscoreRemover(inst.item.Value.Name)).FirstOrDefault();

            // No match (null from FirstOrDefault) or an empty stripped name falls back to the
            // caller's replaceInst.
            if ((null == tmp1) || (tmp1.Equals("")))
            {
                return replaceInst;
            }

            return tmp1;
        }

        /// <summary>
        /// Returns the name of the replacement coil that carries the hit coil's condition, or
        /// replaceInst when there is none.
        /// </summary>
        public static string _CollectCoilReplaceString(MilCoilOperatorArg hitArg, MilCoilOperatorArg searchArg, MilCoilOperatorArg replaceArg, string replaceInst)
        {
            if ((null == hitArg) || (null == searchArg) || (null == replaceArg))
            {
                return replaceInst;
            }

            // This stays empty unless replace and search are both unconditional coils, so every
            // other case ends in the replaceInst fallback below.
            string tmp1 = "";

            // The match keeps replaceArg's Operator and specs but takes CondType from hitArg, so
            // the replacement inherits the condition of the hit coil.
            if ((MilCondType.Always == replaceArg.CondType) && (MilCondType.Always == searchArg.CondType))
            {
                // for OUT Instruciton
                tmp1 = (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                            // need to get parent class instance.
                          let inst = new { item = item, iarg = item.Key as MilCoilOperatorArg }
                          where inst.iarg != null
                          && inst.iarg.Operator == replaceArg.Operator
                          && Compare(inst.iarg.ArgSpecs, replaceArg.ArgSpecs)
                          && inst.iarg.CondType == hitArg.CondType
                          select UnderscoreRemover(inst.item.Value.Name)).FirstOrDefault();
            }

            if ((null == tmp1) || (tmp1.Equals("")))
            {
                return replaceInst;
            }

            return tmp1;
        }

        /// <summary>
        /// Collect instructions have args and N.
        /// </summary>
        /// <returns> list of instructions </returns>
        public static List<string> CollectArgNInstructions()
        {
            // Lists the names of table entries with at least one argument spec of type n; unlike
            // most results here, these names keep their "__" suffixes.
            return (from item in Mnemonic.MilOperatorToMnemonic.AsParallel()
                    where item.Key.ArgSpecs.Any(s => s.ArgType == MilArgType.n)
                    select item.Value.Name).ToList();
        }
    }
}
