using System;
using System.Collections.Generic;
using System.Data;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
	/// <summary>
	/// 自動補完データ
	/// </summary>
	public interface IAutoCompleteData : IDisposable
	{
        /// <summary>検索条件に合致したかを示すカラム</summary>
        int ResultColumn { get; }

        /// <summary>データテーブル</summary>
        DataTable DataTable { get; }
        /// <summary>検索テキストの追加条件</summary>
        string SubFilter { get; }

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="subType">サブデータタイプ</param>
        /// <param name="initData">サブデータタイプで指定した何か</param>
		void Initialize(Object subType, Object initData);
        /// <summary>
        /// データを取得する
        /// </summary>
        /// <returns>データ</returns>
        Object GetData();
        /// <summary>
        /// キャッシュしているデータを破棄する
        /// </summary>
        void InvalidateData();
        /// <summary>
        /// PLCタイプ変更後の処理をする
        /// </summary>
        /// <returns>true:データを再生成した</returns>
        bool AfterChangePlcType();
        /// <summary>
        /// オプション設定変更後の処理をする
        /// </summary>
        /// <returns>true:データを再生成した</returns>
        bool OptionChanged();
        /// <summary>
        /// 組み込みユニットFB更新通知を処理する
        /// </summary>
        bool OnUpdatedUnitFB();
        /// <summary>
        /// 部品表示選択更新を処理する
        /// </summary>
        bool OnUpdatedPartsSelection();
        /// <summary>
        /// データをコピーする
        /// </summary>
        /// <param name="destinationDataTable">転送先データテーブル</param>
        /// <param name="Filter">フィルター文字列</param>
        /// <param name="bShowAllData">全データを表示するかどうか</param>
        /// <param name="bIsAutoCompleteVisibleComment">コメントを検索対象とするかどうか</param>
        /// <param name="names">除外名称リスト</param>
        void CopyCompleteData(DataTable destinationDataTable, string Filter, Boolean bShowAllData, Boolean bIsAutoCompleteVisibleComment, HashSet<String> names);
        /// <summary>
        /// テーブルに自分をマージする
        /// </summary>
        /// <param name="destinationDataTable">転送先DataTable</param>
        /// <param name="sourceDataTable">転送元DataTable</param>
        /// <param name="Filter">フィルター文字列</param>
        /// <param name="bShowAllData">全データを表示するかどうか</param>
        /// <param name="bIsAutoCompleteVisibleComment">コメントを検索対象とするかどうか</param>
        /// <param name="names">除外名称リスト</param>
        void Merge(DataTable destinationDataTable, DataTable sourceDataTable, string Filter, Boolean bShowAllData, Boolean bIsAutoCompleteVisibleComment, HashSet<String> names);
        /// <summary>
        /// 特定の種別のラベルクラス情報を設定する
        /// </summary>
        /// <param name="type">対象クラス</param>
        /// <param name="bEnableJudgeExAccess">専用リンクデバイスをスコアに反映するかどうか</param>
        /// <param name="uiExcludeClass">除外対象ラベルクラス</param>
        void SetLabelClassExclusionInfo(int type, Boolean bEnableJudgeExAccess, UInt32 uiExcludeClass);
        /// <summary>
        /// 初期化の後方部分
        /// </summary>
        /// <param name="type">対象クラス</param>
        void CreateInstance(int type);
    }
}
