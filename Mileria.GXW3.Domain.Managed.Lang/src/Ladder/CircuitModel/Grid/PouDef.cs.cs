/*
 * Describes the fixed signature of a POU: its identity, its In and Out terminal lists, and where
 * extendable In terminals start. The constructors copy the caller's lists, UseEnEno inspects the
 * first In terminal, and both equality methods compare by data name and terminal lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid
{
    /// <summary>
    /// POUの情報のうち、変化しないものを格納する。
    /// </summary>
    public abstract class PouDef
    {
        /// <summary>
        /// PouにENが含まれている場合の、ENのID
        /// </summary>
        public const int EnId = -2;

        /// <summary>
        /// POUにENOが含まれている場合の、ENOのID
        /// </summary>
        public const int EnoId = -3;

        /// <summary>
        /// POUのId
        /// </summary>
        public Id PouId { get; set; }
        
        /// <summary>
        /// POUのデータ名
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// POUのタイトル
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// In端子のラベル。ENを含んでいても良い。
        /// </summary>
        public List<Variable> Ins
        {
            get;
            private set;
        }

        /// <summary>
        /// Out端子のラベル
        /// </summary>
        public List<Variable> Outs
        {
            get;
            private set;
        }

        /// <summary>
        /// In端子の可変端子のうち開始番号
        /// 可変端子がない場合、-1をとる。
        /// </summary>
        public int ExtendableInArgStartNo
        {
            get;
            set;
        }

        /// <summary>
        /// 可変のIn端子があるかどうか
        /// </summary>
        public bool HasExtendableInArg
        {
            get
            {
                // ExtendableInArgStartNo defaults to -1, and any value of 0 or above counts as
                // having extendable Ins.
                return ExtendableInArgStartNo > -1;
            }
        }

        public bool UseEnEno
        {
            get
            {
                // With an empty Ins list, the result is false. If the first In is a Label, its Id
                // decides through Pou.IsEnId. Otherwise the first In must be an UndefinedLabel,
                // and it counts when its Name is exactly "EN".
                return
                    Ins.Count > 0 && Ins[0] is Label
                    ? (Ins.Count > 0 && Pou.IsEnId((Ins[0] as Label).Id))
                    : (Ins.Count > 0 && (Ins[0] as UndefinedLabel).Name == "EN");
            }
        }

        public PouDef(Id pouId, string dataName, List<Variable> ins, List<Variable> outs, int extendableInArgStartNumber = -1)
        {
            PouId = pouId;
            DataName = dataName;
            // Ins and Outs are fresh lists filled from the arguments, so later changes to the
            // caller's lists are not seen here. ins and outs must not be null.
            Ins = new List<Variable>();
            Ins.AddRange(ins);
            Outs = new List<Variable>();
            Outs.AddRange(outs);
            ExtendableInArgStartNo = extendableInArgStartNumber;
        }
        public PouDef(Id pouId, string dataName, List<Label> ins, List<Label> outs, int extendableInArgStartNumber = -1)
        {
            PouId = pouId;
            DataName = dataName;
            Ins = new List<Variable>();
            // Each Label is converted to Variable, so both constructors leave Ins and Outs as
            // List<Variable>.
            Ins.AddRange(ins.ConvertAll(x => (Variable)x));
            Outs = new List<Variable>();
            Outs.AddRange(outs.ConvertAll(x => (Variable)x));
            ExtendableInArgStartNo = extendableInArgStartNumber;
        }

        public override int GetHashCode()
        {
            // Only DataName feeds the hash. Equals also requires an equal DataName, so equal
            // objects share a hash. DataName must be non-null here.
            return DataName.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            var that = obj as PouDef;
            if (that == null)
                return false;

            // Ins and Outs are compared in order, element by element. PouId, Title and
            // ExtendableInArgStartNo are ignored.
            return
                DataName.Equals(that.DataName) &&
                Ins.SequenceEqual(that.Ins) &&
                Outs.SequenceEqual(that.Outs);
        }
        public bool EqualWithExtendableInArgStartNo(object obj, int inNum)
        {
            var that = obj as PouDef;
            if (that == null)
                return false;

            if (!DataName.Equals(that.DataName))
                return false;
            // Only the first inNum Ins are compared, and if either side has fewer than inNum the
            // result is false. With inNum 2, Ins [EN, A, B] and [EN, A] pass this loop and the
            // result rests on Outs. With inNum 0, only DataName and Outs are compared.
            for (int i = 0; i < inNum; i++)
            {
                if (Ins.Count <= i)
                    return false;
                else if (that.Ins.Count <= i)
                    return false;
                else if (!Ins[i].Equals(that.Ins[i]))
                    return false;
            }
            return Outs.SequenceEqual(that.Outs);
        }
    }
}
