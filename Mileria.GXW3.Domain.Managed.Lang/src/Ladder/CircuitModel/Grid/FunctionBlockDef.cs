/*
 * Describes a function block's interface: the inputs and outputs held by the base PouDef, lists of
 * public and in-out variables, and file, tag and library settings. Every constructor leads into
 * one of the two full constructors, which pass Function.ReturnId as the extendable start number
 * and copy the public and in-out lists. TranslateToUndefinedDef turns each input and output into
 * an UndefinedLabel known only by name. The database-aware Equals compares two definitions through
 * those name-only copies, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionBlockDef : PouDef
    {
        public List<Variable> Publics { get; private set; }
        public List<Variable> InOuts { get; private set; }
        public string FileName { get; set; }    // FBのパス保持用
        public bool UseTagFb { get; set; }
        public string TagType { get; set; }
        public short LibraryType { get; set; }

        /// <summary>
        /// Starts with empty input, output and public lists.
        /// </summary>
        public FunctionBlockDef(Id id, string dataName)
            : this(id, dataName, new List<Variable>(), new List<Variable>(), new List<Variable>())
        {
        }

        public FunctionBlockDef(Id id, string dataName, List<Variable> ins, List<Variable> outs, List<Variable> pubs)
            : this(id, dataName, ins, outs, new List<Variable>(), pubs)
        {
        }

        public FunctionBlockDef(Id id, string dataName, List<Label> ins, List<Label> outs, List<Label> pubs)
            : this(id, dataName, ins, outs, new List<Label>(), pubs)
        {
        }

        public FunctionBlockDef(Id id, string dataName, List<Variable> ins, List<Variable> outs, List<Variable> inouts, List<Variable> pubs)
            : base(id, dataName, ins, outs, Function.ReturnId)
        {
            // Publics and InOuts are fresh lists filled with the caller's items, so later
            // additions to or removals from the caller's lists do not show up here.
            Publics = new List<Variable>();
            Publics.AddRange(pubs);
            InOuts = new List<Variable>();
            InOuts.AddRange(inouts);
        }

        public FunctionBlockDef(Id id, string dataName, List<Label> ins, List<Label> outs, List<Label> inouts, List<Label> pubs)
            : base(id, dataName, ins, outs, Function.ReturnId)
        {
            // Copies the same way as the Variable overload, with each Label stored as a Variable.
            Publics = new List<Variable>();
            Publics.AddRange(pubs);
            InOuts = new List<Variable>();
            InOuts.AddRange(inouts);
        }

        /// <summary>
        /// Each Label is looked up in db by its id and replaced by an UndefinedLabel carrying its
        /// name. Each device becomes an UndefinedLabel of its text, each UndefinedLabel is kept as
        /// the same object, and any other kind of variable is left out. The copy has a null id, no
        /// publics and no in-outs, and a null Ins or Outs gives an empty list.
        /// </summary>
        public FunctionBlockDef TranslateToUndefinedDef(AbstractLabelDatabase db)
        {
            List<Variable> newIns = new List<Variable>();
            List<Variable> newOuts = new List<Variable>();

            if (Ins != null)
            {
                foreach (Variable v in Ins)
                {
                    if (v is Label)
                    {
                        LabelInfo info = db.LookupById((v as Label).Id);
                        newIns.Add(new UndefinedLabel(info.Name));
                    }
                    else if (v is UndefinedLabel)
                    {
                        newIns.Add(v);
                    }
                    else if (v is AbstractDevice)
                    {
                        newIns.Add(new UndefinedLabel((v as AbstractDevice).Text));
                    }
                }
            }

            if (Outs != null)
            {
                foreach (Variable v in Outs)
                {
                    if (v is Label)
                    {
                        LabelInfo info = db.LookupById((v as Label).Id);
                        newOuts.Add(new UndefinedLabel(info.Name));
                    }
                    else if (v is UndefinedLabel)
                    {
                        newOuts.Add(v);
                    }
                    else if (v is AbstractDevice)
                    {
                        newOuts.Add(new UndefinedLabel((v as AbstractDevice).Text));
                    }
                }
            }

            return new FunctionBlockDef(null, DataName, newIns, newOuts, new List<Variable>());
        }

        /// <summary>
        /// Both sides are translated first, so a Label, a device and an UndefinedLabel that carry
        /// the same name count as the same argument. Data names and argument names are upper-cased
        /// with the application culture, and the argument lists must match in count and order.
        /// Example: COUNTER with an input Label whose database name is Start equals Counter with an
        /// input UndefinedLabel start.
        /// </summary>
        public bool Equals(object obj, AbstractLabelDatabase db)
        {
            FunctionBlockDef otherDef = obj as FunctionBlockDef;
            if (otherDef == null) return false;
            FunctionBlockDef other = otherDef.TranslateToUndefinedDef(db);
            FunctionBlockDef thiz = this.TranslateToUndefinedDef(db);

            if (other == null) return false;
            // A null name, or any other exception raised while comparing, makes the result false
            // instead of propagating.
            try
            {
                string thisDataName = this.DataName.ToUpper(GXW3CultureInfo.CurrentCulture);
                string otherDataName = other.DataName.ToUpper(GXW3CultureInfo.CurrentCulture);

                if (!thisDataName.Equals(otherDataName)) return false;

                // 入力数
                if (other.Ins.Count != thiz.Ins.Count) return false;
                int i = 0;
                // Every entry of a translated list is an UndefinedLabel, so this check passes at
                // each position.
                foreach (Variable v in thiz.Ins)
                {
                    Variable v2 = other.Ins[i];
                    if (v is UndefinedLabel)
                    {
                        string thisName = (v as UndefinedLabel).Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                        string otherName = (v2 as UndefinedLabel).Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (!thisName.Equals(otherName)) return false;
                    }
                    ++i;
                }

                // 出力数
                if (other.Outs.Count != thiz.Outs.Count) return false;
                i = 0;
                foreach (Variable v in thiz.Outs)
                {
                    Variable v2 = other.Outs[i];
                    if (v is UndefinedLabel)
                    {
                        string thisName = (v as UndefinedLabel).Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                        string otherName = (v2 as UndefinedLabel).Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                        if (!thisName.Equals(otherName)) return false;
                    }
                    ++i;
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The text is the data name, then the inputs, outputs and publics, with each list joined
        /// by commas and the parts separated by colons; in-outs are not shown.
        /// </summary>
        public override string ToString()
        {
            return DataName + ":" + string.Join(",", Ins) + ":" + string.Join(",", Outs) + ":" + string.Join(",", Publics);
        }
    }
}
