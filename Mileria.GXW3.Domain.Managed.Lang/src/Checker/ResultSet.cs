using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Mileria.GXW3.Domain.Managed.Lang.Checker
{
	/// <summary>
    /// チェック用エラー記録クラス
	/// </summary>
	public class ResultSet : IEditableResultSet
	{
		/// <summary>
		/// Fatalエラーが発生しているか？
		/// </summary>
		public virtual bool HasFatal { get; set; }

		/// <summary>
		/// Errorが発生しているか？
		/// </summary>
        public virtual bool HasError { get; set; }

		/// <summary>
		/// Warningがあるか？
		/// </summary>
        public virtual bool HasWarning { get; set; }

        /// <summary>
        /// リストに格納している件数
        /// </summary>
        public virtual int ErrorCount{ get{ return ResultList.Count();}}


        /// <summary>
        /// 格納したResultのリスト
        /// </summary>
        public List<Result> ResultList = new List<Result>();


        /// <summary>
        /// i番目のResultを返す
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public Result GetResult(int i){ return ResultList[i];}


        /// <summary>
        /// リストとフラグの初期化
        /// </summary>
        public void Reset()
        {
            // Flags are cleared together with the list so HasFatal, HasError and HasWarning never
            // report results that are no longer stored.
            HasFatal = false;
            HasError = false;
            HasWarning = false;
            ResultList.Clear();
        }


        /// <summary>
        /// 渡された結果をリストに保存する
        /// </summary>
        /// <param name="result">保存するResult</param>
        public void RecordError(Result result)
        {
            // Flags are sticky: OR keeps them true once any recorded result set them, and only
            // Reset clears them.
            HasFatal |= (result.IsFatal);
            HasError |= (result.IsError);
            HasWarning |= result.IsWarning;
            // Results keep insertion order, which is the order GetResult indexes and ToString
            // prints.
            ResultList.Add(result);
        }


        /// <summary>
        /// 引数を元にResultを作り、保存する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="loc">エラー箇所</param>
        /// <param name="isError">正規表現IsErrorの値</param>
        /// <param name="isFatal">正規表現IsFatalの値</param>
        /// <param name="viewloc">エラー表示箇所</param>
        /// <param name="annoToken">必要なトークンってなんですか</param>
        public void RecordError(uint errorCode, Location loc, bool isError = true, bool isFatal = false, 
            Location viewloc = null, List<string> annoToken = null)
        {
            // Delegates to RecordError(Result) so the flags are updated the same way for every
            // overload.
            RecordError(new Result(errorCode, loc, isError, isFatal, viewloc, annoToken));
        }


        /// <summary>
        /// 引数を元にResultを作り、保存する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <param name="loc">エラー箇所</param>
        /// <param name="message">エラーメッセージを置く穴に入れる文字など</param>
        /// <param name="isError">正規表現IsErrorの値</param>
        /// <param name="isFatal">正規表現IsFatalの値</param>
        /// <param name="viewloc">エラー表示箇所</param>
        /// <param name="annoToken">必要なトークンってなんですか</param>
        public void RecordError(uint errorCode, Location loc, string message, bool isError = true, bool isFatal = false,
            Location viewloc = null, List<string> annoToken = null)
        {
            // A message goes into a MessageResult; the flags still come from the shared
            // RecordError(Result) path.
            RecordError(new MessageResult(errorCode, loc, message, isError, isFatal, viewloc, annoToken));
        }


        /// <summary>
        /// このクラスを表す文字列を所得する
        /// </summary>
        /// <returns>
        /// メッセージ付きコメントの場合は
        /// エラー表示箇所　エラー箇所（必要ならトークン）　メッセージ
        /// 
        /// メッセージが入っていない場合は
        /// エラー表示箇所　エラー箇所（必要ならトークン）　{エラーコード}
        /// </returns>
        public override string ToString()
        {
            // Each result is followed by a line break, so an empty set yields an empty string.
            var sb = new StringBuilder();
            foreach (var result in ResultList)
            {
                sb.Append(result.ToString());
                sb.Append(Environment.NewLine);
            }
            return sb.ToString();
        }
	}
}
