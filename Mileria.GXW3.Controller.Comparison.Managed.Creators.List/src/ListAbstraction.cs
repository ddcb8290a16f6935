/*
 * Supplies the list presentation for comparison results: it turns the rows of a result list into
 * result elements, display texts, colors and a status-bar message. Initialize must be called first
 * with the central result element, and that element must be an IListResult, because ResultList,
 * CreateResultElement, GetResultElement, SetStatusText and ExportCsv all cast it. One
 * EntityProvider creates, finds and saves every element, and one ColorFontCache supplies the font
 * and the colors. Dispose(true) releases both, after which the font and color properties can no
 * longer be read. Virtual members let derived presentations change the headers, the texts and the
 * setup done before a compare.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.Comparison;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;

namespace Mileria.GXW3.Controller.Comparison.Managed.Creators
{
    /// <summary>
    /// リストプレゼンテーションの抽象クラス
    /// </summary>
    [Description("リストプレゼンテーションの抽象クラス")]
    public class ListAbstraction : Mileria.GXW3.Standard.Managed.PAC.Abstraction, IBaseAbstraction, IDisposable
    {
        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        [Description("コンストラクタ")]
        public ListAbstraction()
        {
            // _eProvider already exists here because its field initializer runs before this body,
            // so the constructor only builds the color/font cache and the string table that every
            // text lookup below depends on.
            _colorFont = new ColorFontCache(8);
            // 文字列テーブルの作成
            _stringTable = StringTable.CreateStringTable<ListAbstraction>(this);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        [Description("デストラクタ")]
        ~ListAbstraction()
        {
            // The finalizer passes false, so it only marks the object as disposed; the provider
            // and the cache are left for the garbage collector.
            Dispose(false);
        }
        #endregion

        #region dispose

        /// <summary>
        /// Guards Dispose(bool) so the provider and the cache are disposed at most once, even if
        /// Dispose is called again or the finalizer runs afterwards.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// 文字列テーブル
        /// </summary>
        protected StringTable _stringTable;

        #endregion

        #region IDisposable メンバー
        /// <summary>
        /// プライベートメモリの解放
        /// </summary>
        [Description("プライベートメモリの解放")]
        public void Dispose()
        {
            // 解放処理を行います。
            Dispose(true);

            // ガベージコレクションから、
            // このオブジェクトのデストラクタを
            // 呼び出す必要がないことを通知します。
            System.GC.SuppressFinalize(this);
        }
        #endregion

        #region Dispose メソッド
        /// <summary>
        /// IDisposable派生クラスで使用される標準模様
        /// </summary>
        /// <param name="disposing">falseは、ファイナライザから呼び出されたことを意味します。trueは、IDisposable.Dispose から呼び出されたことを意味します。</param>
        [Description("")]
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // disposingがtrueの場合は、Disposeメソッドから呼び出されました。
                // マネージリソースとアンマネージリソースの両方を解放します。
                // disposingがfalseの場合は、ファイナライザから呼び出されました。
                // アンマネージリソースだけを解放します。
                if (disposing)
                {
                    // マネージリソースを解放します。
                    if (_eProvider != null)
                    {
                        // The provider is disposed and then cleared, so a later call that uses
                        // _eProvider, such as CreateResultElement or IsExistElement, fails with a
                        // NullReferenceException instead of using a disposed provider.
                        _eProvider.Dispose();
                        _eProvider = null;
                    }

                    if (_colorFont != null)
                    {
                        _colorFont.Dispose();
                        // Once this is null, Font and every color property except UnknownTextColor
                        // throw a NullReferenceException, so they must not be read after
                        // Dispose().
                        _colorFont = null;
                    }
                }
            }
            // This is set outside the guard, so it runs on every call, including the finalizer
            // path where nothing was released.
            _disposed = true;
        }
        #endregion

        #region protected member

        /// <summary>
        /// 色、フォント取得用クラス
        /// </summary>
        protected ColorFontCache _colorFont
        {
            // The setter is protected, so a derived class can swap in another cache; Dispose
            // releases whichever instance is set at that moment.
            get;
            set;
        }
        /// <summary>
        /// エレメントプロパイダー
        /// </summary>
        protected EntityProvider _eProvider = new EntityProvider();

        #endregion

        #region public member

        /// <summary>
        /// フォントを提供する
        /// </summary>
        [Description("フォントを提供する")]
        public Font Font
        {
            get
            {
                // No value is kept here; each read goes to the cache, and the color properties
                // below work the same way.
                return _colorFont.Font;
            }
        }
        /// <summary>
        /// 通常テキストカラーを提供する
        /// </summary>
        [Description("通常テキストカラーを提供する")]
        public Color NormalTextColor
        {
            get
            {
                // Each color is looked up by its key in the cache's ColorList on every read, so
                // the key strings here must match the ones the cache was filled with.
                return _colorFont.ColorList["NormalText"];
            }
        }
        /// <summary>
        /// 通常背景カラーを提供する
        /// </summary>
        [Description("通常背景カラーを提供する")]
        public Color NormalBackColor
        {
            get
            {
                return _colorFont.ColorList["NormalBack"];
            }
        }
        /// <summary>
        /// 相違テキストカラーを提供する
        /// </summary>
        [Description("相違テキストカラーを提供する")]
        public Color DiffTextColor
        {
            get
            {
                return _colorFont.ColorList["DiffText"];
            }
        }
        /// <summary>
        /// 相違背景カラーを提供する
        /// </summary>
        [Description("相違背景カラーを提供する")]
        public Color DiffBackColor
        {
            get
            {
                return _colorFont.ColorList["DiffBack"];
            }
        }
        /// <summary>
        /// 相違テキストカラーを提供する(差分のみ検索のパーツ番号)
        /// </summary>
        [Description("相違テキストカラーを提供する(差分のみ検索のパーツ番号)")]
        public Color OnlySrcTextColor
        {
            get
            {
                return _colorFont.ColorList["DiffSrc"];
            }
        }
        /// <summary>
        /// 相違背景カラーを提供する(差分のみ検索のパーツ番号)
        /// </summary>
        [Description("相違背景カラーを提供する(差分のみ検索のパーツ番号)")]
        public Color OnlySrcBackColor
        {
            get { return _colorFont.ColorList["SrcBack"]; }
        }
        /// <summary>
        /// 相違テキストカラーを提供する(差分のみ検索のパーツ番号)
        /// </summary>
        [Description("相違テキストカラーを提供する(差分のみ検索のパーツ番号)")]
        public Color OnlyDestTextColor
        {
            get
            {
                return _colorFont.ColorList["DiffDes"];
            }
        }
        /// <summary>
        /// 相違背景カラーを提供する(差分のみ検索のパーツ番号)
        /// </summary>
        [Description("相違背景カラーを提供する(差分のみ検索のパーツ番号)")]
        public Color OnlyDestBackColor
        {
            get
            {
                return _colorFont.ColorList["DestBack"];
            }
        }
        /// <summary>
        /// 不明なテキストカラーを提供する
        /// </summary>
        [Description("不明なテキストカラーを提供する")]
        public Color UnknownTextColor
        {
            get
            {
                // This is the only color that does not come from the cache, so UpdateColorFont
                // never changes it.
                return Color.Black;
            }
        }
        /// <summary>
        /// 不明な背景カラーを提供する
        /// </summary>
        [Description("不明な背景カラーを提供する")]
        public Color UnknownBackColor
        {
            get
            {
                // The background for unknown results is looked up under the key "InvalidBack".
                return _colorFont.ColorList["InvalidBack"];
            }
        }
        /// <summary>
        /// プレゼンテーションの中心エレメント
        /// </summary>
        [Description("プレゼンテーションの中心エレメント")]
        public virtual IBaseResult ResultElement
        {
            // This is set by Initialize and is virtual, so a derived presentation can intercept
            // how the central element is stored or read.
            get;
            set;
        }
        /// <summary>
        /// データを格納しているリスト
        /// </summary>
        [Description("データを格納しているリスト")]
        public IListType ResultList
        {
            // Casts on every read: a central element that is not an IListResult throws
            // InvalidCastException, and a null one throws NullReferenceException.
            get
            { return ((IListResult)ResultElement).ResultList; }
        }
        #endregion

        #region public method

        /// <summary>
        /// プレゼンテーションの中心エレメント引数を渡す
        /// </summary>
        /// <param name="e">プレゼンテーションの中心エレメント</param>
        [Description("プレゼンテーションの中心エレメント引数を渡す")]
        public virtual void Initialize(IBaseResult e)
        {
            // Stores the element without any checks; a null or non-list element is accepted here
            // and fails later, when ResultList is first read.
            ResultElement = e;
        }
        /// <summary>
        /// リストコントロールのヘッダーを提供する
        /// </summary>
        /// <returns>リストコントロールのヘッダー</returns>
        [Description("リストコントロールのヘッダーを提供する")]
        public virtual List<string> GetColumnHeaders()
        {
            // Uses the same four string IDs in the same order as the header pairs that ExportCsv
            // builds, so the on-screen columns and the CSV columns match.
            List<string> result = new List<string>();
            //No.
            result.Add(this._stringTable.GetString((GXW3StringID)10011));
            //旧名
            result.Add(this._stringTable.GetString((GXW3StringID)10012));
            //新名
            result.Add(this._stringTable.GetString((GXW3StringID)10013));
            //比較結果
            result.Add(this._stringTable.GetString((GXW3StringID)10014));
            return result;
        }
        /// <summary>
        /// 比較結果に対応する表示用テキストを提供する
        /// </summary>
        /// <param name="result">比較結果を表す整数</param>
        /// <returns>比較結果に対応する表示用テキスト</returns>
        [Description("比較結果に対応する表示用テキストを提供する")]
        public virtual string GetResultText(int result)
        {
            // Accepts codes from both ComparerBase.CompareResult and
            // EntityPartConstData.COMPARE_RESULT, grouping codes with the same meaning onto one
            // text. For example, Info_Same, Info_Same2 and COMPARE_COMMON all give the common
            // text, and any code not listed gives the unknown text.
            switch (result)
            {
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Different:
                case (int)EntityPartConstData.COMPARE_RESULT.COMPARE_DIFF:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_DIFF);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_OnlySource:
                case (int)EntityPartConstData.COMPARE_RESULT.COMPARE_ONLY_SRC:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_SRC);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_OnlyDestination:
                case (int)EntityPartConstData.COMPARE_RESULT.COMPARE_ONLY_DEST:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_ONLY_DEST);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Same:
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Same2:
                case (int)EntityPartConstData.COMPARE_RESULT.COMPARE_COMMON:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_COMMON);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Stopped:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_STOP);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Stopped2:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_STOP2);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_UnDone:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_UNDONE);
                case (int)EntityPartConstData.COMPARE_RESULT.ROOT_COMPARE_COMMON:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_ALL_COMMON);
                default:
                    return this._stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_RESULT_UNKNOWN);
            }
        }
        /// <summary>
        /// XMLへの期待値を比較結果に対応する表示用テキストを提供する
        /// </summary>
        /// <param name="result">XMLへの期待値を表す整数</param>
        /// <returns>比較結果に対応する表示用テキスト</returns>
        [Description("比較結果に対応する表示用テキストを提供する")]
        public virtual string GetXmlResultText(int result)
        {
            // Maps only five ComparerBase codes to the XML expected-value texts. Info_Same2,
            // Info_Stopped and every other code fall through to the default unknown text.
            switch (result)
            {
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_OnlySource:
                    //チェック対象のみに存在
                    //旧)
                    return this._stringTable.GetString((GXW3StringID)40003);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_OnlyDestination:
                    //期待値のみに存在
                    //新)
                    return this._stringTable.GetString((GXW3StringID)40004);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Different:
                    //期待値と相違
                    //新)承認済
                    return this._stringTable.GetString((GXW3StringID)40001);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_UserObject:
                    //期待値の該当箇所以外変更
                    //#)
                    return this._stringTable.GetString((GXW3StringID)40005);
                case (int)Mileria.GXW3.Controller.Comparison.ComparerBase.CompareResult.Info_Same:
                    //申請データと相違なし
                    return this._stringTable.GetString((GXW3StringID)40002);
                default:
                    //不明
                    return this._stringTable.GetString((GXW3StringID)40006);
            }
        }
        /// <summary>
        /// 比較要素を作成する
        /// </summary>
        /// <param name="no">要素番号</param>
        /// <returns>比較要素</returns>
        [Description("比較要素を作成する")]
        public virtual IBaseResult CreateResultElement(int no)
        {
            // Stays null when the provider cannot create the element, and in that case null is
            // returned to the caller.
            IBaseResult existed = null;

            // ResultList is read once here, so the cast and lookup happen only once for the whole
            // method.
            var list = ResultList;
            //用語付リスト文字列に置き換えるための文字列
            Dictionary<string, string> replaceList = list.At(no);
            string tempString;
            // The row's ResultElementId decides the path: if it is missing or converts to 0, a new
            // element is created; otherwise the existing one is looked up.
            ulong idResultElement = 0;
            if (replaceList.TryGetValue("ResultElementId", out tempString))
            { idResultElement = tempString.ToULong(); }
            // A row that has no element yet. The element is created as a child of the central
            // element with the name TypeString + "/" + SrcDataName; for example, TypeString "Tag"
            // and SrcDataName "Main" give "Tag/Main".
            if (idResultElement == 0)
            {
                //初めての場合
                existed = (IBaseResult)_eProvider.CreateElement(replaceList["ResultElelemtType"].ToUInt(), replaceList["TypeString"] + "/" + replaceList["SrcDataName"], ResultElement);
                // Returns before anything is written back to the row, so the row keeps no id and a
                // later call will try to create the element again.
                if (existed == null)
                { return existed; }
                //ラベルはxml出力のため
                existed.Title = replaceList["SrcDataName"];
                // The project-level labels are copied from the central element, while the data
                // labels and the source and destination ids come from this row. Each key read
                // through the indexer must be present, or the Dictionary throws
                // KeyNotFoundException.
                existed.SrcLabel = ResultElement.SrcLabel;
                existed.SrcPrjLabel = ResultElement.SrcPrjLabel;
                existed.SrcDataLabel = replaceList["SrcDataName"];
                existed.DestLabel = ResultElement.DestLabel;
                existed.DestPrjLabel = ResultElement.DestPrjLabel;
                existed.DestDataLabel = replaceList["DstDataName"];
                existed.SrcId = replaceList["SrcElementId"].ToULong();
                existed.DestId = replaceList["DestElementId"].ToULong();
                // DetailSettingElementId is optional, so it is checked with ContainsKey rather
                // than read directly, and DetailSettingId stays unset when the row lacks it.
                if (replaceList.ContainsKey("DetailSettingElementId"))
                {
                    existed.DetailSettingId = replaceList["DetailSettingElementId"];
                }
                //cidとuniqueを同じに
                list.SetItem(no, "ResultElementId", existed.Id.ToHexString());
                existed.ComparerKey = replaceList["ComparerKey"];
                existed.ControlCreatorKey = replaceList["ControlCreatorKey"];
                //プレゼンテーションに関する処理
                PrepareForCompare(existed);
            }
            else
            {
                // The row already holds an id, so the element is only looked up and
                // PrepareForCompare is not run again. The result is whatever FindElement returns
                // for that id.
                existed = (IBaseResult)_eProvider.FindElement(replaceList["ResultElementId"].ToULong());
            }
            return existed;
        }
        /// <summary>
        /// 比較要素を取得する
        /// </summary>
        /// <param name="no">要素番号</param>
        /// <returns>比較要素</returns>
        [Description("比較要素を取得する")]
        public virtual IBaseResult GetResultElement(int no)
        {
            // A lookup-only version of CreateResultElement: it never creates an element and
            // returns null for a row that has no nonzero ResultElementId.
            IBaseResult existed = null;
            var list = ResultList;
            //用語付リスト文字列に置き換えるための文字列
            Dictionary<string, string> replaceList = list.At(no);
            string tempString;
            ulong idResultElement = 0;
            if (replaceList.TryGetValue("ResultElementId", out tempString))
            { idResultElement = tempString.ToULong(); }
            // A zero or missing id skips the provider entirely, so rows that were never expanded
            // cost no lookup.
            if (idResultElement != 0)
            {
                existed = (IBaseResult)_eProvider.FindElement(replaceList["ResultElementId"].ToULong());
            }
            return existed;
        }
        /// <summary>
        /// 比較要素作成前にプレゼンテーションに関する処理を行う
        /// </summary>
        /// <param name="e">比較要素</param>
        [Description("比較要素作成前にプレゼンテーションに関する処理を行う")]
        public virtual void PrepareForCompare(IBaseResult e)
        {
        }
        /// <summary>
        /// ステータスバー上のテキストを設定する
        /// </summary>
        [Description("ステータスバー上のテキストを設定する")]
        public virtual void SetStatusText()
        {
            // Counts the rows whose ResultStatus is none of DIFF, COMMON, IGNORE, UNKNOWN_IGNORE
            // or ROOT_COMPARE_COMMON. For example, rows with DIFF, ONLY_SRC, COMMON and ONLY_DEST
            // give a count of 2.
            int count = 0;
            for (int no = 0; no < ResultList.GetCount(); no++)
            {
                // Every row must have a ResultStatus key, because the Dictionary indexer throws
                // KeyNotFoundException on a missing key. ResultList and At(no) are called again
                // for each comparison in this condition.
                if (((int)EntityPartConstData.COMPARE_RESULT.COMPARE_DIFF) != ResultList.At(no)["ResultStatus"].ToInt()
                    && ((int)EntityPartConstData.COMPARE_RESULT.COMPARE_COMMON) != ResultList.At(no)["ResultStatus"].ToInt()
                    && ((int)EntityPartConstData.COMPARE_RESULT.COMPARE_IGNORE) != ResultList.At(no)["ResultStatus"].ToInt()
                    && ((int)EntityPartConstData.COMPARE_RESULT.COMPARE_UNKNOWN_IGNORE) != ResultList.At(no)["ResultStatus"].ToInt()
                    && ((int)EntityPartConstData.COMPARE_RESULT.ROOT_COMPARE_COMMON) != ResultList.At(no)["ResultStatus"].ToInt()
                    )
                {
                    count++;
                }
            }
            //常用語化した文字列から作成する
            string message = _stringTable.GetString((GXW3StringID)StringID.IDS_COMMON_COMPARISON_STATUS_MESSAGE);
            // The count is passed as the first format argument to the localized message and stored
            // on the central element's StatusLabel.
            ResultElement.StatusLabel = string.Format(message, count);
        }
        /// <summary>
        /// カラー/フォント情報を更新する
        /// </summary>
        /// <param name="e">更新用カラー／フォント情報</param>
        /// <returns>更新結果</returns>
        [Description("カラー/フォント情報を更新する")]
        public bool UpdateColorFont(IColorFontInfo e)
        {
            // Passes the new settings to the cache and returns whatever result the cache reports;
            // the color and font getters read from this same cache.
            return _colorFont.Update(e);
        }
        /// <summary>
        /// CSVファイルに出力する
        /// </summary>
        /// <param name="path">ファイルパス</param>
        /// <returns>出力成功したかどうか</returns>
        [Description("CSVファイルに出力する")]
        public virtual bool ExportCsv(string path)
        {
            ((IListResult)ResultElement).HeaderList = new List<Tuple<string, string>>(new Tuple<string, string>[]{
                    Tuple.Create<String, String>("No", this._stringTable.GetString((GXW3StringID)10011)),
                    Tuple.Create<String, String>("SrcDataName", this._stringTable.GetString((GXW3StringID)10012)),
                    Tuple.Create<String, String>("DstDataName", this._stringTable.GetString((GXW3StringID)10013)),
                    Tuple.Create<String, String>("ResultStatusText", this._stringTable.GetString((GXW3StringID)10014)),
            });

            // Before saving, it replaces the central element's HeaderList. Each pair holds a key
            // and its localized header, where SrcDataName and DstDataName are the same row keys
            // that CreateResultElement reads. The return value is the provider's save result.
            return _eProvider.SaveElement(path, ResultElement);
        }
        /// <summary>
        /// 指定したIDの表示文字列を提供する
        /// </summary>
        /// <param name="ID">文字列ID</param>
        /// <returns>表示文字列</returns>
        [Description("指定したIDの表示文字列を提供する")]
        public virtual string GetString(GXW3StringID ID)
        {
            return this._stringTable.GetString(ID);
        }

        /// <summary>The display string of a common string ID (Resource.Common.StringID).</summary>
        public string GetString(int ID)
        {
            // Casts the number to GXW3StringID and calls the virtual overload, so a derived class
            // that overrides GetString(GXW3StringID) also changes this one.
            return GetString((GXW3StringID)ID);
        }
        /// <summary>
        /// 指定IDがカレントプロジェクト配下かどうかを提供する
        /// </summary>
        /// <param name="ulId">エレメントID</param>
        /// <returns>カレントプロジェクトであるかどうかを表す値（true＝カレントプロジェクト）</returns>
        [Description("指定IDがカレントプロジェクト配下かどうかを提供する")]
        public bool IsCurrentProject(ulong ulId)
        {
            IElement element = _eProvider.FindElement(ulId);
            // An id the provider does not know counts as not being under the current project.
            if (element == null)
            {
                return false;
            }

            // True only when the element's RootName is exactly "Project", compared ordinally and
            // case-sensitively by ==.
            if ("Project" == element.RootName)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// 比較可能か確認する
        /// </summary>
        /// <param name="e">比較対象エレメント</param>
        /// <param name="status">ステータス</param>
        /// <returns>比較可能かどうかの結果（true＝比較可能）</returns>
        [Description("比較可能か確認する")]
        public bool IsComparable(IBaseResult e, ref int status)
        {
            // The status is written only when false is returned; when both sides exist the
            // caller's value is left unchanged.
            bool blRet = true;
            //両方なかった場合
            bool bSrc = IsExistElement(e.SrcId);
            bool bDest = IsExistElement(e.DestId);
            // The checks run in a fixed order. Both sides missing gives COMPARE_UNDONE, only the
            // source missing gives COMPARE_ONLY_DEST, and only the destination missing gives
            // COMPARE_ONLY_SRC. For example, a SrcId that is found with a DestId that is not found
            // returns false with COMPARE_ONLY_SRC.
            if (!bSrc && !bDest)
            {
                status = (int)EntityPartConstData.COMPARE_RESULT.COMPARE_UNDONE;
                blRet = false;
            }
            else if (!bSrc)
            {
                status = (int)EntityPartConstData.COMPARE_RESULT.COMPARE_ONLY_DEST;
                blRet = false;
            }
            else if (!bDest)
            {
                status = (int)EntityPartConstData.COMPARE_RESULT.COMPARE_ONLY_SRC;
                blRet = false;
            }
            return blRet;
        }
        /// <summary>
        /// 指定されたエレメントIDがエレメントプロバイダに存在するか調べる
        /// </summary>
        /// <param name="elementID"></param>
        /// <returns></returns>
        [Description("指定されたエレメントIDがエレメントプロバイダに存在するか調べる")]
        public bool IsExistElement(ulong elementID)
        {
            // Existence means only that FindElement returned something other than null for this
            // id; the element itself is not examined.
            if (null == _eProvider.FindElement(elementID))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
