/*
 * Builds the summary page of a comparison result: one row per compared pair of source and
 * destination elements. Initialize runs the base list setup first. It then works out a result
 * element type for each row from the pair of elements, and asks the control for the string ID,
 * comparer key and creator key that go with that type. For sequencer verification it adds extra
 * per-file rows. PrepareForCompare resolves a comparer from the result's key and fills in
 * localized data names. The remaining members map status codes to texts and answer row-level
 * questions (jump, dialog, detail page) by looking rows up through the entity provider.
 */
using System.Collections.Generic;
using System;
using System.Text;
using System.Drawing;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Controller.Comparison.Managed.Creators.Properties;
using Mileria.GXW3.Controller.Comparison.Managed.Comparers;
using Types = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types;
using ResultTypes = Mileria.GXW3.Entity.Managed.Base.Comparison.Types;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// サマリ結果画面構成クラスです。
    /// </summary>
    public class SummaryAbstraction : ListAbstraction
    {
        /// <summary>
        /// ツリーに表示するアイコンを返します。
        /// </summary>
        public Image Icon
        {
            // Image shown next to this page in the tree; it comes from the assembly resources
            // rather than from the result data.
            get { return Resources.Summary; }
        }

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public SummaryAbstraction()
            : base()
        {
        }

        /// <summary>
        /// 比較元／比較先ダイアログに表示するテキストを取得します。
        /// </summary>
        /// <returns>ダイアログに表示するテキスト</returns>
        public override List<string> GetColumnHeaders()
        {
            // Six column titles in display order: name, type, first result, second result,
            // comparison result and comment.
            return new List<string>(new string[]{ 
                _stringTable.GetString(GXW3StringID.IDS_COMMON_NAME),
                _stringTable.GetString(GXW3StringID.IDS_COMMON_TYPE),
                _stringTable.GetString(GXW3StringID.IDS_COMMON_FIRST_RESULT),
                _stringTable.GetString(GXW3StringID.IDS_COMMON_SECOND_RESULT),
                _stringTable.GetString(GXW3StringID.IDS_COMMON_COMPARISON_RESULT),
                _stringTable.GetString(GXW3StringID.IDS_COMMON_COMMENT)
            });
        }

        /// <summary>
        /// 結果情報を初期化します。
        /// </summary>
        /// <param name="e">結果情報のインスタンス</param>
        public override void Initialize(IBaseResult e)
        {
            // リストを作成します
            base.Initialize(e);

            // リストから比較種類、比較子キー、コントロール構成子キーを設定します
            IListType list = ResultList;
            // Each row is a string dictionary, so IDs are stored as text and parsed with ToULong
            // before lookup.
            for (int i = 0; i < list.GetCount(); ++i)
            {
                Dictionary<string, string> dic = list.At(i);

                // Zero means no comparable type was found. Such a row later gets an empty comparer
                // key and creator key, and string ID 0.
                UInt32 resultType = 0;
                UInt64 id = 0;

                // Set only when the source element derives from Pou. The language suffix on the
                // creator key depends on it.
                IPou srcPou = null;

                // An ID of 0 means the row has no source element, as in a destination-only row;
                // the lookup is skipped.
                id = (dic["SrcElementId"].ToULong());
                if (0 != id)
                {
                    IElement src = _eProvider.FindElement(id);
                    if (null != src)
                    {
                        // The source type is taken first. The destination check below can only
                        // confirm it or reset it to 0, and replaces it only when the source gave
                        // nothing.
                        resultType = src.Type;

                        // SrcがPouならば、言語種別を保持しておく
                        if (_eProvider.IsDerived(src.Type, Types.Pou))
                        {
                            srcPou = src as IPou;
                        }
                    }
                }

                // The destination is examined after the source so that its type can be checked
                // against the type already chosen.
                id = (dic["DestElementId"].ToULong());
                if (0 != id)
                {
                    IElement dest = _eProvider.FindElement(id);
                    if (null != dest)
                    {
                        // Destination-only row (or unresolved source): the destination type is
                        // used as it is.
                        if (0 == resultType)
                        {
                            resultType = dest.Type;
                        }
                        else
                        {
                            // Both sides are POUs. The language and POU kind decide whether the
                            // pair can be compared at all.
                            if ((null!=srcPou) && _eProvider.IsDerived(dest.Type, Types.Pou))
                            {
                                // 両方Pouならば（この時点でresultTypeはsrcPou.Typeが入っている）、言語、Typeの異同をチェック
                                IPou destPou = dest as IPou;

                                // Example: an ST source against an FBD destination resets
                                // resultType to 0, even if both are the same POU kind.
                                if (srcPou.LangType != destPou.LangType)
                                {
                                    // 言語が違うならばなにもしない
                                    resultType = 0;
                                }
                                else if(resultType != dest.Type)
                                {
                                    // 言語は一緒だがPouのタイプが違うならば
                                    // プログラムとFBの場合はキャスト可能なのでそのまま
                                    bool bF = _eProvider.IsDerived(srcPou.Type, Types.FbPou) || _eProvider.IsDerived(srcPou.Type, Types.FunPou);
                                    // Each flag is true when that side derives from FbPou or
                                    // FunPou. Same-language pairs of differing types are kept only
                                    // when both flags hold. The kept type is then the source's
                                    // type, since resultType is not overwritten.
                                    bool bD = _eProvider.IsDerived(destPou.Type, Types.FbPou) || _eProvider.IsDerived(destPou.Type, Types.FunPou);

                                    // Example: FB source and Function destination in the same
                                    // language keeps the source type. A program POU against an FB
                                    // in the same language gives 0, unless the program type
                                    // derives from FbPou or FunPou.
                                    if(!(bF && bD))
                                    {
                                        // それ以外の場合は比べない。違目になっているはず
                                        resultType = 0;
                                    }
                                }
                            }
                            else if (resultType != dest.Type)
                            {
                                // 片方しかPouじゃない、もしくは片方がPouでもう片方がデバイス・定数等。何もしない
                                resultType = 0;
                            }
                        }
                    }
                }

                // These defaults are what gets written to the row when resultType stays 0: "0" as
                // hex, and empty keys.
                UInt32 stringId = 0;
                String comparerKey = String.Empty;
                String creatorKey = String.Empty;

                // FindResultRelation fills the three ref values from the result type and the table
                // name that GetTableName returns, so subclasses can redirect the lookup by
                // overriding that method.
                if (0 != resultType)
                {
                    (Control as IBaseControl).FindResultRelation(resultType, GetTableName(), ref stringId, ref comparerKey, ref creatorKey);

                    // Pouの場合は MainSubType も合わせて作成する
                    if (null != srcPou)
                    {
                        // The creator key gets a language suffix: "ST" only for ST, "Fbd" for
                        // every other language. srcPou is non-null only when the source was a POU.
                        creatorKey += (POU_LANG_TYPE.ST == srcPou.LangType ? "ST" : "Fbd");
                    }
                }

                // The keys written here are read back later. GetSummaryResultElement reads
                // ComparerKey, and AddFileSummaryResultToList reads ResultElelemtType under that
                // exact spelling.
                list.SetItem(i, "ResultElelemtType", stringId.ToHexString());
                list.SetItem(i, "ComparerKey", comparerKey);
                list.SetItem(i, "ControlCreatorKey", creatorKey);
            }

            // ファイル直下の検証の場合
            if (VerifyType.Sequencer == e.VerifyType)
            {
                // This list is replaced by the out parameter of the next call; the list that call
                // builds becomes the result's row list.
                List<Dictionary<string, String>> tempList = new List<Dictionary<string, String>>();
                // This must run after the loop above, because it checks each row's
                // ResultElelemtType, which the loop has just written.
                AddFileSummaryResultToList(e, list, out tempList);
                ((IListResult)e).SetResultList(tempList);
            }

            // サマリ結果のタイトルを変更する
            ChangeResultTitle(e);
        }

        /// <summary>
        /// 結果情報から取得する比較種類を変更する場合に継承先のクラスでオーバーライドしてください。
        /// </summary>  
        /// <returns>比較種類文字列</returns>
        public virtual string GetTableName()
        {
            // Table name passed to FindResultRelation when choosing comparer and creator keys for
            // each summary row.
            return "comparison";
        }

        /// <summary>
        /// サマリ結果のタイトルを変更します。
        /// </summary>
        /// <param name="e">結果情報</param>
        public virtual void ChangeResultTitle(IBaseResult e)
        {
            // サマリ結果
            e.Title = _stringTable.GetString(GXW3StringID.IDS_COMMON_COMPARISON_SUMMARY_TITLE);
        }

        /// <summary>
        /// 種別文字列を取得します。
        /// </summary>
        /// <param name="stringId">種別文字列ID</param>
        /// <returns>種別文字列</returns>
        public string GetTypeName(String stringId)
        {
            // The stored ID is a decimal text, parsed with ToInt and cast to the string-table enum
            // before lookup.
            return _stringTable.GetString((GXW3StringID)stringId.ToInt());
        }

        /// <summary>
        /// リスト情報をCSVファイルにエクスポートします。
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>true:処理成功 / false:処理失敗</returns>
        public override bool ExportCsv(String path)
        {
            // データセットに一時的にデータを割り当てる
            (ResultElement as IListResult).HeaderList = new List<Tuple<String, String>>(
                new Tuple<String, String>[] { 
                    new Tuple<String, String>("No", _stringTable.GetString(GXW3StringID.IDS_COMMON_NO))
                    , new Tuple<String, String>("TypeString", _stringTable.GetString(GXW3StringID.IDS_COMMON_TYPE))
                    , new Tuple<String, String>("SrcDataName", _stringTable.GetString(GXW3StringID.IDS_COMMON_FIRST_NAME))
                    , new Tuple<String, String>("DstDataName", _stringTable.GetString(GXW3StringID.IDS_COMMON_SECOND_NAME))
                    , new Tuple<String, String>("ResultStatusText", _stringTable.GetString(GXW3StringID.IDS_COMMON_RESULT))
                    , new Tuple<String, String>("RemarkText", _stringTable.GetString(GXW3StringID.IDS_COMMON_COMMENT))
                }
            );

            // The header list pairs a row-dictionary key with its localized title. It is assigned
            // just before saving so the writer knows which columns to emit and in what order.
            return _eProvider.SaveElement(path, ResultElement);
        }

        /// <summary>
        /// 結果テキストを取得します。
        /// </summary>
        /// <param name="result">結果値</param>
        public override string GetResultText(int result)
        {
            // The status is first reduced to a category, so many detailed result codes share one
            // summary text.
            String resultString;
            switch (Status.ToCategory(result))
            {
                // Misc is the category that SetStatusText counts as a difference in the status
                // label.
                case Status.Category.Misc:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_DIFF);
                    break;
                case Status.Category.Recv:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_ONLY_SRC);
                    break;
                case Status.Category.MorI:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_ONLY_DEST);
                    break;
                case Status.Category.Comon:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_COMMON);
                    break;
                // Unknown and the default branch give the same text, so any unmapped category also
                // reads as unknown.
                case Status.Category.Unknown:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_UNKNOWN);
                    break;
                case Status.Category.Skipped:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_SKIPPED);
                    break;

                // Reached for any category value not listed above.
                default:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_SUMMARY_RESULT_UNKNOWN);
                    break;
            }
            return resultString;
        }

        /// <summary>
        /// 備考欄のテキストを取得します(最上が結果行)
        /// </summary>
        /// <param name="result">結果値</param>
        public string GetRemarkText(int result)
        {
            // Starts empty, so any result code not matched below, including Stop, leaves the
            // remark column blank.
            String resultString = String.Empty;
            switch (result)
            {
                // Plain outcomes (identity, similar, different, common) carry no remark; only
                // qualified outcomes get an explanatory text.
                case Status.Result.Identity:
                    resultString = String.Empty; // 正→なし
                    break;
                case Status.Result.Similar:
                    resultString = String.Empty; // 酷似→なし
                    break;
                case Status.Result.Different:
                    resultString = String.Empty; // 異目→なし
                    break;
                case Status.Result.Common:
                    resultString = String.Empty; // 共通→なし
                    break;
                case Status.Result.Commontothestop:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_STOP);
                    break;
                case Status.Result.CommontothestopUnset:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_STOP2);
                    break;
                case Status.Result.Commontotheuncompiled:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_UNDONE);
                    break;
                case Status.Result.Commontoall:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_ALL_COMMON);
                    break;
                case Status.Result.Tothecommonleftnotconversion:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_COMMON);
                    break;
                case Status.Result.Tothedifferenceleftnotconversion:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_DIFFERENCE);
                    break;
                case Status.Result.Rightnotconversion:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_RIGHT_NOT_CONVERT);
                    break;
                case Status.Result.Leftnotconversion:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT);
                    break;
                case Status.Result.Isototheunknown:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_RIGHT_UNKNOWN_VER);
                    break;
                case Status.Result.Dissimilarityofasset:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_DIFF_ELEMENT);
                    break;
                case Status.Result.Nonconformingcode:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_DIFF_CODE);
                    break;
                case Status.Result.Nonconformingprogramminglanguage:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_PRG_LANG_MISMATCH);
                    break;
                // The macro-parameter same-count results, in both plain and iso forms, are also
                // left without a remark.
                case Status.Result.RightCommonMacroParamSameCount:
                    resultString = String.Empty;
                    break;
                case Status.Result.LeftCommonMacroParamSameCount:
                    resultString = String.Empty;
                    break;
                // These stop-related left-not-converted codes reuse the same texts as the general
                // left-not-converted common and difference results.
                case Status.Result.CommontothestopLeftNotConvert:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_COMMON);
                    break;
                case Status.Result.DifferencetothestopLeftNotConvert:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_DIFFERENCE);
                    break;
                case Status.Result.isoRightCommonMacroParamSameCount:
                    resultString = String.Empty;
                    break;
                case Status.Result.isoLeftCommonMacroParamSameCount:
                    resultString = String.Empty;
                    break;
                case Status.Result.isoCommontothestopLeftNotConvert:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_COMMON);
                    break;
                case Status.Result.isoDifferencetothestopLeftNotConvert:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_LEFT_NOT_CONVERT_DIFFERENCE);
                    break;
                case Status.Result.Commontooneisuncompiled:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_REMARK_ONLYUNCOMPILED);
                    break;
                // Both user-name mismatch results share a single inconsistency text.
                case Status.Result.FBComparisonResultDiffUsename:
                case Status.Result.FBComparisonResultDiffSpecifiedUsename:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_INCONSISTENT);
                    break;

                // Program-name mismatches are split: the unqualified one uses the source-side
                // text, and the specified one uses the destination-side text.
                case Status.Result.FBComparisonResultDiffPouName: // CIB_01422152異目（プログラム名不整合）
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_INCONSISTENT_SRC);            
                    break;
                case Status.Result.FBComparisonResultDiffSpecifiedPouName: // CIB_01422151異目（指定プログラム名不整合）
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_INCONSISTENT_DEST);
                    break;
                case Status.Result.Recordinguncommitted:
                    resultString = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RECORDING_UNCOMPILE);
                    break;
                // Stop is listed explicitly but keeps the empty initial value.
                case Status.Result.Stop:
                    break;
            }
            // Never returns null; the result is either a localized string or empty.
            return resultString;
        }

        /// <summary>
        /// 比較を開始する前に必要な処理を行います。
        /// </summary>
        /// <param name="e">結果情報</param>
        public override void PrepareForCompare(IBaseResult e)
        {
            // 検証処理の初期化
            IComparer comparer = null;
            // If no comparer is registered under the result's key, the method returns here, and
            // the data-name substitution below is skipped as well.
            if (!new ServiceProvider().ProvideService(out comparer, e.ComparerKey))
            {
                // Early exit leaves SrcDataName and DstDataName as they were in the list.
                return;
            }

            // 比較処理初期化
            if (String.IsNullOrEmpty(e.DetailSettingId))
            {
                // 親が比較用ページ（総合ページ）の場合
                comparer.PrepareForCompare((ulong)(e as IElement).Id, (Control as IBaseControl).FindResultRelation);
            }
            else
            {
                // 親が詳細ページの場合
                comparer.PrepareForCompare((ulong)(e as IElement).Id, e.DetailSettingId.ToULong());
            }

            // サマリリストからデータ名を先に置き換えておく
            var summary = e as IListResult;
            // The count is read once; the loop only sets items and does not add or remove rows.
            int listCount = summary.ResultList.GetCount();
            for (int i = 0; i < listCount; ++i)
            {
                // Rows may carry localized data names as string IDs; rows without those keys keep
                // the names they already have.
                var item = summary.ResultList.At(i);

                // Shared out variable for both lookups; each TryGetValue overwrites it.
                string tmp;
                if (item.TryGetValue("SrcDataNameStringId", out tmp))
                {
                    // The stored ID is parsed with ToInt and resolved through the string table at
                    // this point, so the names follow the current language.
                    string name = _stringTable.GetString((GXW3StringID)tmp.ToInt());
                    // Written under SrcDataName and DstDataName, the same keys the CSV export
                    // header uses for its name columns.
                    summary.ResultList.SetItem(i, "SrcDataName", name);
                }

                if (item.TryGetValue("DestDataNameStringId", out tmp))
                {
                    string name = _stringTable.GetString((GXW3StringID)tmp.ToInt());
                    // The destination name is stored under DstDataName, not DestDataName, matching
                    // the export header key.
                    summary.ResultList.SetItem(i, "DstDataName", name);    
                }
            }
        }

        /// <summary>
        /// 指定した行番号の結果情報を取得します。
        /// </summary>
        /// <param name="no">行番号</param>
        /// <returns>結果情報</returns>
        internal IBaseResult GetSummaryResultElement(int no)
        {
            // A row without ComparerKey skips the child-page check and goes straight to the result
            // element lookup.
            string key;
            // Rows whose comparer resolves and reports no child page give null, even when they
            // hold a ResultElementId.
            if (ResultList.At(no).TryGetValue("ComparerKey", out key))
            {
                // 比較子キー情報を取得
                IComparer comparer = null;
                // If the comparer cannot be resolved, the check is skipped and the element lookup
                // below still runs.
                if (new ServiceProvider().ProvideService(out comparer, key))
                {
                    // ページを持たないならnull
                    if(!comparer.HasChildPage()) return null;
                }
            }

            // Stays null when the row has no ResultElementId, for example after
            // RemoveResultElement, or when the found element is not an IBaseResult.
            IBaseResult result = null;
            string id;
            // ResultElementId is the child result element that opens when this row is selected.
            if (ResultList.At(no).TryGetValue("ResultElementId", out id))
            {
                // 結果情報の配下の総合結果情報を取得
                result = _eProvider.FindElement(id.ToULong()) as IBaseResult;
            }
            // Callers must handle null: it means either no child page or no linked result.
            return result;
        }

        /// <summary>
        /// 指定した行から結果情報を削除します。
        /// </summary>
        /// <param name="no">行番号</param>
        internal void RemoveResultElement(int no)
        {
            // Only the ResultElementId key is removed; the row stays. Afterwards
            // GetSummaryResultElement returns null for this row.
            ResultList.RemoveKeyAt(no, "ResultElementId");
        }

        /// <summary>
        /// ファイル直下比較用結果情報をリストに追加します。
        /// </summary>
        /// <param name="e">結果情報</param>
        /// <param name="list">リスト情報</param>
        /// <param name="resList">ファイル直下比較用結果情報</param>
        internal void AddFileSummaryResultToList(IBaseResult e, IListType list, out List<Dictionary<string, String>> resList)
        {
            // シーケンサ検証用リスト作成
            resList = new List<Dictionary<string, String>>();

            // リストに存在するエレメント数分ループする
            int listCount = list.GetCount();
            // Each original row is kept in order. A convertible row is followed immediately by its
            // copy. Example: rows A, B, C with only B convertible give A, B, B-copy, C.
            for (int i = 0; i < listCount; ++i)
            {
                // Indexing by "ResultElelemtType" throws if the key is absent, so Initialize must
                // have written it to every row first.
                Dictionary<string, String> item = list.At(i);
                // The original row object is added as returned by At, without copying.
                resList.Add(item);

                // 型変換可能なデータか判定
                if (item["ResultElelemtType"].ToULong() == ResultTypes.ConvertDataResult)
                {
                    // 型変換可能データなのでコピーを生成する
                    Dictionary<String, String> copyItem = new Dictionary<string, string>();
                    // Entry-by-entry copy into a new dictionary, so the edits below do not change
                    // the original row.
                    foreach (KeyValuePair<String, String> kv in item)
                    {
                        copyItem.Add(kv.Key, kv.Value);
                    }

                    // 比較種別文字列IDを取得し、各比較種別用の文字列IDに変換する
                    if (copyItem["TypeStringId"].ToInt() == StringID.IDS_COMMON_PROGRAM_FILE)
                    {
                        // Stored back as decimal text so later ToInt reads still work.
                        copyItem["TypeStringId"] = StringID.IDS_COMMON_PROGRAM_BLOCK.ToString();
                    }
                    else if (copyItem["TypeStringId"].ToInt() == StringID.IDS_COMMON_FB_FILE)
                    {
                        copyItem["TypeStringId"] = StringID.IDS_COMMON_FUNCTION_BLOCK.ToString();
                    }
                    else if (copyItem["TypeStringId"].ToInt() == StringID.IDS_COMMON_FUN_FILE)
                    {
                        copyItem["TypeStringId"] = StringID.IDS_COMMON_FUNCTION.ToString();
                    }

                    // 比較子キー情報、コントロール構成子キー情報を差し替えて、新規コピー行を作成する
                    String comparerKey = String.Empty;
                    string creatorKey = string.Empty;
                    // Zero means the source element was missing or unresolved. In that case the
                    // copy keeps the original comparer and creator keys.
                    UInt32 resultElemType = 0;
                    UInt64 id = 0;
                    // Only the source element decides the keys of the copied row; the destination
                    // is not consulted.
                    id = item["SrcElementId"].ToULong();
                    if (0 != id)
                    {
                        IElement src = _eProvider.FindElement(id);
                        if (null != src)
                        {
                            resultElemType = src.Type;
                        }
                    }

                    // The copy is always marked as a file summary result, even when the keys below
                    // are not replaced.
                    copyItem["ResultElelemtType"] = ResultTypes.ProgramFbFunFileSummaryResult.ToHexString();
                    // Keys are built as a fixed namespace prefix plus an interface name.
                    if (0 != resultElemType)
                    {
                        // All three file kinds use the same comparer interface and differ only in
                        // the creator interface.
                        comparerKey = "Mileria.GXW3.Controller.Comparison.Managed.Comparers.ProgramFbFunFile.";
                        creatorKey = "Mileria.GXW3.Controller.Comparison.Managed.Creators.ProgramFbFunFile.";

                        // プログラム
                        if (resultElemType == Types.ProgramFile || resultElemType == Types.SafetyProgramFile)
                        {
                            comparerKey += "IProgramFbFunFileSummaryComparer";
                            creatorKey += "IProgramFileCreator";
                        }
                        // FB
                        else if (resultElemType == Types.FbFile || resultElemType == Types.SafetyFbFile)
                        {
                            comparerKey += "IProgramFbFunFileSummaryComparer";
                            creatorKey += "IFbFileCreator";
                        }
                        // 関数
                        else if (resultElemType == Types.FunFile || resultElemType == Types.SafetyFunFile)
                        {
                            comparerKey += "IProgramFbFunFileSummaryComparer";
                            creatorKey += "IFunFileCreator";
                        }
                        else
                        {
                            // A source type outside the six file types gives empty keys, so the
                            // copied row has no comparer or creator.
                            comparerKey = "";
                            creatorKey = "";
                        }

                        // Written only inside the non-zero branch, so an unresolved source leaves
                        // the copied keys unchanged.
                        copyItem["ComparerKey"] = comparerKey;
                        copyItem["ControlCreatorKey"] = creatorKey;
                    }

                    // 新規コピー行を追加する
                    resList.Add(copyItem);
                }
            }
        }

        /// <summary>
        /// 指定された2つの項目での、ダイアログ表示可能かどうかを判定
        /// </summary>
        /// <param name="ulId">項目1項目2</param>
        /// <param name="result">結果</param>
        /// <returns>true:ジャンプボタン押下時にダイアログを起動させて良い / false:ダイアログ表示は継承先で行われているので要求しない</returns>
        public virtual bool CanJump(ulong ulId, int result)
        {
            // Defaults to false, so an unresolved ID or any other element type gives no jump.
            bool canJump = false;

            // All four conditions must hold for true: the element exists, its type is one of the
            // three motion unit module types, its root name is "Project", and the result is 0 or
            // 0x0c.
            IElement elem = _eProvider.FindElement(ulId);
            if (null != elem)
            {
                // ラップデバイスで
                if ((Types.SimpleMotionUnitModule == elem.Type) || (Types.SimpleMotionUnitModuleFXV == elem.Type) || (Types.MotionUnitModule == elem.Type))
                {
                    //CIB-100117/CIB-100118:プロジェクト直下のみ、他の任意ダイアログ表示(CIB-100119)と被る一部結果を除く
                    if ("Project" == elem.RootName)
                    {
                        // Only these two result values allow a jump from this class; any other
                        // result value returns false.
                        if ((0 == result) || (0x0c == result))
                        {
                            canJump = true;
                        }
                    }
                }
            }
            return canJump;
        }

        /// <summary>
        /// 対象行が通知確認ダイアログ表示用かの判定
        /// </summary>
        /// <param name="no">行id</param>
        /// <returns>true:ダイアログ表示可能 / false:不可能</returns>
        internal bool IsShowMsgNotSupportDetailedVerification(int no)
        {
            // Defaults to true, so an unresolved source element still allows the message.
            bool isShowMsg = true;
            // Only the source element is checked. A row whose source ID is missing or zero is not
            // looked at further, so the method returns true for it.
            UInt64 elemId1 = ResultList.At(no)["SrcElementId"].ToULong();

            IElement elem1 = _eProvider.FindElement(elemId1);
            if (null != elem1)
            {
                // MCUデバイスを含むなら、任意ダイアログを出さない（CIB-100150で共同対応、特別結果を出しているので）
                if ((Types.SimpleMotionUnitModule == elem1.Type) || (Types.SimpleMotionUnitModuleFXV == elem1.Type) || (Types.MotionUnitModule == elem1.Type))
                {
                    // Rows whose source is one of the three motion unit module types suppress the
                    // dialog.
                    isShowMsg = false;
                }
            }

            return isShowMsg;
        }
        /// <summary>
        /// 対象PLC系統名を取得、エラー時はnull
        /// </summary>
        /// <returns>対象PLC系統名 / null</returns>
        public string GetRootName(ulong ulId)
        {
            // Returns null when the ID does not resolve; otherwise the element's root name as it
            // is stored.
            var obj = _eProvider.FindElement(ulId);
            if (null == obj) return null;
            return obj.RootName;
        }

        /// <summary>
        /// POU言語比較 同一:共通 異なる:言語種別不整合
        /// </summary>
        /// <returns> 判定結果　同一:共通 異なる:言語種別不整合</returns>
        public int CompaireLanguageType(ulong lhs, ulong rhs)
        {
            // Pouには変わりないので、元が万が一PLC系統ならばこのエラーコードを出力し続ける
            int retRes = Status.Result.Stop;
            // A separate provider instance is created for this call and disposed by the using
            // block, rather than using the shared field.
            using (var eProv = new EntityProvider())
            {
                // If either lookup fails, the method returns Stop straight away.
                var leftPOU = eProv.FindElement(lhs);
                var rightPOU = eProv.FindElement(rhs);
                if ((null == leftPOU) || (null == rightPOU))
                {
                    // nullが混じる事はありえないかもしれないが一応
                    return retRes;
                }
                // SFC隠し、FBD隠しだけ
                if (leftPOU is IBody)
                {
                    // A body element is replaced by its parent POU. If that parent is not an IPou,
                    // the cast gives null, the check below fails and Stop is returned.
                    leftPOU = leftPOU.Parent as IPou;
                }
                if (rightPOU is IBody)
                {
                    rightPOU = rightPOU.Parent as IPou;
                }
                // POUに向けてしまったが、どちらかがPOU（当然両方POUの場合のみ）
                if ((leftPOU is IPou) && (rightPOU is IPou))
                {
                    // Only the language type is compared; a difference in POU kind does not affect
                    // this result.
                    if ((leftPOU as IPou).LangType != (rightPOU as IPou).LangType)
                    {
                        // 言語種別が違えばエラーを出力する
                        retRes = Status.Result.Nonconformingprogramminglanguage;
                    }
                    else
                    {
                        // 言語種別が同じならば「共通」を返す
                        retRes = Status.Result.Common;
                    }
                }
            }
            // Possible values: Stop, Nonconformingprogramminglanguage or Common.
            return retRes;
        }

        /// <summary>
        /// ステータス文字列を取得します。
        /// </summary>
        public override void SetStatusText()
        {
            // Counts rows whose summarized status falls in the Misc category, the same category
            // GetResultText shows as the difference text.
            int count = 0;
            for (int i = 0; i < ResultList.GetCount(); ++i)
            {
                // ResultStatus is reduced with Summalize and then ToCategory before the
                // comparison. Every row must have a ResultStatus key or the indexer throws.
                if (Status.Category.Misc == Status.ToCategory(Status.Summalize(ResultList.At(i)["ResultStatus"].ToInt())))
                    count++;
            }
            string format = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // The count is passed as the only format argument. Example: three Misc rows give the
            // message formatted with 3.
            ResultElement.StatusLabel = String.Format(format, count);
        }

        /// <summary>
        /// デバイスコメントデータの対象行判定
        /// </summary>
        /// <returns>true:デバイスコメント対象 / false:対象外</returns>
        public virtual bool IsDeviceCommentData(int no)
        {
            var dic = ResultList.At(no);
            // Rows without TypeStringId are never treated as device comment data.
            if (dic.ContainsKey("TypeStringId"))
            {
                int strId = dic["TypeStringId"].ToInt();
                // Both local and global device comment rows qualify.
                if ((StringID.IDS_COMMON_LOCAL_DEVICE_COMMENT == strId) || (StringID.IDS_COMMON_GLOBAL_DEVICE_COMMENT == strId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 指定行が詳細一覧比較行かの判定
        /// </summary>
        /// <returns>true:詳細一覧比較行 / false:それ以外</returns>
        public virtual bool IsDetailedListVerificationTarget(int no)
        {
            // SrcElementId is read with the indexer and must exist in the row; TypeStringId is
            // optional and defaults to 0.
            ulong elemId1 = ResultList.At(no)["SrcElementId"].ToULong();

            int strId = 0;
            if (ResultList.At(no).ContainsKey("TypeStringId"))
            {
                strId = ResultList.At(no)["TypeStringId"].ToInt();
            }

            // Both the element kind and the row's type string must agree. A file element whose row
            // was remapped to a block-level type string, as copied rows are, returns false.
            IElement elem1 = _eProvider.FindElement(elemId1);
            if (null != elem1)
            {
                // プログラム、FB、関数ファイル以外は当然の通知
                if ((elem1 is IProgramFile) || (elem1 is IFbFile) || (elem1 is IFunFile))
                {
                    // かつ、各PouのIDならば、今のところdirty
                    if ((StringID.IDS_COMMON_PROGRAM_FILE == strId) || (StringID.IDS_COMMON_FB_FILE == strId) || (StringID.IDS_COMMON_FUN_FILE == strId))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Whether the row holds process-control system data (its source or destination element
        /// is instrumentation system data), which opens no detail page.
        /// </summary>
        public virtual bool IsProcessSystemData(int no)
        {
            // Both bits must be set on the element's function mode. Example: a mode with only the
            // Instrumentation bit gives a masked value different from flags, so that side does not
            // match.
            uint flags = FunctionMode.Instrumentation | FunctionMode.SystemData;
            // Source is checked before destination, and either side matching returns true.
            foreach (string key in new string[] { "SrcElementId", "DestElementId" })
            {
                // Elements that are missing or are not IProjectData give null and are skipped.
                // Both keys must still exist in the row, or the indexer throws.
                IProjectData data = _eProvider.FindElement(ResultList.At(no)[key].ToULong()) as IProjectData;
                if (null != data && flags == (flags & data.GetFunctionMode()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
