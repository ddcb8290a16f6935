using System;
using System.Collections.Generic;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.Search
{
    /// <summary>
    /// 検索、置換の方向として指定可能な各値を定義する構造体です。
    /// </summary>
    public struct SearchDirections {
        /// <summary>
        /// 先頭から検索 / 置換
        /// </summary>
        public const int TopDown = 0;

        /// <summary>
        /// 指定位置から下方へ検索 / 置換
        /// </summary>
        public const int Down = 1;

        /// <summary>
        /// 指定位置から上方へ検索 / 置換
        /// </summary>
        public const int Up = 2;
    };

    /// <summary>
    /// シンボル検索記録用要素インターフェースの種別
    /// </summary>
    public struct RecordTypes
    {
        /// <summary>
        /// 検索の正常終了（ヒットあり）
        /// </summary>
        public const int Found = 0;

        /// <summary>
        /// 置換の正常終了
        /// </summary>
        public const int Replaced = 0;

        /// <summary>
        /// 検索の正常終了（ヒットなし）
        /// </summary>
        public const int NotFound = 1;

        /// <summary>
        /// 置換の正常終了（ヒットなし）
        /// </summary>
        public const int NotReplaced = 2;

        /// <summary>
        /// 検索、置換の異常終了
        /// </summary>
        public const int Error = 3;
    };

    /// <summary>
    /// シンボル検索結果記録用一次要素インターフェースです。
    /// </summary>
    public interface IResultRecord
    {
        /// <summary> 検索対象文字列 </summary>
        string SearchFor { get; set; }

        /// <summary> 置換文字列 </summary>
        string ReplaceWith { get; set; }

        /// <summary> 検索対象（もしくは置換対象）のシンボルのシンボル要素ID </summary>
        ulong SearchForElementId { get; set; }

        /// <summary> 検索対象（もしくは置換対象）のシンボルの所在情報 </summary>
        string SymbolPosition { get; set; }

        /// <summary> 表示対象となる文字列 </summary>
        string Target { get; set; }

        /// <summary> シンボル検索のアトリビュート (RecordTypes.Found etc.) </summary>
        int RecordType { get; set; }

        /// <summary> エラーの記述任意で使えるように </summary>
        string ErrorDescription { get; set; }

        /// <summary>
        /// ヒットした文字列。
        /// </summary>
        List<string> HitArgs { get; }

        /// <summary>
        /// 検索に使う文字列。画面表示用
        ///（未指定の場合はシンボルからとれる）
        /// </summary>
        string RawSearchFor { get; set; }

        /// <summary>
        /// 置換に使う文字列。画面表示用
        ///（未指定の場合はシンボルからとれる）
        /// </summary>
        string RawReplaceWith { get; set; }
    }

    /// <summary>
    /// シンボル検索結果記録用二次要素インターフェースです。
    /// </summary>
    public interface IResultList
    {
        /// <summary>
        /// 要素数の取得
        /// </summary>
        /// <returns>要素数</returns>
        ulong Count();

        /// <summary>
        /// 指定位置の要素の取得
        /// </summary>
        /// <param name="i">要素の位置</param>
        /// <returns>指定位置の要素</returns>
        IResultRecord At(ulong i);
    }

    /// <summary>
    /// シンボル検索結果記録用エンジン実装固有要素インターフェースです。
    /// </summary>
    public interface IResultLocalList
    {
        /// <summary>
        /// レコードリストの取得
        /// </summary>
        List<IResultRecord> Records { get; }

        /// <summary>
        /// 検索（置換）対象文字列の読み取りと設定
        /// </summary>
        string SearchFor { get; set;}

        /// <summary>
        /// 置換に使われる文字列の読み取りと設定
        /// </summary>
        string ReplaceWith { get; set; }

        /// <summary>
        /// 検索に使われるシンボルが所属するシンボル要素のシンボル要素IDの読み取りと設定
        /// </summary>
        ulong SearchForElementId { get; set; }

        /// <summary>
        /// 記録の種別 (検索 / 置換 / エラー 等) の読み取りと設定
        /// </summary>
        int RecordType { get; set; }

        /// <summary>
        /// エラーの記述で使われる文字列の読み取りと設定
        /// </summary>
        string ErrorDescription { get; set; }

        /// <summary>
        /// 検索（もしくは置換）の動作が完了しているかどうかの判定
        /// </summary>
        /// <returns>完了している場合true</returns>
        bool IsDoneRunning();

        /// <summary>
        /// 検索（もしくは置換）の動作が完了したことを通知します
        /// </summary>
        void DoneRunning();
        /// <summary>
        /// 検索（もしくは置換）の動作の中断を指示します。
        /// </summary>
        void InterruptRunning();

        /// <summary>
        /// 検索（もしくは置換）の動作が中断されているかの判定
        /// </summary>
        /// <returns>中断されている場合true</returns>
        bool IsInterruptRunning();

        /// <summary>
        /// 検索結果記録のリストに要素を追加
        /// </summary>
        /// <param name="searchForElemId">検索（置換）対象文字列が発見されたシンボル要素のシンボル要素ID</param>
        /// <param name="symPos">シンボル位置情報</param>
        /// <param name="type">レコードの種別、検索記録、置換記録 etc.</param>
        /// <param name="target">リスト表示用</param>
        /// <param name="description">エラーの発生原因等で使われる文字列</param>
        void AddRecord(ulong searchForElemId, string symPos, int type, string target, string description);

        /// <summary>
        /// AddRecordで最後にリストに加えられた要素を削除
        /// </summary>
        void PopBack();

        /// <summary>
        /// 検索結果記録リストの中の連続した部分の切り出し
        /// </summary>
        /// <param name="pattern">記録の種別</param>
        /// <param name="pos">切り出しを開始する要素のリストでの位置</param>
        /// <returns>切り出した要素のリストと、直前の開始位置からの実際の切り出し開始位置のオフセットのペア</returns>
        Tuple<IResultLocalList,uint> CreatePartialList (string pattern, uint pos);

        /// <summary>
        /// 検索に使う文字列。画面表示用
        ///（未指定の場合はシンボルからとれる）
        /// </summary>
        string RawSearchFor { get; set; }

        /// <summary>
        /// 置換に使う文字列。画面表示用
        ///（未指定の場合はシンボルからとれる）
        /// </summary>
        string RawReplaceWith { get; set; }
    }
}
