/*
 * Describes a function's interface: the inputs and outputs held by the base PouDef, the first
 * extendable input position, and flags for operator type, temporaries and argument checking. Every
 * constructor sets the operator type to Coil and turns on UseTemporary, and only the list
 * constructors also turn on IsCheckArguments. TranslateToUndefinedDef and the database-aware
 * Equals work as in FunctionBlockDef: arguments become name-only UndefinedLabels, and two
 * definitions compare by upper-cased names, in order. IsGenericFunFile tells whether FileName is
 * one of two fixed library file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    public class FunctionDef : PouDef
    {
        /// <summary>
        /// Default extendable input start number, the same value as Function.ReturnId.
        /// </summary>
        public const int ReturnId = -1;
        // MlibFunとSlibFunのファイル名称を定義する
        private const String MlibFunFileName = "MlibFunFile";
        private const String SlibFunFileName = "SlibFunFile";

        public string FileName { get; set; }

        /// <summary>
        /// Takes no arguments; IsCheckArguments and IsUsableCheckArguments keep their default of
        /// false.
        /// </summary>
        public FunctionDef(Id id, string dataName, int extendableInArgStartNumber = ReturnId)
            : base(id, dataName, new List<Variable>(), new List<Variable>(), extendableInArgStartNumber)
        {
            OperatorType = OperatorType.Coil;
            UseTemporary = true;
        }

        public FunctionDef(Id id, string dataName, List<Variable> ins, List<Variable> outs, int extendableInArgStartNumber = ReturnId)
            : base(id, dataName, ins, outs, extendableInArgStartNumber)
        {
            OperatorType = OperatorType.Coil;
            UseTemporary = true;
            IsCheckArguments = true;
            IsUsableCheckArguments = false;
        }

        public FunctionDef(Id id, string dataName, List<Label> ins, List<Label> outs, int extendableInArgStartNumber = ReturnId)
            : base(id, dataName, ins, outs, extendableInArgStartNumber)
        {
            OperatorType = OperatorType.Coil;
            UseTemporary = true;
            IsCheckArguments = true;
            IsUsableCheckArguments = false;
        }

        public override string ToString()
        {
            return DataName + ":" + string.Join(",", Ins) + ":" + string.Join(",", Outs);
        }

        /// <summary>
        /// Each Label becomes an UndefinedLabel named from the db lookup, and each device becomes
        /// an UndefinedLabel of its text. Existing UndefinedLabels are reused, and other kinds are
        /// dropped. The copy keeps DataName and ExtendableInArgStartNo but has a null id and no
        /// FileName. Because it is built by a list constructor, its IsCheckArguments is true
        /// whatever this definition holds.
        /// </summary>
        public FunctionDef TranslateToUndefinedDef(AbstractLabelDatabase db)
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

            return new FunctionDef(null, DataName, newIns, newOuts, ExtendableInArgStartNo);
        }

        /// <summary>
        /// Returns false for anything that is not a FunctionDef. Otherwise both sides are
        /// translated and compared by culture upper-cased data name, then by input and output
        /// counts, then by each name at the same position; ExtendableInArgStartNo and the flags are
        /// not compared. Example: ADD with inputs [a device with text D0, a Label named X] equals
        /// add with [UndefinedLabel d0, UndefinedLabel x].
        /// </summary>
        public bool Equals(object obj, AbstractLabelDatabase db)
        {
            FunctionDef otherDef = obj as FunctionDef;
            if (otherDef == null) return false;
            FunctionDef other = otherDef.TranslateToUndefinedDef(db);
            FunctionDef thiz = this.TranslateToUndefinedDef(db);

            if (other == null) return false;
            // A null name, or any other failure inside the comparison, makes the result false
            // instead of throwing.
            try
            {
                string thisDataName = this.DataName.ToUpper(GXW3CultureInfo.CurrentCulture);
                string otherDataName = other.DataName.ToUpper(GXW3CultureInfo.CurrentCulture);

                if (!thisDataName.Equals(otherDataName)) return false;

                // 入力数
                if (other.Ins.Count != thiz.Ins.Count) return false;
                int i = 0;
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

        public OperatorType OperatorType { get; set; }

        public bool IsAnyInherited { get; set; }

        public bool UseTemporary { get; set; }

        public bool IsCheckArguments { get; set; }

        public bool IsUsableCheckArguments { get; set; }

        /// <summary>
        /// Exact, case-sensitive match against either fixed name; a null FileName gives false.
        /// </summary>
        public bool IsGenericFunFile()
        {
            if (MlibFunFileName == FileName || SlibFunFileName == FileName)
            { 
                return true;
            }
            return false;
        }
    }
}
