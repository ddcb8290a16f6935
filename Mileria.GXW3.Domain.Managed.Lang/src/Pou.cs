/*
 * Wraps a POU definition with a title and a count of extendable inputs. The count's setter ignores
 * any value the definition cannot hold. Static tests check for the enable and enable-out row ids.
 */
using System;
using System.Linq;

namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// ファンクションやファンクションブロックなどプロシージャを表す抽象概念を表す。
    /// </summary>
    public class Pou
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
        /// UIの初期描画時と、POU展開初期化時の拡張可能な入力数を2とする。
        /// </summary>
        public const int DefaultExtendableInArgCount = 2;
        /// <summary>
        /// 拡張可能な入力数の最小を2とする。
        /// </summary>
        public const int MinExtendableInArgCount = 2;

        /// <summary>
        /// イネーブルIDかどうかを判定する
        /// </summary>
        public static Boolean IsEnId(Id id)
        {
            // True only for a LabelId whose row is -2; other Id kinds, such as PouId, give false.
            return id is LabelId && (id as LabelId).RowId == EnId;
        }

        /// <summary>
        /// イネーブルアウトIDかどうかを判定する
        /// </summary>
        public static Boolean IsEnoId(Id id)
        {
            return id is LabelId && (id as LabelId).RowId == EnoId;
        }

        /// <summary>
        /// ラベル定義
        /// </summary>
        public PouDef PouDef { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 拡張可能な入力数
        /// </summary>
        public int ExtendableInArgCount
        {
            get
            {
                return extendableInArgCount;
            }
            set
            {
                // MinExtendableInArgCount未満の入力数は認めない。
                // nullは認めない
                // ExtendableInArgStartNumberを超えるれば認めない。
                if (value < MinExtendableInArgCount)                                                                  return; //     value <  MinExtendableInArgCountなら格納しない
                // With no definition there is nothing to check against, so the value is dropped.
                if (this.PouDef            == null)                                                                   return; // this.PouDef            == nullなら格納しない
                // The extendable inputs start at ExtendableInArgStartNo and must fit in Ins. With
                // start 1 and 3 inputs, 2 is accepted (1+2=3) but 3 is dropped (1+3=4). A rejected
                // value leaves the old count unchanged, without error.
                if (this.PouDef.ExtendableInArgStartNo  + value >  this.PouDef.Ins.Count)                            return; // this.PouDef.ExtendableInArgStartNumber + value > this.PouDef.Ins.Countなら格納しない
                extendableInArgCount = value;
            }
        }

        /// <summary>
        /// 拡張可能な入力数の格納先
        /// </summary>
        public int extendableInArgCount { get; set; }

        /// <summary>
        /// ファンクションブロックを使用するモジュールを新規作成時、システムから初期化の指示が出される。拡張可能な入力数を2とする。
        /// </summary>
        public Pou(PouDef pouDef)
        {
            PouDef = pouDef;
            // Goes through the checking setter, so if the definition is null or has too few
            // inputs, the count stays at its default of 0.
            ExtendableInArgCount = DefaultExtendableInArgCount;
        }
    }
}
