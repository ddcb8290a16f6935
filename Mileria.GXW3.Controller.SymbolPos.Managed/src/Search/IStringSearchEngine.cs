using System.Collections.Generic;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.AppEnvironment.Managed;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// シンボルファイル検索エンジン実装用構造体
    /// 各実装は値のいずれかを “IStringSearchEngine.EnginePriority” に設定
    /// する。
    /// </summary>
    public struct EnginePriorities
    {
        /// <summary> 高 </summary>
        public const int High = 23;

        /// <summary> やや高 </summary>
        public const int AboveNormal = 19;

        /// <summary> 通常 </summary>
        public const int Normal = 15;

        /// <summary> やや低 </summary>
        public const int BelowNormal = 11;

        /// <summary> 低 </summary>
        public const int Low = 7;
    };

    /// <summary>
    /// シンボル検索エンジンインターフェース
    /// 検索エンジンはIStringSearchEngineGenerator から生成される。
    /// </summary>
    public interface IStringSearchEngine
    {
        /// <summary>
        /// 検索の向きを整数値で表したプロパティ
        /// </summary>
        int SearchDirection { get; set; }

        /// <summary>
        /// 大文字小文字を区別するかを表すプロパティ
        /// </summary>
        bool CaseSensitive { get; set; }

        /// <summary>
        /// 単語で検索するかを表すプロパティ
        /// </summary>
        bool WordSearch { get; set; }

        /// <summary>
        /// コメントを無視するかを表すプロパティ
        /// </summary>
        bool IgnoreComment { get; set; }

        /// <summary>
        /// 単一のエンジンではなく、プライオリティの異なる複数のエンジンを使い
        /// 優先順位を決められるようにするためのプロパティ
        /// </summary>
        int EnginePriority { get; set; }

        /// <summary>
        /// 一括置換を対象フレーム文書へ適応させる度合いを設定する
        /// </summary>
        bool ReadReplaceAll { get; set; }

        /// <summary>
        /// 検索を行います。
        /// 検索の方向は SearchDirection で指定します。
        ///     SearchDirections.TopDown  最初から
        ///     SearchDirections.Down     下方向  
        ///     SearchDirections.Up       上方向
        /// </summary>
        /// 
        /// <param name="result">結果を受け取るもの</param>
        /// <param name="startPos">検索開始位置</param>
        /// <param name="endPos">検索終端</param>
        /// <param name="next">次の要素へシフトするかどうか</param>
        /// <returns>ヒットした要素</returns>
        string Search(ref IResultRecord result,
            string startPos,
            string endPos,
            bool next);

        /// <summary>
        /// SearchForElementId はあらかじめ引数に Search-For を対象とする要素の
        /// シンボル要素IDを入力しておくこと。
        /// </summary>
        /// <param name="results">結果を受け取るもの &lt; IResultLocalList&gt;</param>
        void SearchAll(
            ref IResultLocalList results);

        /// <summary>
        /// 置換を行います。
        /// </summary>
        /// <param name="result">結果を受け取るもの</param>
        /// <returns>置換した結果の文字列</returns>
        string Replace(
            ref IResultRecord result);

        /// <summary>
        /// 置換を行い、次の要素を指し示した状態で返します。
        /// </summary>
        /// 
        /// <param name="result">結果を受け取るもの</param>
        /// <param name="nextPos">置換した次の要素の内容</param>
        /// <returns>置換した結果の文字列</returns>
        string Replace(
            ref IResultRecord result,
            string nextPos);

        /// <summary>
        /// 置換前後の文字列の配列を指定して置換を行います。
        /// </summary>
        /// <param name="result">結果を受け取るもの</param>
        /// <param name="targetArgs">置き換え前の文字列の配列</param>
        /// <param name="replacWithArgs">置き換え後の文字列の配列</param>
        /// <param name="nextPos">置換した次の要素の内容</param>
        /// <returns>置換した結果の文字列</returns>
        string Replace(
            ref IResultRecord result, List<string> targetArgs, List<string> replacWithArgs, string nextPos);

        /// <summary>
        /// 置き換えを行います。
        /// </summary>
        /// <param name="results">結果を受け取るもの</param>
        void ReplaceAll(
            ref IResultLocalList results);

        /// <summary>
        /// 置き換えを行います。
        /// </summary>
        /// <param name="results">結果を受け取るもの</param>
        /// <param name="targetArgs">置き換え前の文字列の配列</param>
        /// <param name="replacWithArgs">置き換え後の文字列の配列</param>
        void ReplaceAll(ref IResultLocalList results, List<string> targetArgs, List<string> replacWithArgs);

        /// <summary>
        /// 検索と一括置換を行います。
        /// </summary>
        /// <param name="results">結果を受け取るもの</param>
        void SearchAndReplaceAll(ref IResultLocalList results);

        /// <summary>
        /// ブロック命令の部分置換
        /// 初回にbDoFirst:true,最終回にbDoLast:trueで呼ぶ。
        /// </summary>
        /// <param name="result">結果を受け取るもの</param>
        /// <param name="targetArgs">置き換え前の文字列の配列</param>
        /// <param name="replacWithArgs">置き換え後の文字列の配列</param>
        /// <param name="nextPos">次ヒット部分の位置</param>
        /// <param name="bDoFirst">bDoFirst:true,最初に呼ぶ時の指定</param>
        /// <param name="bDoLast">bDoLast:true,最後に呼ぶ時の指定</param>
        /// <param name="bisOpen">複数回にまたがる置き換えの判断する</param>
        /// <returns>置換した結果の文字列</returns>
        string BlockReplace(
            ref IResultRecord result,
            List<string> targetArgs, List<string> replacWithArgs, string nextPos,
            bool bDoFirst, bool bDoLast, ref bool bisOpen);

        /// <summary>
        /// SearchAllメソッドの終了直前に1回必ず呼ばれる
        /// </summary>
        void AfterSearchAll();

        /// <summary>
        /// SearchAndReplaceAllメソッドの終了直前に1回必ず呼ばれる
        /// </summary>
	    void AfterSearchAndReplaceAll();
    }

    /// <summary>
    /// 検索エンジン作成用インターフェース
    /// </summary>
    public interface IStringSearchEngineGenerator : IService, IVersionable
    {
        /// <summary>
        /// IStringSearchEngineのインスタンスを返す。
        /// </summary>
        /// <returns>検索エンジン</returns>
        IStringSearchEngine Generate();

        /// <summary>
        /// IStringSearchEngineのインスタンスを、言語動作設定を渡して返す。
        /// </summary>
        /// <param name="replaceOption">言語動作設定</param>
        /// <returns>検索エンジン</returns>
        IStringSearchEngine Generate(FindReplaceLangOption replaceOption);
    }
}
