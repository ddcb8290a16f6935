/*
 * Abstract base for POU definitions. It holds the id, data name, title, in and out argument labels
 * and the start of the extendable inputs, and compares definitions by name and argument lists.
 */
using System.Linq;
using System.Collections.Generic;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    public abstract class PouDef
    {
        /// <summary>
        /// イネーブルのラベルIDの行ID
        /// </summary>
        public const int EnId = -2;
        /// <summary>
        /// イネーブルアウトのラベルIDの行ID
        /// </summary>
        public const int EnoId = -3;

        /// <summary>
        /// POUのID
        /// </summary>
        public Id PouId { get; set; }

        /// <summary>
        /// データ名
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// タイトル
        /// エクスポート機能「POU情報の出力」で利用する
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// イン引数のラベル情報群
        /// </summary>
        public List<Label> Ins { get; private set; }

        /// <summary>
        /// アウト引数のラベル情報群
        /// </summary>
        public List<Label> Outs { get; private set; }

        /// <summary>
        /// 拡張可能入力変数の開始番号
        /// </summary>
        public int ExtendableInArgStartNo { get; private set; }


        /// <summary>
        /// 拡張可能引数を持つかどうか
        /// </summary>
        public bool HasExtendableInArg
        {
            get
            {
                // A start number of -1, the constructor default, means there are no extendable
                // inputs; 0 or more means there are.
                return ExtendableInArgStartNo > -1;
            }
        }

        /// <summary>
        /// ENO機能の有無
        /// </summary>
        public bool UseEnEno
        {
            get
            {
                // EN/ENO is in use when the first in-argument's Id is a LabelId at row -2; an
                // empty Ins gives false.
                return Ins.Count > 0 && Pou.IsEnId(Ins[0].Id);
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouId">POUのID</param>
        /// <param name="dataName">データ名</param>
        /// <param name="ins">イン引数のラベル情報群</param>
        /// <param name="outs">アウト引数のラベル情報群</param>
        /// <param name="extendableInArgStartNumber">拡張可能入力変数の開始番号</param>
        public PouDef(Id pouId, string dataName, List<Label> ins, List<Label> outs, int extendableInArgStartNumber = -1)
        {
            this.PouId = pouId;
            DataName = dataName;
            // Copies the given lists, so later changes to the caller's lists do not reach this
            // definition; ins and outs must not be null, since AddRange rejects null.
            Ins = new List<Label>();
            Ins.AddRange(ins);
            Outs = new List<Label>();
            Outs.AddRange(outs);
            ExtendableInArgStartNo = extendableInArgStartNumber;
        }

        /// <summary>
        /// ハッシュ関数
        /// </summary>
        public override int GetHashCode()
        {
            // Hashes by DataName alone, which agrees with Equals because Equals also requires
            // equal names; DataName must be non-null.
            return DataName.GetHashCode();
        }

        /// <summary>
        /// 同値性の判定
        /// </summary>
        public override bool Equals(object obj)
        {
            PouDef pd = obj as PouDef;
            // PouId, Title and the extendable start are not compared; the argument lists must hold
            // equal labels in the same order, each compared by Id.
            return (pd != null && DataName.Equals(pd.DataName)
                && Ins.SequenceEqual(pd.Ins)
                && Outs.SequenceEqual(pd.Outs));
        }
    }
}
