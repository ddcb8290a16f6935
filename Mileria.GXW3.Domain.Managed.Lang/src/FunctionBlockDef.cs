using System;
using System.Collections.Generic;
namespace Mileria.GXW3.Domain.Managed.Lang
{
    /// <summary>
    /// A function block definition adds public and in-out argument lists to the in/out lists held
    /// by PouDef. It always passes -1 as the extendable-input start, so HasExtendableInArg is false
    /// for every instance built here.
    /// </summary>
    public class FunctionBlockDef : PouDef
    {
        /// <summary>
        /// パブリック引数のラベル情報
        /// </summary>
        public List<Label> Publics { get; private set; }

        /// <summary>
        /// イン・アウト引数のラベル情報
        /// </summary>
        public List<Label> InOuts { get; private set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Set freely by callers. Nothing in this class reads it or checks it against TagType.
        /// </summary>
        public bool UseTagFb { get; set; }
        public string TagType { get; set; }

        /// <summary>
        /// ライブラリ種別
        /// 定数定義はXgwLibmngから
        /// </summary>
        public short LibraryType { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">定義ID</param>
        /// <param name="dataName">サブルーチン名</param>
        public FunctionBlockDef(Id id, string dataName)
            : this(id, dataName,
            new List<Label>(),
            new List<Label>(),
            new List<Label>())
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">定義ID</param>
        /// <param name="dataName">サブルーチン名</param>
        /// <param name="ins">イン引数のラベル情報群</param>
        /// <param name="outs">アウト引数のラベル情報群</param>
        /// <param name="pubs">パブリック引数のラベル情報群</param>
        public FunctionBlockDef(Id id, string dataName, List<Label> ins, List<Label> outs, List<Label> pubs)
            : this(id, dataName, ins, outs,
            new List<Label>(),
            pubs)
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="id">定義ID</param>
        /// <param name="dataName">サブルーチン名</param>
        /// <param name="ins">イン引数のラベル情報群</param>
        /// <param name="outs">アウト引数のラベル情報群</param>
        /// <param name="inouts">イン・アウト引数のラベル情報群</param>
        /// <param name="pubs">パブリック引数のラベル情報群</param>
        public FunctionBlockDef(Id id, string dataName, List<Label> ins, List<Label> outs, List<Label> inouts, List<Label> pubs)
            : base(id, dataName, ins, outs, -1)
        {
            // The caller's lists are copied into new lists. Later changes to the passed lists do
            // not reach this definition, and the reverse holds too. A null list throws from
            // AddRange.
            Publics = new List<Label>();
            Publics.AddRange(pubs);

            InOuts = new List<Label>();
            InOuts.AddRange(inouts);
        }

        /// <summary>
        /// ファンクションブロック定義をデバッグされやすい文字列に変換する。
        /// </summary>
        /// <returns>データ名やラベル情報を含んだ文字列</returns>
        public override string ToString()
        {
            // InOuts are left out of this string. Two definitions that differ only in in-out
            // arguments print the same.
            return DataName
                + ":" + String.Join(",", Ins)
                + ":" + String.Join(",", Outs)
                + ":" + String.Join(",", Publics);
        }
    }
}
